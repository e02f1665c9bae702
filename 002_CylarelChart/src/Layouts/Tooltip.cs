/*
 * Holds a composite format string for chart tooltips and saves it as the Format attribute of a
 * "Tooltip" element. Prepare fills the format with the values supplied by the caller.
 */
namespace Cylarel.Chart.Layouts {
    
#nullable enable
    public class Tooltip : BaseLayoutComponent {
        
        /// <summary>
        /// Null until SetDefaults or a layout load sets it; SetDefaults makes it empty.
        /// </summary>
        private string m_sFormat;
        
        public Tooltip(ChartControl? aoChartControl, BaseLayoutComponent? aoParent) : 
                base(aoChartControl, aoParent) {
        }
        
        public override void SetDefaults() {
            this.m_sFormat = "";
        }
        
        internal override string? XmlElementName {
            get {
                return "Tooltip";
            }
        }
        
        public override void GetLayoutProperties(global::System.Xml.XmlElement axLayoutElement) {
            axLayoutElement.SetAttribute("Format", this.m_sFormat);
        }
        
        /// <summary>
        /// Overload takes Format only when the attribute is present. Override and
        /// OverrideAttributes always take it, so a missing attribute yields the empty string
        /// returned by GetAttribute. Delete leaves the format unchanged.
        /// </summary>
        public override void SetLayoutProperties(global::System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
            if ((aeXmlLoadMode == XmlLoadMode.Overload)) {
                if (axLayoutElement.HasAttribute("Format")) {
                    this.m_sFormat = axLayoutElement.GetAttribute("Format");
                }
            }
            else if (((aeXmlLoadMode == XmlLoadMode.Override) 
                        || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))) {
                this.m_sFormat = axLayoutElement.GetAttribute("Format");
            }
        }
        
        public string? Format {
            get {
                return this.m_sFormat;
            }
            set {
                this.m_sFormat = value;
                this.UpdateChart();

                this.OnPropertyChanged("Format");
            }
        }

        /// <summary>
        /// After string.Format, each literal backslash-n pair becomes a newline. A stored format of
        /// "{0}\n{1}" with arguments 5 and "A" therefore gives "5", a line break, and "A". A null
        /// or malformed format, or a placeholder index beyond the arguments, throws inside the try,
        /// and the exception is swallowed, so an empty string is returned.
        /// </summary>
        public string Prepare(params object[] aoaParameters) {
            string ret = "";
            try {
                ret = string.Format(this.m_sFormat, aoaParameters).Replace("\\n", "\n");
            } catch { }
            return ret;
        }
    }
}
