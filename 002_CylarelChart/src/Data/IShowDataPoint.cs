using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
	/// <summary>
	/// Implementation of a show data point object.
	/// </summary>
	public interface IShowDataPoint
	{
		/// <summary>
		/// Gets or sets if the [category, series] element will be shown
		/// </summary>
		bool this[int aiCategory ,int aiSeries] { get;set; }

		/// <summary>
		/// Gets or sets the chart data which the show data point belongs to.
		/// </summary>
		ChartData ChartData{get;set;}

	}
}
