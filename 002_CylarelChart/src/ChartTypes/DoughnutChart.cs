using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Doughnut of one category: a pie whose hole is the doughnut layout's InnerRadius percent of
	/// its radius, its slices at least the doughnut's MinAngle (see PieChart).
	/// </summary>
	internal class DoughnutChart : PieChart
	{
		static DoughnutChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DoughnutChart), new FrameworkPropertyMetadata(typeof(DoughnutChart)));
		}

		public DoughnutChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}
	}
}
