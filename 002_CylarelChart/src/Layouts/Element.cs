using System.Globalization;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents the layout information for an individual element in the chart area.
    /// </summary>
    /// <remarks>
    /// Use this object to control the layout options for individual elements of 2-D charts.
    /// </remarks>
    public class Element : BaseLayoutComponent
    {
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="aoChartControl">Handle to parent ChartControl.</param>
        /// <param name="aoParent">Handle to parent component.</param>
        public Element(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
        {
            m_ElementLabel = new ElementLabel(aoChartControl, this);
            m_Border = new Border(aoChartControl, this);
            m_BevelEffect = new BevelEffect(aoChartControl, this);
        }

        #region Default Private Member Variables

        /// <summary>
        /// Gap is the spacing between data elements; 0 leaves no extra space.
        /// </summary>
        private int m_iGap = 0;
        #endregion

        #region BaseLayoutComponent Overrides

        public override void SetDefaults()
        {
            m_bShowShadow = false;
            m_bShowValues = false;
            m_bShowPercentages = false;
            m_bUseSeriesColor = false;
            m_bUseBevelEffect = false;
            m_iGap = 0;
            m_eElementPercentageMode = ElementPercentageMode.Total;
            m_ElementLabel.SetDefaults();
            m_Border.SetDefaults();
            m_BevelEffect.SetDefaults();
        }

        internal override string XmlElementName
        {
            get { return "Element"; }
        }

        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            axLayoutElement.SetAttribute("RoundPercentTo", m_fRoundPercentTo.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("RoundValueTo", m_fRoundValueTo.ToString(CultureInfo.InvariantCulture));
            axLayoutElement.SetAttribute("ShowShadow", m_bShowShadow.ToString());
            axLayoutElement.SetAttribute("ShowValues", m_bShowValues.ToString());
            axLayoutElement.SetAttribute("ShowPercentages", m_bShowPercentages.ToString());
            axLayoutElement.SetAttribute("Gap", m_iGap.ToString());
            axLayoutElement.SetAttribute("UseSeriesColor", m_bUseSeriesColor.ToString());
            axLayoutElement.SetAttribute("UseBevelEffect", m_bUseBevelEffect.ToString());
            axLayoutElement.SetAttribute("ElementPercentageMode", m_eElementPercentageMode.ToString());
        }

        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
			// Plain values of the parameters panel, kept in the layout XML.
			m_fRoundPercentTo = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RoundPercentTo"), m_fRoundPercentTo);
			m_fRoundValueTo = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RoundValueTo"), m_fRoundValueTo);
			// In Overload mode only attributes that are present change the current values.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("ShowShadow"))
                {
                    // Only the exact text of bool.TrueString counts as true; any other text,
                    // including lower case, reads as false.
                    m_bShowShadow = axLayoutElement.GetAttribute("ShowShadow") == bool.TrueString;
                }
                if (axLayoutElement.HasAttribute("ShowValues"))
                {
                    m_bShowValues = axLayoutElement.GetAttribute("ShowValues") == bool.TrueString;
                }
                if (axLayoutElement.HasAttribute("ShowPercentages"))
                {
                    m_bShowPercentages = axLayoutElement.GetAttribute("ShowPercentages") == bool.TrueString;
                }
                if (axLayoutElement.HasAttribute("Gap"))
                {
                    m_iGap = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Gap"), 0);
                }
                if (axLayoutElement.HasAttribute("UseSeriesColor"))
                {
                    m_bUseSeriesColor = axLayoutElement.GetAttribute("UseSeriesColor") == bool.TrueString;
                }
                if (axLayoutElement.HasAttribute("UseBevelEffect"))
                {
                    m_bUseBevelEffect = axLayoutElement.GetAttribute("UseBevelEffect") == bool.TrueString;
                }
                if (axLayoutElement.HasAttribute("ElementPercentageMode"))
                {
                    m_eElementPercentageMode = (ElementPercentageMode)ElementPercentageMode.Parse(typeof(ElementPercentageMode), axLayoutElement.GetAttribute("ElementPercentageMode"));
                }
            }
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
                // Override modes reset every flag; a missing attribute reads as false and a
                // missing gap as 0.
                m_bShowShadow = axLayoutElement.GetAttribute("ShowShadow") == bool.TrueString;
                m_bShowValues = axLayoutElement.GetAttribute("ShowValues") == bool.TrueString;
                m_bShowPercentages = axLayoutElement.GetAttribute("ShowPercentages") == bool.TrueString;
                m_iGap = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Gap"), 0);
                m_bUseSeriesColor = axLayoutElement.GetAttribute("UseSeriesColor") == bool.TrueString;
                m_bUseBevelEffect = axLayoutElement.GetAttribute("UseBevelEffect") == bool.TrueString;
			    // A missing percentage mode falls back to Total, the same as the default.
			    m_eElementPercentageMode = axLayoutElement.HasAttribute("ElementPercentageMode") ? (ElementPercentageMode) ElementPercentageMode.Parse(typeof (ElementPercentageMode), axLayoutElement.GetAttribute("ElementPercentageMode")) : ElementPercentageMode.Total;
            }

            // Each child component is loaded from its own child element, whose own load mode
            // attribute, when present, replaces the one passed in.
            XmlElement loElementLabelElement = (XmlElement)
                axLayoutElement.SelectSingleNode(m_ElementLabel.XmlElementName);
            if (loElementLabelElement != null)
            {
                XmlLoadMode loXmlLoadMode =
                    loElementLabelElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                    (XmlLoadMode)XmlLoadMode.Parse(typeof(XmlLoadMode),
                                                      loElementLabelElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                m_ElementLabel.SetLayoutProperties(loElementLabelElement, loXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_ElementLabel.SetDefaults();
            }

		    XmlElement loBorderElement = (XmlElement)
                axLayoutElement.SelectSingleNode(m_Border.XmlElementName);
            if (loBorderElement != null)
            {
                XmlLoadMode loXmlLoadMode =
                    loBorderElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                    (XmlLoadMode)XmlLoadMode.Parse(typeof(XmlLoadMode),
                                                      loBorderElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                m_Border.SetLayoutProperties(loBorderElement, loXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_Border.SetDefaults();
            }

            XmlElement loBevelEffectElement = (XmlElement)axLayoutElement.SelectSingleNode(m_BevelEffect.XmlElementName);
            if (loBevelEffectElement != null)
            {
                XmlLoadMode loXmlLoadMode =
                   loBevelEffectElement.HasAttribute("Cylarel.Chart.LoadMode") ?
                   (XmlLoadMode)XmlLoadMode.Parse(typeof(XmlLoadMode),
                                                     loBevelEffectElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
                m_BevelEffect.SetLayoutProperties(loBevelEffectElement, loXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_BevelEffect.SetDefaults();
            }
        }

        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            XmlElement loElement = base.AppendLayoutElement(axParent);
            // Children are written only when the base created an element to append them to.
            if (loElement != null)
            {
                m_ElementLabel.AppendLayoutElement(loElement);
                m_Border.AppendLayoutElement(loElement);
                m_BevelEffect.AppendLayoutElement(loElement);
            }
            return loElement;
        }

        /// <summary>
        /// The region is passed on to the children only the first time, so repeated calls do not
        /// register it twice.
        /// </summary>
        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_ElementLabel.AddRegion(aoRegion);
                m_Border.AddRegion(aoRegion);
                m_BevelEffect.AddRegion(aoRegion);
            }
        }

        /// <summary>
        /// Clears all resources associated with this object.
        /// </summary>
        public override void Dispose()
        {
            // The children are disposed after the base component.
            base.Dispose();
            
            m_ElementLabel.Dispose();
            m_Border.Dispose();
            m_BevelEffect.Dispose();
        }
        #endregion

        #region Layout Properties

        #region ShowShadow

        private bool m_bShowShadow = false;

        /// <summary>
        /// Gets and sets the ShowShadow layout property.
        /// </summary>
        /// <remarks>
        /// Use this property to add a shadow to the element.
        /// </remarks>
        public bool ShowShadow
        {
            get
            {
                return m_bShowShadow;
            }
            set
            {
                m_bShowShadow = value;
                UpdateChart();
                OnPropertyChanged("ShowShadow");
            }
        }
        #endregion

        #region ShowValues

        private bool m_bShowValues = false;

        /// <summary>
        /// Gets and sets the ShowValues layout property.
        /// </summary>
        /// <remarks>
        /// Use this property to show the values on each chart element.
        /// </remarks>
        public bool ShowValues
        {
            get
            {
                return m_bShowValues;
            }
            set
            {
                m_bShowValues = value;
                UpdateChart();
                OnPropertyChanged("ShowValues");
            }
        }
        #endregion

        #region ShowPercentages

        private bool m_bShowPercentages = false;

        /// <summary>
        /// Gets and sets the ShowPercentages layout property.
        /// </summary>
        /// <remarks>
        /// Use this property to show the percentages on each chart element.
        /// </remarks>
        public bool ShowPercentages
        {
            get
            {
                return m_bShowPercentages;
            }
            set
            {
                m_bShowPercentages = value;
                UpdateChart();
                OnPropertyChanged("ShowPercentages");
            }
        }
        #endregion

        /// <summary>
        /// Gets and sets the Gap layout property.
        /// </summary>
        /// <remarks>
        /// Use this property to increase or decrease the width of the gap between each data element.
        /// </remarks>
        public int Gap
        {
            get
            {
                return m_iGap;
            }
            set
            {
                m_iGap = value;
                UpdateChart();
                OnPropertyChanged("Gap");
            }
        }

        private ElementLabel m_ElementLabel = null;
        
        /// <summary>
        /// Gets the Label layout property.
        /// </summary>
        public ElementLabel ElementLabel
        {
            get
            {
                return m_ElementLabel;
            }
        }

        private Border m_Border = null;
        
        /// <summary>
        /// Gets the Border layout property.
        /// </summary>
        public Border Border
        {
            get
            {
                return m_Border;
            }
        }

        /// <summary>
        /// Gets if the border for elemets is defined.
        /// </summary>
        public bool IsBorderDefined
        {
            // A border counts as defined only by its width; a zero width means no border, whatever
            // its colour.
            get
            {
                return m_Border.Width > 0;
            }
        }

        private bool m_bUseSeriesColor = false;

        /// <summary>
        /// Gets and sets if the series color should be used for the element's border.
        /// </summary>
        public bool UseSeriesColor
        {
            get
            {
                return m_bUseSeriesColor;
            }
            set
            {
                m_bUseSeriesColor = value;
                UpdateChart();
                OnPropertyChanged("UseSeriesColor");
            }
        }

        private BevelEffect m_BevelEffect;

        public BevelEffect BevelEffect
        {
            get
            {
                return m_BevelEffect;
            }
        }

        /// <summary>
        /// If bevel effect should be used
        /// </summary>
        public bool UseBevelEffect
        {
            get { return m_bUseBevelEffect; }
            set
            {
                m_bUseBevelEffect = value;
                UpdateChart();
                OnPropertyChanged("UseBevelEffect");
            }
        }

        /// <summary>
        /// Holds the layout information that defines how element percentages should be calculated.
        /// </summary>
        private ElementPercentageMode m_eElementPercentageMode = ElementPercentageMode.Total;

        private bool m_bUseBevelEffect = false;
    
        /// <summary>
        /// Gets and sets the ElementPercentageMode layout property.
        /// </summary>
        public ElementPercentageMode ElementPercentageMode
		{
			get
			{
                return m_eElementPercentageMode;
			}
			set
			{
                m_eElementPercentageMode = value;
				UpdateChart();
				OnPropertyChanged("ElementPercentageMode");
			}
		}

        #endregion
        private float m_fRoundPercentTo = 0.1f;
        private float m_fRoundValueTo = 0.1f;
        /// <summary>
        /// Step percentages are rounded to (parameters panel); kept in the layout XML.
        /// </summary>
        public float RoundPercentTo {
            get { return m_fRoundPercentTo; }
            set { m_fRoundPercentTo = value; UpdateChart(); }
        }
        /// <summary>
        /// Step values are rounded to (parameters panel); kept in the layout XML.
        /// </summary>
        public float RoundValueTo {
            get { return m_fRoundValueTo; }
            set { m_fRoundValueTo = value; UpdateChart(); }
        }
    }
}
