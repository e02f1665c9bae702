using System.Collections.Generic;
using System.Windows.Media;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Palette from which new categories and series take the first colour no other one uses.
	/// </summary>
	public static class ColorScheme
	{
		public static readonly List<Color> ColorList = new List<Color>
		{
			Colors.RoyalBlue, Colors.Crimson, Colors.ForestGreen, Colors.Orange,
			Colors.MediumPurple, Colors.Teal, Colors.Gold, Colors.SaddleBrown,
			Colors.HotPink, Colors.SlateGray, Colors.YellowGreen, Colors.DarkCyan
		};
	}
}
