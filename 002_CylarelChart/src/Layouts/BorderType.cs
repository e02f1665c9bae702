namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Outline of a WinForms band or border (BorderView lists the five values from None on).
	/// </summary>
	public enum BorderType
	{
		None,
		Rectangle,
		Rectangle3D,
		RoundedRectangle,
		RoundedRectangle3D
	}
}
