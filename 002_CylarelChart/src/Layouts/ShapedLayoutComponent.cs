using System;
using System.Xml;
using System.Windows.Media.Media3D;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents a style for a chart displayed in 3D.
    /// </summary>
    public abstract class ShapedLayoutComponent : StyledLayoutComponent
    {
        #region Members

        /// <summary>
        /// Shape definition.
        /// </summary>
        ShapeDefinition m_oShapeDefinition;

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public ShapedLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // The shape definition is created after the base constructor, so the style already
            // exists when the shape is created.
            this.m_oShapeDefinition = new ShapeDefinition(aoChartControl, this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="aoCopyStyle">Style to be copied</param>
        /// <remarks>All linked style values including transform style will be copied.</remarks>
        public ShapedLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent, RegionStyle aoCopyStyle)
            : base(aoChartControl, aoParent, aoCopyStyle)
        {
            // Only the style is copied; the shape definition always starts new rather than being
            // copied.
            this.m_oShapeDefinition = new ShapeDefinition(aoChartControl, this);
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaults();
            this.m_oShapeDefinition.SetDefaults();
        }

        #endregion
        #region Persistence Members

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // The style is loaded first by the base, and then the shape definition is loaded from
            // its own child element.
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
            XmlElement loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_oShapeDefinition.XmlElementName);

            if (loElement != null)
            {
                // The shape element can override the load mode through the Cylarel.Chart.LoadMode
                // attribute, as the style does.
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_oShapeDefinition.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_oShapeDefinition.SetDefaults();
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
                this.m_oShapeDefinition.AppendLayoutElement(loElement);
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
            // The region check keeps the shape definition from being given the same region twice
            // through the base chain.
            if (this.m_Regions.ContainsKey(aoRegion) == false)
            {
                base.AddRegion(aoRegion);
                this.m_oShapeDefinition.AddRegion(aoRegion);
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
            this.m_oShapeDefinition.Dispose();
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Gets shape definition
        /// </summary>
        public ShapeDefinition ShapeDefinition
        {
            get
            {
                return this.m_oShapeDefinition;
            }
        }

        #endregion
    }
}
