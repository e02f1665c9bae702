namespace Cylarel.Chart.Data
{
	/// <summary>
	/// Defines the dataa orientation.
	/// </summary>
	public enum DataOrientation
	{
		/// <summary>
		/// The series are organized by columns and categories are organized by rows.
		/// </summary>
		CategoryInColumn,
		/// <summary>
		/// The series are organized by rows and categories are organized by columns.
		/// </summary>
		CategoryInRow,
		/// <summary>
		/// Name the demo uses for <see cref="CategoryInColumn"/>.
		/// </summary>
		SeriesPerColumn = CategoryInColumn,
		/// <summary>
		/// Name the demo uses for <see cref="CategoryInColumn"/>.
		/// </summary>
		Column = CategoryInColumn
	}
}
