namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// A fill's brush as the WinForms FillView lists it (see Fill.GradientType).
	/// </summary>
	public enum GradientType
	{
		Solid,
		Horizontal,
		Vertical,
		ForwardDiagonal,
		BackwardDiagonal,
		Radial,
		Interpolation
	}
}
