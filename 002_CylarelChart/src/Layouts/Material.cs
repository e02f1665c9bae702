/*
 * Holds a layout's emissive and specular material settings: two flags, a specular power and two
 * BrushDescription children. The values round-trip through XML. GetLayoutProperties writes them as
 * attributes, and SetLayoutProperties reads them back according to an XmlLoadMode, then hands each
 * brush its own child element. AppendLayoutElement nests the brushes' elements under this one.
 * AddRegion and Dispose forward to both brushes so they track the same regions and are released
 * together, and each property setter redraws the chart and raises change notification.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Media.Effects;
using System.Xml;
using Cylarel.Chart;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    public class Material : BaseLayoutComponent
    {

        #region Member Variables ////////////////////////

        private bool m_bUseEmissive;
        private BrushDescription m_oEmissiveBrush;
        private bool m_bUseSpecular;
        private double m_dSpecularPower;
        private BrushDescription m_oSpecularBrush;

        #endregion

        #region Constructors ////////////////////////////

        public Material(ChartControl aoChartControl, BaseLayoutComponent aoParent)
          : base(aoChartControl, aoParent)
        {
            // Both brushes are created once here; the read-only EmissiveBrush and SpecularBrush
            // properties expose these same instances for the component's lifetime.
            m_oEmissiveBrush = new BrushDescription(aoChartControl, this, "EmissiveBrush");
            m_oSpecularBrush = new BrushDescription(aoChartControl, this, "SpecularBrush");
        }

        #endregion

        #region Methods /////////////////////////////////

        /// <summary>
        /// Resets to emissive and specular off with a power of 0.0, then resets both brushes.
        /// </summary>
        public override void SetDefaults()
        {
            m_bUseEmissive = false;
            m_bUseSpecular = false;
            m_dSpecularPower = 0.0;
            m_oEmissiveBrush.SetDefaults();
            m_oSpecularBrush.SetDefaults();
        }

        internal override string XmlElementName
        {
            get
            {
                return "Material";
            }
        }

        public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
        {
            // bool.ToString writes "True" or "False", which SetLayoutProperties compares against
            // bool.TrueString.
            axLayoutElement.SetAttribute("UseEmissive", m_bUseEmissive.ToString());
            axLayoutElement.SetAttribute("UseSpecular", m_bUseSpecular.ToString());
            // The fixed en-US culture writes a period as the decimal separator whatever the
            // machine's culture, so the value reads back the same everywhere.
            axLayoutElement.SetAttribute("SpecularPower", m_dSpecularPower.ToString(new CultureInfo("en-US")));
        }

        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Set the layout properties from the XML element attributes
            switch (aeXmlLoadMode)
            {
            // Overload mode changes only the attributes that are present, so absent ones keep their
            // current values.
            case XmlLoadMode.Overload:
                if (axLayoutElement.HasAttribute("UseEmissive"))
                {
                    // The comparison is exact and case-sensitive: only "True" turns the flag on,
                    // so "true" or "1" give false.
                    m_bUseEmissive = (axLayoutElement.GetAttribute("UseEmissive") == bool.TrueString);
                }
                if (axLayoutElement.HasAttribute("UseSpecular"))
                {
                    m_bUseSpecular = (axLayoutElement.GetAttribute("UseSpecular") == bool.TrueString);
                }
                if (axLayoutElement.HasAttribute("SpecularPower"))
                {
                    m_dSpecularPower = ResourceLoader.GetDouble(axLayoutElement.GetAttribute(
                        "SpecularPower"), 128.0);
                }
                break;
            // Override and OverrideAttributes set all three values. A missing attribute reads as
            // the empty string, which turns both flags off.
            case XmlLoadMode.Override:
            case XmlLoadMode.OverrideAttributes:
                m_bUseEmissive = (axLayoutElement.GetAttribute("UseEmissive") == bool.TrueString);
                m_bUseSpecular = (axLayoutElement.GetAttribute("UseSpecular") == bool.TrueString);
                m_dSpecularPower = ResourceLoader.GetDouble(axLayoutElement.GetAttribute(
                  "SpecularPower"), 128.0);
                break;
            }

            // Set the emissive brush properties
            XmlElement loEmissiveBrushElement = axLayoutElement.SelectSingleNode(m_oEmissiveBrush.XmlElementName) as XmlElement;
            if (loEmissiveBrushElement != null)
            {
                // A child element may carry its own Cylarel.Chart.LoadMode, which takes precedence
                // over the parent's mode. Enum.Parse throws if the name is not an XmlLoadMode
                // member.
                XmlLoadMode loLoadMode = loEmissiveBrushElement.HasAttribute("Cylarel.Chart.LoadMode")
                  ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loEmissiveBrushElement.GetAttribute("Cylarel.Chart.LoadMode"))
                  : aeXmlLoadMode;
                m_oEmissiveBrush.SetLayoutProperties(loEmissiveBrushElement, loLoadMode);
            }
            else
            {
                // With no child element, only Override and Delete reset the brush. Overload and
                // OverrideAttributes leave it unchanged.
                switch (aeXmlLoadMode)
                {
                case XmlLoadMode.Override:
                case XmlLoadMode.Delete:
                    m_oEmissiveBrush.SetDefaults();
                    break;
                }
            }

            // Set the specular brush properties
            XmlElement loSpecularBrushElement = axLayoutElement.SelectSingleNode(m_oSpecularBrush.XmlElementName) as XmlElement;
            if (loSpecularBrushElement != null)
            {
                // Same precedence as for the emissive brush: the child's own load mode, when
                // given, replaces the parent's.
                XmlLoadMode loLoadMode = loSpecularBrushElement.HasAttribute("Cylarel.Chart.LoadMode")
                  ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loSpecularBrushElement.GetAttribute("Cylarel.Chart.LoadMode"))
                  : aeXmlLoadMode;
                m_oSpecularBrush.SetLayoutProperties(loSpecularBrushElement, loLoadMode);
            }
            else
            {
                switch (aeXmlLoadMode)
                {
                case XmlLoadMode.Override:
                case XmlLoadMode.Delete:
                    m_oSpecularBrush.SetDefaults();
                    break;
                }
            }
        }

        public override XmlElement AppendLayoutElement(XmlNode axParent)
        {
            // The base can return null, and then neither brush element is appended.
            XmlElement loLayoutElement = base.AppendLayoutElement(axParent);
            if (loLayoutElement != null)
            {
                m_oEmissiveBrush.AppendLayoutElement(loLayoutElement);
                m_oSpecularBrush.AppendLayoutElement(loLayoutElement);
            }
            return loLayoutElement;
        }

        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // A region that is already registered is ignored, so this path never hands the brushes
            // the same region twice.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_oEmissiveBrush.AddRegion(aoRegion);
                m_oSpecularBrush.AddRegion(aoRegion);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            m_oEmissiveBrush.Dispose();
            m_oSpecularBrush.Dispose();
        }

        #endregion

        #region Properties //////////////////////////////

        public bool UseEmissive
        {
            get
            {
                return m_bUseEmissive;
            }
            // No equality check: every assignment redraws via UpdateChart and raises
            // PropertyChanged, even when the value is unchanged.
            set
            {
                m_bUseEmissive = value;
                UpdateChart();
                OnPropertyChanged("UseEmissive");
            }
        }
        public bool UseSpecular
        {
            get
            {
                return m_bUseSpecular;
            }
            set
            {
                m_bUseSpecular = value;
                UpdateChart();
                OnPropertyChanged("UseSpecular");
            }
        }
        public double SpecularPower
        {
            get
            {
                return m_dSpecularPower;
            }
            set
            {
                m_dSpecularPower = value;
                UpdateChart();
                OnPropertyChanged("SpecularPower");
            }
        }
        /// <summary>
        /// Read-only; callers change the brush through its own members, not by replacing it.
        /// </summary>
        public BrushDescription EmissiveBrush
        {
            get
            {
                return m_oEmissiveBrush;
            }
        }
        public BrushDescription SpecularBrush
        {
            get
            {
                return m_oSpecularBrush;
            }
        }

        #endregion
    }
}
