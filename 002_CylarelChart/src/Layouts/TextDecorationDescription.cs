/*
 * Holds four on/off flags for a region's text lines and saves them to, and loads them from, a
 * layout XML element named TextDecoration. Each property setter redraws the chart through
 * UpdateChart and then raises a change notice. BaseChartRegion turns the flags into a WPF
 * TextDecorationCollection when it draws text. The copy constructor and SetDefaults set all four
 * flags at once without either call.
 */
using System;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Which lines a region's text carries: underline, overline, strikethrough and baseline,
    /// as in the WPF TextDecorations.
    /// </summary>
    public class TextDecorationDescription : BaseLayoutComponent
    {
        private bool m_bUnderline;
        private bool m_bOverLine;
        private bool m_bStrikethrough;
        private bool m_bBaseline;

        public TextDecorationDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
        }

        /// <summary>
        /// Copies the four flags from aoCopy, which is read directly and so must not be null; the
        /// new object takes the given parent, not aoCopy's.
        /// </summary>
        public TextDecorationDescription(ChartControl aoChartControl, BaseLayoutComponent aoParent, TextDecorationDescription aoCopy)
            : base(aoChartControl, aoParent)
        {
            m_bUnderline = aoCopy.m_bUnderline;
            m_bOverLine = aoCopy.m_bOverLine;
            m_bStrikethrough = aoCopy.m_bStrikethrough;
            m_bBaseline = aoCopy.m_bBaseline;
        }

        public override void SetDefaults()
        {
            m_bUnderline = false;
            m_bOverLine = false;
            m_bStrikethrough = false;
            m_bBaseline = false;
        }

        /// <summary>
        /// Name of the XML element the flags are written to and read from.
        /// </summary>
        internal override string XmlElementName
        {
            get { return "TextDecoration"; }
        }

        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // bool.ToString writes "True" or "False", the exact text SetLayoutProperties compares
            // with Boolean.TrueString, so a saved element loads back unchanged: Underline true is
            // written "True" and read back as true.
            axLayoutElement.SetAttribute("Underline", m_bUnderline.ToString());
            axLayoutElement.SetAttribute("OverLine", m_bOverLine.ToString());
            axLayoutElement.SetAttribute("Strikethrough", m_bStrikethrough.ToString());
            axLayoutElement.SetAttribute("Baseline", m_bBaseline.ToString());
        }

        /// <summary>
        /// Overload changes only the attributes that are present; the override modes read all four,
        /// so a missing one turns its line off. Only the exact text "True" turns a line on.
        /// </summary>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // Override and OverrideAttributes read every flag, and Overload reads only the ones
            // present; any other mode leaves all four as they are.
            bool lbAll = aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes;
            if (lbAll || aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (lbAll || axLayoutElement.HasAttribute("Underline"))
                    m_bUnderline = axLayoutElement.GetAttribute("Underline") == Boolean.TrueString;
                if (lbAll || axLayoutElement.HasAttribute("OverLine"))
                    m_bOverLine = axLayoutElement.GetAttribute("OverLine") == Boolean.TrueString;
                if (lbAll || axLayoutElement.HasAttribute("Strikethrough"))
                    m_bStrikethrough = axLayoutElement.GetAttribute("Strikethrough") == Boolean.TrueString;
                if (lbAll || axLayoutElement.HasAttribute("Baseline"))
                    m_bBaseline = axLayoutElement.GetAttribute("Baseline") == Boolean.TrueString;
            }
        }

        public bool Underline
        {
            get { return m_bUnderline; }
            // The field is set before UpdateChart and OnPropertyChanged run, and assigning the
            // current value still redraws and notifies.
            set { m_bUnderline = value; UpdateChart(); OnPropertyChanged("Underline"); }
        }

        public bool OverLine
        {
            get { return m_bOverLine; }
            set { m_bOverLine = value; UpdateChart(); OnPropertyChanged("OverLine"); }
        }

        public bool Strikethrough
        {
            get { return m_bStrikethrough; }
            set { m_bStrikethrough = value; UpdateChart(); OnPropertyChanged("Strikethrough"); }
        }

        public bool Baseline
        {
            get { return m_bBaseline; }
            set { m_bBaseline = value; UpdateChart(); OnPropertyChanged("Baseline"); }
        }
    }
}
