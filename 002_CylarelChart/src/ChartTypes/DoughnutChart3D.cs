using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D doughnut of one category: the 3D pie with a hole of the doughnut layout's InnerRadius
	/// percent of its radius, its slices at least the doughnut's MinAngle (see PieChart).
	/// </summary>
	internal class DoughnutChart3D : PieChart3D
	{
		static DoughnutChart3D()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DoughnutChart3D), new FrameworkPropertyMetadata(typeof(DoughnutChart3D)));
		}

		public DoughnutChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}
	}
}
