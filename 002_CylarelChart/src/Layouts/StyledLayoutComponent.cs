using System;
using System.Xml;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents a style for a chart.
    /// </summary>
    public abstract class StyledLayoutComponent : BaseLayoutComponent
    {
        #region Members

        /// <summary>
        /// Style style.
        /// </summary>
        RegionStyle m_Style;

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public StyledLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) 
        {
            // The style is owned by this component; it is saved, reset, given regions and disposed
            // along with it.
            this.m_Style = new RegionStyle(this.m_ChartControl, this, "Style");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="aoCopyStyle">Style to be copied</param>
        /// <remarks>All linked style values including transform style will be copied.</remarks>
        public StyledLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent, RegionStyle aoCopyStyle)
            : base(aoChartControl, aoParent)
        {
            // Builds a new style from the given one instead of sharing the caller's instance.
            this.m_Style = new RegionStyle(this.m_ChartControl, this, aoCopyStyle);
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            this.m_Style.SetDefaults();
        }

        #endregion
        #region Persistence Members

        /// <summary>
        /// Get this layout components properties
        /// </summary>
        /// <param name="axLayoutElement">Xml Element that properties will be applied to</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            //Nothing to persist by default
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // The child element is found by the style's own XML name.
            XmlElement loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_Style.XmlElementName);

            if (loElement != null)
            {
                // The style element can override the load mode through the Cylarel.Chart.LoadMode
                // attribute; an unknown name makes Enum.Parse throw.
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_Style.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_Style.SetDefaults();
            }
        }

        /// <summary>
        /// Apply Layout component properties to XmlDocument for Persisting.
        /// </summary>
        /// <param name="axParent">Xml Parent element</param>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement loElement = base.AppendLayoutElement(axParent);

            if (loElement != null)
            {
                this.m_Style.AppendLayoutElement(loElement);
            }
            return loElement;
        }

        #endregion

        #region Internal Overrides

        /// <summary>
        /// Add Region.
        /// </summary>
        /// <param name="aoRegion">Region</param>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // The duplicate check keeps the style from receiving the same region more than once
            // through repeated calls.
            if (this.m_Regions.ContainsKey(aoRegion) == false)
            {
                base.AddRegion(aoRegion);
                this.m_Style.AddRegion(aoRegion);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            this.m_Style.Dispose();
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Get style
        /// </summary>
        public RegionStyle Style
        {
            get
            {
                return this.m_Style;
            }
        }

        #endregion
    }
}
