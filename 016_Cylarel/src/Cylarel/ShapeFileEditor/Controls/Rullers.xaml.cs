/*
 * A WPF user control that keeps a horizontal and a vertical ruler in step with a Telerik RadMap,
 * and moves shapes or locations onto the rulers' markers. Setting MapControl hooks the map's
 * InitializeCompleted and SizeChanged events. The first InitializeCompleted activates the control
 * and queues a refresh. Viewport, visibility and size changes all run through
 * UpdateComponentViewportChanged, which turns the MultiScaleImage viewport into a zoom factor and
 * pixel offsets for the rulers. The snap methods ask a ruler for the nearest marker value and a
 * side, translate the shape according to that side, then recenter the map if the marker is off
 * screen.
 */
using Cylarel.CommonUI;
using Cylarel.MapShapeData.Load;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Controls
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    /// <summary>
    /// Interaction logic for Rullers.xaml
    /// </summary>
    public partial class Rullers : UserControl, ILayer
    {
        public Rullers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These three dependency properties are assigned in the static constructor below, not
        /// where they are declared.
        /// </summary>
        public static readonly DependencyProperty MapControlProperty;
        public static readonly DependencyProperty ShowRullersProperty;
        public static readonly DependencyProperty SnappingEnabledProperty;
        /// <summary>
        /// Set once, by the first InitializeCompleted from a map, and never cleared here; until
        /// then UpdateComponent ignores every viewport update.
        /// </summary>
        bool _isActivated = false;

        /// <summary>
        /// Map control.
        /// </summary>
        public RadMap MapControl
        {
            get { return (RadMap)GetValue(MapControlProperty); }
            set { SetValue(MapControlProperty, value); }
        }

        public bool ShowRullers
        {
            get { return (bool)GetValue(ShowRullersProperty); }
            set { SetValue(ShowRullersProperty, value); }
        }

        /// <summary>
        /// Enable or disable snapping to be on rullers markers or not.
        /// </summary>
        public bool SnappingEnabled
        {
            get { return (bool)GetValue(SnappingEnabledProperty); }
            set { SetValue(SnappingEnabledProperty, value); }
        }

        static Rullers()
        {
            // ShowRullers gets no explicit default, so it starts as false, the default for bool.
            // MapControl has a change callback that wires up the map's events. SnappingEnabled
            // defaults to true.
            ShowRullersProperty = DependencyProperty.Register("ShowRullers", typeof(bool), typeof(Rullers), new PropertyMetadata());
            MapControlProperty = DependencyProperty.Register("MapControl", typeof(RadMap), typeof(Rullers), new PropertyMetadata(null, MapControlPropertyChanged));
            SnappingEnabledProperty = DependencyProperty.Register("SnappingEnabled", typeof(bool), typeof(Rullers), new PropertyMetadata(true));
        }

        public void MultiscaleImage_MotionFinished(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles viewport changes from the map's MultiScaleImage. If the sender is not a
        /// MultiScaleImage, the cast yields null and the update is skipped.
        /// </summary>
        public void MultiscaleImage_ViewportChanged(object sender, RoutedEventArgs e)
        {
            MultiScaleImage image = sender as MultiScaleImage;
            UpdateComponentViewportChanged(image);
        }


        /// <summary>
        /// Find nearest location snapped to rullers markers.
        /// </summary>
        /// <param name="l">Location to be snapped.</param>
        /// <returns>Snapped location.</returns>
        internal Location SnapLocation(Location l)
        {
            // Snapping needs the horizontal ruler visible, snapping enabled, and a provider with a
            // spatial reference; otherwise the location comes back unchanged.
            if (HorizontalRuler.IsVisible && SnappingEnabled &&
                MapControl.Provider != null && MapControl.Provider.SpatialReference != null)
            {
                ISpatialReference spatialReference = MapControl.Provider.SpatialReference;
                // Snapping happens in the provider's logical coordinates at the map's current zoom
                // level. Each axis is aligned by its own ruler, then the point is converted back
                // to a geographic location.
                Point logicalPoint = spatialReference.GeographicToLogical(l);
                double X = HorizontalRuler.AlignToGrid(MapControl.ZoomLevel, logicalPoint.X);
                double Y = VerticalRuler.SnapToGrid(MapControl.ZoomLevel, logicalPoint.Y);

                Point p = new Point(X, Y);
                return spatialReference.LogicalToGeographic(p);
            }
            else
                return l;
        }

        /// <summary>
        /// Updates rullers from the map's multi scale image.
        /// </summary>
        internal void RefreshMultiScaleImage()
        {
            RadMap map = MapControl;
            if (map != null && IsVisible)
            {
                // Looks up the map's MultiScaleImage in its child tree. If none is found, null is
                // passed on and nothing is updated.
                MultiScaleImage image = map.FindChildByType<MultiScaleImage>();
                UpdateComponentViewportChanged(image);
            }
        }

        /// <summary>
        /// Set rullers markers.
        /// </summary>
        /// <param name="projectInfo"></param>
        internal void UpdateMarkers(ProjectInfo projectInfo)
        {
            // Hands the project's marker lists to the two rulers; projectInfo is dereferenced, so
            // it must not be null.
            HorizontalRuler.SetMarkers(projectInfo.HorizontalMarkers);
            VerticalRuler.SetMarkers(projectInfo.VerticalMarkers);
        }

        private static void MapControlPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Rullers _this = d as Rullers;
            RadMap map = e.NewValue as RadMap;
            // Only a non-null new map is wired up. Both rulers are sized from the map's current
            // RenderSize at once, so they match it before any SizeChanged event arrives.
            if (_this != null && map != null)
            {
                map.InitializeCompleted += _this.MapInitializeCompleted;
                map.SizeChanged += _this._map_SizeChanged;
                _this.HorizontalRuler.UpdateMapSize(map.RenderSize);
                _this.VerticalRuler.UpdateMapSize(map.RenderSize);
            }
        }

        /// <summary>
        /// Keeps both rulers sized to the map as it resizes.
        /// </summary>
        private void _map_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            HorizontalRuler.UpdateMapSize(e.NewSize);
            VerticalRuler.UpdateMapSize(e.NewSize);
        }

        private void MapInitializeCompleted(object sender, EventArgs e)
        {
            RadMap map = sender as RadMap;
            // Only the first completed initialization counts; later InitializeCompleted events
            // from this or another map do nothing here.
            if (!_isActivated && map != null)
            {
                _isActivated = true;
                ShowRullers = true;

                // The refresh is queued on the dispatcher rather than run inline, so it happens
                // after this handler returns.
                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    RefreshMultiScaleImage();
                }));
            }
        }

        /// <summary>
        /// Visibility and size changes re-read the current viewport, because UpdateComponent skips
        /// its work while the control is hidden.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            RefreshMultiScaleImage();
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshMultiScaleImage();
        }

        private void UpdateComponentViewportChanged(MultiScaleImage image)
        {
            if (image != null && image.ViewportWidth > 0)
            {
                // The ViewportWidth check above prevents division by zero. Zoom is the on-screen
                // width of the whole image in pixels. For example, ActualWidth 800 and
                // ViewportWidth 0.25 give zoom 3200; a ViewportOrigin.X of 0.5 then gives offsetX
                // 1600. The same factor scales Y.
                double zoom = image.ActualWidth / image.ViewportWidth;
                double offsetX = zoom * image.ViewportOrigin.X;
                double offsetY = zoom * image.ViewportOrigin.Y;

                UpdateComponent(zoom, offsetX, offsetY);
            }
        }

        /// <summary>
        /// Updates horizontal and vertical rullers offset.
        /// </summary>
        /// <param name="zoom">Current zoom level</param>
        /// <param name="offsetX">Horizontal offset</param>
        /// <param name="offsetY">Vertical offset</param>
        private void UpdateComponent(double zoom, double offsetX, double offsetY)
        {
            RadMap baseMap = MapControl;
            // Ignored until the first map initialization has set _isActivated, while the control
            // is hidden, or when no map is set.
            if (_isActivated && IsVisible && baseMap != null)
            {
                HorizontalRuler.UpdateScale(baseMap, zoom, offsetX);
                VerticalRuler.UpdateRuler(baseMap, zoom, offsetY);
            }
        }

        /// <summary>
        /// Moves the shape horizontally to the closest ruller and moves the map to it if it is out of map bounds.
        /// </summary>
        /// <param name="e">Map data provider.</param>
        internal void SnapLongitudeToRuler(ExtendedDataProvider e)
        {
            // A shape (MapShapeData) is snapped by its GeoBounds, and any other provider by its
            // location's longitude. nearLeft is the marker longitude, and closesSide tells which
            // part of the shape should sit on it.
            MapShapeData data = e as MapShapeData;
            LocationRect bounds = default(LocationRect);
            SidePosition closesSide;
            double nearLeft;
            if (data != null)
            {
                bounds = data.GeoBounds;
                nearLeft = HorizontalRuler.FindHorizontalRectValue(bounds, out closesSide);
            }
            else
                nearLeft = HorizontalRuler.FindLeftValue(e.Location.Longitude, out closesSide);

            // Left puts the location on the marker. LeftToCenter shifts it half the shape width
            // west of the marker, and CenterToRight a full width west. For example, with a width
            // of 2 and nearLeft 10, those give 9 and 8. Any other side leaves the shape where it
            // is.
            switch (closesSide)
            {
                case SidePosition.Left:
                    ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearLeft));
                    break;
                case SidePosition.LeftToCenter:
                    {
                        double nearCenter = nearLeft - (data.GeoBounds.East - data.GeoBounds.West) / 2.0;
                        ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearCenter));
                    }
                    break;
                case SidePosition.CenterToRight:
                    {
                        double nearRight = nearLeft - (data.GeoBounds.East - data.GeoBounds.West);
                        ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearRight));
                    }
                    break;
            }
            // The map is recentered on the marker longitude, not on the shape's new location.
            MoveIfOutOfMapBoundsHorizontal(closesSide, nearLeft);
        }

        /// <summary>
        /// Moves the shape horizontally so that its east edge lies on the closest ruller and moves the map to it if it is out of map bounds.
        /// </summary>
        /// <param name="e">Map data provider.</param>
        internal void SnapLongitudeToRulerEdge(ExtendedDataProvider e)
        {
            // The mirror of SnapLongitudeToRuler, working from the east edge: nearRight is a
            // marker longitude found from the shape's east bound or from the location's longitude.
            MapShapeData data = e as MapShapeData;
            LocationRect bounds = default(LocationRect);
            SidePosition closesSide;
            double nearRight;
            if (data != null)
            {
                bounds = data.GeoBounds;
                nearRight = HorizontalRuler.FindEastRectValue(bounds, out closesSide);
            }
            else
                nearRight = HorizontalRuler.FindRightValue(e.Location.Longitude, out closesSide);

            // LeftToCenter puts the location on the marker. CenterToRight moves it half the shape
            // width west of the marker, and Right a full width west. For example, with a width of
            // 4 and nearRight 20, those give 18 and 16.
            switch (closesSide)
            {
                case SidePosition.LeftToCenter:
                    ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearRight));
                    break;
                case SidePosition.CenterToRight:
                    {
                        double nearCenter = nearRight - (data.GeoBounds.East - data.GeoBounds.West) / 2.0;
                        ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearCenter));
                    }
                    break;
                case SidePosition.Right:
                    {
                        double nearLeft = nearRight - (data.GeoBounds.East - data.GeoBounds.West);
                        ShapeTransforms.TranslateToLocation(e, new Location(e.Location.Latitude, nearLeft));
                    }
                    break;
            }
            MoveIfOutOfMapBoundsHorizontal(closesSide, nearRight);
        }

        /// <summary>
        /// Moves the selected shape vertically to the closest ruller and moves the map to it if it is out of map bounds.
        /// </summary>
        /// <param name="e">Map data provider.</param>
        internal void SnapLatitudeToRuler(ExtendedDataProvider e)
        {
            // Shapes are matched by their GeoBounds and center latitude; other providers by their
            // location's latitude. snaped is the marker latitude.
            MapShapeData data = e as MapShapeData;
            LocationRect bounds = default(LocationRect);
            SidePosition closesSide;
            double snaped;
            if (data != null)
            {
                bounds = data.GeoBounds;
                double lat = bounds.Center.Latitude;
                snaped = VerticalRuler.FindVerticalRectValue(bounds, lat, out closesSide);
            }
            else
                snaped = VerticalRuler.FindTopValue(e.Location.Latitude, out closesSide);

            // Latitude grows northward, so the offsets here are added. Top puts the location on
            // the marker; TopToCenter adds half the shape height, and CenterToBottom the full
            // height. For example, with a height of 2 and snaped 40, those give 41 and 42.
            switch (closesSide)
            {
                case SidePosition.Top:
                    {
                        //Set location of selected shape to be on top closest ruller.
                        ShapeTransforms.TranslateToLocation(e, new Location(snaped, e.Location.Longitude));
                    }
                    break;
                case SidePosition.TopToCenter:
                    {
                        double centerPosition = snaped + (bounds.North - bounds.South) / 2.0;
                        ShapeTransforms.TranslateToLocation(e, new Location(centerPosition, e.Location.Longitude));
                    }
                    break;
                case SidePosition.CenterToBottom:
                    {
                        double bottom = snaped + (bounds.North - bounds.South);
                        ShapeTransforms.TranslateToLocation(e, new Location(bottom, e.Location.Longitude));
                    }
                    break;
            }
            MoveIfOutOfMapBoundsVertical(closesSide, snaped);
        }

        /// <summary>
        /// Moves the selected shape vertically so that its bottom edge lies on the closest ruller and moves the map to it if it is out of map bounds.
        /// </summary>
        /// <param name="e">Map data provider.</param>
        internal void SnapLatitudeToRulerEdge(ExtendedDataProvider e)
        {
            // The mirror of SnapLatitudeToRuler for the bottom edge, using
            // FindCenteredVerticalValue for shapes and FindBottomValue for plain locations.
            MapShapeData data = e as MapShapeData;
            LocationRect bounds = default(LocationRect);
            SidePosition closesSide;
            double snaped;
            if (data != null)
            {
                bounds = data.GeoBounds;
                double lat = bounds.Center.Latitude;
                snaped = VerticalRuler.FindCenteredVerticalValue(bounds, lat, out closesSide);
            }
            else
                snaped = VerticalRuler.FindBottomValue(e.Location.Latitude, out closesSide);

            // TopToCenter puts the location on the marker. CenterToBottom adds half the shape
            // height, and Bottom adds the full height, giving the location that puts the bottom
            // edge on the marker.
            switch (closesSide)
            {
                case SidePosition.TopToCenter:
                    ShapeTransforms.TranslateToLocation(e, new Location(snaped, e.Location.Longitude));
                    break;
                case SidePosition.CenterToBottom:
                    {
                        double top = snaped + (bounds.North - bounds.South) / 2.0;
                        ShapeTransforms.TranslateToLocation(e, new Location(top, e.Location.Longitude));
                    }
                    break;
                case SidePosition.Bottom:
                    {
                        double top = snaped + (bounds.North - bounds.South);
                        ShapeTransforms.TranslateToLocation(e, new Location(top, e.Location.Longitude));
                    }
                    break;
            }
            MoveIfOutOfMapBoundsVertical(closesSide, snaped);
        }

        /// <summary>
        /// Undefined means no marker was chosen, so the map stays put. Otherwise, if the longitude
        /// lies east or west of the visible area, the map is recentered on it and its latitude is
        /// kept.
        /// </summary>
        void MoveIfOutOfMapBoundsHorizontal(SidePosition side, double position)
        {
            if (side != SidePosition.Undefined)
            {
                if (MapControl.LocationRect.East < position || MapControl.LocationRect.West > position)
                {
                    MapControl.Center = new Location(MapControl.Center.Latitude, position);
                }
            }
        }

        /// <summary>
        /// Same rule for latitude: a marker north or south of the visible area recenters the map on
        /// it, and its longitude is kept.
        /// </summary>
        void MoveIfOutOfMapBoundsVertical(SidePosition side, double position)
        {
            if (side != SidePosition.Undefined)
            {
                if (MapControl.LocationRect.North < position || MapControl.LocationRect.South > position)
                {
                    MapControl.Center = new Location(position, MapControl.Center.Longitude);
                }
            }
        }
    }
}
