namespace Cylarel.Chart.Layouts
{
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// A Pie3D holds properties of a Pie in 3 dimensions.
    /// </summary>
    public class Pie3D : Cylinder3D
    {
        #region fields
        /// <summary>
        /// Left unassigned here, the minimum angle starts at 0, the same value SetDefaults sets.
        /// </summary>
        private float m_fMinAngle;
        #endregion

        #region public Pie3D(ChartControl aoChartControl, BaseLayoutComponent aoParent)
        /// <summary>
        /// Constructor for Pie3D.
        /// </summary>
        /// <param name="aoChartControl">the chart control</param>
        /// <param name="aoParent">the base layout component this extends</param>
        public Pie3D(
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
            // The base call resets MaxRadius before the pie's own setting.
            base.SetDefaults();
            m_fMinAngle = 0;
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
                return "Pie3D";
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
            // The base writes MaxRadius before MinAngle is added, so the Pie3D element holds both
            // attributes.
            base.GetLayoutProperties(axLayoutElement);
            axLayoutElement.SetAttribute("MinAngle", m_fMinAngle.ToString(CultureInfo.InvariantCulture));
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
            // The base reads MaxRadius under the same load mode before MinAngle is read.
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("MinAngle"))
                {
                    // The angle is read as a double and then stored as a float; the fallback is 0.
                    m_fMinAngle = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_fMinAngle = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
            }
        }
        #endregion

        #region public float MinAngle
        /// <summary>
        /// Gets and sets MinAngle.
        /// </summary>
        public float MinAngle
        {
            // The setter does not check the range of the angle it stores.
            get { return m_fMinAngle; }
            set
            {
                m_fMinAngle = value;
                UpdateChart();
                OnPropertyChanged("MinAngle");
            }
        }
        #endregion
    }
}
