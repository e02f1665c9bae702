/*
 * Area reuses all Line settings and behaviour, saving them only under its own "Area" element name.
 */
using System.Windows;
using System.Windows.Shapes;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class Area: Line
	{
		public Area(ChartControl aoChartControl, BaseLayoutComponent aoParent)
				: base(aoChartControl, aoParent)
		{

		}

		internal override string XmlElementName
		{
			get { return "Area"; }
		}
	}
}
