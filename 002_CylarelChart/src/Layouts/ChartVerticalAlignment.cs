namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the vertical alignmenet available with the Cylarel.Chart.
	/// </summary>
	public enum ChartVerticalAlignment
	{
		/// <summary>
		/// No vertical alignment.
		/// </summary>
		None,
		/// <summary>
		/// Content is aligned to the left.
		/// </summary>
		Left,
		/// <summary>
		/// Content is centered vertically.
		/// </summary>
		Center,
		/// <summary>
		/// Content is aligned to the right.
		/// </summary>
		Right
	}
}
