/*
 * Makes copies of map shape and geometry data, and positions and sizes shapes on a RadMap.
 * CopyShapeToMap copies a shape with CloneShape, which calls CloneGeometry, CloneFigure and
 * CloneSegment in turn for path data. It then has ApplyShapeAnchor turn a pixel size into a
 * geographic size through the map and pass it to ResizeShape. Last, EnsurePathGeometry opens the
 * geometry dialogs through SelectGeometry when a path has no geometry. All members are static and
 * keep no state between calls.
 */
using Telerik.Windows.Controls.Map;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Cylarel.ShapeFileEditor;
using Cylarel.ShapeFileEditor.Windows;

/// <summary>
/// The type checks in each method run in a fixed order, and the first one that matches wins. Types
/// that no branch matches are left unchanged, or come back as null.
/// </summary>
internal static class ShapeGeometryHelper
{
    /// <summary>
    /// Builds a new geometry of the same concrete type and copies its values across. Returns null
    /// for null input or for a type that no branch handles. Groups copy their children by calling
    /// this method again, so nested groups are copied at every level.
    /// </summary>
    internal static GeometryData CloneGeometry(GeometryData geometryData)
    {
        GeometryData result = null;

        if (geometryData != null)
        {
            if (geometryData is EllipseGeometryData)
            {
                EllipseGeometryData ellipseGeometry = geometryData as EllipseGeometryData;
                result = new EllipseGeometryData
                {
                    Center = ellipseGeometry.Center,
                    RadiusX = ellipseGeometry.RadiusX,
                    RadiusY = ellipseGeometry.RadiusY
                };
            }
            else if (geometryData is GeometryGroupData)
            {
                GeometryGroupData geometryGroup = geometryData as GeometryGroupData;
                var geometryGroupData = new GeometryGroupData { FillRule = geometryGroup.FillRule };
                foreach (GeometryData item in geometryGroup.Children)
                {
                    // A child of a type that no branch handles comes back as null, and that null
                    // is still added to the new group's Children.
                    geometryGroupData.Children.Add(CloneGeometry(item));
                }
                result = geometryGroupData;
            }
            else if (geometryData is PathGeometryData)
            {
                PathGeometryData pathGeometry = geometryData as PathGeometryData;
                var pathGeometryData = new PathGeometryData { FillRule = pathGeometry.FillRule };
                foreach (PathFigureData item in pathGeometry.Figures)
                {
                    // Each figure goes through CloneFigure, which also copies its segments, so the
                    // new path has its own figure and segment objects.
                    pathGeometryData.Figures.Add(CloneFigure(item));
                }
                result = pathGeometryData;
            }
            else if (geometryData is RectangleGeometryData)
            {
                RectangleGeometryData rectangleGeometry = geometryData as RectangleGeometryData;
                result = new RectangleGeometryData
                {
                    Rect = rectangleGeometry.Rect,
                    RadiusX = rectangleGeometry.RadiusX,
                    RadiusY = rectangleGeometry.RadiusY
                };
            }
        }
        return result;
    }

    /// <summary>
    /// Returns a new shape data object that has only the position and size properties listed in
    /// each branch. Null or an unsupported type gives null, which CopyShapeToMap treats as nothing
    /// to copy.
    /// </summary>
    internal static object CloneShape(object mapData)
    {
        #region Variable Initialization

        object result = null;

        #endregion

