using System.Windows;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Base effect class that any effects must extend.
	/// </summary>
	public abstract class BaseEffect : BaseLayoutComponent
	{
		/// <summary>
		/// Derived effects pass their chart and parent component through unchanged.
		/// </summary>
		public BaseEffect( ChartControl aoChartControl, BaseLayoutComponent aoParent ) : base( aoChartControl, aoParent )
		{
		}
	}
}
