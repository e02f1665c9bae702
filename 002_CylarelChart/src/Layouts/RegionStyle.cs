/*
 * Holds the text and fill style of chart regions: four parts (brush, typeface, text decoration,
 * fill), each created with this style as parent, plus a font size and a flow direction. The style
 * is saved as an XML element, named "Style" unless the three-argument constructor gives another
 * name. Font size and flow direction go into that element as attributes, and the parts are
 * appended as child elements. Loading applies the same load-mode rules to the style's own
 * attributes and to each child. Regions added to the style are registered on all four parts. The
 * Color and Font properties map the brush and typeface to and from WinForms values.
 */
namespace Cylarel.Chart.Layouts {
    using System;
    using System.Windows;
    using System.Windows.Media;
    using System.Globalization;
    using System.Xml;

#nullable disable
    public class RegionStyle : BaseLayoutComponent {
        
        private BrushDescription m_Brush;
        
        private TypefaceDescription m_Typeface;
        
        private TextDecorationDescription m_TextDecoration;
        
        /// <summary>
        /// 10 is also the value SetDefaults restores and the fallback passed to
        /// ResourceLoader.GetDouble when loading.
        /// </summary>
        private double m_dFontSize = 10;
        
        /// <summary>
        /// Starts at the enum's zero value, LeftToRight, which is the same value SetDefaults sets.
        /// </summary>
        private FlowDirection m_eFlowDirection;

        private Fill m_Fill;
        
        /// <summary>
        /// Only the three-argument constructor changes this. The copy constructor chains to base
        /// rather than to this(...), so a copy is always named "Style", whatever the original's
        /// name was.
        /// </summary>
        private string m_sXmlElementName = "Style";
        
        /// <summary>
        /// Creates fresh parts that belong to this style. Their settings stay as the parts' own
        /// constructors leave them until SetDefaults or a layout load runs.
        /// </summary>
        public RegionStyle(ChartControl aoChartControl, BaseLayoutComponent aoParent) : 
                base(aoChartControl, aoParent) {
            this.m_Brush = new BrushDescription(base.m_ChartControl, this);
            this.m_Typeface = new TypefaceDescription(base.m_ChartControl, this);
            this.m_TextDecoration = new TextDecorationDescription(base.m_ChartControl, this);
            this.m_Fill = new Fill(base.m_ChartControl, this);
        }
        
        public RegionStyle(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName) : 
                this(aoChartControl, aoParent) {
            this.m_sXmlElementName = asXmlElementName;
        }
        
        /// <summary>
        /// Each part is built from the matching part of aoCopyStyle, and size and direction are
        /// copied field by field; aoCopyStyle must not be null.
        /// </summary>
        public RegionStyle(ChartControl aoChartControl, BaseLayoutComponent aoParent, RegionStyle aoCopyStyle) : 
                base(aoChartControl, aoParent) {
            m_Brush = new BrushDescription(base.m_ChartControl, this, aoCopyStyle.Brush);
            m_Typeface = new TypefaceDescription(base.m_ChartControl, this, aoCopyStyle.Typeface);
            m_TextDecoration = new TextDecorationDescription(base.m_ChartControl, this, aoCopyStyle.TextDecoration);
            m_Fill = new Fill(base.m_ChartControl, this, aoCopyStyle.Fill);
            m_dFontSize = aoCopyStyle.m_dFontSize;
            m_eFlowDirection = aoCopyStyle.m_eFlowDirection;
        }
       
        /// <summary>
        /// Resets every part as well as this style's own two values, so the whole style returns to
        /// its defaults.
        /// </summary>
        public override void SetDefaults() {
            m_Brush.SetDefaults();
            m_Typeface.SetDefaults();
            m_TextDecoration.SetDefaults();
            m_dFontSize = 10;
            m_eFlowDirection = FlowDirection.LeftToRight;
            m_Fill.SetDefaults();
        }
        
        internal override string XmlElementName {
            get {
                return this.m_sXmlElementName;
            }
        }
        
