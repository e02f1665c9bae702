namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the type of the location
	/// </summary>
	public enum LocationType
	{
		/// <summary>
		/// Defines a fixed point.
		/// </summary>
		Pixels,
		/// <summary>
		/// Makes the position coordinate relative to the plot area.
		/// </summary>
		Percentage,
		/// <summary>
		/// Makes the position be on the boundary of the plot area.
		/// </summary>
		Bound
	}
}
