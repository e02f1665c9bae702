namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Horizontal alignment of a title text.
	/// </summary>
	public enum TextAlign
	{
		Left,
		Center,
		Right
	}
}
