namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the pointer type.
	/// </summary>
	public enum PointerType
	{
		/// <summary>
		/// Pointer shows as a block.
		/// </summary>
		Block,
		/// <summary>
		/// Pointer shows as an arrow.
		/// </summary>
		Arrow,
		/// <summary>
		/// Pointer shows as a triangle.
		/// </summary>
		Triangle
	}
}
