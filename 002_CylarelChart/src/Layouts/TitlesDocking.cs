namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// How a list of titles is placed; only relative docking uses the titles' Location.
	/// </summary>
	public enum TitlesDocking
	{
		Relative,
		/// <summary>Docked at the border (the parameters panel's other choice).</summary>
		Docked
	}
}
