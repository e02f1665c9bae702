// Stand-in for Telerik's RadMap control and its providers: a plain ItemsControl that holds the
// layers, a centre, a zoom level and a provider, and converts between screen points and locations
// with the provider's projection (256-pixel tiles). It draws no tiles.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public class RadMap : ItemsControl
    {
        public static readonly DependencyProperty CenterProperty =
            DependencyProperty.Register("Center", typeof(Location), typeof(RadMap), new PropertyMetadata(new Location(0, 0)));

        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register("ZoomLevel", typeof(int), typeof(RadMap), new PropertyMetadata(1));

        public static readonly DependencyProperty ProviderProperty =
            DependencyProperty.Register("Provider", typeof(MapProviderBase), typeof(RadMap), new PropertyMetadata(null));

        private readonly ObservableCollection<MapProviderBase> providers = new ObservableCollection<MapProviderBase>();

        public RadMap()
        {
            MinZoomLevel = 1;
            MaxZoomLevel = 20;
            UseDefaultLayout = true;
            UseSpringAnimations = true;
            Loaded += (sender, e) => InitializeCompleted?.Invoke(this, e);
        }

        public event RoutedEventHandler InitializeCompleted;

        public event EventHandler<MapMouseRoutedEventArgs> MapMouseClick;

        public event EventHandler<MapMouseRoutedEventArgs> MapMouseDoubleClick;

        public Location Center
        {
            get { return (Location)GetValue(CenterProperty); }
            set { SetValue(CenterProperty, value); }
        }

        public int ZoomLevel
        {
            get { return (int)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        public int MinZoomLevel { get; set; }

        public int MaxZoomLevel { get; set; }

        public MapProviderBase Provider
        {
            get { return (MapProviderBase)GetValue(ProviderProperty); }
            set { SetValue(ProviderProperty, value); }
        }

        /// <summary>Further providers drawn over the main one, such as a background image.</summary>
        public ObservableCollection<MapProviderBase> Providers
        {
            get { return providers; }
        }

        public ISpatialReference SpatialReference
        {
            get { return Provider != null && Provider.SpatialReference != null ? Provider.SpatialReference : new MercatorProjection(); }
        }

        /// <summary>The area the map shows.</summary>
        public LocationRect LocationRect
        {
            get { return new LocationRect(ToLocation(new Point(0, 0)), ToLocation(new Point(ActualWidth, ActualHeight))); }
        }

        /// <summary>
        /// These visibility and layout settings are stored but read by nothing in this stub, so
        /// hiding the scale, navigation or zoom bar changes nothing on screen. The real control
        /// shows or hides those parts.
        /// </summary>
        public Visibility ScaleVisibility { get; set; }

        public Visibility MouseLocationIndicatorVisibility { get; set; }

        public Visibility NavigationVisibility { get; set; }

        public Visibility CommandBarVisibility { get; set; }

        public Visibility ZoomBarVisibility { get; set; }

        public Visibility MiniMapExpanderVisibility { get; set; }

        public bool UseDefaultLayout { get; set; }

        public bool UseSpringAnimations { get; set; }

        /// <summary>Centres the map on the area and zooms to the deepest level that still shows it.</summary>
        public void SetView(LocationRect view)
        {
            Center = view.Center;
            ISpatialReference reference = SpatialReference;
            Point northwest = reference.GeographicToLogical(view.Northwest);
            Point southeast = reference.GeographicToLogical(view.Southeast);
            double width = Math.Max(1e-12, Math.Abs(southeast.X - northwest.X));
            double height = Math.Max(1e-12, Math.Abs(southeast.Y - northwest.Y));
            double zoom = Math.Log(Math.Min(Math.Max(1, ActualWidth) / width, Math.Max(1, ActualHeight) / height) / 256, 2);
            ZoomLevel = (int)Math.Max(MinZoomLevel, Math.Min(MaxZoomLevel, Math.Floor(zoom)));
        }

        /// <summary>The size in degrees that a size in screen pixels covers at a location.</summary>
        public Size GetGeoSize(Location location, Size pixelSize)
        {
            ISpatialReference reference = SpatialReference;
            double pixels = 256 * Math.Pow(2, ZoomLevel);
            Point logical = reference.GeographicToLogical(location);
            Location corner = reference.LogicalToGeographic(new Point(logical.X + pixelSize.Width / pixels, logical.Y + pixelSize.Height / pixels));
            return new Size(Math.Abs(corner.Longitude - location.Longitude), Math.Abs(location.Latitude - corner.Latitude));
        }

        /// <summary>The size in degrees of an area given in kilometres at a location.</summary>
        public Size GetLatitudeLongitudeSize(Location location, double widthKm, double heightKm)
        {
            return MercatorProjection.KilometersToDegrees(location, widthKm, heightKm);
        }

        public T FindChildByType<T>() where T : DependencyObject
        {
            return FindChild<T>(this);
        }

        internal Location ToLocation(Point point)
        {
            ISpatialReference reference = SpatialReference;
            double pixels = 256 * Math.Pow(2, ZoomLevel);
            Point center = reference.GeographicToLogical(Center);
            return reference.LogicalToGeographic(new Point(
                center.X + (point.X - ActualWidth / 2) / pixels,
                center.Y + (point.Y - ActualHeight / 2) / pixels));
        }

        internal Point ToPoint(Location location)
        {
            ISpatialReference reference = SpatialReference;
            double pixels = 256 * Math.Pow(2, ZoomLevel);
            Point center = reference.GeographicToLogical(Center);
            Point logical = reference.GeographicToLogical(location);
            return new Point(
                (logical.X - center.X) * pixels + ActualWidth / 2,
                (logical.Y - center.Y) * pixels + ActualHeight / 2);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var args = new MapMouseRoutedEventArgs(ToLocation(e.GetPosition(this)));
            if (e.ClickCount > 1)
            {
                MapMouseDoubleClick?.Invoke(this, args);
            }
            else
            {
                MapMouseClick?.Invoke(this, args);
            }
        }

        private static T FindChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T result = child as T ?? FindChild<T>(child);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }
    }

    public class MapMouseRoutedEventArgs : RoutedEventArgs
    {
        public MapMouseRoutedEventArgs(Location location)
        {
            Location = location;
        }

        public Location Location { get; private set; }
    }

    /// <summary>A layer of the map that is told when the map image moves.</summary>
    public interface ILayer
    {
        void MultiscaleImage_MotionFinished(object sender, RoutedEventArgs e);

        void MultiscaleImage_ViewportChanged(object sender, RoutedEventArgs e);
    }

    /// <summary>The tile image of the map; the viewport is in logical units of the world.</summary>
    public class MultiScaleImage : FrameworkElement
    {
        /// <summary>
        /// These are plain properties in this stub. Nothing moves the viewport or calls an ILayer's
        /// MotionFinished or ViewportChanged handlers, whereas the real map image raises those as
        /// the view pans and zooms.
        /// </summary>
        public Point ViewportOrigin { get; set; }

        public double ViewportWidth { get; set; }
    }

    public abstract class MapProviderBase : DependencyObject
    {
        public static readonly DependencyProperty GeoBoundsProperty =
            DependencyProperty.Register("GeoBounds", typeof(LocationRect), typeof(MapProviderBase), new PropertyMetadata(default(LocationRect)));

        private readonly ISpatialReference spatialReference = new MercatorProjection();

        public ISpatialReference SpatialReference
        {
            get { return spatialReference; }
        }

        /// <summary>Clamps a location into the area the projection covers.</summary>
        public Location GetValidatedGeoPoint(Location location)
        {
            return new Location(
                Math.Max(spatialReference.MinLatitude, Math.Min(spatialReference.MaxLatitude, location.Latitude)),
                Math.Max(spatialReference.MinLongitude, Math.Min(spatialReference.MaxLongitude, location.Longitude)));
        }
    }

    /// <summary>Stands for the OpenStreetMap tile provider; it fetches no tiles.</summary>
    public class OpenStreetMapProvider : MapProviderBase
    {
    }

    public class EmptyProvider : MapProviderBase
    {
    }

    /// <summary>An image shown over the area bound to GeoBounds.</summary>
    public class UriImageProvider : MapProviderBase
    {
        /// <summary>
        /// In this stub no image is loaded from Uri and nothing is drawn over GeoBounds.
        /// </summary>
        public Uri Uri { get; set; }
    }

    public static class SpatialReferences
    {
        public static readonly ISpatialReference WebMercator = new MercatorProjection();
    }
}
