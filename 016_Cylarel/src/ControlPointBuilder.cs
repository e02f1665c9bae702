/*
 * Builds the lazily enumerated set of control points for an editable map object.
 * EnumerateShapeControlPoints optionally yields a base point and a size point first. It then picks
 * the detail points by the provider's runtime type, descending through geometry groups, path
 * figures and segments. Colours come from MainWindow.AppSettings, with fresh brushes for every
 * point. Because the methods use yield, each enumeration creates new point objects.
 */
using System.Windows.Media;
using System.Collections.Generic;
using Cylarel.ShapeFileEditor;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls.Map;
using System;
using System.ComponentModel;

static class ControlPointBuilder
{
  /// <summary>
  /// Output order is base point, then size point, then detail points. excludeBase drops only the
  /// first two.
  /// </summary>
  static internal IEnumerable<ControlPointInfo> EnumerateShapeControlPoints(ExtendedDataProvider provider, bool isSelected, bool excludeBase = false)
  {
    if (!excludeBase)
    {
      // The group control point is chosen only for PathData whose Data is a GeometryGroupData. Any
      // other provider, including PathData with null Data, gets a MapShapeControlPoint.
      if (!(provider is PathData groupPath) || groupPath.Data == null || !(groupPath.Data is GeometryGroupData))
      {
        yield return new MapShapeControlPoint(provider, new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.RegularColor),
          new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.SelectedColor))
        {
          Location = provider.Location, IsSelected = isSelected
        };
      }
      else
      {
        yield return new GeometryGroupControlPoint(provider, new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.RegularColor),
          new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.SelectedColor))
        {
          Location = provider.Location, IsSelected = isSelected
        };
      }

      // The size point is skipped for LineData and for providers that are not MapShapeData at all.
      if (provider is MapShapeData shapeData && !(shapeData is LineData))
      {
        yield return new ShapeSizeControlPoint(provider, new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.RegularColor),
            new SolidColorBrush(MainWindow.AppSettings.BasePointSettings.SelectedColor))
        {
          IsSelected = isSelected
        };
      }
    }

    if (provider is LineData)
    {
      // A line gets a single point whose source is the provider itself. Int32.MinValue is the
      // index used throughout for points that are not entries of a list.
      yield return CreatePoint(provider, provider, ResourceKeys.CornerPointLocationNames, Int32.MinValue);
    }
    else if (provider is PathData path)
    {
      foreach (var cp in EnumerateGeometryControlPoints(provider, path.Data))
      {
        yield return cp;
      }
    }
    else if (provider is PolylineData polyline)
    {
      // There is one point per polyline vertex with a zero-based index, so three points yield
      // indexes 0, 1 and 2. Count is read while enumerating, not when the method is called.
      for (int i = 0; i < polyline.Points.Count; i++)
      {
        yield return CreatePoint(provider, provider, ResourceKeys.PolylinePointLocationNames, i);
      }
    }
  }
  /// <summary>
  /// A PathFigureData source becomes a FigureStartControlPoint with figure colours, and
  /// locationName is then ignored. Every other source gets a ShapeDataControlPoint that takes
  /// locationName, with shape colours.
  /// </summary>
  static internal ShapeDataControlPoint CreatePoint(ExtendedDataProvider provider, INotifyPropertyChanged source,
    string locationName, int index = Int32.MinValue)
  {
    ShapeDataControlPoint point;
    if (source is PathFigureData figure)
      point = new FigureStartControlPoint(figure, new SolidColorBrush(MainWindow.AppSettings.FigurePointSettings.RegularColor),
      new SolidColorBrush(MainWindow.AppSettings.FigurePointSettings.SelectedColor));
    else
      point = new ShapeDataControlPoint(source, locationName,
        new SolidColorBrush(MainWindow.AppSettings.ShapePointSettings.RegularColor),
        new SolidColorBrush(MainWindow.AppSettings.ShapePointSettings.SelectedColor));
    // With no provider, the owning map object is recovered from the source through
    // ShapeDataLookup.
    point.MapObject = provider == null ? ShapeDataLookup.UnwrapExtendedDataProvider(source) : provider;
    point.Index = index;
    return point;
  }
  static internal IEnumerable<ControlPointInfo> EnumerateFigureControlPoints(ExtendedDataProvider provider, PathFigureData figure)
  {
    // A null figure yields nothing instead of throwing.
    if (figure == null)
      yield break;

    // The figure's start point comes first, followed by its segments' points in segment order.
    yield return CreatePoint(provider, figure, ResourceKeys.PathFigureStartLocationName, Int32.MinValue);

    foreach (var point in figure.Segments)
    {
      foreach (var cp in EnumerateSegmentControlPoints(provider, point))
      {
        yield return cp;
      }
    }
  }
  static internal IEnumerable<ControlPointInfo> EnumerateGeometryControlPoints(ExtendedDataProvider provider, GeometryData geometry)
  {
    switch (geometry)
    {
      case EllipseGeometryData ellipse:
        yield return CreatePoint(provider, geometry, ResourceKeys.EllipseGeometryCenterLocationName, Int32.MinValue);
        yield return CreatePoint(provider, geometry, ResourceKeys.EllipseGeometrySizeSettingLocationName, Int32.MinValue);
        break;
      // Children are visited depth-first in order, so nested groups are flattened by recursion. A
      // geometry type with no case yields nothing.
      case GeometryGroupData groupData:
        foreach (var mapData in groupData.Children)
        {
          foreach (var cp in EnumerateGeometryControlPoints(provider, mapData))
            yield return cp;
        }

        break;
      case PathGeometryData pathGeometryData:
        foreach (var figureData in pathGeometryData.Figures)
        {
          foreach (var cp in EnumerateFigureControlPoints(provider, figureData))
            yield return cp;
        }

        break;
      case RectangleGeometryData rectangle:
        // Rectangles number their two points 0 and 1, unlike the ellipse, whose two points share
        // Int32.MinValue.
        yield return CreatePoint(provider, geometry, ResourceKeys.RectangleGeometryLocationName, 0);
        yield return CreatePoint(provider, geometry, ResourceKeys.RectangleGeometrySizeLocationName, 1);
        break;
    }
  }
  static internal IEnumerable<ControlPointInfo> EnumerateSegmentControlPoints(ExtendedDataProvider provider, PathSegmentData segment)
  {
    switch (segment)
    {
      case ArcSegmentData arc:
        yield return CreatePoint(provider, segment, ResourceKeys.ArcSegmentPointLocationName, Int32.MinValue);
        break;
      case BezierSegmentData bezierSettings:
        yield return CreatePoint(provider, segment, ResourceKeys.BezierSegmentPoint1LocationName, Int32.MinValue);
        yield return CreatePoint(provider, segment, ResourceKeys.BezierSegmentPoint2LocationName, Int32.MinValue);
        yield return CreatePoint(provider, segment, ResourceKeys.BezierSegmentPoint3LocationName, Int32.MinValue);
        break;
      case CollectionSegmentData collectionSettings:
        // Every point of a collection segment shares the same segment as its source and differs
        // only by its index.
        for (int i = 0; i < collectionSettings.Points.Count; i++)
        {
          yield return CreatePoint(provider,
            segment, 
            ResourceKeys.CollectionSegmentLocationName, i);
        }

        break;
      case LineSegmentData line:
        yield return CreatePoint(provider, segment, ResourceKeys.LineSegmentPointLocationName, Int32.MinValue);
        break;
      case QuadraticBezierSegmentData quadraticBezierSettings:
        yield return CreatePoint(provider, segment, ResourceKeys.QuadraticBezierSegmentControlPointLocationName, Int32.MinValue);
        yield return CreatePoint(provider, segment, ResourceKeys.QuadraticBezierSegmentEndPointLocationName, Int32.MinValue);
        break;
    }
  }
  /// <summary>
  /// Latitude and longitude are halved separately. For example, (10, 20) and (20, 40) give (10 + 5,
  /// 20 + 10) = (15, 30).
  /// </summary>
  static internal Location GetMidpoint(Location point1, Location point2)
  {
    return new Location(point1.Latitude + (point2.Latitude - point1.Latitude) / 2,
      point1.Longitude + (point2.Longitude - point1.Longitude) / 2);
  }
}
