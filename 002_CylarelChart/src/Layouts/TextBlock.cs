using System;
using System.Xml;
using System.Windows;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents a block of text.
    /// </summary>
    public class TextBlock : ShapedLayoutComponent
    {
        #region Members

        /// <summary>
        /// Text alignment.
        /// </summary>
        TextAlignment m_eTextAlignment;

        /// <summary>
        /// Text contents.
        /// </summary>
        String m_sText;

        /// <summary>
        /// The default tag can be replaced through the name constructor, so the text block can be
        /// saved under other element names.
        /// </summary>
        string m_sXmlElementName = "TextBlock";

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public TextBlock(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="aoStyle">Style to be copied</param>
        /// <remarks>All linked style values including transform style will be copied.</remarks>
        public TextBlock(ChartControl aoChartControl, BaseLayoutComponent aoParent, RegionStyle aoStyle)
            : base(aoChartControl, aoParent, aoStyle) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="asXmlElementName">Xml Element Name</param>
        public TextBlock(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName) : this(aoChartControl, aoParent) 
        {
            this.m_sXmlElementName = asXmlElementName;
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            // The base resets the style and the shape, and then the alignment and text are reset
            // here.
            base.SetDefaults();
            this.m_eTextAlignment = TextAlignment.Left;
            this.m_sText = null;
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
                return this.m_sXmlElementName;
            }
        }

        /// <summary>
        /// Get this layout components properties
        /// </summary>
        /// <param name="axLayoutElement">Xml Element that properties will be applied to</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("TextAlignment", this.m_eTextAlignment.ToString());

            // A null or empty text writes no Text attribute. Loading in an Override mode then sets
            // the text to empty, not null.
            if (String.IsNullOrEmpty(this.m_sText) == false)
            {
                axLayoutElement.SetAttribute("Text", this.m_sText);
            }
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // The style and shape children are loaded before this element's own attributes.
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("TextAlignment"))
                {
                    // An alignment name that is not a TextAlignment value makes Enum.Parse throw.
                    this.m_eTextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("TextAlignment"));
                }
                if (axLayoutElement.HasAttribute("Text"))
                {
                    this.m_sText = axLayoutElement.GetAttribute("Text");
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // In the Override modes a missing alignment becomes Left, and a missing Text
                // attribute gives an empty string.
                this.m_eTextAlignment = axLayoutElement.HasAttribute("TextAlignment") ? (TextAlignment)Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("TextAlignment")) : TextAlignment.Left;
                this.m_sText = axLayoutElement.GetAttribute("Text");
            }
        }

        #endregion

        #region Public Final Properties

        /// <summary>
        /// Get or Set text alignment.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get
            {
                return this.m_eTextAlignment;
            }
            set
            {
                this.m_eTextAlignment = value;
                this.UpdateChart();
                this.OnPropertyChanged("TextAlignment");
            }
        }

        /// <summary>
        /// Get or Set text contents.
        /// </summary>
        public String Text
        {
            get
            {
                return this.m_sText;
            }
            set
            {
                this.m_sText = value;
                this.UpdateChart();
                this.OnPropertyChanged("Text");
            }
        }

        #endregion
    }
}
