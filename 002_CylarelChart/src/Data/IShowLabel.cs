/*
 * Declares a per-element flag, indexed by category then series, with its owning chart data.
 */
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
	public interface IShowLabel
	{
		bool this[int aiCategory ,int aiSeries] { get;set; }
		ChartData ChartData{get;set;}
	}
}
