namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the chart types available with Cylarel.Chart
	/// </summary>
	public enum ChartType
	{
		/// <summary>
		/// A 2D area chart.
		/// </summary>
		Area										= 0,
		/// <summary>
		/// A 2D area 100 chart.
		/// </summary>
		Area100										= 1,
		/// <summary>
		/// A 2D area stacked chart.
		/// </summary>
		AreaStacked									= 2,
		/// <summary>
		/// A 2D bar chart.
		/// </summary>
		Bar											= 3,
		/// <summary>
		/// A 2D bar 100 chart.
		/// </summary>
		Bar100										= 4,
		/// <summary>
		/// A 2D bar stacked chart.
		/// </summary>
		BarStacked									= 5,
		/// <summary>
		/// A 2D bubble chart.
		/// </summary>
		Bubble										= 6,
		/// <summary>
		/// A 2D circular gauge chart.
		/// </summary>
		CircularGauge								= 7,
		/// <summary>
		/// A 2D column chart.
		/// </summary>
		Column										= 8,
		/// <summary>
		/// A 2D column 100 chart.
		/// </summary>
		Column100									= 9,
		/// <summary>
		/// A 2D column stacked chart.
		/// </summary>
		ColumnStacked								= 10,
		/// <summary>
		/// A 2D doughnut chart.
		/// </summary>
		Doughnut									= 11,
		/// <summary>
		/// A 2D finalcial barchart.
		/// </summary>
		FinancialBar								= 12,
		/// <summary>
		/// A 2D funnel chart.
		/// </summary>
		Funnel										= 13,
		/// <summary>
		/// A 2D japanese candlestick chart.
		/// </summary>
		JapaneseCandlestick							= 14,
		/// <summary>
		/// A 2D kagi chart.
		/// </summary>
		Kagi										= 15,
		/// <summary>
		/// A 2D line chart.
		/// </summary>
		Line										= 16,
		/// <summary>
		/// A 2D pie chart.
		/// </summary>
		Pie											= 17,
		/// <summary>
		/// A 2D pie stacked chart.
		/// </summary>
		PieStacked									= 18,
		/// <summary>
		/// A 2D pyramid chart.
		/// </summary>
		Pyramid										= 19,
		/// <summary>
		/// A 2D range area chart.
		/// </summary>
		RangeArea									= 20,
		/// <summary>
		/// A 2D range column chart.
		/// </summary>
		RangeColumn									= 21,
		/// <summary>
		/// A 2D renko chart.
		/// </summary>
		Renko										= 22,
		/// <summary>
		/// A 2D step line chart.
		/// </summary>
		StepLine									= 23,
		/// <summary>
		/// A 2D bar chart with no uniform axes to outline the plot area.
		/// </summary>
		ZeroAxisBar									= 24,
		/// <summary>
		/// A 2D column chart with no uniform axes to outline the plot area.
		/// </summary>
		ZeroAxisColumn								= 25,
		/// <summary>
		/// A 3D area chart.
		/// </summary>
		Area3D										= 26,
		/// <summary>
		/// A 3D area 100 chart.
		/// </summary>
		Area3D100									= 27,
		/// <summary>
		/// A 3D area stacked chart.
		/// </summary>
		Area3DStacked								= 28,
		/// <summary>
		/// A 3D bar chart.
		/// </summary>
		Bar3D										= 29,
		/// <summary>
		/// A 3D bar 100 chart.
		/// </summary>
		Bar3D100									= 30,
		/// <summary>
		/// A 3D bar stacked chart.
		/// </summary>
		Bar3DStacked								= 31,
		/// <summary>
		/// A 3D bubble chart.
		/// </summary>
		Bubble3D									= 32,
		/// <summary>
		/// A 3D column chart.
		/// </summary>
		Column3D									= 33,
		/// <summary>
		/// A 3D column 100 chart.
		/// </summary>
		Column3D100									= 34,
		/// <summary>
		/// A 3D column stacked chart.
		/// </summary>
		Column3DStacked								= 35,
		/// <summary>
		/// A 3D doughnut chart.
		/// </summary>
		Doughnut3D									= 36,
		/// <summary>
		/// A 3D funnel chart.
		/// </summary>
		Funnel3D									= 37,
		/// <summary>
		/// A 3D kagi chart.
		/// </summary>
		Kagi3D										= 38,
		/// <summary>
		/// A 3D line chart.
		/// </summary>
		Line3D										= 39,
		/// <summary>
		/// A 3D pie chart.
		/// </summary>
		Pie3D										= 40,
		/// <summary>
		/// A 3D pie stacked chart.
		/// </summary>
		Pie3DStacked								= 41,
		/// <summary>
		/// A 3D pyramid chart.
		/// </summary>
		Pyramid3D									= 42,
		/// <summary>
		/// A 3D range area chart.
		/// </summary>
		RangeArea3D									= 43,
		/// <summary>
		/// A 3D range column chart.
		/// </summary>
		RangeColumn3D									= 44,
		/// <summary>
		/// A 3D renko chart.
		/// </summary>
		Renko3D										= 45,
		/// <summary>
		/// A 3D step line chart.
		/// </summary>
		StepLine3D									= 46,
		/// <summary>
		/// A 3D bar chart with no uniform axes to outline the plot area.
		/// </summary>
		ZeroAxisBar3D								= 47,
		/// <summary>
		/// A 3D column chart with no uniform axes to outline the plot area
		/// </summary>
		ZeroAxisColumn3D							= 48,
		/// <summary>
		/// Names the demo uses for the stacked types above.
		/// </summary>
		StackedArea									= AreaStacked,
		StackedBar									= BarStacked,
		StackedBar3D								= Bar3DStacked,
		/// <summary>
		/// Further types the demo names; no chart type of this library draws them.
		/// </summary>
		Spline										= 49,
		SplineArea									= 50,
		Stacked										= 51,
		ScatterXY									= 52,
		DateTimeSeries								= 53,
		DateTimeArea								= 54,
		Frieze										= 55,
		Pie3DWithStrip								= 56,
	}
}
