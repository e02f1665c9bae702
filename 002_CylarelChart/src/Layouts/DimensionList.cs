using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Xml;

using Cylarel.Chart.Regions;
using WPF = System.Windows.Media;
namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents a list of dimensions
    /// </summary>
    public class DimensionList : DimensionDecoration, IEnumerable<Dimension>
    {
        #region Variables
        /// <summary>
        /// List of dimensions in the list
        /// </summary>
        List<Dimension> m_DimensionList;
        /// <summary>
        /// Sum of all the dimension totals
        /// </summary>
        double m_dTotal;
        /// <summary>
        /// Whether the list represents a category or series
        /// </summary>
        DimensionDirection m_eDirection;
        #endregion


        #region Constructors
        /// <summary>
        /// Create an instance of a dimension list
        /// </summary>
        /// <param name="aoChartControl">The ChartControl that will own this list or null to prevent propagating notifications.</param>
        /// <param name="aoParent">Parent component</param>
        /// <param name="aeDirection">Determines whether this array represents Series or Categories</param>
        /// <param name="adaValues">Chart data</param>
        public DimensionList(ChartControl aoChartControl, BaseLayoutComponent aoParent, DimensionDirection aeDirection,
            ChartData adaValues)
            : base(aoChartControl, aoParent)
        {
            m_eDirection = aeDirection;
            m_DimensionList = new List<Dimension>();
        }

        /// <summary>
        /// Create a new DimensionList instance that contains an identical copy of the specified DimensionList
        /// </summary>
        /// <param name="aeDirection">Determines whether this array represents Series or Categories</param>
        /// <param name="aoDecoration">DimensionList that represents the copied structure</param>
        public DimensionList(DimensionDirection aeDirection, DimensionDecoration aoDecoration) : base(null, null)
        {
            this.m_eDirection = aeDirection;
            this.m_DimensionList = new List<Dimension>();
            m_Title = aoDecoration.Title;
            m_Label = aoDecoration.Label;
            m_Tooltip = aoDecoration.Tooltip;
        }
        #endregion


        #region Methods
        #region SetDefaults
        /// <summary>
        /// Read the current internal defaults abd update UI
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaults();
            Clear();
        }
        #endregion

        #region Layout Persistence

        #region XmlElementName
        /// <summary>
        /// Get the name of the layout info in the xml file
        /// </summary>
        internal override string XmlElementName
        {
            // The element name depends on the direction. Any other enum value throws, so a new
            // direction value needs a case here.
            get
            {
                switch (m_eDirection)
                {
                    case DimensionDirection.Category: return "Categories";
                    case DimensionDirection.Series: return "SeriesList";
                }
                throw new ArgumentOutOfRangeException("m_eDirection", "Unknown dimension direction");
            }
        }
        #endregion

        #region GetLayoutProperties
        /// <summary>
        /// Left empty: the list's entries are written by AppendLayoutElement through each
        /// Dimension.
        /// </summary>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
        }
        #endregion

        #region SetLayoutProperties
        /// <summary>
        /// Load the layout specific settings from the layout element
        /// </summary>
        /// <param name="axLayoutElement"></param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
            // Override mode discards the existing dimensions first, so the XML fully defines the
            // list. Other modes update the existing entries in place.
            if (aeXmlLoadMode == XmlLoadMode.Override) Clear();

            // Assumes the parent's parent is a Chart; the cast throws otherwise.
            ChartData loData = ((Chart)this.m_ParentComponent.Parent).Data;

            string lsElement = m_eDirection == DimensionDirection.Category ? "Category" : "Series";

            XmlNodeList oaSeriesNodes = axLayoutElement.SelectNodes(lsElement);
            int liItem = 0;
            foreach (XmlElement loSeriesElement in oaSeriesNodes)
            {
                // New dimensions are created only in Override mode. Otherwise XML entries past the
                // current count are ignored.
                if (liItem >= m_DimensionList.Count && aeXmlLoadMode == XmlLoadMode.Override)
                {
                    Dimension oNewSeries = new Dimension(m_ChartControl, this,
                        loData.GetDimensionName(m_eDirection, liItem), m_eDirection, liItem, loData);
                    m_DimensionList.Add(oNewSeries);
                    PassRegionsToChild(oNewSeries);
                }
                if (liItem < m_DimensionList.Count)
                {
                    // An individual element may set its own load mode through the
                    // Cylarel.Chart.LoadMode attribute. Enum.Parse throws on an unknown name.
                    XmlLoadMode loXmlLoadMode = loSeriesElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                        (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loSeriesElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                    Dimension oDimension = m_DimensionList[liItem];
                    oDimension.SetLayoutProperties(loSeriesElement, loXmlLoadMode);
                }
                liItem++;
            }
            // Totals are recomputed after loading, because loaded settings may change each
            // dimension's scale.
            Calculate(loData);
        }
        #endregion

        #region AppendLayoutElement
        /// <summary>
        /// Append current settings to barriage in the xml file
        /// </summary>
        /// <param name="amoParent"></param>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement loListElement = base.AppendLayoutElement(axParent);
            if (loListElement != null)
            {
                foreach (Dimension oDimension in m_DimensionList)
                {
                    oDimension.AppendLayoutElement(loListElement);
                }
            }
            return loListElement;
        }
        #endregion

        #region AddRegion
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // A region already registered is skipped, so children never receive the same region
            // twice.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                foreach (Dimension loSeries in m_DimensionList)
                {
                    loSeries.AddRegion(aoRegion);
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose the array
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Clear();
        }

        #endregion
        #endregion
        #region Actions
        /// <summary>
        /// Calculate total and scale for the dimensions
        /// </summary>
        /// <param name="adaValues">The chart's data</param>
        internal void Calculate(ChartData adaValues)
        {
            // The total is reset before summing, so repeated calls do not accumulate.
            m_dTotal = 0;
            foreach (Dimension oDimension in m_DimensionList)
            {
                oDimension.CalculateScale(adaValues);
                m_dTotal += oDimension.Total;
            }
        }

        /// <summary>
        /// Clear the current series
        /// </summary>
        public void Clear()
        {
            // Each dimension is disposed before the list is emptied, so they release their
            // resources even though the list no longer holds them.
            foreach (Dimension oDimension in m_DimensionList)
            {
                oDimension.Dispose();
            }
            m_DimensionList.Clear();
        }

        /// <summary>
        /// Create the legend items from chart data
        /// </summary>
        /// <param name="adaValues">Chart data</param>
        internal void CreateDimensionsFromData(ChartData adaValues)
        {
            m_dTotal = 0;
            Clear();
            // i is shared across all dimensions and advances past each colour it uses, so
            // successive new dimensions get successive unused palette colours rather than
            // rescanning from the start.
            int i = 0;
            for (int liSrsIdx = 0; liSrsIdx < adaValues.GetLength(m_eDirection); liSrsIdx++)
            {
                Dimension loSeries = new Dimension(m_ChartControl, this, adaValues.GetDimensionName(m_eDirection, liSrsIdx),
                    m_eDirection, liSrsIdx, adaValues);
                loSeries.Title = adaValues.GetDimensionTitle(m_eDirection, liSrsIdx);

                bool lbColorFound = false;
                for (; i < ColorScheme.ColorList.Count; i++)
                {
                    WPF.Color loColor = ColorScheme.ColorList[i];
                    // A colour counts as taken only if a dimension already in the list uses it.
                    // The new dimension is not added yet, so it is not compared with itself.
                    Dimension oDimension = m_DimensionList.Find(delegate (Dimension aoDim)
                    {
                        return aoDim.Fill.Brush.Color == loColor;
                    });
                    if (oDimension == null)
                    {//No color matches, this is the one
                        loSeries.Fill.Brush.Color = loColor;
                        lbColorFound = true;
                        i++;
                        break;
                    }
                }
                // Once the palette is exhausted, a fallback colour keyed by the palette size in
                // four hex digits is used, with black as the default. For example, a 16-colour
                // palette uses the key "0010".
                if (!lbColorFound)
                {
                    WPF.Color loDefaultColor = ResourceLoader.GetColor(ColorScheme.ColorList.Count.ToString("X4"), WPF.Colors.Black);
                    loSeries.Fill.Brush.Color = loDefaultColor;
                }
                m_DimensionList.Add(loSeries);

                PassRegionsToChild(loSeries);

                loSeries.CalculateScale(adaValues);
                m_dTotal += loSeries.Total;
            }
        }

        /// <summary>
        /// Add a new dimension of the following name
        /// </summary>
        /// <param name="asName">Desired name for the new Dimension</param>
        /// <returns>Returns the newly created Dimension object</returns>
        public Dimension AddDimension(string asName)
        {
            ChartData loData = ((Chart)this.m_ParentComponent.Parent).Data;
            int liItemIdx = m_DimensionList.Count;
            // A null name falls back to the data's name for the new index.
            asName = (asName == null) ? loData.GetDimensionName(m_eDirection, liItemIdx) : asName;
            Dimension oDimension = new Dimension(m_ChartControl, this, asName, m_eDirection, liItemIdx, loData);

            // The new dimension is added before the colour search, so its own initial colour also
            // counts as taken when choosing.
            m_DimensionList.Add(oDimension);
            PassRegionsToChild(oDimension);

            for (int i = 0; i < ColorScheme.ColorList.Count; i++)
            {
                WPF.Color loColor = ColorScheme.ColorList[i];
                Dimension loDimension = m_DimensionList.Find(delegate (Dimension aoDimension)
                {
                    return aoDimension.Fill.Brush.Color == loColor;
                });
                if (loDimension == null)
                {//No color matches, this is the one
                    oDimension.Fill.Brush.Color = loColor;
                    break;
                }
            }
            Calculate(loData);
            UpdateChart();
            return oDimension;
        }

        /// <summary>
        /// Add the specified dimension
        /// </summary>
        /// <param name="aoDimension">Dimeinsion to add</param>
        public void AddDimension(Dimension aoDimension)
        {
            // Unlike the name-based overload, this adds the dimension without assigning a colour,
            // passing regions or recalculating the total.
            m_DimensionList.Add(aoDimension);
            UpdateChart();
        }

        /// <summary>
        /// Remove the specified dimension
        /// </summary>
        /// <param name="aoDimension">Dimeinsion to remove</param>
        public void RemoveDimension(Dimension aoDimension)
        {
            m_DimensionList.Remove(aoDimension);
            UpdateChart();
        }

        /// <summary>
        /// Remove the dimension at the desired index
        /// </summary>
        /// <param name="aiIndex">Index desired for removal</param>
        public void RemoveAt(int aiIndex)
        {
            // Unlike RemoveDimension, this does not call UpdateChart and does not dispose the
            // removed dimension.
            m_DimensionList.RemoveAt(aiIndex);
        }

        /// <summary>
        /// Return the index of a dimension by Dimension Name
        /// </summary>
        /// <param name="asDimensionName">The name of the desired item</param>
        public int GetIndexByName(string asDimensionName)
        {
            int liReturn = -1;
            // A resource integer registered under the name takes precedence over searching by
            // dimension name. Otherwise the result is the first matching index, or -1.
            if (ResourceLoader.GetInteger(asDimensionName, -1) != -1) {
                return ResourceLoader.GetInteger(asDimensionName, -1);
            }
            for (int i = 0; i < m_DimensionList.Count; i++)
            {
                Dimension oDimension = m_DimensionList[i];
                if (oDimension.Name == asDimensionName)
                {
                    liReturn = i;
                    break;
                }
            }
            return liReturn;
        }

        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Get the absolute value of the total (combined) dimension values
        /// </summary>
        public double Total
        {
            get { return m_dTotal; }
        }


        /// <summary>
        /// Get a dimension at the specified index
        /// </summary>
        public Dimension this[int aiDimensionIdx]
        {
            get
            {
                return m_DimensionList[aiDimensionIdx];
            }
        }

        /// <summary>
        /// Get the number of dimensions in the list
        /// </summary>
        public int Count
        {
            get { return m_DimensionList.Count; }
        }
        /// <summary>
        /// Gets the direction (Category or Series) this list represents
        /// </summary>
        public DimensionDirection Direction
        {
            get
            {
                return m_eDirection;
            }
        }
        #endregion


        #region IEnumerable<Dimension> Members
        /// <summary>
        /// Get the enumerator for a list of dimensions
        /// </summary>
        /// <returns>Enumerator</returns>
        public IEnumerator<Dimension> GetEnumerator()
        {
            return m_DimensionList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_DimensionList.GetEnumerator();
        }

        #endregion


    }
}