        /// <summary>
        /// FontSize is written with the invariant culture, so 10.5 is stored as "10.5" in every
        /// locale. The four parts are written as child elements by AppendLayoutElement, not here.
        /// </summary>
        public override void GetLayoutProperties(global::System.Xml.XmlElement axLayoutElement) {
            // FlowDirection is written as its enum name, which Enum.Parse reads back.
            axLayoutElement.SetAttribute("FontSize", this.m_dFontSize.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("FlowDirection", this.m_eFlowDirection+"");
        }
        
        /// <summary>
        /// Overload changes only the attributes that are present: loading
        /// FlowDirection="RightToLeft" alone keeps a size of 14 and changes only the direction.
        /// Override and OverrideAttributes set both values, with 10 and LeftToRight standing in for
        /// missing attributes. Delete leaves both unchanged and affects only the parts below.
        /// </summary>
        public override void SetLayoutProperties(global::System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
            if ((aeXmlLoadMode == XmlLoadMode.Overload)) {
                if (axLayoutElement.HasAttribute("FontSize")) {
                    this.m_dFontSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("FontSize"), 10d);
                }
                if (axLayoutElement.HasAttribute("FlowDirection")) {
                    // Enum.Parse is case-sensitive here and throws ArgumentException for a name
                    // that is not a FlowDirection member.
                    this.m_eFlowDirection = (FlowDirection)Enum.Parse(typeof(FlowDirection),axLayoutElement.GetAttribute("FlowDirection"));
                }
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override) 
                        || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))) {
                // This runs whether or not the attribute is present, with 10 passed as GetDouble's
                // fallback.
                this.m_dFontSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("FontSize"), 10d);
                this.m_eFlowDirection = axLayoutElement.HasAttribute("FlowDirection") ? 
                    (FlowDirection)Enum.Parse(typeof(FlowDirection), axLayoutElement.GetAttribute("FlowDirection")) : 
                    FlowDirection.LeftToRight;
            }
            // All four parts load the same way. The first direct child named after the part gets
            // its own load mode. A missing child is reset to defaults only under Override and
            // Delete; Overload and OverrideAttributes keep its current settings.
            global::System.Xml.XmlElement loBrushElement = ((global::System.Xml.XmlElement)(axLayoutElement.SelectSingleNode(this.m_Brush.XmlElementName)));
            if ((loBrushElement != null)) {
                global::Cylarel.Chart.XmlLoadMode leLoadMode;
                // A Cylarel.Chart.LoadMode attribute on a child replaces the inherited mode for
                // that part only. For example, under an Overload parent, a Brush child marked
                // Override is replaced in full while the other parts are only overloaded.
                if (loBrushElement.HasAttribute("Cylarel.Chart.LoadMode")) {
                    leLoadMode = ((XmlLoadMode)(Enum.Parse(typeof(XmlLoadMode), loBrushElement.GetAttribute("Cylarel.Chart.LoadMode"))));
                }
                else {
                    leLoadMode = aeXmlLoadMode;
                }
                // The part reads its own child element with the mode chosen above, so nested
                // elements can apply the same rule again.
                this.m_Brush.SetLayoutProperties(loBrushElement, leLoadMode);
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override) 
                        || (aeXmlLoadMode == XmlLoadMode.Delete))) {
                this.m_Brush.SetDefaults();
            }
            global::System.Xml.XmlElement loTypefaceElement = ((global::System.Xml.XmlElement)(axLayoutElement.SelectSingleNode(this.m_Typeface.XmlElementName)));
            if ((loTypefaceElement != null)) {
                global::Cylarel.Chart.XmlLoadMode leLoadMode;
                if (loTypefaceElement.HasAttribute("Cylarel.Chart.LoadMode")) {
                    leLoadMode = ((XmlLoadMode)(Enum.Parse(typeof(XmlLoadMode), loTypefaceElement.GetAttribute("Cylarel.Chart.LoadMode"))));
                }
                else {
                    leLoadMode = aeXmlLoadMode;
                }
                this.m_Typeface.SetLayoutProperties(loTypefaceElement, leLoadMode);
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override) 
                        || (aeXmlLoadMode == XmlLoadMode.Delete))) {
                this.m_Typeface.SetDefaults();
            }
            global::System.Xml.XmlElement loTextDecorationElement = ((global::System.Xml.XmlElement)(axLayoutElement.SelectSingleNode(this.m_TextDecoration.XmlElementName)));
            if ((loTextDecorationElement != null)) {
                global::Cylarel.Chart.XmlLoadMode leLoadMode;
                if (loTextDecorationElement.HasAttribute("Cylarel.Chart.LoadMode")) {
                    leLoadMode = ((XmlLoadMode)(Enum.Parse(typeof(XmlLoadMode), loTextDecorationElement.GetAttribute("Cylarel.Chart.LoadMode"))));
                }
                else {
                    leLoadMode = aeXmlLoadMode;
                }
                this.m_TextDecoration.SetLayoutProperties(loTextDecorationElement, leLoadMode);
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override) 
                        || (aeXmlLoadMode == XmlLoadMode.Delete))) {
                this.m_TextDecoration.SetDefaults();
            }
            global::System.Xml.XmlElement loFillElement = ((global::System.Xml.XmlElement)(axLayoutElement.SelectSingleNode(this.m_Fill.XmlElementName)));
            if ((loFillElement != null)) {
                global::Cylarel.Chart.XmlLoadMode leLoadMode;
                if (loFillElement.HasAttribute("Cylarel.Chart.LoadMode")) {
                    leLoadMode = ((XmlLoadMode)(Enum.Parse(typeof(XmlLoadMode), loFillElement.GetAttribute("Cylarel.Chart.LoadMode"))));
                }
                else {
                    leLoadMode = aeXmlLoadMode;
                }
                this.m_Fill.SetLayoutProperties(loFillElement, leLoadMode);
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override)
                        || (aeXmlLoadMode == XmlLoadMode.Delete))) {
                this.m_Fill.SetDefaults();
            }
        }
        
        /// <summary>
        /// Parts are appended as children of the element the base returns, in the order brush,
        /// typeface, text decoration, fill. If the base returns null, nothing is appended and null
        /// is returned.
        /// </summary>
        public override XmlElement AppendLayoutElement(XmlNode axParent) {
            XmlElement loElement = base.AppendLayoutElement(axParent);
            if ((loElement != null)) {
                this.m_Brush.AppendLayoutElement(loElement);
                this.m_Typeface.AppendLayoutElement(loElement);
                this.m_TextDecoration.AppendLayoutElement(loElement);
                this.m_Fill.AppendLayoutElement(loElement);
            }
            return loElement;
        }
        
        /// <summary>
        /// The ContainsKey check makes adding the same region again a no-op, so no part receives it
        /// twice. A new region is registered on the style and on each part, so all of them track
        /// the same set of regions.
        /// </summary>
        internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion) {
            if (!(this.m_Regions.ContainsKey(aoRegion))) {
                base.AddRegion(aoRegion);
                m_Brush.AddRegion(aoRegion);
                m_Typeface.AddRegion(aoRegion);
                m_TextDecoration.AddRegion(aoRegion);
                m_Fill.AddRegion(aoRegion);
            }
        }
        
        /// <summary>
        /// The base is disposed first, then the four parts in construction order.
        /// </summary>
        public override void Dispose() {
            base.Dispose();
            m_Brush.Dispose();
            m_Typeface.Dispose();
            m_TextDecoration.Dispose();
            m_Fill.Dispose();
        }
        
        public BrushDescription Brush {
            get {
                return this.m_Brush;
            }
        }
        
        public TypefaceDescription Typeface {
            get {
                return this.m_Typeface;
            }
        }
        
        public TextDecorationDescription TextDecoration {
            get {
                return this.m_TextDecoration;
            }
        }
        
        public double FontSize {
            get {
                return this.m_dFontSize;
            }
            // UpdateChart runs before the PropertyChanged notification, and the same order applies
            // to FlowDirection.
            set {
                this.m_dFontSize = value;
                this.UpdateChart();

                this.OnPropertyChanged("FontSize");
            }
        }
        
        public FlowDirection FlowDirection {
            get {
                return this.m_eFlowDirection;
            }
            set {
                m_eFlowDirection = value;
                this.UpdateChart();

                this.OnPropertyChanged("FlowDirection");
            }
        }

        /// <summary>
        /// The text's colour (its brush's), as the WinForms StyleView edits it.
        /// </summary>
        public Color Color {
            // Reads and writes the brush's Color directly; RegionStyle itself raises no
            // notification for this property.
            get {
                return m_Brush.Color;
            }
            set {
                m_Brush.Color = value;
            }
        }

        /// <summary>
        /// The typeface and size as a WinForms font, as StyleView shows and sets them: the size in
        /// points (FontSize is in 1/96 inch), bold and italic from the weight and style.
        /// </summary>
        public System.Drawing.Font Font {
            // Bold is set when the weight is at least Bold (700), so SemiBold (600) is not bold
            // but ExtraBold (800) is. Any style other than Normal, Oblique included, becomes
            // Italic. For example, a FontSize of 16 gives 16 * 72 / 96 = 12 points.
            get {
                System.Drawing.FontStyle leStyle = System.Drawing.FontStyle.Regular;
                if (m_Typeface.FontWeight.ToOpenTypeWeight() >= FontWeights.Bold.ToOpenTypeWeight())
                    leStyle |= System.Drawing.FontStyle.Bold;
                if (m_Typeface.FontStyle != FontStyles.Normal)
                    leStyle |= System.Drawing.FontStyle.Italic;
                // Every read builds a new System.Drawing.Font, which is IDisposable, so the caller
                // owns each instance.
                return new System.Drawing.Font(m_Typeface.FontFamily, (float)(m_dFontSize * 72 / 96), leStyle);
            }
            // Only bold versus normal and italic versus normal carry over; underline and strikeout
            // in the Font are ignored. A 9-point font gives 9 * 96 / 72 = 12 in FontSize.
            // Assigning through the FontSize property triggers its UpdateChart and change
            // notification.
            set {
                m_Typeface.FontFamily = value.FontFamily.Name;
                m_Typeface.FontWeight = value.Bold ? FontWeights.Bold : FontWeights.Normal;
                m_Typeface.FontStyle = value.Italic ? FontStyles.Italic : FontStyles.Normal;
                FontSize = value.SizeInPoints * 96 / 72;
            }
        }

        public Fill Fill {
            get {
                return m_Fill;
            }
        }
    }
}
