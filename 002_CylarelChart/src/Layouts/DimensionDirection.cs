namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the direction for the category and series presentation.
	/// </summary>
	public enum DimensionDirection
	{
		/// <summary>
		/// Categories are presented striped.
		/// </summary>
		Category,
		/// <summary>
		/// Series are presented striped.
		/// </summary>
		Series
	}
}
