namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the type of the funnel chart element.
	/// </summary>
	public enum FunnelType
	{
		/// <summary>
		/// Slices are weighted by width, height remains constant.
		/// </summary>
		Width,
		/// <summary>
		/// Slices are weighted by height, width remains constant.
		/// </summary>
		Height
	}
}
