using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// Chart values read from XML. The category and series names are the values of the nodes
    /// that their XPaths select; a value is the node that the value XPath selects once {0} is
    /// replaced by the category name and {1} by the series name. All paths are relative to the
    /// root element.
    /// </summary>
    public class XmlDataSource : BaseChartDataSource
    {
        private XmlElement m_xRoot;
        private string m_sValueXPath;
        private string m_sCategoryXPath;
        private string m_sSeriesXPath;
        private bool m_bUseCache;
        private List<string> m_lstCategories;
        private List<string> m_lstSeries;
        private double[,] m_daCache;

        /// <summary>
        /// With abUseCache the names and values are read once, here and in UpdateCache;
        /// otherwise every access reads the XML.
        /// </summary>
        public XmlDataSource(XmlElement axRoot, string asValueXPath, string asCategoryXPath, string asSeriesXPath, bool abUseCache)
        {
            m_xRoot = axRoot;
            m_sValueXPath = asValueXPath;
            m_sCategoryXPath = asCategoryXPath;
            m_sSeriesXPath = asSeriesXPath;
            m_bUseCache = abUseCache;
            UpdateCache();
        }

        /// <summary>
        /// Reads the names and values again, after the XML has changed.
        /// </summary>
        public void UpdateCache()
        {
            m_lstCategories = ReadNames(m_sCategoryXPath);
            m_lstSeries = ReadNames(m_sSeriesXPath);
            m_daCache = null;
            if (m_bUseCache)
            {
                m_daCache = new double[m_lstCategories.Count, m_lstSeries.Count];
                for (int i = 0; i < m_lstCategories.Count; i++)
                    for (int j = 0; j < m_lstSeries.Count; j++)
                        m_daCache[i, j] = ReadValue(i, j);
            }
        }

        public override double this[int aiCategory, int aiSeries]
        {
            get
            {
                return m_bUseCache ? m_daCache[aiCategory, aiSeries] : ReadValue(aiCategory, aiSeries);
            }
            set
            {
                // Only a value node that exists is written; the XPath cannot create one.
                XmlNode lxValue = SelectValue(aiCategory, aiSeries);
                if (lxValue != null)
                    lxValue.Value = value.ToString(new CultureInfo("en-US"));
                if (m_bUseCache)
                    m_daCache[aiCategory, aiSeries] = value;
            }
        }

        public override int GetLength(DimensionDirection aeDirection)
        {
            return Names(aeDirection).Count;
        }

        public override string GetDimensionName(DimensionDirection aeDirection, int aiDimension)
        {
            return Names(aeDirection)[aiDimension];
        }

        public override object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension)
        {
            return Names(aeDirection)[aiDimension];
        }

        private List<string> Names(DimensionDirection aeDirection)
        {
            if (!m_bUseCache)
                UpdateCache();
            return aeDirection == DimensionDirection.Category ? m_lstCategories : m_lstSeries;
        }

        private List<string> ReadNames(string asXPath)
        {
            List<string> loNames = new List<string>();
            if (m_xRoot != null)
            {
                foreach (XmlNode lxNode in m_xRoot.SelectNodes(asXPath))
                    loNames.Add(lxNode.Value ?? lxNode.InnerText);
            }
            return loNames;
        }

        private XmlNode SelectValue(int aiCategory, int aiSeries)
        {
            if (m_xRoot == null)
                return null;
            return m_xRoot.SelectSingleNode(String.Format(m_sValueXPath, m_lstCategories[aiCategory], m_lstSeries[aiSeries]));
        }

        /// <summary>
        /// A missing node or a text that is no number gives NaN, an empty point.
        /// </summary>
        private double ReadValue(int aiCategory, int aiSeries)
        {
            XmlNode lxValue = SelectValue(aiCategory, aiSeries);
            return lxValue == null ? double.NaN : ResourceLoader.GetDouble(lxValue.Value ?? lxValue.InnerText, double.NaN);
        }
    }
}
