/*
 * Holds one setting, MaxWidth, for a column layout and moves it between the field, an XML layout
 * element and a bindable property. Setting the property redraws the chart and then raises a change
 * notification.
 */
using System.Globalization;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class Column : BaseLayoutComponent
	{
		/// <summary>
		/// The default 0.8 also appears in SetDefaults and as the parse fallback, so all three must
		/// stay equal.
		/// </summary>
		private double m_dMaxWidth = 0.8;

		public Column(ChartControl aoChartControl, BaseLayoutComponent aoParent) 
			: base(aoChartControl, aoParent)
		{
		}

		public override void SetDefaults()
		{
			m_dMaxWidth = 0.8;
		}

		#region XML Serialization

		internal override string XmlElementName
		{
			get { return "Column"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("MaxWidth", m_dMaxWidth.ToString(CultureInfo.InvariantCulture));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload changes MaxWidth only when the attribute exists, while Override and
			// OverrideAttributes always reassign it and use 0.8 as the fallback.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("MaxWidth"))
					m_dMaxWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MaxWidth"), 0.8);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
				m_dMaxWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MaxWidth"), 0.8);
		}

		#endregion

		#region Properties


		public double MaxWidth
		{
			get { return m_dMaxWidth; }
			set
			{
				m_dMaxWidth = value;
				UpdateChart();
				OnPropertyChanged("MaxWidth");
			}
		}
		#endregion

	}
}
