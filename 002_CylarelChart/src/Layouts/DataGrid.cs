/*
 * A chart layout component that holds the settings for a data grid (show flags, legend placement,
 * a value format) and an optional header style child. Each property setter stores its value, then
 * calls UpdateChart and raises a change notification. GetLayoutProperties writes the settings as
 * XML attributes, and SetLayoutProperties reads them back under the given load mode.
 * AppendLayoutElement nests the header style's own element under this component's element. The
 * header style is handed this component's regions through PassRegionsToChild when it is created or
 * assigned, and AddRegion forwards later regions to it.
 */
namespace Cylarel.Chart.Layouts {
	using System;
	using System.Xml;
	using System.Windows;
	using Cylarel.Chart.Regions;

	public class DataGrid : ShapedLayoutComponent {
		private bool m_bShow = false;
		private bool m_bShowHeader = false;
		private bool m_bShowHorizontal = false;
		private bool m_bShowVertical = false;
		private bool m_bLegendInside = false;
		private TextAlignment m_LegendLocation = TextAlignment.Left;
		private string m_sFormat = "{0}";
		/// <summary>
		/// Stays null until CreateHeaderStyle, the HeaderStyle setter or a HeaderStyle child in
		/// loaded XML creates or assigns one.
		/// </summary>
		private RegionStyle m_HeaderStyle = null;

		public DataGrid(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) { }

		/// <summary>
		/// Resets the scalar fields to the same values as their initializers. An existing header
		/// style is kept and only reset, not removed.
		/// </summary>
		public override void SetDefaults() {
			base.SetDefaults();
			
			m_bShow = false;
			m_bShowHeader = false;
			m_bShowHorizontal = false;
			m_bShowVertical = false;
			m_bLegendInside = false;
			m_LegendLocation = TextAlignment.Left;
			m_sFormat = "{0}";
			
			// A missing header style is left missing rather than created.
			if (m_HeaderStyle != null) m_HeaderStyle.SetDefaults();
		}

		#region Public Properties

		public bool Show {
			get {return m_bShow;}
			set {
				m_bShow = value;
				UpdateChart();
				OnPropertyChanged("Show");
			}
		}
        
		public bool ShowHeader {
			get {return m_bShowHeader;}
			set {
				m_bShowHeader = value;
				UpdateChart();
				OnPropertyChanged("ShowHeader");
			}
		}


		public override System.Xml.XmlElement AppendLayoutElement(XmlNode axParent) {
			XmlElement loElement = base.AppendLayoutElement(axParent);
			
			// When the base returns no element, nothing is appended for the header style either.
			if (loElement != null && m_HeaderStyle != null) {
				m_HeaderStyle.AppendLayoutElement(loElement);
			}

			return loElement;
		}

		#endregion
        
		#region Attributes

		internal override string XmlElementName {
			get {return "DataGrid";}
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement) {
            // bool.ToString() writes "True" or "False", which is the text SetLayoutProperties
            // compares against.
            axLayoutElement.SetAttribute("Show", m_bShow.ToString());
            axLayoutElement.SetAttribute("ShowHeader", m_bShowHeader.ToString());
			axLayoutElement.SetAttribute("ShowHorizontal", m_bShowHorizontal.ToString());
			axLayoutElement.SetAttribute("ShowVertical", m_bShowVertical.ToString());
			axLayoutElement.SetAttribute("LegendInside", m_bLegendInside.ToString());
            axLayoutElement.SetAttribute("LegendLocation", m_LegendLocation.ToString());
			axLayoutElement.SetAttribute("Format", m_sFormat);
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode) {
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			if (aeXmlLoadMode == XmlLoadMode.Overload) {
				// Overload mode changes only the attributes that are present. A bool is true only
				// for the exact text "True", which is what bool.ToString() writes in
				// GetLayoutProperties.
				if (axLayoutElement.HasAttribute("Show")) m_bShow = axLayoutElement.GetAttribute("Show") == "True";
				if (axLayoutElement.HasAttribute("ShowHeader")) m_bShowHeader = axLayoutElement.GetAttribute("ShowHeader") == "True";
				if (axLayoutElement.HasAttribute("ShowHorizontal")) m_bShowHorizontal = axLayoutElement.GetAttribute("ShowHorizontal") == "True";
				if (axLayoutElement.HasAttribute("ShowVertical")) m_bShowVertical = axLayoutElement.GetAttribute("ShowVertical") == "True";
				if (axLayoutElement.HasAttribute("LegendInside")) m_bLegendInside = axLayoutElement.GetAttribute("LegendInside") == "True";
				// Enum.Parse is case-sensitive here and throws on a name that is not a
				// TextAlignment member.
				if (axLayoutElement.HasAttribute("LegendLocation")) m_LegendLocation = (TextAlignment) Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("LegendLocation"));
				if (axLayoutElement.HasAttribute("Format")) m_sFormat = axLayoutElement.GetAttribute("Format");

			} else if (aeXmlLoadMode == Cylarel.Chart.XmlLoadMode.Override || aeXmlLoadMode == Cylarel.Chart.XmlLoadMode.OverrideAttributes) {
				m_bShow = axLayoutElement.GetAttribute("Show") == "True";
				m_bShowHeader = axLayoutElement.GetAttribute("ShowHeader") == "True";
				m_bShowHorizontal = axLayoutElement.GetAttribute("ShowHorizontal") == "True";
				m_bShowVertical = axLayoutElement.GetAttribute("ShowVertical") == "True";
				m_bLegendInside = axLayoutElement.GetAttribute("LegendInside") == "True";
				m_LegendLocation = axLayoutElement.HasAttribute("LegendLocation") ? (TextAlignment) Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("LegendLocation")) : TextAlignment.Left;
				m_sFormat = axLayoutElement.HasAttribute("Format") ? axLayoutElement.GetAttribute("Format") : "{0}";
			}

