// Stand-in for Telerik's map shape data: the objects a map layer shows (points, ellipses,
// rectangles, lines, polylines, polygons, paths). They hold their geographic values, report their
// changes and compute their bounds; written from the callers in this repository. Backing fields avoid
// WPF media types so the classes load where only WindowsBase is present.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public abstract class ExtendedDataProvider : INotifyPropertyChanged, IExtendedData
    {
        private ExtendedData extendedData;
        private object layer;

        public event PropertyChangedEventHandler PropertyChanged;

        public ExtendedData ExtendedData
        {
            get { return extendedData; }
            set
            {
                extendedData = value;
                OnPropertyChanged("ExtendedData");
            }
        }

        /// <summary>The map layer that shows this object, while it is shown.</summary>
        public VisualizationLayer Layer
        {
            get { return layer as VisualizationLayer; }
            internal set { layer = value; }
        }

        public Location Location
        {
            get { return GetLocation(); }
            set { SetLocation(value); }
        }

        protected abstract Location GetLocation();

        protected abstract void SetLocation(Location value);

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class PointData : ExtendedDataProvider
    {
        private Location location;

        protected override Location GetLocation()
        {
            return location;
        }

        protected override void SetLocation(Location value)
        {
            location = value;
            OnPropertyChanged("Location");
        }
    }

    public class KmlPointData : PointData
    {
    }

    /// <summary>
    /// A shape with an extent. Changes of its geometry are reported as "Location", "GeoSize" and
    /// "GeoBounds"; between BeginInit and EndInit they are reported once, at the end.
    /// </summary>
    public abstract class MapShapeData : ExtendedDataProvider, ISupportInitialize
    {
        private int initCount;
        private bool geometryChanged;
        private MapShapeFill shapeFill;
        private MapShapeFill highlightFill;
        private MapShapeFill selectedFill;
        private MapShapeDataFill serializedShapeFill;
        private MapShapeDataFill serializedHighlightFill;
        private MapShapeDataFill serializedSelectedFill;

        public LocationRect GeoBounds
        {
            get { return GetBounds(); }
        }

        public Size GeoSize
        {
            get { return GeoBounds.GeoSize; }
        }

        public MapShapeFill ShapeFill
        {
            get { return shapeFill; }
            set { shapeFill = value; OnPropertyChanged("ShapeFill"); }
        }

        public MapShapeFill HighlightFill
        {
            get { return highlightFill; }
            set { highlightFill = value; OnPropertyChanged("HighlightFill"); }
        }

        public MapShapeFill SelectedFill
        {
            get { return selectedFill; }
            set { selectedFill = value; OnPropertyChanged("SelectedFill"); }
        }

        /// <summary>The fills as stored in a project file.</summary>
        public MapShapeDataFill SerializedShapeFill
        {
            get { return serializedShapeFill; }
            set { serializedShapeFill = value; OnPropertyChanged("SerializedShapeFill"); }
        }

        public MapShapeDataFill SerializedHighlightFill
        {
            get { return serializedHighlightFill; }
            set { serializedHighlightFill = value; OnPropertyChanged("SerializedHighlightFill"); }
        }

        public MapShapeDataFill SerializedSelectedFill
        {
            get { return serializedSelectedFill; }
            set { serializedSelectedFill = value; OnPropertyChanged("SerializedSelectedFill"); }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            EndInit(false);
        }

        /// <summary>With forceUpdate the geometry change is reported even when none was recorded.</summary>
        public void EndInit(bool forceUpdate)
        {
            if (initCount > 0)
            {
                initCount--;
            }

            if (initCount == 0 && (geometryChanged || forceUpdate))
            {
                OnGeometryChanged();
            }
        }

        /// <summary>The north-west corner of the bounds, unless the shape keeps its own anchor.</summary>
        protected override Location GetLocation()
        {
            return GeoBounds.Northwest;
        }

        protected override void SetLocation(Location value)
        {
            throw new NotSupportedException("The location of a " + GetType().Name + " follows its points.");
        }

        protected abstract LocationRect GetBounds();

        protected void SetGeometryValue<T>(ref T field, T value, string propertyName)
        {
            field = value;
            OnPropertyChanged(propertyName);
            OnGeometryChanged();
        }

        protected void OnGeometryChanged()
        {
            if (initCount > 0)
            {
                geometryChanged = true;
                return;
            }

            geometryChanged = false;
            OnPropertyChanged("Location");
            OnPropertyChanged("GeoSize");
            OnPropertyChanged("GeoBounds");
        }

        internal void OnGeometryChanged(object sender, EventArgs e)
        {
            OnGeometryChanged();
        }

        internal void OnPointsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnGeometryChanged();
        }

        internal static LocationRect BoundsOf(IEnumerable<Location> locations)
        {
            double north = double.NaN, south = double.NaN, west = double.NaN, east = double.NaN;
            foreach (Location location in locations)
            {
                if (location.IsEmpty)
                {
                    continue;
                }

                north = double.IsNaN(north) ? location.Latitude : Math.Max(north, location.Latitude);
                south = double.IsNaN(south) ? location.Latitude : Math.Min(south, location.Latitude);
                west = double.IsNaN(west) ? location.Longitude : Math.Min(west, location.Longitude);
                east = double.IsNaN(east) ? location.Longitude : Math.Max(east, location.Longitude);
            }

            return new LocationRect(new Location(north, west), new Location(south, east));
        }
    }

    /// <summary>A shape inside the box that spans Width and Height south-east of Location.</summary>
    public abstract class BoxShapeData : MapShapeData
    {
        private Location location;
        private double width;
        private double height;

        public double Width
        {
            get { return width; }
            set { SetGeometryValue(ref width, value, "Width"); }
        }

        public double Height
        {
            get { return height; }
            set { SetGeometryValue(ref height, value, "Height"); }
        }

        protected override Location GetLocation()
        {
            return location;
        }

        protected override void SetLocation(Location value)
        {
            location = value;
            OnGeometryChanged();
        }

        protected override LocationRect GetBounds()
        {
            return new LocationRect(location, new Location(location.Latitude - height, location.Longitude + width));
        }
    }

    public class EllipseData : BoxShapeData
    {
    }

    public class RectangleData : BoxShapeData
    {
        private double radiusX;
        private double radiusY;

        public double RadiusX
        {
            get { return radiusX; }
            set { radiusX = value; OnPropertyChanged("RadiusX"); }
        }

        public double RadiusY
        {
            get { return radiusY; }
            set { radiusY = value; OnPropertyChanged("RadiusY"); }
        }
    }

    /// <summary>A line from Point1 to Point2; Point1 is its location.</summary>
    public class LineData : MapShapeData
    {
        private Location point1;
        private Location point2;

        public Location Point1
        {
            get { return point1; }
            set { SetGeometryValue(ref point1, value, "Point1"); }
        }

        public Location Point2
        {
            get { return point2; }
            set { SetGeometryValue(ref point2, value, "Point2"); }
        }

        protected override Location GetLocation()
        {
            return point1;
        }

        protected override LocationRect GetBounds()
        {
            return BoundsOf(new[] { point1, point2 });
        }
    }

    public class PolylineData : MapShapeData
    {
        private LocationCollection points;
        private int fillRule;

        public PolylineData()
        {
            Points = new LocationCollection();
        }

        public LocationCollection Points
        {
            get { return points; }
            set
            {
                if (points != null)
                {
                    points.CollectionChanged -= OnPointsChanged;
                }

                points = value;
                if (points != null)
                {
                    points.CollectionChanged += OnPointsChanged;
                }

                OnPropertyChanged("Points");
                OnGeometryChanged();
            }
        }

        public FillRule FillRule
        {
            get { return (FillRule)fillRule; }
            set { fillRule = (int)value; OnPropertyChanged("FillRule"); }
        }

        protected override LocationRect GetBounds()
        {
            return BoundsOf(points ?? new LocationCollection());
        }
    }

    public class PolygonData : PolylineData
    {
    }

    /// <summary>A shape drawn from a geometry (ellipse, rectangle, figures or a group of them).</summary>
    public class PathData : MapShapeData
    {
        private GeometryData data;

        public GeometryData Data
        {
            get { return data; }
            set
            {
                if (data != null)
                {
                    data.ShapeVisualChanged -= OnGeometryChanged;
                }

                data = value;
                if (data != null)
                {
                    data.ShapeVisualChanged += OnGeometryChanged;
                }

                OnPropertyChanged("Data");
                OnGeometryChanged();
            }
        }

        protected override LocationRect GetBounds()
        {
            return BoundsOf(data != null ? data.GetPoints() : new Location[0]);
        }
    }
}
