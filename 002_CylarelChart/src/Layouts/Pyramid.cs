using System;
using System.Xml;
using System.Windows.Media.Media3D;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents pyramid layout information
    /// </summary>
    public class Pyramid : BaseLayoutComponent
    {
        #region Members

        /// <summary>
        /// Minimum height
        /// </summary>
        Int32 m_iMinHeight;

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public Pyramid(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            // No value is given in the constructor, so the height is 0 until SetDefaults or a load
            // sets it.
            this.m_iMinHeight = 0;
        }

        #endregion
        #region Persistence Members

        /// <summary>
        /// Xml layout element name
        /// </summary>
        internal override string XmlElementName
        {
            get
            {
                return "Pyramid";
            }
        }

        /// <summary>
        /// Get this layout components properties
        /// </summary>
        /// <param name="axLayoutElement">Xml Element that properties will be applied to</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("MinHeight", this.m_iMinHeight.ToString());
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload changes MinHeight only when the attribute is present; the Override
            // modes always read it.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("MinHeight"))
                {
                    this.m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // A missing or invalid MinHeight gives 0, assuming ResourceLoader.GetInteger falls
                // back to its default.
                this.m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
            }
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Minimum Height - all pyramids will have the same minimum height
        /// </summary>
        public Int32 MinHeight
        {
            get
            {
                return this.m_iMinHeight;
            }
            set
            {
                // No range is checked, so negative heights are stored as given.
                this.m_iMinHeight = value;
                this.UpdateChart();
                this.OnPropertyChanged("MinHeight");
            }
        }

        #endregion
    }
}
