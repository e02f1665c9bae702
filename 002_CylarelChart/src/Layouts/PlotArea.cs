namespace Cylarel.Chart.Layouts
{
    using System.Xml;

    using Cylarel.Chart.Regions;

    /// <summary>
    /// A Layout provides a description of the layout of a plot area.
    /// </summary>
    public class PlotArea : BaseLayoutComponent
    {
        #region fields
        /// <summary>
        /// The plot area owns its fill: it creates it, resets it, passes regions to it and disposes
        /// of it.
        /// </summary>
        private Fill m_Fill;
        #endregion

        #region public PlotArea(ChartControl aoChartControl, BaseLayoutComponent aoParent)
        /// <summary>
        /// Constructor for PlotArea.
        /// </summary>
        /// <param name="aoChartControl">the chart control</param>
        /// <param name="aoParent">the parent layout component</param>
        public PlotArea(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // The fill is created with this plot area as its parent, so the fill's redraws and
            // notices go through this component.
            m_Fill = new Fill(m_ChartControl, this);
        }
        #endregion

        #region public override void SetDefaults()
        /// <summary>
        /// Sets the default values for this component. If SetDefaults is called from a derived class
        /// don't forget to call base.SetDefaults().
        /// </summary>
        public override void SetDefaults()
        {
            m_Fill.SetDefaults();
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
                return "PlotArea";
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
        /// a DrawingResourceDictionary with x:Key = “Symbols”. If aeXmlLoadMode is not Append and the component has
        /// symbols, they are replaced by the component created from the xml layout.
        /// </remarks>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // SelectSingleNode with a bare name finds only a direct child named "Fill", so a fill
            // nested deeper is not read.
            XmlElement oFillElement = (XmlElement)axLayoutElement.SelectSingleNode("Fill");
            if (oFillElement != null)
            {
                // A Fill element may carry its own load mode that overrides the one passed in; an
                // invalid value makes Enum.Parse throw.
                XmlLoadMode eLoadMode = oFillElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                    (XmlLoadMode)System.Enum.Parse(typeof(XmlLoadMode), oFillElement.GetAttribute("Cylarel.Chart.LoadMode")) :
                    aeXmlLoadMode;
                m_Fill.SetLayoutProperties(oFillElement, eLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                // Without a Fill element, Override and Delete reset the fill to defaults, while
                // Append and OverrideAttributes leave it as it is.
                m_Fill.SetDefaults();
            }
        }
        #endregion

        #region public override XmlElement AppendLayoutElement(XmlNode axParent)
        /// <summary>
        /// Appends an <see cref="XmlElement">xml element</see> describing the component's layout.
        /// </summary>
        /// <param name="axParent"></param>
        /// <returns>xml element</returns>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            // The fill element is written as a child of the plot area element, and only when the
            // base call returned an element.
            XmlElement oPlotAreaElement = base.AppendLayoutElement(axParent);
            if (oPlotAreaElement != null)
            {
                m_Fill.AppendLayoutElement(oPlotAreaElement);
            }
            return oPlotAreaElement;
        }
        #endregion

        #region internal override void AddRegion(BaseChartRegion aoRegion)
        /// <summary>
        /// Adds a chart region to be managed with this component.
        /// </summary>
        /// <param name="aoRegion">chart region to add</param>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // The check keeps the fill from receiving a region twice when it is added repeatedly.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_Fill.AddRegion(aoRegion);
            }
        }
        #endregion

        #region public override void Dispose()
        /// <summary>
        /// Disposes of the BaseLayoutComponent.
        /// </summary>
        public override void Dispose()
        {
            // The fill is disposed after the plot area itself, since the plot area owns it.
            base.Dispose();
            m_Fill.Dispose();
        }
        #endregion

        #region public Fill Fill
        /// <summary>
        /// Gets the plot area's fill.
        /// </summary>
        public Fill Fill
        {
            get { return m_Fill; }
        }
        #endregion
    }
}
