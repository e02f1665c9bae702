/*
 * Holds legend settings (placement, row and column counts, a format string) plus an owned Location
 * child, and keeps that child in step with the legend. SetDefaults, XML load, XML append, region
 * registration and Dispose each handle the legend and then pass through to Location. As a result,
 * Location is serialized as a nested element and receives the legend's regions. Property setters
 * redraw the chart and then raise a change notification.
 */
using System;
using System.Xml;

using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class Legend : ShapedLayoutComponent
	{
		#region Private Members

		private LegendPlacement m_eLegendPlacement;
		private int m_iRowCount;
		private int m_iColumnCount;
		private Location m_oLocation;
		/// <summary>
		/// The default format is "{0}", and Override mode restores it when the Format attribute is
		/// missing.
		/// </summary>
		private string m_sFormat = "{0}";

		#endregion

		public Legend(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			// Location is created once here and owned for the legend's lifetime; the Location
			// property exposes it without a setter, and Dispose releases it.
			m_oLocation = new Location(m_ChartControl, this);
		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			m_eLegendPlacement = LegendPlacement.None;
			m_iRowCount = 0;
			m_iColumnCount = 0;
			m_sFormat = "{0}";
			m_oLocation.SetDefaults();
		}

		#region XML Serialization

		internal override string XmlElementName
		{
			get { return "Legend"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("Placement", m_eLegendPlacement.ToString());
			axLayoutElement.SetAttribute("Rows", m_iRowCount.ToString());
			axLayoutElement.SetAttribute("Columns", m_iColumnCount.ToString());
			axLayoutElement.SetAttribute("Format", m_sFormat);
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			// Overload mode changes only the attributes present, so an empty element leaves current
			// values untouched.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				// An unknown placement name makes Enum.Parse throw an ArgumentException, and names
				// are matched case-sensitively.
				if (axLayoutElement.HasAttribute("Placement"))
					m_eLegendPlacement = (LegendPlacement)Enum.Parse(typeof(LegendPlacement), axLayoutElement.GetAttribute("Placement"));
				if (axLayoutElement.HasAttribute("Rows"))
					m_iRowCount = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Rows"), 0);
				if (axLayoutElement.HasAttribute("Columns"))
					m_iColumnCount = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Columns"), 0);
				if (axLayoutElement.HasAttribute("Format"))
					m_sFormat = axLayoutElement.GetAttribute("Format");
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				// HasAttribute guards Enum.Parse, which throws on an empty string, so a missing
				// Placement becomes None instead of failing.
				m_eLegendPlacement = axLayoutElement.HasAttribute("Placement") ? (LegendPlacement)Enum.Parse(typeof(LegendPlacement), axLayoutElement.GetAttribute("Placement")) : LegendPlacement.None;
				m_iRowCount = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Rows"), 0);
				m_iColumnCount = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Columns"), 0);
				m_sFormat = axLayoutElement.HasAttribute("Format") ? axLayoutElement.GetAttribute("Format") : "{0}";
			}

			// Looks up the nested Location element by its element name among the legend element's
			// children.
			XmlElement oElement = axLayoutElement.SelectSingleNode(m_oLocation.XmlElementName) as XmlElement;

			if (oElement != null)
			{
				// A Cylarel.Chart.LoadMode attribute on the child sets the mode for Location only;
				// for example, a legend loaded with Override can hold a Location marked Overload,
				// and without the attribute the legend's mode is inherited.
				XmlLoadMode eLoadMode = oElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_oLocation.SetLayoutProperties(oElement, eLoadMode);
				// Returning here skips the reset below, because the child element has already been
				// applied.
				return;
			}
			// Without a Location element, Override and Delete reset Location to defaults, while
			// Overload and OverrideAttributes leave it as it is.
			if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				m_oLocation.SetDefaults();

		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			// When the base returns null, Location is not appended and null passes back to the
			// caller.
			XmlElement oElement = base.AppendLayoutElement(axParent);

			if (oElement != null)
				m_oLocation.AppendLayoutElement(oElement);

			return oElement;
		}

		#endregion

		#region Properties

		public LegendPlacement Placement
		{
			get { return m_eLegendPlacement; }
			set
			{
				m_eLegendPlacement = value;
				UpdateChart();
				OnPropertyChanged("Placement");
			}
		}

		public int Rows
		{
			get { return m_iRowCount; }
			set
			{
				m_iRowCount = value;
				UpdateChart();
				OnPropertyChanged("Rows");
			}
		}

		public int Columns
		{
			get { return m_iColumnCount; }
			set
			{
				m_iColumnCount = value;
				UpdateChart();
				OnPropertyChanged("Columns");
			}
		}

		public string Format
		{
			get { return m_sFormat; }
			set
			{
				m_sFormat = value;
				UpdateChart();
				OnPropertyChanged("Format");
			}
		}

		public Location Location
		{
			get { return m_oLocation; }
		}

		#endregion

		#region Overrides

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// The duplicate check means this path registers each region only once, for both the
			// legend and its Location.
			if (m_Regions.ContainsKey(aoRegion) == false)
			{
				base.AddRegion(aoRegion);
				m_oLocation.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			m_oLocation.Dispose();
		}

		#endregion
	}
}
