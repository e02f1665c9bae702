namespace Cylarel.Chart.Layouts
{
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// A Cylinder3D holds properties of a cylinder.
    /// </summary>
    public abstract class Cylinder3D : BaseLayoutComponent
    {
        #region fields
        /// <summary>
        /// The default radius of 1 is also the fallback when a MaxRadius attribute cannot be read.
        /// </summary>
        private double m_dMaxRadius = 1;
        #endregion

        #region public Cylinder3D(ChartControl aoChartControl, BaseLayoutComponent aoParent)
        /// <summary>
        /// Constructor for Cylinder3D.
        /// </summary>
        /// <param name="aoChartControl">the chart control</param>
        /// <param name="aoParent">the base layout component this extends</param>
        public Cylinder3D(
            ChartControl aoChartControl,
            BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
        }
        #endregion

        #region public override void SetDefaults()
        /// <summary>
        /// Sets the default values for this component. If SetDefaults is called from a derived class
        /// don't forget to call base.SetDefaults().
        /// </summary>
        public override void SetDefaults()
        {
            m_dMaxRadius = 1;
        }
        #endregion

        #region public override void GetLayoutProperties(XmlElement axLayoutElement)
        /// <summary>
        /// Writes <see cref="BaseLayoutComponent">component</see> specific attributes to the <see cref="XmlElement">xml element</see>.
        /// </summary>
        /// <param name="axLayoutElement">xml element</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // The fixed en-US culture always writes a period as the decimal separator, so 0.5 is
            // saved as "0.5" under any user culture.
            axLayoutElement.SetAttribute("MaxRadius", m_dMaxRadius.ToString(new CultureInfo("en-US")));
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
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("MaxRadius"))
                {
                    // The read value goes through float before being stored in a double, so
                    // precision beyond float is lost; 0.1 comes back as about 0.100000001.
                    m_dMaxRadius = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MaxRadius"), 1);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // In the override modes a missing or unreadable MaxRadius falls back to 1.
                m_dMaxRadius = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MaxRadius"), 1);
            }
        }
        #endregion

        #region public double MaxRadius
        /// <summary>
        /// Gets and sets MaxRadius.
        /// </summary>
        public double MaxRadius
        {
            get { return m_dMaxRadius; }
            set
            {
                m_dMaxRadius = value;
                UpdateChart();
                OnPropertyChanged("MaxRadius");
            }
        }
        #endregion
    }
}
