using System;
using System.Xml;

using Cylarel.Chart;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Summary description for StyledElement.
    /// </summary>
    public abstract class StyledElement : BaseLayoutComponent
    {
        private Style m_Style;

        public StyledElement(ChartControl c , BaseLayoutComponent p) : base(c,p)
        {
            m_Style = new Style(m_ChartControl,this);
        }

        public override void SetDefaults ()
        {
            m_Style.SetDefaults ();
        }

        /// <summary>
        /// No attributes of its own are written. The style is written as a child element by
        /// AppendLayoutElement.
        /// </summary>
        public override void GetLayoutProperties ( XmlElement e)
        {
            // empty
        }

        public override void SetLayoutProperties ( XmlElement e, XmlLoadMode loadMode)
        {
            // A missing Style child is handled by the load mode below, not treated as an error.
            XmlElement xmlStyle = (XmlElement)e.SelectSingleNode(m_Style.XmlElementName); 
            if (xmlStyle!=null)
            {
                // A LoadMode attribute on the style element replaces the mode passed in for this
                // subtree. Enum.Parse throws if the name is not an XmlLoadMode member.
                XmlLoadMode lm=xmlStyle.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode),xmlStyle.GetAttribute("Cylarel.Chart.LoadMode")) : loadMode;
                m_Style.SetLayoutProperties(xmlStyle,lm);
            }
            else if (loadMode == XmlLoadMode.Override || loadMode == XmlLoadMode.Delete)
            {
                m_Style.SetDefaults ();
            }
        }
        /// <summary>
        /// When overriden in a derived class, it appens the layout element.
        /// </summary>
        /// <param name="parent">The parent XmlElement which will contain the appended element.</param>
        /// <returns>The layout XmlElement.</returns>
        public override XmlElement AppendLayoutElement ( XmlNode parent)
        {
            XmlElement le = base.AppendLayoutElement(parent);
            if (le != null && m_Style != null)
            {
                m_Style.AppendLayoutElement(le);
            }
            return le;
        }

        /// <summary>
        /// Adds/Modifies a chart region in order to let the end-user
        /// to move or to modify the size of the chart element
        /// </summary>
        /// <param name="cr"></param>
        internal override void AddRegion(BaseChartRegion cr)
        {
            // A region is registered only once. A duplicate is ignored here and is never passed on
            // to the style.
            if (!m_Regions.ContainsKey(cr))
            {
                base.AddRegion (cr);
                if (m_Style != null)
                {
                    m_Style.AddRegion (cr);
                }
            }
        }

        /// <summary>
        /// Releases all the resources used by the layout element
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_Style.Dispose();
        }

        public Style Style
        {
            get
            {
                return m_Style;
            }
        }
        public override int RegionsCount
        {
            get
            {
                // The count includes the style's regions, so it depends on m_Style being created
                // in the constructor.
                return base.RegionsCount + m_Style.RegionsCount;
            }
        }
    }
}
