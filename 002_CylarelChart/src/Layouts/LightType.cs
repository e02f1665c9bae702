namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Kind of a lighting (the parameters panel's LightingsView): a directional light is placed by
	/// its Direction, a point or spot light by its Position.
	/// </summary>
	public enum LightType
	{
		Directional,
		Point,
		Spot
	}
}
