namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Describes the type of the Fill.
	/// </summary>
	public enum BrushType
	{
		/// <summary>
		/// Solid is zero, so it is the default value of a BrushType.
		/// </summary>
		Solid,
		LinearGradient,
		RadialGradient
	}
}
