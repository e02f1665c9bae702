/*
 * Enum telling whether the data's categories are laid out in columns or in rows.
 */
namespace Cylarel.Chart.Layouts
{
	public enum DataOrientation
	{
		CategoryInColumn,
		CategoryInRow
	}
}
