/*
 * Tests for map shape data: recognition options serialized to XML and read back, shape items built
 * from single XML elements by ProjectReader.ImportItem, and a layer's change flag as items are
 * added, removed or edited. Each test builds its own objects, so no state is shared between them.
 */
using System.Windows;
using System.Xml.Linq;
using Cylarel.MapShapeData.Common;
using Cylarel.MapShapeData.Load;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Cylarel.MapShapeData.Tests
{
	// ProjectReader.Read itself needs Dispatcher.Invoke(Action) and the WPF colour and fill-rule
	// types, which Mono lacks; ImportItem reads the shapes that need neither.
	public class MapShapeDataTests
	{
		[Fact]
		public void RecognitionOptions_RoundTripThroughXml()
		{
			var options = new RecognitionOptions
			{
				GeoSize = new Size(120.5, 80), ResampleRate = 0.5, PixelDifference = 7, MinSegmentSize = 42, PolygonTolerance = 1.25,
				IsGaussEnabled = false, GaussKernelSize = 5, GaussSigma = 2.5, IsEdgeSegmentationEnabled = true, EdgeThreshold = 12.5
			};

			var read = new RecognitionOptions();
			read.FromXml(XElement.Parse(options.ToXml().ToString()));

			// Comparing the whole serialized XML checks every option survived the round trip, not
			// only the three asserted below.
			Assert.Equal(options.ToXml().ToString(), read.ToXml().ToString());
			Assert.Equal(new Size(120.5, 80), read.GeoSize);
			Assert.Equal(42, read.MinSegmentSize);
			Assert.True(read.IsEdgeSegmentationEnabled);
		}

		[Fact]
		public void ImportItem_ReadsShapesAndTheirLocations()
		{
			var point = (PointData)ProjectReader.ImportItem(XElement.Parse("<point location='10.5,-20.25'/>"));
			var marker = (EllipseData)ProjectReader.ImportItem(XElement.Parse("<marker location='10,20' width='3' height='4'/>"));
			var rectangle = (RectangleData)ProjectReader.ImportItem(XElement.Parse("<rectangle Location='1,2' width='5' height='6' radiusX='0.5'/>"));
			var line = (LineData)ProjectReader.ImportItem(XElement.Parse("<line point1='1,2' point2='-3,4'/>"));

			Assert.Equal(new Location(10.5, -20.25), point.Location);
			Assert.Equal(new Location(10, 20), marker.GeoBounds.Northwest);
			// Width and height extend the marker from its location: latitude 10 minus height 4
			// gives 6, longitude 20 plus width 3 gives 23.
			Assert.Equal(new Location(6, 23), marker.GeoBounds.Southeast);
			Assert.Equal(new Size(5, 6), rectangle.GeoSize);
			Assert.Equal(0.5, rectangle.RadiusX);
			Assert.Equal(new Location(-3, 4), line.Point2);
			// The bounds centre is the midpoint of the two points: ((1 + -3) / 2, (2 + 4) / 2) =
			// (-1, 3).
			Assert.Equal(new Location(-1, 3), line.GeoBounds.Center);
			// An element name ImportItem does not handle gives null rather than an exception.
			Assert.Null(ProjectReader.ImportItem(XElement.Parse("<circle/>")));
		}

		[Fact]
		public void LayerInfo_TakesAndLosesItemsWithoutExtendedData()
		{
			var layer = new LayerInfo { ItemsSource = new MapShapeDataVirtualizationSource() };
			var point = new PointData();

			layer.ItemsSource.Add(point);
			layer.ItemsSource.Remove(point);

			// The layer does not give the item ExtendedData, yet adding and removing it still
			// marks the layer changed.
			Assert.Null(point.ExtendedData);
			Assert.True(layer.HasChanges);
		}

		[Fact]
		public void LayerInfo_EditAfterUpdatePropertySet_MarksTheLayerChanged()
		{
			var layer = new LayerInfo { ItemsSource = new MapShapeDataVirtualizationSource() };
			var point = new PointData { ExtendedData = new ExtendedData(layer.PropertySet) };
			layer.ItemsSource.Add(point);
			layer.UpdatePropertySet();
			// Clearing the flag here means only the later SetValue can set it again.
			layer.HasChanges = false;

			point.ExtendedData.SetValue("Name", "Harbour");

			Assert.True(layer.HasChanges);
		}
	}
}
