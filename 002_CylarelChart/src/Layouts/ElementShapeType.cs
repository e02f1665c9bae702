namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Defines the shape of the elementof the element.
	/// </summary>
	public enum ElementShapeType
	{
		/// <summary>
		/// The element has a box shape.
		/// </summary>
		Box,
		/// <summary>
		/// The element has a polyhedron shape.
		/// </summary>
		Polyhedron,
		/// <summary>
		/// The element has a cylinder shape.
		/// </summary>
		Cylinder
	}
}
