namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the value mode for an element.
	/// </summary>
	public enum ElementPercentageMode
	{
		/// <summary>
		/// From category.
		/// </summary>
		Category,
		/// <summary>
		/// From series.
		/// </summary>
		Series,
		/// <summary>
		/// From total.
		/// </summary>
		Total,
	}
}
