/*
 * Adds a spline tension setting to the StepLine settings it inherits, saved and loaded as a
 * SplineTension attribute after the base attributes.
 */
using System.Xml;
using System.Windows;
using System.Windows.Shapes;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class Line : StepLine
	{
		private double	m_fSplineTension;

		public Line(ChartControl aoChartControl, BaseLayoutComponent aoParent)
				: base(aoChartControl, aoParent)
		{

		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			m_fSplineTension = 0;
		}

		internal override string XmlElementName
		{
			get { return "Line"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			base.GetLayoutProperties(axLayoutElement);
			// en-US formatting keeps a decimal point in the saved value.
			axLayoutElement.SetAttribute("SplineTension", m_fSplineTension.ToString(new System.Globalization.CultureInfo("en-US")));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// The base attributes and children are applied first, with the same load mode.
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			// Overload changes the tension only if the attribute is present. Override and
			// OverrideAttributes always assign it, with 0 as the fallback argument, and Delete
			// leaves it alone. The loaded value passes through float, so it keeps only single
			// precision.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("SplineTension"))
				{
					m_fSplineTension = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SplineTension"), 0);
				}
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))
			{
				m_fSplineTension = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SplineTension"), 0);
			}

		}

		#region Properties
		public double SplineTension
		{
			get { return m_fSplineTension; }
			set { m_fSplineTension = value; UpdateChart(); OnPropertyChanged("SplineTension"); }
		}
		#endregion
	}
}
