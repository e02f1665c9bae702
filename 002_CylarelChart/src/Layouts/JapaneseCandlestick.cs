/*
 * Extends the Financial layout with a shadow color, a shadow width and two child fills. The shadow
 * settings are saved as XML attributes. The fills are saved as nested elements and restored from
 * them according to an XmlLoadMode. The fills get the same regions, reset, serialization and
 * disposal as the layout itself.
 */
using System;
using System.Xml;
using System.Web;
using System.Windows.Media;
using System.Windows;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// An example of the creation of a new layout using the toolkit
    /// </summary>
    public class JapaneseCandlestick : Cylarel.Chart.Layouts.Financial
    {
        #region Private Members

        /// <summary>
        /// Both fills are created once in the constructor and never replaced, so the methods below
        /// use them without null checks.
        /// </summary>
        Fill m_WhiteFill;
        Fill m_BlackFill;
        /// <summary>
        /// These starting values equal what SetDefaults restores, so a new layout and a reset one
        /// begin alike.
        /// </summary>
        Color m_ShadowColor = Colors.Black;
        int m_iShadowWidth = 2;

        #endregion

        #region Constructors

        public JapaneseCandlestick(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // The brush color is assigned after the Fill is built, so it replaces whatever color
            // the Fill started with.
            m_WhiteFill = new Fill(aoChartControl, this, "WhiteFill");
            m_WhiteFill.Brush.Color = System.Windows.Media.Colors.White;

            m_BlackFill = new Fill(aoChartControl, this, "BlackFill");
            m_BlackFill.Brush.Color = System.Windows.Media.Colors.Black;
        }

        #endregion

        #region Public properties
        
        /// <summary>
        /// The color of the shadow for the up and down bars
        /// </summary>
        public Color ShadowColor
        {
            get
            {
                return m_ShadowColor;
            }
            set
            {
                m_ShadowColor = value;
                // The chart is redrawn before the change notification is raised, so listeners
                // already see the new value drawn.
                UpdateChart();
                OnPropertyChanged("ShadowColor");
            }
        }

        /// <summary>
        /// The width of the shadow in pixels for the up and down bars
        /// </summary>
        public int ShadowWidth
        {
            get
            {
                return m_iShadowWidth;
            }
            set
            {
                m_iShadowWidth = value;
                UpdateChart();
                OnPropertyChanged("ShadowWidth");
            }
        }        

        /// <summary>
        /// Get the the fill when the close date is more than the open data
        /// </summary>
        public Fill WhiteFill
        {
            get
            {
                return m_WhiteFill;
            }
        }

        /// <summary>
        /// Get the the fill when the open date is more than the close data
        /// </summary>
        public Fill BlackFill
        {
            get
            {
                return m_BlackFill;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Set's the default values for the layout
        /// </summary>
        public override void SetDefaults()
        {
            // The base resets its own settings, then this layout resets the shadow fields, then
            // each fill resets itself.
            base.SetDefaults();
            m_ShadowColor = Colors.Black;
            m_iShadowWidth = 2;            

            m_WhiteFill.SetDefaults();
            m_BlackFill.SetDefaults();
        }

        #endregion

        #region Protected properties

        internal override string XmlElementName { get { return "JapaneseCandlestick"; } }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Only the shadow settings are written as attributes here; the fills are written as child
        /// elements by AppendLayoutElement.
        /// </summary>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            base.GetLayoutProperties(axLayoutElement);

            axLayoutElement.SetAttribute("ShadowColor", ResourceLoader.ColorToString(m_ShadowColor));
            axLayoutElement.SetAttribute("ShadowWidth", m_iShadowWidth.ToString());
        }
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

            // Overload only touches the shadow settings whose attributes are present; the other
            // modes below reset a missing attribute to its fallback instead.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (axLayoutElement.HasAttribute("ShadowColor"))
                    m_ShadowColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ShadowColor"), Colors.Green);
                if (axLayoutElement.HasAttribute("ShadowWidth"))
                    m_iShadowWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("ShadowWidth"), 2);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // In Delete mode neither branch runs, so the shadow values are left unchanged.
                m_ShadowColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ShadowColor"), Colors.Green);
                m_iShadowWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("ShadowWidth"), 2);
            }
            // A fill's child element may carry its own Cylarel.Chart.LoadMode attribute, parsed by
            // enum name, which replaces the parent's mode for that fill only. For example, a
            // parent in Override with a child marked Overload loads the fill in Overload. An
            // unknown name makes Enum.Parse throw.
            XmlElement loWhiteFillElement = (XmlElement)axLayoutElement.SelectSingleNode(m_WhiteFill.XmlElementName);
            if (loWhiteFillElement != null)
            {                
                XmlLoadMode leXmlLoadMode;
                if (loWhiteFillElement.HasAttribute("Cylarel.Chart.LoadMode"))
                    leXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loWhiteFillElement.GetAttribute("Cylarel.Chart.LoadMode"));
                else
                    leXmlLoadMode = aeXmlLoadMode;

                m_WhiteFill.SetLayoutProperties(loWhiteFillElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_WhiteFill.SetDefaults();
            }

            // The black fill goes through the same steps as the white fill.
            XmlElement loBlackFillElement = (XmlElement)axLayoutElement.SelectSingleNode(m_BlackFill.XmlElementName);
            if (loBlackFillElement != null)
            {
                XmlLoadMode leXmlLoadMode;
                if (loBlackFillElement.HasAttribute("Cylarel.Chart.LoadMode"))
                    leXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loBlackFillElement.GetAttribute("Cylarel.Chart.LoadMode"));
                else
                    leXmlLoadMode = aeXmlLoadMode;

                m_BlackFill.SetLayoutProperties(loBlackFillElement, leXmlLoadMode);
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
            {
                m_BlackFill.SetDefaults();
            }
        }
        public override System.Xml.XmlElement AppendLayoutElement(System.Xml.XmlNode axParent)
        {
            // The fills are appended inside the layout's element, where SetLayoutProperties later
            // looks them up by name. Nothing is appended when the base returns null.
            System.Xml.XmlElement loElement = base.AppendLayoutElement(axParent);

            if (loElement != null)
            {
                m_WhiteFill.AppendLayoutElement(loElement);
                m_BlackFill.AppendLayoutElement(loElement);
            }

            return loElement;
        }

        internal override void AddRegion(BaseChartRegion aoRegion)
        {
            // A region already registered is skipped as a whole, so repeated calls never pass it
            // to the base or to the fills a second time.
            if (!m_Regions.ContainsKey(aoRegion))
            {
                base.AddRegion(aoRegion);
                m_WhiteFill.AddRegion(aoRegion);
                m_BlackFill.AddRegion(aoRegion);
            }
        }

        public override void Dispose()
        {
            // The base is disposed first, then each fill.
            base.Dispose();
            m_WhiteFill.Dispose();
            m_BlackFill.Dispose();
        }

        #endregion
    }
}
