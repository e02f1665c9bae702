namespace Cylarel.Chart.Layouts
{
	using System;
	using System.Globalization;
	using System.Xml;

	/// <summary>
	/// Summary description for LineStyle.
	/// </summary>
	public class LineStyle : BaseLayoutComponent
	{
		/// <summary>
		/// NaN marks the thickness as unset. It is then left out of the saved XML and read back as
		/// NaN.
		/// </summary>
		private double m_dThickness = Double.NaN;
		/// <summary>
		/// An empty string marks the dash style as unset. Unlike Thickness, it is still written to
		/// the XML.
		/// </summary>
		private string m_sDashStyle = "";

		private string m_sXmlElementName = "LineStyle";

		public LineStyle(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
			: base(aoChartControl, aoParent)
		{
			// The element name comes from the caller, so one parent can hold several LineStyle
			// children under different element names.
			m_sXmlElementName = asXmlElementName;
		}

		public override void SetDefaults()
		{
			m_dThickness = Double.NaN;
			m_sDashStyle = "";
		}


		internal override string XmlElementName
		{
			get { return m_sXmlElementName; }
		}


		/// <summary>
		/// Save layout properties
		/// </summary>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// Do not save null values
			SetRemoveAttribute(
				axLayoutElement,
				"Thickness",
				double.IsNaN(m_dThickness) ? null : m_dThickness.ToString(new CultureInfo("en-US")));
			// This is always written, even when empty, so a later Override load restores the empty
			// value.
			axLayoutElement.SetAttribute("DashStyle", m_sDashStyle);
		}

		/// <summary>
		/// Load layout properties
		/// </summary>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload only overwrites values whose attributes are present, so fields keep their
			// defaults when attributes are absent.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				// If the value cannot be parsed, the fallback is NaN, which is the same as unset.
				if (axLayoutElement.HasAttribute("Thickness"))
					m_dThickness = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Thickness"), Double.NaN);
				if (axLayoutElement.HasAttribute("DashStyle"))
					m_sDashStyle = axLayoutElement.GetAttribute("DashStyle");
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				// Null values are not saved to XML so a non-existing 
				// attribute means that the property has been set to null.
				m_dThickness = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Thickness"), Double.NaN);
				// XmlElement.GetAttribute returns an empty string for a missing attribute, so an
				// absent DashStyle clears the value.
				m_sDashStyle = axLayoutElement.GetAttribute("DashStyle");
			}
		}

		public double Thickness
		{
			get { return m_dThickness; }
			set
			{
				m_dThickness = value;
				// The chart is redrawn before listeners are told about the change.
				UpdateChart();
				OnPropertyChanged("Thickness");
			}
		}

		public string DashStyle
		{
			get { return m_sDashStyle; }
			set
			{
				m_sDashStyle = value;
				UpdateChart();
				OnPropertyChanged("DashStyle");
			}
		}

	}
}	
