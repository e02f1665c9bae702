/*
 * Groups several ExtendedDataProvider shapes so that they move, resize and rotate together. Adding
 * or removing children recomputes the bounding box with VisualizationLayer.GetBestView. The
 * GeoBounds setter then stores the new Location and GeoSize without moving anything. When a caller
 * sets Location or GeoSize, SetLocation or BoundsSizeChanged translates or scales every child to
 * match. The IsUpdating flag tells these two cases apart, and inEdit stops UpdateSingleOffset from
 * rebuilding the bounds while GeoBounds is being applied.
 */
namespace Cylarel.ShapeFileEditor.Models
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Media;
    using Telerik.Windows.Controls.Map;

    public partial class ShapeGroup : Telerik.Windows.Controls.ViewModelBase
    {
        /// <summary>
        /// The name under which a change of GeoSize is announced.
        /// </summary>
        internal const string GeoSizePropertyName = "GeoSize";

        /// <summary>
        /// North-west corner of the group's bounds.
        /// </summary>
        private Location location;

        /// <summary>
        /// A new group has no children, an empty location and an empty size.
        /// </summary>
        public ShapeGroup()
        {
            this.children = new ObservableCollection<ExtendedDataProvider>();
            this.location = Location.Empty;
            this.geoSize = Size.Empty;
        }

        /// <summary>
        /// Handles that follow the bounds move only while the group holds shapes.
        /// </summary>
        internal bool NeedGeometryLogic
        {
            get { return this.children != null && this.children.Count > 0; }
        }

        /// <summary>
        /// Group bounds; rebuilt from Location and GeoSize by UpdateSingleOffset, or recomputed
        /// from the children.
        /// </summary>
        private LocationRect geoBounds;
        private Size geoSize;
        /// <summary>
        /// True only inside the GeoBounds setter, so UpdateSingleOffset keeps the bounds being
        /// assigned.
        /// </summary>
        private bool inEdit;
        private ObservableCollection<ExtendedDataProvider> children;
        /// <summary>
        /// While true, Location and GeoSize changes only re-anchor the group and leave children in
        /// place, and Rotate does nothing.
        /// </summary>
        private bool isUpdating;

        public ObservableCollection<ExtendedDataProvider> Children
        {
            get { return this.children; }
            private set { this.children = value; }
        }

        public LocationRect GeoBounds
        {
            get { return this.geoBounds; }
            private set
            {
                // Every caller of ReinitializeShapeGroup in this class sets IsUpdating first, so
                // the Location and GeoSize assignments below do not move any children.
                this.geoBounds = new LocationRect(value.Northwest, value.Southeast);
                inEdit = true;
                Location = this.geoBounds.Northwest;
                GeoSize = this.geoBounds.GeoSize;
                inEdit = false;
            }
        }

        public Size GeoSize
        {
            get { return this.geoSize; }
            set
            {
                // The change handler and notification run only when the value really differs;
                // assigning the same size does nothing.
                var old = this.geoSize;
                this.geoSize = value;
                if (old != this.geoSize)
                {
                    BoundsSizeChanged(old, this.geoSize);
                    this.OnPropertyChanged("GeoSize");
                }
            }
        }

        public Location Location
        {
            get { return this.location; }
            set
            {
                var old = this.location;
                this.location = value;
                // The child move in SetLocation runs before PropertyChanged is raised, so
                // listeners already see the moved children.
                if (old != this.location)
                {
                    SetLocation(old, this.location);
                    this.OnPropertyChanged("Location");
                }
            }
        }

        internal bool IsUpdating
        {
            get { return this.isUpdating; }
            set { this.isUpdating = value; }
        }

        internal void AddChild(ExtendedDataProvider provider)
        {
            // A provider already in the group is ignored, and the bounds are recomputed only when
            // something was added.
            IsUpdating = true;
            if (!Children.Contains(provider))
            {
                Children.Add(provider);
                this.ReinitializeShapeGroup();
            }
            IsUpdating = false;
        }
        internal void AddChildren(System.Collections.Generic.IEnumerable<ExtendedDataProvider> providers)
        {
            // Duplicates are skipped, and the bounds are recomputed once after the loop, even when
            // nothing new was added.
            this.IsUpdating = true;
            foreach (var provider in providers)
            {
                if (!Children.Contains(provider))
                {
                    Children.Add(provider);
                }
            }
            this.ReinitializeShapeGroup();
            this.IsUpdating = false;
        }
        /// <summary>
        /// Writes the fields directly, so no notification is raised, no child moves, and geoBounds
        /// keeps its last value.
        /// </summary>
        internal void ResetGeometry()
        {
            Children.RemoveAll();
            this.location = Location.Empty;
            this.geoSize = Size.Empty;
        }

        /// <summary>
        /// Setting Children to null makes NeedGeometryLogic false.
        /// </summary>
        internal virtual void Dispose()
        {
            Children.Clear();
            Children = null;

            base.Dispose();
        }
        internal void RemoveChild(ExtendedDataProvider provider)
        {
            this.IsUpdating = true;
            if (Children.Contains(provider))
            {
                Children.Remove(provider);
                this.ReinitializeShapeGroup();
            }
            this.IsUpdating = false;
        }
        internal void RemoveChildren(System.Collections.Generic.IEnumerable<ExtendedDataProvider> providers)
        {
            this.IsUpdating = true;
            foreach (var provider in providers)
            {
                if (Children.Contains(provider))
                {  
                    Children.Remove(provider);
                }
            }
            this.ReinitializeShapeGroup();
            this.IsUpdating = false;
        }

        /// <summary>
        /// A call made while another update is running is ignored.
        /// </summary>
        internal void Rotate(double rotateAngle)
        {
            if (!this.IsUpdating)
            {
                this.IsUpdating = true;
                // Every child turns about the same centre, the group's bounds centre (longitude as
                // X, latitude as Y), so the group rotates as one piece. The bounds are then
                // recomputed.
                var center = this.geoBounds.Center;
                foreach (var item in this.Children)
                {
                    var transform = new RotateTransform(rotateAngle, center.Longitude, center.Latitude);
                    ShapeTransforms.TransformShapeData(transform, item);
                }
                this.ReinitializeShapeGroup();
                this.IsUpdating = false;
            }
        }
        /// <summary>
        /// Rebuilds the bounds first, then scales children about the group's north-west corner
        /// unless an update is already running.
        /// </summary>
        private void BoundsSizeChanged(Size oldval, Size val)
        {
            this.UpdateSingleOffset();
            if (!this.IsUpdating)
            {
                this.IsUpdating = true;
                // Nothing is scaled when either size is empty.
                if (!oldval.IsEmpty && !val.IsEmpty)
                {
                    // Example: a width going from 4 to 8 gives a coefficient of 2.
                    double widthCoefficient = val.Width/oldval.Width;
                    double heightCoefficient = val.Height/oldval.Height;
                    foreach(var item in this.Children)
                    {
                            // latitudeOffset holds the longitude distance from the group corner.
                            // Example: group longitude 10 and child longitude 12 give an offset of
                            // -2, scaled to -4. The translation of -2 - (-4) = 2 moves the child
                            // to 14, doubling its distance from the corner. The child is then
                            // scaled by ScaleDataToSize.
                            var latitudeOffset = Location.Longitude - item.Location.Longitude;
                            var longitudeOffset = Location.Latitude - item.Location.Latitude;
                            var latitudeOffsetWithCoeff = latitudeOffset * widthCoefficient;
                            var longitudeOffsetWithCoeff = longitudeOffset * heightCoefficient;
                            TranslateTransform transform = new TranslateTransform(latitudeOffset - latitudeOffsetWithCoeff,
                                                                      longitudeOffset - longitudeOffsetWithCoeff);
                            ShapeTransforms.TransformShapeData(transform, item);
                            ShapeTransforms.ScaleDataToSize(item, oldval, val);
                    }
                }
                this.IsUpdating = false;
            }
        }
        /// <summary>
        /// Like BoundsSizeChanged, the bounds are rebuilt before the children are moved.
        /// </summary>
        private void SetLocation(Location oldVal, Location val)
        {
            this.UpdateSingleOffset();
            if (!this.IsUpdating)
            {
                this.IsUpdating = true;
                // Every child moves by the same longitude (X) and latitude (Y) difference, so the
                // group keeps its shape. An empty old or new location moves nothing.
                if (!val.IsEmpty && !oldVal.IsEmpty)
                {
                    // move all shape of 1 colection to an offset
                    TranslateTransform transform = new TranslateTransform(val.Longitude - oldVal.Longitude,
                                                              val.Latitude - oldVal.Latitude);
                    foreach (var item in this.Children)
                    {
                        ShapeTransforms.TransformShapeData(transform, item);
                    }
                }
                this.IsUpdating = false;
            }
        }
        /// <summary>
        /// Derives the bounds from the current children; the GeoBounds setter then updates Location
        /// and GeoSize.
        /// </summary>
        private void ReinitializeShapeGroup()
        {
            this.GeoBounds = VisualizationLayer.GetBestView(this.Children, (IMapPropertyAccessor)null, new Size(0.02, 0.02));
        }
        /// <summary>
        /// Example: Location at latitude 50, longitude 10 with a size of width 4 and height 2 gives
        /// a south-east corner at latitude 48, longitude 14. The bounds are not rebuilt while
        /// either value is empty or inEdit is set.
        /// </summary>
        private void UpdateSingleOffset()
        {
            if (!this.Location.IsEmpty && !this.GeoSize.IsEmpty && !this.inEdit)
            {
                this.geoBounds = new LocationRect(
                    this.Location,
                    new Location((this.Location.Latitude - this.GeoSize.Height), (this.Location.Longitude + this.GeoSize.Width)));
            }
        }
    }
}