        if (mapData is EllipseData)
        {
            EllipseData ellipseData = mapData as EllipseData;
            result = new EllipseData
            {
                Location = ellipseData.Location,
                Height = ellipseData.Height,
                Width = ellipseData.Width
            };
        }
        else if (mapData is LineData)
        {
            LineData lineData = mapData as LineData;
            result = new LineData()
            {
                Point1 = lineData.Point1,
                Point2 = lineData.Point2
            };

        }
        else if (mapData is PathData)
        {
            PathData pathData = mapData as PathData;
            result = new PathData()
            {
                Data = CloneGeometry(pathData.Data)
            };
        }
        else if (mapData is PointData)
        {
            PointData pointData = mapData as PointData;
            result = new PointData
            {
                Location = pointData.Location
            };
        }
        else if (mapData is PolygonData)
        {
            // A new LocationCollection is assigned before the loop, so points added to the copy go
            // into its own list and not into the source polygon's list.
            result = new PolygonData() { Points = new LocationCollection() };
            PolygonData sourcePolygonData = mapData as PolygonData;
            PolygonData targetPolygonData = result as PolygonData;
            for (int i = 0; i < sourcePolygonData.Points.Count; i++)
            {
                targetPolygonData.Points.Add(sourcePolygonData.Points[i]);
            }
        }
        else if (mapData is PolylineData)
        {
            // Same as for polygons: the copy gets its own collection, and the points are added one
            // by one in source order.
            result = new PolylineData() { Points = new LocationCollection() };
            PolylineData sourcePolylineData = mapData as PolylineData;
            PolylineData targetPolylineData = result as PolylineData;
            for (int i = 0; i < sourcePolylineData.Points.Count; i++)
            {
                targetPolylineData.Points.Add(sourcePolylineData.Points[i]);
            }
        }
        else if (mapData is RectangleData)
        {
            RectangleData rectangleData = mapData as RectangleData;
            result = new RectangleData
            {
                Location = rectangleData.Location,
                Height = rectangleData.Height,
                Width = rectangleData.Width
            };
        }

        return result;
    }

    /// <summary>
    /// Returns the last point of the figure's last segment. If there are no segments, the last one
    /// is an empty collection segment, or its type is not handled, it returns StartPoint. Example:
    /// StartPoint (0,0) and a last LineSegmentData with Point (1,2) gives (1,2).
    /// </summary>
    internal static Location GetEndPoint(PathFigureData figure)
    {
        Location endPoint = figure.StartPoint;

        if (figure.Segments.Count > 0)
        {
            PathSegmentData lastSegment = figure.Segments[figure.Segments.Count - 1];

            if (lastSegment is ArcSegmentData)
            {
                endPoint = (lastSegment as ArcSegmentData).Point;
            }
            else if (lastSegment is BezierSegmentData)
            {
                endPoint = (lastSegment as BezierSegmentData).Point3;
            }
            else if (lastSegment is CollectionSegmentData)
            {
                CollectionSegmentData segment = lastSegment as CollectionSegmentData;
                if (segment.Points.Count > 0)
                {
                    endPoint = segment.Points[segment.Points.Count - 1];
                }
            }
            else if (lastSegment is LineSegmentData)
            {
                endPoint = (lastSegment as LineSegmentData).Point;
            }
            else if (lastSegment is QuadraticBezierSegmentData)
            {
                endPoint = (lastSegment as QuadraticBezierSegmentData).Point2;
            }
        }

        return endPoint;
    }

    /// <summary>
    /// Returns null when mapData is null, when its type is not supported, or when a path without
    /// geometry has its dialog cancelled. Otherwise it returns the copy, already sized to the
    /// default control size.
    /// </summary>
    internal static object CopyShapeToMap(RadMap map, object mapData)
    {
        object geometry = null;

        if (mapData != null)
        {
            geometry = CloneShape(mapData);

            if (geometry != null)
            {
                // This size is in pixels. ApplyShapeAnchor converts it to degrees at the shape's
                // own anchor.
                Size size = MainWindow.DefaultControlSize;
                // Location.Empty is passed as the fallback, so resizing happens only for shapes
                // that give their own anchor through ExtendedDataProvider.
                ApplyShapeAnchor(map, geometry, size, Location.Empty);

                if (!EnsurePathGeometry(map, geometry, size))
                {
                    geometry = null;
                }
            }
        }

        return geometry;
    }

