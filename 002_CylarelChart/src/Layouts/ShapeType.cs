namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Gauge' Shape Type.
	/// </summary>
	public enum ShapeType
	{
		/// <summary>
		/// Represents no gauge.
		/// </summary>
		None,
		/// <summary>
		/// Represents a rectangle.
		/// </summary>
		Rectangle,
		/// <summary>
		/// Represents a trapezium.
		/// </summary>
		Trapezium,
		/// <summary>
		/// Represents a pie.
		/// </summary>
		Pie,
		/// <summary>
		/// Represents a doughnut.
		/// </summary>
		Doughnut,
		/// <summary>
		/// Represents a triangle.
		/// </summary>
		Triangle,
		/// <summary>
		/// Represents an arrow.
		/// </summary>
		Arrow,
	}
}