			// Apply settings to header style
			XmlElement loHeaderStyle = (XmlElement) axLayoutElement.SelectSingleNode("HeaderStyle");
			if (loHeaderStyle != null) {
				// An Cylarel.Chart.LoadMode attribute on the HeaderStyle child overrides the
				// parent's mode for the header style only. An unknown name makes Enum.Parse throw.
				XmlLoadMode leXmlLoadMode = loHeaderStyle.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loHeaderStyle.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
					
				// Override and Delete discard the existing header style first. Override then
				// builds a fresh one below, and Delete leaves the field null.
				if (leXmlLoadMode == Cylarel.Chart.XmlLoadMode.Override || leXmlLoadMode == Cylarel.Chart.XmlLoadMode.Delete) {
					if (m_HeaderStyle != null) {m_HeaderStyle.Dispose();m_HeaderStyle = null;}
				}

				// In other modes an existing header style is updated in place. A new one is given
				// the regions before its properties are applied.
				if (leXmlLoadMode != Cylarel.Chart.XmlLoadMode.Delete) {
					if (m_HeaderStyle == null) {
						m_HeaderStyle = new RegionStyle(m_ChartControl, this, "HeaderStyle");
						PassRegionsToChild(m_HeaderStyle);
					}
					m_HeaderStyle.SetLayoutProperties(loHeaderStyle, leXmlLoadMode);
				}
			} else if (aeXmlLoadMode == Cylarel.Chart.XmlLoadMode.Override || aeXmlLoadMode == Cylarel.Chart.XmlLoadMode.Delete) {
				if (m_HeaderStyle != null) m_HeaderStyle.Dispose();
				m_HeaderStyle = null;
			}
		}




		/// <summary>
		/// A region that is already known is ignored, so the header style never receives it twice.
		/// </summary>
		internal override void AddRegion(BaseChartRegion aoRegion) {
			if (!m_Regions.ContainsKey(aoRegion)) {
				base.AddRegion(aoRegion);

				if (m_HeaderStyle != null) m_HeaderStyle.AddRegion(aoRegion);
			}
		}
		/// <summary>
		/// The header style is disposed but the field is not cleared, so it still refers to the
		/// disposed object.
		/// </summary>
		public override void Dispose() {
			base.Dispose();

			if (m_HeaderStyle != null) m_HeaderStyle.Dispose();
		}

		/// <summary>
		/// Goes through the HeaderStyle setter so the new style receives the regions. An existing
		/// style is returned unchanged.
		/// </summary>
		public RegionStyle CreateHeaderStyle() {
			if (m_HeaderStyle == null) {
				HeaderStyle = new RegionStyle(m_ChartControl, this, "HeaderStyle");
			}
			return HeaderStyle;
		}


		public bool ShowHorizontal {
			get {return m_bShowHorizontal;}
			set {
                m_bShowHorizontal = value;
				UpdateChart();
				OnPropertyChanged("ShowHorizontal");
			}
		}

		public bool ShowVertical {
            get {return m_bShowVertical;}
			set {
                m_bShowVertical = value;
				UpdateChart();
				OnPropertyChanged("ShowVertical");
			}
		}

		public bool LegendInside {
			get {return m_bLegendInside;}
			set {
				m_bLegendInside = value;
				UpdateChart();
				OnPropertyChanged("LegendInside");
			}
		}

		public TextAlignment LegendLocation {
			get {return m_LegendLocation;}
			set {
				m_LegendLocation = value;
				UpdateChart();
				OnPropertyChanged("LegendLocation");
			}
		}
		
		public string Format {
			get {return m_sFormat;}
			set {
				m_sFormat = value;
				UpdateChart();
				OnPropertyChanged("Format");
			}
		}

		public RegionStyle HeaderStyle {
			get {return m_HeaderStyle;}
			set {
				// Reassigning the same instance does not dispose it. Any different previous style
				// is disposed before it is replaced.
				if (m_HeaderStyle != null && m_HeaderStyle != value) {
					m_HeaderStyle.Dispose();
				}
				m_HeaderStyle = value;
				PassRegionsToChild(m_HeaderStyle);
			}
		}

		#endregion
	}
}