    /// <summary>
    /// Shows the geometry picker as a modal dialog and returns null if the user does not confirm
    /// it. The chosen geometry is changed in place to fit its kind before it is returned.
    /// </summary>
    internal static GeometryData SelectGeometry(RadMap map, Size size)
    {
        GeometryData geometry = null;

        MainWindow mainWindow = MainWindow.FindParentWindow(map) as MainWindow;

        SelectGeometryWindow selectGeometryWindow = new SelectGeometryWindow();
        selectGeometryWindow.Owner = mainWindow;
        selectGeometryWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

        // ShowDialog returns a nullable bool. Only an explicit true counts as confirmed; false and
        // null both mean the dialog was cancelled.
        bool? result = selectGeometryWindow.ShowDialog();

        if (result.HasValue && result.Value == true)
        {
            geometry = selectGeometryWindow.SelectedGeometry;

            if (geometry is EllipseGeometryData || geometry is RectangleGeometryData)
            {
                // Location.Empty is only a fallback here, because ApplyShapeAnchor takes the
                // ellipse centre or the rectangle's northwest corner from the geometry itself.
                ApplyShapeAnchor(map, geometry, size, Location.Empty);
            }
            else if (geometry is PathGeometryData)
            {
                PathFigureDataCollection figures = (geometry as PathGeometryData).Figures;

                // A new path gets one figure that starts at (0,0) and has no segments, so the path
                // always has a start point that later edits can add segments to.
                PathFigureData figure = new PathFigureData();
                figure.StartPoint = new Location(0, 0);
                figures.Add(figure);
            }
            else if (geometry is GeometryGroupData)
            {
                // A group needs a second dialog to edit its children. result is reused for that
                // dialog, so cancelling it makes the method return null.
                result = new EditGeometryGroupWindow
                {
                    DataContext = geometry, 
                    Owner = mainWindow, 
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                }.ShowDialog();

                geometry = result.HasValue && result.Value == true ? geometry : null;
            }
        }

        return geometry;
    }

    /// <summary>
    /// Returns false only for a PathData whose Data was null and whose geometry selection was
    /// cancelled. All other inputs, including non-path shapes, return true without any dialog.
    /// </summary>
    internal static bool EnsurePathGeometry(RadMap map, object mapData, Size size)
    {
        bool hasGeometry = true;

        PathData pathData = mapData as PathData;
        if (pathData != null)
        {
            if (pathData.Data == null)
            {
                GeometryData geometry = SelectGeometry(map, size);

                // The selection is assigned even when it is null, so after a cancel the path still
                // has no geometry.
                pathData.Data = geometry;

                hasGeometry = geometry != null;
            }
        }

        return hasGeometry;
    }

    /// <summary>
    /// Moves a shape by setting its anchor point. That point is Location for ellipses and
    /// rectangles, Point1 for lines (Point2 stays where it is, so the line's length and direction
    /// change), and the centre of an ellipse geometry. Any other MapShapeData is moved by
    /// translation.
    /// </summary>
    internal static void SetShapeLocation(object geometry, Location point)
    {
        if (geometry is EllipseData)
        {
            (geometry as EllipseData).Location = point;
        }
        else if (geometry is RectangleData)
        {
            (geometry as RectangleData).Location = point;
        }
        else if (geometry is LineData)
        {
            (geometry as LineData).Point1 = point;
        }
        else if (geometry is EllipseGeometryData)
        {
            (geometry as EllipseGeometryData).Center = point;
        }
        else if (geometry is RectangleGeometryData)
        {
            RectangleGeometryData rectangleGeometry = geometry as RectangleGeometryData;

            // Keeps the rectangle's geographic size and puts its northwest corner at point.
            // Latitude decreases toward the south, so height is subtracted from it. Example: size
            // 3 wide and 2 high, moved to (10,20), gives the corners (10,20) and (8,23).
            rectangleGeometry.Rect = new LocationRect(point, new Location(point.Latitude - rectangleGeometry.Rect.GeoSize.Height, point.Longitude + rectangleGeometry.Rect.GeoSize.Width));
        }
        else if (geometry is PathFigureData)
        {
            (geometry as PathFigureData).StartPoint = point;
        }
        else if (geometry is MapShapeData)
        {
            ShapeTransforms.TranslateToLocation(geometry as MapShapeData, point);
        }
    }

