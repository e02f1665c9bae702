/*
 * Applies WPF Transform objects to Telerik map shape data, treating each Location as a point whose
 * X is longitude and whose Y is latitude. TransformShapeData picks a branch by shape type. Path
 * shapes descend through TransformGeometry, TransformPathFigure and TransformPathSegment so that
 * every stored coordinate is mapped. Each level wraps its edits in BeginInit/EndInit.
 * ScaleDataToSize and TranslateToLocation build their transforms from the shape's Location, and
 * GetAngleBetween measures an angle in the same longitude/latitude plane.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Map;

internal static class ShapeTransforms
{
    /// <summary>
    /// Returns the signed angle in degrees from the reference direction to the point direction,
    /// both measured from origin. For example, origin (0,0), reference at longitude 1 latitude 0
    /// and point at longitude 0 latitude 1 give vectors (1,0) and (0,1), so the result is 90.
    /// </summary>
    internal static double GetAngleBetween(Location point, Location reference, Location origin)
    {
        var referenceVector = new Vector(reference.Longitude - origin.Longitude, reference.Latitude - origin.Latitude);
        var pointVector = new Vector(point.Longitude - origin.Longitude, point.Latitude - origin.Latitude);
        // Vector.AngleBetween already returns a value between -180 and 180, which the remainder
        // keeps unchanged.
        double angle = Vector.AngleBetween(referenceVector, pointVector) % 360;
        return angle;
    }

    internal static void ScaleDataToSize(ExtendedDataProvider shape, Size oldSize, Size newSize)
    {
        // Ellipses and rectangles are resized through their Width and Height rather than their
        // coordinates. For example, going from 10x20 to 15x10 multiplies Width by 1.5 and Height
        // by 0.5.
        if (shape is EllipseData)
        {
            (shape as EllipseData).Height *= (newSize.Height / oldSize.Height);
            (shape as EllipseData).Width *= (newSize.Width / oldSize.Width);
            return;
        }
        if (shape is RectangleData)
        {
            (shape as RectangleData).Height *= (newSize.Height / oldSize.Height);
            (shape as RectangleData).Width *= (newSize.Width / oldSize.Width);
            return;
        }
        // Other shapes are scaled about their Location. The step is skipped when the old size has
        // a zero side, which would otherwise divide by zero.
        if (oldSize.Height > 0 && oldSize.Width > 0)
            TransformShapeData(new ScaleTransform(newSize.Width / oldSize.Width, newSize.Height / oldSize.Height, shape.Location.Longitude, shape.Location.Latitude), shape);
    }

    /// <summary>
    /// Shifts every coordinate by target minus the current Location. For example, current latitude
    /// 10, longitude 20 and target latitude 12, longitude 25 give an offset of X 5 and Y 2.
    /// </summary>
    internal static void TranslateToLocation(this ExtendedDataProvider shape, Location target)
    {
        var current = shape.Location;
        TransformShapeData(new TranslateTransform(target.Longitude - current.Longitude, target.Latitude - current.Latitude), shape);
    }

    internal static Location TransformLocation(Transform transform, Location location)
    {
        Point point = transform.Transform((Point)location);
        // Converts back with Y as latitude and X as longitude, matching the axis order used
        // throughout.
        return new Location(point.Y, point.X);
    }

    internal static void TransformPathFigure(Transform transform, PathFigureData figure)
    {
        if (figure != null)
        {
            // BeginInit/EndInit bracket the edits so the figure is updated as one batch.
            figure.BeginInit();
            figure.StartPoint = TransformLocation(transform, figure.StartPoint);
            foreach (PathSegmentData segment in figure.Segments)
                TransformPathSegment(transform, segment);
            figure.EndInit();
        }
    }

    internal static void TransformGeometry(Transform transform, GeometryData geometry)
    {
        if (geometry != null)
        {
            geometry.BeginInit();
            if (geometry is EllipseGeometryData)
            {
                EllipseGeometryData ellipse = geometry as EllipseGeometryData;
                // The centre is always mapped, but the radii change only under a ScaleTransform. A
                // rotation or translation therefore moves the ellipse without reshaping it.
                ellipse.Center = TransformLocation(transform, ellipse.Center);
                var scale = transform as ScaleTransform;
                if (scale != null)
                {
                    ellipse.RadiusX *= scale.ScaleX;
                    ellipse.RadiusY *= scale.ScaleY;
                }
            }
            else if (geometry is GeometryGroupData)
            {
                foreach (GeometryData child in (geometry as GeometryGroupData).Children)
                    TransformGeometry(transform, child);
            }
            else if (geometry is PathGeometryData)
            {
                foreach (PathFigureData figure in (geometry as PathGeometryData).Figures)
                    TransformPathFigure(transform, figure);
            }
            else if (geometry is RectangleGeometryData)
            {
                RectangleGeometryData rectangle = geometry as RectangleGeometryData;
                var rect = rectangle.Rect;
                Location northwest = TransformLocation(transform, rectangle.Rect.Northwest);
                // Only the northwest corner is transformed, and southeast is rebuilt from the
                // original size, so the rectangle stays axis-aligned. For example, with a scale of
                // 2 and a size of 4 wide by 3 high, southeast lands 8 east and 6 south of the new
                // northwest.
                Location southeast = new Location(northwest.Latitude - rect.GeoSize.Height, northwest.Longitude + rect.GeoSize.Width);
                ScaleTransform scale = transform as ScaleTransform;
                if (scale != null)
                {
                    southeast = new Location(northwest.Latitude - rect.GeoSize.Height * scale.ScaleY, northwest.Longitude + rect.GeoSize.Width * scale.ScaleX);
                    rectangle.RadiusX *= scale.ScaleX;
                    rectangle.RadiusY *= scale.ScaleY;
                }
                rectangle.Rect = new LocationRect(northwest, southeast);
            }
            geometry.EndInit();
        }
    }

    internal static void TransformShapeData(Transform transform, ExtendedDataProvider shape)
    {
        // mapShape stays null for shapes that are not MapShapeData, so only those shapes get
        // BeginInit/EndInit.
        MapShapeData mapShape = default;
        if (shape is MapShapeData)
        {
            mapShape = shape as MapShapeData;
            mapShape.BeginInit();
        }
        if (shape is EllipseData)
        {
            // Ellipses ignore rotation; for other transforms only their Location moves. Their size
            // is changed by ScaleDataToSize.
            if (!(transform is RotateTransform))
            {
                EllipseData ellipse = shape as EllipseData;
                ellipse.Location = TransformLocation(transform, ellipse.Location);
            }
        }
        else
            if (shape is LineData)
            {
                LineData line = shape as LineData;
                line.Point1 = TransformLocation(transform, line.Point1);
                line.Point2 = TransformLocation(transform, line.Point2);
            }
            else
                if (shape is PathData)
                {
                    PathData path = shape as PathData;
                    // Rotation is skipped for ellipse and rectangle geometries, because
                    // TransformGeometry would only move their centre or corner. Other geometries
                    // are always transformed.
                    if (!(transform is RotateTransform) || !(path.Data is EllipseGeometryData || path.Data is RectangleGeometryData))
                        TransformGeometry(transform, path.Data);
                }
                else
                    if (shape is PointData)
                    {
                        // Points move only under a translation, so scale and rotation leave them
                        // where they are.
                        if (transform is TranslateTransform)
                        {
                            PointData point = shape as PointData;
                            point.Location = TransformLocation(transform, point.Location);
                        }
                    }
                    else
                        if (shape is PolylineData)
                        {
                            PolylineData polyline = shape as PolylineData;
                            // Each point is replaced by index with its transformed value.
                            for (int index = 0; index < polyline.Points.Count; index++)
                                polyline.Points[index] = TransformLocation(transform, polyline.Points[index]);
                        }
                        else
                            if (shape is RectangleData && !(transform is RotateTransform))
                            {
                                RectangleData rectangle = shape as RectangleData;
                                rectangle.Location = TransformLocation(transform, rectangle.Location);
                            }
        if (mapShape != null)
            mapShape.EndInit(true);
    }

    internal static void TransformPathSegment(Transform transform, PathSegmentData segment)
    {
        if (segment == null)
            return;
        segment.BeginInit();
        if (segment is ArcSegmentData)
        {
            ArcSegmentData arc = segment as ArcSegmentData;
            arc.Point = TransformLocation(transform, arc.Point);
            // The arc endpoint is always mapped, but the arc's Size is scaled only for a
            // ScaleTransform.
            if (transform is ScaleTransform)
            {
                var target = arc;
                Size size = arc.Size;
                double width = size.Width * (transform as ScaleTransform).ScaleX;
                size = arc.Size;
                target.Size = new Size(width, size.Height * (transform as ScaleTransform).ScaleY);
            }
        }
        else
            if (segment is BezierSegmentData)
            {
                BezierSegmentData bezier = segment as BezierSegmentData;
                bezier.Point1 = TransformLocation(transform, bezier.Point1);
                bezier.Point2 = TransformLocation(transform, bezier.Point2);
                bezier.Point3 = TransformLocation(transform, bezier.Point3);
            }
            else
                if (segment is CollectionSegmentData)
                {
                    CollectionSegmentData collection = segment as CollectionSegmentData;
                    for (int index = 0; index < collection.Points.Count; index++)
                        collection.Points[index] = TransformLocation(transform, collection.Points[index]);
                }
                else
                    if (segment is LineSegmentData)
                    {
                        LineSegmentData line = segment as LineSegmentData;
                        line.Point = TransformLocation(transform, line.Point);
                    }
                    else
                        if (segment is QuadraticBezierSegmentData)
                        {
                            QuadraticBezierSegmentData quadratic = segment as QuadraticBezierSegmentData;
                            quadratic.Point1 = TransformLocation(transform, quadratic.Point1);
                            quadratic.Point2 = TransformLocation(transform, quadratic.Point2);
                        }
        // Segment types not handled above are left unchanged but still receive the matching
        // EndInit.
        segment.EndInit();
    }
}
