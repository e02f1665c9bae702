namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the position of the legend in the chart.
	/// </summary>
	public enum LegendPlacement
	{
		/// <summary>
		/// Legend will not be displayed.
		/// </summary>
		None,
		/// <summary>
		/// Legend will be floating.
		/// </summary>
		Float,
		/// <summary>
		/// Legend will be left aligned in the left top corer.
		/// </summary>
		LeftTop,
		/// <summary>
		/// Legend will be left aligned in the left middle.
		/// </summary>
		LeftMiddle,
		/// <summary>
		/// Legend will be left aligned in the left bottom coner.
		/// </summary>
		LeftBottom,
		/// <summary>
		/// Legend will be right aligned in the right top corer.
		/// </summary>
		RightTop,
		/// <summary>
		/// Legend will be right aligned in the right middle.
		/// </summary>
		RightMiddle,
		/// <summary>
		/// Legend will be right aligned in the right bottom coner.
		/// </summary>
		RightBottom,
		/// <summary>
		/// Legend will be topaligned in the left top corer.
		/// </summary>
		TopLeft,
		/// <summary>
		/// Legend will be top aligned in the center.
		/// </summary>
		TopCenter,
		/// <summary>
		/// Legend will be top aligned in the top right corer.
		/// </summary>
		TopRight,
		/// <summary>
		/// Legend will be bottom aligned in the left bottom conrer.
		/// </summary>
		BottomLeft,
		/// <summary>
		/// Legend will be bottom aligned in the center.
		/// </summary>
		BottomCenter,
		/// <summary>
		/// Legend will be bottom aligned in the right bottom conrer.
		/// </summary>
		BottomRight
	}
}