    /// <summary>
    /// size is in geographic units, and ApplyShapeAnchor passes it after converting from pixels.
    /// Shapes that own a position are resized around that position. Segments and figures are placed
    /// relative to location, toward the south-east.
    /// </summary>
    internal static void ResizeShape(object geometry, Location location, Size size)
    {
        if (geometry != null)
        {
            if (geometry is EllipseData)
            {
                (geometry as EllipseData).Width = size.Width;
                (geometry as EllipseData).Height = size.Height;
            }
            else if (geometry is EllipseGeometryData)
            {
                (geometry as EllipseGeometryData).RadiusX = size.Width / 2;
                (geometry as EllipseGeometryData).RadiusY = size.Height / 2;
            }
            else if (geometry is RectangleData)
            {
                (geometry as RectangleData).Width = size.Width;
                (geometry as RectangleData).Height = size.Height;
            }
            else if (geometry is RectangleGeometryData)
            {
                RectangleGeometryData rectangleGeometry = geometry as RectangleGeometryData;
                // The northwest corner stays fixed while the south and east edges move. Example:
                // North 10, West 20 and size 4 by 2 give a rectangle from (10,20) to (8,24).
                Location northWest = rectangleGeometry.Rect.Northwest;
                rectangleGeometry.Rect = new LocationRect(northWest, new Location(rectangleGeometry.Rect.North - size.Height, rectangleGeometry.Rect.West + size.Width));
            }
            else if (geometry is LineData)
            {
                LineData lineData = geometry as LineData;
                // The line ends south-east of Point1, and the location argument is not used here.
                // Example: Point1 (10,20) and size 4 by 2 give Point2 (8,24).
                lineData.Point2 = new Location(lineData.Point1.Latitude - size.Height, lineData.Point1.Longitude + size.Width);
            }
            else if (geometry is LineSegmentData)
            {
                (geometry as LineSegmentData).Point = new Location(location.Latitude - size.Height, location.Longitude + size.Width);
            }
            else if (geometry is QuadraticBezierSegmentData)
            {
                (geometry as QuadraticBezierSegmentData).Point1 = new Location(location.Latitude + size.Height, location.Longitude + (size.Width / 2));
                (geometry as QuadraticBezierSegmentData).Point2 = new Location(location.Latitude - size.Height, location.Longitude + size.Width);
            }
            else if (geometry is ArcSegmentData)
            {
                (geometry as ArcSegmentData).Point = new Location(location.Latitude - size.Height, location.Longitude + size.Width);
                (geometry as ArcSegmentData).Size = size;
            }
            else if (geometry is BezierSegmentData)
            {
                (geometry as BezierSegmentData).Point1 = new Location(location.Latitude + size.Height, location.Longitude + size.Width / 2);
                (geometry as BezierSegmentData).Point2 = new Location(location.Latitude - size.Height, location.Longitude + size.Width / 2);
                (geometry as BezierSegmentData).Point3 = new Location(location.Latitude, location.Longitude + size.Width);
            }
            else if (geometry is PathFigureData)
            {
                (geometry as PathFigureData).StartPoint = new Location(location.Latitude - size.Height, location.Longitude + size.Width);
            }
            else if (geometry is MapShapeData)
            {
                // Scales the shape around its Location so its geographic size matches size. A zero
                // width or height is skipped, because it would make the scale factor a division by
                // zero. Example: a GeoSize of 2 by 1 and a size of 4 by 3 give scale factors of 2
                // and 3.
                MapShapeData shapeData = geometry as MapShapeData;
                if (shapeData.GeoSize.Width > 0)
                {
                    if (shapeData.GeoSize.Height > 0)
                    {
                        double xScaleFactor = size.Width / shapeData.GeoSize.Width;
                        double yScaleFactor = size.Height / shapeData.GeoSize.Height;

                        // The scale centre takes longitude as X and latitude as Y, so the shape's
                        // Location does not move while it is scaled.
                        ScaleTransform scaleTransform = new ScaleTransform(xScaleFactor, yScaleFactor, shapeData.Location.Longitude, shapeData.Location.Latitude);

                        ShapeTransforms.TransformShapeData(scaleTransform, shapeData);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Finds an anchor location and resizes the geometry to size, which is in pixels, measured at
    /// that location on the map. The location argument is used only when the geometry gives no
    /// anchor of its own. If the anchor is empty, nothing changes.
    /// </summary>
    internal static void ApplyShapeAnchor(RadMap map, object geometry, Size size, Location location)
    {
        ExtendedDataProvider dataProvider = geometry as ExtendedDataProvider;

        // ExtendedDataProvider is checked first, so any shape data that implements it uses its
        // Location even if a later branch would also match.
        if (dataProvider != null)
        {
            location = dataProvider.Location;
        }
        else if (geometry is EllipseGeometryData)
        {
            location = (geometry as EllipseGeometryData).Center;
        }
        else if (geometry is RectangleGeometryData)
        {
            location = (geometry as RectangleGeometryData).Rect.Northwest;
        }

        if (!location.IsEmpty)
        {
            // A pixel size covers a different number of degrees depending on where it is on the
            // map, so the conversion must use the anchor location.
            Size geoSize = map.GetGeoSize(location, size);

            ResizeShape(geometry, location, geoSize);
        }
    }

    /// <summary>
    /// Copies the figure's closed and filled flags and its start point. Each segment is copied
    /// through CloneSegment, so the new figure does not share segment objects with the source.
    /// </summary>
    private static PathFigureData CloneFigure(PathFigureData figure)
    {
        PathFigureData result = new PathFigureData { IsClosed = figure.IsClosed, IsFilled = figure.IsFilled };
        result.StartPoint = figure.StartPoint;

        foreach (PathSegmentData item in figure.Segments)
        {
            result.Segments.Add(CloneSegment(item));
        }

        return result;
    }

    /// <summary>
    /// Makes a new segment of the same concrete type with the same values, or returns null for a
    /// type that no branch handles.
    /// </summary>
    private static PathSegmentData CloneSegment(PathSegmentData segment)
    {
        PathSegmentData result = null;

        if (segment is ArcSegmentData)
        {
            ArcSegmentData arcSegment = segment as ArcSegmentData;
            result = new ArcSegmentData
            {
                IsLargeArc = arcSegment.IsLargeArc,
                Point = arcSegment.Point,
                RotationAngle = arcSegment.RotationAngle,
                Size = arcSegment.Size,
                SweepDirection = arcSegment.SweepDirection
            };
        }
        else if (segment is BezierSegmentData)
        {
            BezierSegmentData bezierSegment = segment as BezierSegmentData;
            result = new BezierSegmentData
            {
                Point1 = bezierSegment.Point1,
                Point2 = bezierSegment.Point2,
                Point3 = bezierSegment.Point3
            };
        }
        else if (segment is CollectionSegmentData)
        {
            CollectionSegmentData sourceSegment = segment as CollectionSegmentData;

            // The concrete poly type is created here so the copy keeps the same kind. The branch
            // below then fills in the points that all three kinds share.
            if (segment is PolyBezierSegmentData)
            {
                result = new PolyBezierSegmentData();
            }
            else if (segment is PolyLineSegmentData)
            {
                result = new PolyLineSegmentData();
            }
            else if (segment is PolyQuadraticBezierSegmentData)
            {
                result = new PolyQuadraticBezierSegmentData();
            }

            CollectionSegmentData targetSegment = result as CollectionSegmentData;
            // A new collection is assigned before copying, so the copied segment and the source do
            // not share one points list.
            targetSegment.Points = new LocationCollection();
            foreach (Location point in sourceSegment.Points)
            {
                targetSegment.Points.Add(point);
            }
        }
        else if (segment is LineSegmentData)
        {
            LineSegmentData lineSegment = segment as LineSegmentData;
            result = new LineSegmentData
            {
                Point = lineSegment.Point
            };
        }
        else if (segment is QuadraticBezierSegmentData)
        {
            QuadraticBezierSegmentData quadraticSegment = segment as QuadraticBezierSegmentData;
            result = new QuadraticBezierSegmentData
            {
                Point1 = quadraticSegment.Point1,
                Point2 = quadraticSegment.Point2
            };
        }

        return result;
    }
}
