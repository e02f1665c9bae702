namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Shape of a bubble; BubbleView lists the five values from Box on.
	/// </summary>
	public enum BubbleShape
	{
		Box,
		Circle,
		Diamond,
		Triangle,
		Star
	}
}
