using System;
using System.Xml;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents layout style for a 3d chart.
    /// </summary>
    public class Fill : BaseLayoutComponent
    {
        #region Members

        /// <summary>
        /// Default shadow depth.
        /// </summary>
        internal const Double DEFAULT_SHADOW_DEPTH = 6;

        /// <summary>
        /// Shows border.
        /// </summary>
        Boolean m_bShowBorder;

        /// <summary>
        /// Shows shadow.
        /// </summary>
        Boolean m_bShowShadow;

        /// <summary>
        /// Shadow depth.
        /// </summary>
        Double m_dShadowDepth = DEFAULT_SHADOW_DEPTH;

        /// <summary>
        /// Border information.
        /// </summary>
        Border m_Border;

        /// <summary>
        /// Brush description.
        /// </summary>
        BrushDescription m_Brush;

        /// <summary>
        /// Bevel information.
        /// </summary>
        BevelEffect m_BevelEffect;

        /// <summary>
        /// Background image.
        /// </summary>
        BackgroundImage m_BackgroundImage;

        /// <summary>
        /// The default tag can be replaced through the name constructor, so one class can be saved
        /// as several differently named fills.
        /// </summary>
        string m_sXmlElementName = "Fill";

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public Fill(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
            // All four parts are created here, so they are never null in later reset, load, save
            // or dispose calls.
            this.m_Border = new Border(aoChartControl, this);
            this.m_Brush = new BrushDescription(this.m_ChartControl, this);
            this.m_BevelEffect = new BevelEffect(this.m_ChartControl, this);
            this.m_BackgroundImage = new BackgroundImage(this.m_ChartControl, this);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="asXmlElementName">Xml Element Name</param>
        public Fill(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName) : this(aoChartControl, aoParent) 
        {
            this.m_sXmlElementName = asXmlElementName;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        /// <param name="aoCopy">Fill to be copied</param>
        public Fill(ChartControl aoChartControl, BaseLayoutComponent aoParent, Fill aoCopy)
            : base(aoChartControl, aoParent)
        {
            this.m_bShowBorder = aoCopy.m_bShowBorder;
            this.m_bShowShadow = aoCopy.m_bShowShadow;
            this.m_dShadowDepth = aoCopy.m_dShadowDepth;
            this.m_sXmlElementName = aoCopy.m_sXmlElementName;
            // Each part is rebuilt from the source's part, so the copy and the source do not share
            // Border, Brush, BevelEffect or BackgroundImage objects.
            this.m_Border = new Border(aoChartControl, this, aoCopy.Border);
            this.m_Brush = new BrushDescription(this.m_ChartControl, this, aoCopy.Brush);
            this.m_BevelEffect = new BevelEffect(this.m_ChartControl, this, aoCopy.BevelEffect);
            this.m_BackgroundImage = new BackgroundImage(this.m_ChartControl, this, aoCopy.BackgroundImage);
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            this.m_bShowBorder = false;
            this.m_bShowShadow = false;
            this.m_dShadowDepth = DEFAULT_SHADOW_DEPTH;
            this.m_Border.SetDefaults();
            this.m_Brush.SetDefaults();
            this.m_BevelEffect.SetDefaults();
            this.m_BackgroundImage.SetDefaults();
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
            axLayoutElement.SetAttribute("ShowBorder", this.m_bShowBorder.ToString());
            axLayoutElement.SetAttribute("ShowShadow", this.m_bShowShadow.ToString());
            // Written with the invariant culture. ShadowDepth is read back through
            // ResourceLoader.GetDouble, which falls back to 6 if it cannot parse the value.
            axLayoutElement.SetAttribute("ShadowDepth", this.m_dShadowDepth.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("ShowBorder"))
                {
                    // Only the exact text "True" turns the flag on. "true" or "1" turns it off.
                    this.m_bShowBorder = axLayoutElement.GetAttribute("ShowBorder") == Boolean.TrueString;
                }
                if (axLayoutElement.HasAttribute("ShowShadow"))
                {
                    this.m_bShowShadow = axLayoutElement.GetAttribute("ShowShadow") == Boolean.TrueString;
                }
                if (axLayoutElement.HasAttribute("ShadowDepth"))
                {
                    this.m_dShadowDepth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ShadowDepth"), Fill.DEFAULT_SHADOW_DEPTH);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // In the Override modes a missing ShowBorder or ShowShadow becomes false, because
                // GetAttribute returns an empty string.
                this.m_bShowBorder = axLayoutElement.GetAttribute("ShowBorder") == Boolean.TrueString;
                this.m_bShowShadow = axLayoutElement.GetAttribute("ShowShadow") == Boolean.TrueString;
                this.m_dShadowDepth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ShadowDepth"), Fill.DEFAULT_SHADOW_DEPTH);
            }

            // Each part is loaded from its own child element in the order border, brush, bevel,
            // background image, and each can set its own load mode.
            XmlElement loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_Border.XmlElementName);

            if (loElement != null)
            {
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_Border.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_Border.SetDefaults();
            }

            loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_Brush.XmlElementName);

            if (loElement != null)
            {
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_Brush.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_Brush.SetDefaults();
            }

            loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_BevelEffect.XmlElementName);

            if (loElement != null)
            {
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_BevelEffect.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_BevelEffect.SetDefaults();
            }

            loElement = (XmlElement)axLayoutElement.SelectSingleNode(this.m_BackgroundImage.XmlElementName);

            if (loElement != null)
            {
                XmlLoadMode leXmlLoadMode = loElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                this.m_BackgroundImage.SetLayoutProperties(loElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                this.m_BackgroundImage.SetDefaults();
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
                // Parts are written in the same order in which they are loaded.
                this.m_Border.AppendLayoutElement(loElement);
                this.m_Brush.AppendLayoutElement(loElement);
                this.m_BevelEffect.AppendLayoutElement(loElement);
                this.m_BackgroundImage.AppendLayoutElement(loElement);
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
            // The region check stops the same region from being passed to all four parts more than
            // once.
            if (this.m_Regions.ContainsKey(aoRegion) == false)
            {
                base.AddRegion(aoRegion);
                this.m_Border.AddRegion(aoRegion);
                this.m_Brush.AddRegion(aoRegion);
                this.m_BevelEffect.AddRegion(aoRegion);
                this.m_BackgroundImage.AddRegion(aoRegion);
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
            this.m_Border.Dispose();
            this.m_Brush.Dispose();
            this.m_BevelEffect.Dispose();
            this.m_BackgroundImage.Dispose();
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Gets or Sets whether border is shown.
        /// </summary>
        public Boolean ShowBorder
        {
            get
            {
                return this.m_bShowBorder;
            }
            set
            {
                this.m_bShowBorder = value;
                this.UpdateChart();
                this.OnPropertyChanged("ShowBorder");
            }
        }

        /// <summary>
        /// Gets border.
        /// </summary>
        public Border Border
        {
            get
            {
                return this.m_Border;
            }
        }

        /// <summary>
        /// Set border image.
        /// </summary>
        /// <param name="aiIndex">Border Index [0,1,2]</param>
        /// <param name="asFileName">Fielname</param>
        /// <returns>BorderImage object.</returns>
        public BorderImage SetBorderImage(Int32 aiIndex, String asFileName)
        {
            // The index is passed directly to Border; in the range 0 to 2 given by the XML doc.
            // Out-of-range behaviour depends on Border's indexer.
            this.m_Border[aiIndex].FileName = asFileName;
            return this.m_Border[aiIndex];
        }

        /// <summary>
        /// Get brush.
        /// </summary>
        public BrushDescription Brush
        {
            get
            {
                return this.m_Brush;
            }
        }

        /// <summary>
        /// Gets bevel.
        /// </summary>
        public BevelEffect BevelEffect
        {
            get
            {
                return this.m_BevelEffect;
            }
        }

        /// <summary>
        /// Set shadow.
        /// </summary>
        /// <param name="abValue">True if shadow is to be shown, False otherwise</param>
        internal void SetShadow(Boolean abValue)
        {
            // Changes the flag without refreshing the chart or raising PropertyChanged, unlike the
            // ShowShadow setter.
            this.m_bShowShadow = abValue;
        }

        /// <summary>
        /// Gets or Sets whether shadow is shown.
        /// </summary>
        public Boolean ShowShadow
        {
            get
            {
                return this.m_bShowShadow;
            }
            set
            {
                this.m_bShowShadow = value;
                this.UpdateChart();
                this.OnPropertyChanged("ShowShadow");
            }
        }

        /// <summary>
        /// Gets or Sets shadow depth.
        /// </summary>
        public Double ShadowDepth
        {
            get
            {
                return this.m_dShadowDepth;
            }
            set
            {
                this.m_dShadowDepth = value;
                this.UpdateChart();
                this.OnPropertyChanged("ShadowDepth");
            }
        }

        /// <summary>
        /// Gets background image.
        /// </summary>
        public BackgroundImage BackgroundImage
        {
            get
            {
                return this.m_BackgroundImage;
            }
        }

        #endregion

        #region Gradient and hatch (the WinForms FillView)

        Boolean m_bIsHatch;
        System.Drawing.Drawing2D.HatchStyle m_eHatchStyle;

        /// <summary>
        /// True for any brush but a solid one.
        /// </summary>
        public Boolean IsGradient
        {
            get { return this.m_Brush.Type != BrushType.Solid; }
        }

        /// <summary>
        /// The brush as a gradient type: Solid, Radial, a two-stop linear gradient along its angle
        /// (Horizontal 0, ForwardDiagonal 45, Vertical 90, BackwardDiagonal 135 degrees), or
        /// Interpolation, a linear gradient through any other number of stops. A two-colour type
        /// gives the brush a white second stop when it has only one.
        /// </summary>
        public GradientType GradientType
        {
            get
            {
                if (this.m_Brush.Type == BrushType.Solid)
                    return GradientType.Solid;
                if (this.m_Brush.Type == BrushType.RadialGradient)
                    return GradientType.Radial;
                if (this.m_Brush.Count != 2)
                    return GradientType.Interpolation;
                switch ((int)this.m_Brush.Angle)
                {
                    case 45: return GradientType.ForwardDiagonal;
                    case 90: return GradientType.Vertical;
                    case 135: return GradientType.BackwardDiagonal;
                    default: return GradientType.Horizontal;
                }
            }
            set
            {
                if (value == GradientType.Solid)
                    this.m_Brush.Type = BrushType.Solid;
                else
                {
                    this.m_Brush.Type = (value == GradientType.Radial) ? BrushType.RadialGradient : BrushType.LinearGradient;
                    if (value != GradientType.Radial && value != GradientType.Interpolation)
                    {
                        this.m_Brush.Angle = (value == GradientType.ForwardDiagonal) ? 45 :
                            (value == GradientType.Vertical) ? 90 : (value == GradientType.BackwardDiagonal) ? 135 : 0;
                        if (this.m_Brush.Count < 2)
                            this.m_Brush.AddGradientStop(Colors.White, 1.0);
                    }
                }
                OnPropertyChanged("GradientType");
            }
        }

        /// <summary>
        /// Hatch setting of the view; the WPF regions paint brushes, which have no hatch.
        /// </summary>
        public Boolean IsHatch
        {
            get { return this.m_bIsHatch; }
            set { this.m_bIsHatch = value; OnPropertyChanged("IsHatch"); }
        }

        public System.Drawing.Drawing2D.HatchStyle HatchStyle
        {
            get { return this.m_eHatchStyle; }
            set { this.m_eHatchStyle = value; OnPropertyChanged("HatchStyle"); }
        }

        /// <summary>
        /// The brush's colour: a solid brush's colour, a gradient's first stop.
        /// </summary>
        public Color Color
        {
            get { return this.m_Brush.Color; }
            set { this.m_Brush.Color = value; }
        }

        /// <summary>
        /// A two-colour gradient's second stop. While the brush has one stop this is white, the
        /// stop GradientType adds, and another colour adds the stop.
        /// </summary>
        public Color GradientColor
        {
            get { return (this.m_Brush.Count > 1) ? this.m_Brush[1].Color : Colors.White; }
            set
            {
                if (this.m_Brush.Count > 1)
                    this.m_Brush[1].Color = value;
                else if (value != Colors.White)
                    this.m_Brush.AddGradientStop(value, 1.0);
            }
        }

        /// <summary>
        /// The background image's file, texture setting and tiling, as the view edits them.
        /// </summary>
        public String ImageFile
        {
            get { return this.m_BackgroundImage.FileName; }
            set { this.m_BackgroundImage.FileName = value; }
        }

        public Boolean IsTexture
        {
            get { return this.m_BackgroundImage.IsTexture; }
            set { this.m_BackgroundImage.IsTexture = value; }
        }

        public TileMode TileMode
        {
            get { return this.m_BackgroundImage.TileMode; }
            set { this.m_BackgroundImage.TileMode = value; }
        }

        /// <summary>
        /// The brush's gradient stops.
        /// </summary>
        public System.Collections.Generic.List<Interpolation> Interpolation
        {
            get { return this.m_Brush.GradientStops; }
        }

        /// <summary>
        /// Appends a gradient stop to the brush.
        /// </summary>
        public Interpolation AddInterpolation(double adPosition, System.Drawing.Color aoColor)
        {
            return this.m_Brush.AddGradientStop(Color.FromArgb(aoColor.A, aoColor.R, aoColor.G, aoColor.B), adPosition);
        }

        #endregion
    }
}
