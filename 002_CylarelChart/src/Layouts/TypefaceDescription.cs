namespace Cylarel.Chart.Layouts
{
    using System.Reflection;
    using System.Xml;
    using System.Windows;

    /// <summary>
    /// A TypefaceDescription holds properties of a Typeface.
    /// </summary>
    public class TypefaceDescription : BaseLayoutComponent
    {
        #region fields
        
        /// <summary>
        /// The field defaults match SetDefaults, so a fresh instance and one reset with SetDefaults
        /// hold the same font.
        /// </summary>
        private string m_sFontFamily = "Arial";
        private FontStyle m_FontStyle = FontStyles.Normal;
        private FontWeight m_FontWeight = FontWeights.Normal;
        private FontStretch m_FontStretch = FontStretches.Normal;
        #endregion

        #region public TypefaceDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent)
        /// <summary>
        /// Constructor for TypefaceDescription.
        /// </summary>
        /// <param name="aoChartControl">the chart control</param>
        /// <param name="aoParent">the base layout component this extends</param>
        public TypefaceDescription(
            ChartControl aoChartControl,
            BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
        }
        #endregion

        #region public TypefaceDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, TypefaceDescription aoCopy)
        /// <summary>
        /// Constructor for TypefaceDescription that copies another TypefaceDescription.
        /// </summary>
        /// <param name="aoChartControl">the chart control</param>
        /// <param name="aoParent">the base layout component this extends</param>
        /// <param name="aoCopy">the TypefaceDescription to copy</param>
        public TypefaceDescription(
            ChartControl aoChartControl,
            BaseLayoutComponent aoParent,
            TypefaceDescription aoCopy)
            : base(aoChartControl, aoParent)
        {
            // The copy constructor reads the fields directly, so no redraw or change notice is
            // raised while copying.
            m_sFontFamily = aoCopy.m_sFontFamily;
            m_FontStyle = aoCopy.m_FontStyle;
            m_FontWeight = aoCopy.m_FontWeight;
            m_FontStretch = aoCopy.m_FontStretch;
        }
        #endregion

        #region public override void SetDefaults()
        /// <summary>
        /// Sets the default values for this component. If SetDefaults is called from a derived class
        /// don't forget to call base.SetDefaults().
        /// </summary>
        public override void SetDefaults()
        {
            m_sFontFamily = "Arial";
            m_FontStyle = FontStyles.Normal;
            m_FontWeight = FontWeights.Normal;
            m_FontStretch = FontStretches.Normal;
        }
        #endregion

        #region internal override string XmlElementName
        /// <summary>
        /// The components element name as a string.
        /// </summary>
        internal override string XmlElementName
        {
            get
            {
                return "Typeface";
            }
        }
        #endregion

        #region public override void GetLayoutProperties(XmlElement axLayoutElement)
        /// <summary>
        /// Writes <see cref="BaseLayoutComponent">component</see> specific attributes to the <see cref="XmlElement">xml element</see>.
        /// </summary>
        /// <param name="axLayoutElement">xml element</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Each value is written with ToString, which for the WPF font structs yields the named
            // constant, such as "Normal" or "Bold", that SetLayoutProperties looks up again by
            // name.
            axLayoutElement.SetAttribute("FontFamily", m_sFontFamily);
            axLayoutElement.SetAttribute("FontStyle", m_FontStyle.ToString());
            axLayoutElement.SetAttribute("FontWeight", m_FontWeight.ToString());
            axLayoutElement.SetAttribute("FontStretch", m_FontStretch.ToString());
        }
        #endregion

        #region public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        /// <summary>
        /// Reads and sets <strong>BaseLayoutComponent</strong> properties from an <see cref="XmlElement">xml element</see> and overrides the current properties.
        /// </summary>
        /// <param name="axLayoutElement">xml layout element</param>
        /// <param name="aeXmlLoadMode">xml load mode</param>
        /// <remarks>
        /// Some components have symbols. If present, they expect the “Default” DrawingResourceDictionary to include
        /// a DrawingResourceDictionary with x:Key = “Symbols”. If aeXmlLoadMode is not Overload and the component has
        /// symbols, they are replaced by the component created from the xml layout.
        /// </remarks>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Overload changes only the attributes present in the element; absent attributes keep
            // their current values.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("FontFamily"))
                {
                    m_sFontFamily = axLayoutElement.GetAttribute("FontFamily");
                }
                if (axLayoutElement.HasAttribute("FontStyle"))
                {
                    // The attribute text is matched against the public static properties of
                    // FontStyles, so only a named style such as "Italic" is accepted; an unknown
                    // name leaves the current style unchanged.
                    PropertyInfo oPropertyInfo = typeof(FontStyles).GetProperty(
                        axLayoutElement.GetAttribute("FontStyle"),
                        BindingFlags.Public | BindingFlags.Static);
                    if (oPropertyInfo != null)
                    {
                        m_FontStyle = (FontStyle)oPropertyInfo.GetValue(null, null);
                    }
                }
                if (axLayoutElement.HasAttribute("FontWeight"))
                {
                    PropertyInfo oPropertyInfo = typeof(FontWeights).GetProperty(
                        axLayoutElement.GetAttribute("FontWeight"),
                        BindingFlags.Public | BindingFlags.Static);
                    if (oPropertyInfo != null)
                    {
                        m_FontWeight = (FontWeight)oPropertyInfo.GetValue(null, null);
                    }
                }
                if (axLayoutElement.HasAttribute("FontStretch"))
                {
                    PropertyInfo oPropertyInfo = typeof(FontStretches).GetProperty(
                        axLayoutElement.GetAttribute("FontStretch"),
                        BindingFlags.Public | BindingFlags.Static);
                    if (oPropertyInfo != null)
                    {
                        m_FontStretch = (FontStretch)oPropertyInfo.GetValue(null, null);
                    }
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // In the override modes a missing FontFamily attribute yields an empty string from
                // GetAttribute, and that empty string becomes the family.
                m_sFontFamily = axLayoutElement.GetAttribute("FontFamily");
                // A missing attribute reaches GetProperty as an empty name, finds no property and
                // falls back to Normal, so a missing style and an unknown style both reset to
                // Normal.
                PropertyInfo oPropertyInfo = 
                    typeof(FontStyles).GetProperty(axLayoutElement.GetAttribute("FontStyle"), BindingFlags.Public | BindingFlags.Static);
                if (oPropertyInfo != null)
                {
                    m_FontStyle = (FontStyle)oPropertyInfo.GetValue(null, null);
                }
                else
                {
                    m_FontStyle = FontStyles.Normal;
                }
                oPropertyInfo = typeof(FontWeights).GetProperty(
                    axLayoutElement.GetAttribute("FontWeight"),
                    BindingFlags.Public | BindingFlags.Static);
                if (oPropertyInfo != null)
                {
                    m_FontWeight = (FontWeight)oPropertyInfo.GetValue(null, null);
                }
                else
                {
                    m_FontWeight = FontWeights.Normal;
                }
                // Names are matched case-sensitively, so "bold" rather than "Bold" finds no
                // property and the weight falls back to Normal.
                oPropertyInfo = typeof(FontStretches).GetProperty(
                    axLayoutElement.GetAttribute("FontStretch"),
                    BindingFlags.Public | BindingFlags.Static);
                if (oPropertyInfo != null)
                {
                    m_FontStretch = (FontStretch)oPropertyInfo.GetValue(null, null);
                }
                else
                {
                    m_FontStretch = FontStretches.Normal;
                }
            }
        }
        #endregion

        #region public string FontFamily
        /// <summary>
        /// Gets and sets FontFamily.
        /// </summary>
        public string FontFamily
        {
            get { return m_sFontFamily; }
            set
            {
                // Each setter stores the value first, then redraws, then raises the notice, so
                // listeners see the chart already updated.
                m_sFontFamily = value;
                UpdateChart();
                OnPropertyChanged("FontFamily");
            }
        }
        #endregion

        #region public FontStyle FontStyle
        /// <summary>
        /// Gets and sets FontStyle.
        /// </summary>
        public FontStyle FontStyle
        {
            get { return m_FontStyle; }
            set
            {
                m_FontStyle = value;
                UpdateChart();
                OnPropertyChanged("FontStyle");
            }
        }
        #endregion

        #region public FontWeight FontWeight
        /// <summary>
        /// Gets and sets FontWeight.
        /// </summary>
        public FontWeight FontWeight
        {
            get { return m_FontWeight; }
            set
            {
                m_FontWeight = value;
                UpdateChart();
                OnPropertyChanged("FontWeight");
            }
        }
        #endregion

        #region public FontStretch FontStretch
        /// <summary>
        /// Gets and sets FontStretch.
        /// </summary>
        public FontStretch FontStretch
        {
            get { return m_FontStretch; }
            set
            {
                m_FontStretch = value;
                UpdateChart();
                OnPropertyChanged("FontStretch");
            }
        }
        #endregion
    }
}
