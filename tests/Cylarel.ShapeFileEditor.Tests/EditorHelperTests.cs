/*
 * Tests three editor helpers that need no window. ShapeDataLookup walks up from a nested geometry
 * part to its owning PathData or geometry. ShapeTransforms measures the angle between two
 * locations around an origin. GuiHelper turns the CodePages enum into a list for binding.
 */
using System.Linq;
using Cylarel.CommonUI;
using Cylarel.ShapeFileEditor;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Cylarel.ShapeFileEditor.Tests
{
	// The editor's helpers that need no WPF window; the rest of the editor runs only under WPF.
	// LatitudeDistribution does not load on Mono: its interface names the gauge's WPF scale type.
	public class EditorHelperTests
	{
		[Fact]
		public void ShapeDataLookup_FindsTheShapeAndGeometryThatHoldAPart()
		{
			// Builds the chain from segment to figure, geometry, group and finally path, so the
			// lookups have several levels to climb.
			var segment = new LineSegmentData();
			var figure = new PathFigureData();
			figure.Segments.Add(segment);
			var geometry = new PathGeometryData();
			geometry.Figures.Add(figure);
			var group = new GeometryGroupData();
			group.Children.Add(geometry);
			var path = new PathData { Data = group };

			Assert.Same(path, ShapeDataLookup.UnwrapExtendedDataProvider(segment));
			Assert.Same(geometry, ShapeDataLookup.UnwrapGeometryData(figure));
			// A segment that belongs to no figure has no owner, so the lookup gives null.
			Assert.Null(ShapeDataLookup.UnwrapExtendedDataProvider(new LineSegmentData()));
		}

		[Fact]
		public void RotationAngle_IsMeasuredAroundTheOriginInDegrees()
		{
			var origin = new Location(10, 20);

			// Relative to the origin, the first pair lies along offsets (1,0) and (0,1), giving 90
			// degrees. The second pair, (1,1) against (0,1), gives 45. Both are compared to nine
			// decimal places.
			Assert.Equal(90, ShapeTransforms.GetAngleBetween(new Location(11, 20), new Location(10, 21), origin), 9);
			Assert.Equal(45, ShapeTransforms.GetAngleBetween(new Location(11, 21), new Location(10, 21), origin), 9);
		}

		[Fact]
		public void CodePages_ListedWithTheirDriverBytes()
		{
			var pages = GuiHelper.ConvertEnumForBinding(typeof(CodePages));

			EnumerationValue russian = pages.Single(page => page.DisplayText == "Russian MSDOS");
			Assert.Equal(0x65, russian.IntValue);
			Assert.Equal(0, pages[0].IntValue);
			// The list has one entry per enum value, with none added or dropped.
			Assert.Equal(System.Enum.GetValues(typeof(CodePages)).Length, pages.Count);
		}
	}
}
