/*
 * Describes one colour stop of a gradient, made of a Color and an Offset, and serializes it as a
 * GradientStop element. Offset is rounded to two decimals on every path that sets it: the
 * constructor, XML load and the property setter. Both setters redraw the chart and then raise a
 * change notification.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class Interpolation : BaseLayoutComponent
	{
		#region Private Members

		private double m_dOffset;
		private Color m_Color = Colors.Transparent;

		#endregion

		public Interpolation(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent) { }

		public Interpolation(ChartControl aoChartControl, BaseLayoutComponent aoParent, Color aoColor, double afPosition)
			: this(aoChartControl, aoParent)
		{
			// Rounds to two places, as XML load and the Offset setter do; for example, 0.456
			// becomes 0.46.
			m_dOffset = (float)Math.Round(afPosition, 2);
			m_Color = aoColor;
		}

		public override void SetDefaults()
		{
			m_dOffset = 0;
			m_Color = Colors.Transparent;
		}

		#region XML Serialization

		internal override string XmlElementName
		{
			// The element name is GradientStop rather than the class name, so layout XML must use
			// that tag.
			get { return "GradientStop"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("Color", ResourceLoader.ColorToString(m_Color));
			// Written with the invariant culture, like Kagi's ReversalAmount, so the decimal
			// separator does not depend on the machine.
			axLayoutElement.SetAttribute("Offset", m_dOffset.ToString(CultureInfo.InvariantCulture));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload changes only the attributes that are present, while Override and
			// OverrideAttributes reassign both values, passing transparent and 0.0 to
			// ResourceLoader as fallbacks.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Color"))
					m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Colors.Transparent);
				if (axLayoutElement.HasAttribute("Offset"))
					m_dOffset = Math.Round(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Offset"), 0.0),2);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Colors.Transparent);
				m_dOffset = Math.Round(ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Offset"), 0.0),2);
			}
		}

		#endregion

		#region Properties

		public Color Color
		{
			get { return m_Color; }
			set
			{
				m_Color = value;
				UpdateChart();
				OnPropertyChanged("Color");
			}
		}

		public double Offset
		{
			get { return m_dOffset; }
			set
			{
				m_dOffset = Math.Round(value, 2);
				UpdateChart();
				OnPropertyChanged("Offset");
			}
		}
		
		#endregion
	}
}
