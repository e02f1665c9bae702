// Stand-in for Telerik's map geometry data (the geometry of a PathData): ellipse, rectangle, path
// figures with their segments, and groups. Each part reports its changes to the part that holds it:
// a segment or figure through its non-public PositionChanged event, a geometry through its
// non-public ShapeVisualChanged event, whose only subscriber is the holder. Written from the callers
// in this repository; backing fields avoid WPF media types.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    /// <summary>Change reporting shared by geometries, figures and segments.</summary>
    public abstract class MapGeometryPart : INotifyPropertyChanged, ISupportInitialize
    {
        private int initCount;
        private bool changed;

        public event PropertyChangedEventHandler PropertyChanged;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }

            if (initCount == 0 && changed)
            {
                OnChanged();
            }
        }

        internal abstract IEnumerable<Location> GetPoints();

        internal abstract void RaiseChanged();

        protected void SetValue<T>(ref T field, T value, string propertyName)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            OnChanged();
        }

        protected void OnChanged()
        {
            if (initCount > 0)
            {
                changed = true;
                return;
            }

            changed = false;
            RaiseChanged();
        }

        internal void OnPartChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        internal void OnPointsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnChanged();
        }

        /// <summary>Keeps this part subscribed to the parts of a collection it holds.</summary>
        internal void OnPartsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (MapGeometryPart part in e.OldItems)
                {
                    part.Detach(this);
                }
            }

            if (e.NewItems != null)
            {
                foreach (MapGeometryPart part in e.NewItems)
                {
                    part.Attach(this);
                }
            }

            OnChanged();
        }

        internal abstract void Attach(MapGeometryPart holder);

        internal abstract void Detach(MapGeometryPart holder);
    }

    public abstract class GeometryData : MapGeometryPart
    {
        internal event EventHandler ShapeVisualChanged;

        internal override void RaiseChanged()
        {
            ShapeVisualChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void Attach(MapGeometryPart holder)
        {
            ShapeVisualChanged += holder.OnPartChanged;
        }

        internal override void Detach(MapGeometryPart holder)
        {
            ShapeVisualChanged -= holder.OnPartChanged;
        }
    }

    public class EllipseGeometryData : GeometryData
    {
        private Location center;
        private double radiusX;
        private double radiusY;

        public Location Center
        {
            get { return center; }
            set { SetValue(ref center, value, "Center"); }
        }

        /// <summary>The half width in degrees of longitude.</summary>
        public double RadiusX
        {
            get { return radiusX; }
            set { SetValue(ref radiusX, value, "RadiusX"); }
        }

        /// <summary>The half height in degrees of latitude.</summary>
        public double RadiusY
        {
            get { return radiusY; }
            set { SetValue(ref radiusY, value, "RadiusY"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            yield return new Location(center.Latitude + radiusY, center.Longitude - radiusX);
            yield return new Location(center.Latitude - radiusY, center.Longitude + radiusX);
        }
    }

    public class RectangleGeometryData : GeometryData
    {
        private LocationRect rect;
        private double radiusX;
        private double radiusY;

        public LocationRect Rect
        {
            get { return rect; }
            set { SetValue(ref rect, value, "Rect"); }
        }

        public double RadiusX
        {
            get { return radiusX; }
            set { SetValue(ref radiusX, value, "RadiusX"); }
        }

        public double RadiusY
        {
            get { return radiusY; }
            set { SetValue(ref radiusY, value, "RadiusY"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            yield return rect.Northwest;
            yield return rect.Southeast;
        }
    }

    public class GeometryGroupData : GeometryData
    {
        private readonly ObservableCollection<GeometryData> children = new ObservableCollection<GeometryData>();
        private int fillRule;

        public GeometryGroupData()
        {
            children.CollectionChanged += OnPartsChanged;
        }

        public ObservableCollection<GeometryData> Children
        {
            get { return children; }
        }

        public FillRule FillRule
        {
            get { return (FillRule)fillRule; }
            set { SetValue(ref fillRule, (int)value, "FillRule"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return children.Where(child => child != null).SelectMany(child => child.GetPoints());
        }
    }

    public class PathGeometryData : GeometryData
    {
        private readonly PathFigureDataCollection figures = new PathFigureDataCollection();
        private int fillRule;

        public PathGeometryData()
        {
            figures.CollectionChanged += OnPartsChanged;
        }

        public PathFigureDataCollection Figures
        {
            get { return figures; }
        }

        public FillRule FillRule
        {
            get { return (FillRule)fillRule; }
            set { SetValue(ref fillRule, (int)value, "FillRule"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return figures.SelectMany(figure => figure.GetPoints());
        }
    }

    public class PathFigureDataCollection : ObservableCollection<PathFigureData>
    {
    }

    public class PathSegmentDataCollection : ObservableCollection<PathSegmentData>
    {
    }

    /// <summary>A figure or a segment: it reports its changes through PositionChanged.</summary>
    public abstract class MapPathPart : MapGeometryPart
    {
        internal event EventHandler PositionChanged;

        internal override void RaiseChanged()
        {
            PositionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal override void Attach(MapGeometryPart holder)
        {
            PositionChanged += holder.OnPartChanged;
        }

        internal override void Detach(MapGeometryPart holder)
        {
            PositionChanged -= holder.OnPartChanged;
        }
    }

    /// <summary>A figure starts at StartPoint and runs through its segments in order.</summary>
    public class PathFigureData : MapPathPart
    {
        private readonly PathSegmentDataCollection segments = new PathSegmentDataCollection();
        private Location startPoint;
        private bool isClosed;
        private bool isFilled = true;

        public PathFigureData()
        {
            segments.CollectionChanged += OnPartsChanged;
        }

        public Location StartPoint
        {
            get { return startPoint; }
            set { SetValue(ref startPoint, value, "StartPoint"); }
        }

        public bool IsClosed
        {
            get { return isClosed; }
            set { SetValue(ref isClosed, value, "IsClosed"); }
        }

        public bool IsFilled
        {
            get { return isFilled; }
            set { SetValue(ref isFilled, value, "IsFilled"); }
        }

        public PathSegmentDataCollection Segments
        {
            get { return segments; }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return new[] { startPoint }.Concat(segments.SelectMany(segment => segment.GetPoints()));
        }
    }

    public abstract class PathSegmentData : MapPathPart
    {
    }

    public class LineSegmentData : PathSegmentData
    {
        private Location point;

        public Location Point
        {
            get { return point; }
            set { SetValue(ref point, value, "Point"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            yield return point;
        }
    }

    public class ArcSegmentData : PathSegmentData
    {
        private Location point;
        private Size size;
        private double rotationAngle;
        private bool isLargeArc;
        private int sweepDirection;

        public Location Point
        {
            get { return point; }
            set { SetValue(ref point, value, "Point"); }
        }

        /// <summary>The radii of the arc in degrees.</summary>
        public Size Size
        {
            get { return size; }
            set { SetValue(ref size, value, "Size"); }
        }

        public double RotationAngle
        {
            get { return rotationAngle; }
            set { SetValue(ref rotationAngle, value, "RotationAngle"); }
        }

        public bool IsLargeArc
        {
            get { return isLargeArc; }
            set { SetValue(ref isLargeArc, value, "IsLargeArc"); }
        }

        public SweepDirection SweepDirection
        {
            get { return (SweepDirection)sweepDirection; }
            set { SetValue(ref sweepDirection, (int)value, "SweepDirection"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            yield return point;
        }
    }

    public class BezierSegmentData : PathSegmentData
    {
        private Location point1;
        private Location point2;
        private Location point3;

        public Location Point1
        {
            get { return point1; }
            set { SetValue(ref point1, value, "Point1"); }
        }

        public Location Point2
        {
            get { return point2; }
            set { SetValue(ref point2, value, "Point2"); }
        }

        /// <summary>The end point; Point1 and Point2 are the control points.</summary>
        public Location Point3
        {
            get { return point3; }
            set { SetValue(ref point3, value, "Point3"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return new[] { point1, point2, point3 };
        }
    }

    public class QuadraticBezierSegmentData : PathSegmentData
    {
        private Location point1;
        private Location point2;

        public Location Point1
        {
            get { return point1; }
            set { SetValue(ref point1, value, "Point1"); }
        }

        /// <summary>The end point; Point1 is the control point.</summary>
        public Location Point2
        {
            get { return point2; }
            set { SetValue(ref point2, value, "Point2"); }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return new[] { point1, point2 };
        }
    }

    /// <summary>A segment made of a list of points.</summary>
    public abstract class CollectionSegmentData : PathSegmentData
    {
        private LocationCollection points = new LocationCollection();

        protected CollectionSegmentData()
        {
            points.CollectionChanged += OnPointsChanged;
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

                if (value != null)
                {
                    value.CollectionChanged += OnPointsChanged;
                }

                SetValue(ref points, value, "Points");
            }
        }

        internal override IEnumerable<Location> GetPoints()
        {
            return points ?? Enumerable.Empty<Location>();
        }
    }

    public class PolyLineSegmentData : CollectionSegmentData
    {
    }

    public class PolyBezierSegmentData : CollectionSegmentData
    {
    }

    public class PolyQuadraticBezierSegmentData : CollectionSegmentData
    {
    }
}
