using System.Globalization;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents the layout information for the pin point on the circular gauge.
    /// </summary>
    /// <remarks>
    /// Use this object to control the layout options for the pin point of the circular gauge.
    /// </remarks>
    public class CircularGaugePinPoint : BaseLayoutComponent
    {
        private Fill m_Fill;
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="aoChartControl">Handle to parent ChartControl.</param>
        /// <param name="aoParent">Handle to parent component.</param>
        public CircularGaugePinPoint(ChartControl aoChartControl, 
            BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
            m_Fill = new Fill(aoChartControl, this);
        }

        #region BaseLayoutComponent Overrides

        /// <summary>
        /// Pin point defaults are a radius of 20 and the default fill.
        /// </summary>
        public override void SetDefaults()
        {
            m_Fill.SetDefaults();
            m_fRadius = 20;
        }

        internal override string XmlElementName
        {
            get { return "PinPoint"; }
        }

        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Written with en-US culture so the decimal separator reads back the same whatever the
            // machine locale.
            axLayoutElement.SetAttribute("Radius", m_fRadius.ToString(new CultureInfo("en-US")));
        }

        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // In Overload mode the radius changes only when the attribute is present; Override modes
            // reset a missing one to 20.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("Radius"))
                {
                    m_fRadius = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Radius"), 20);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                m_fRadius = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Radius"), 20);
            }

            XmlElement loFillElement = (XmlElement)
                axLayoutElement.SelectSingleNode(m_Fill.XmlElementName);
            if (loFillElement != null)
            {
                XmlLoadMode loXmlLoadMode =
                    loFillElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                    (XmlLoadMode)XmlLoadMode.Parse(typeof(XmlLoadMode),
                                                      loFillElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                m_Fill.SetLayoutProperties(loFillElement, loXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_Fill.SetDefaults();
            }
        }

        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement loElement = base.AppendLayoutElement(axParent);
            if (loElement != null)
            {
                m_Fill.AppendLayoutElement(loElement);
            }
            return loElement;
        }

        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // The region reaches the fill only on first registration.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_Fill.AddRegion(aoRegion);
            }
        }

        /// <summary>
        /// Clears all resources associated with this object.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_Fill.Dispose();
        }
        #endregion

        #region Layout Properties

        #region Radius

        private double m_fRadius = 20;

        /// <summary>
        /// Gets and sets the Radius layout property.
        /// </summary>
        /// <remarks>
        /// Use this property to control the radius of the pin point.
        /// </remarks>
        public double Radius
        {
            get
            {
                return m_fRadius;
            }
            set
            {
                m_fRadius = value;
                UpdateChart();
                OnPropertyChanged("Radius");
            }
        }
        #endregion

        public Fill Fill
        {
            get
            {
                return m_Fill;
            }
        }
        #endregion
    }
}
