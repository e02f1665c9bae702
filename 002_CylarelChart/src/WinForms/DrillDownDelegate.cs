using Cylarel.Chart.Layouts;

namespace Cylarel.Chart
{
	/// <summary>
	/// The WinForms chart's drill-down: the chart and the category and series of the element
	/// double-clicked.
	/// </summary>
	public delegate void DrillDownDelegate(WinForms.ChartControl aoChart, Dimension aoCategory, Dimension aoSeries);
}
