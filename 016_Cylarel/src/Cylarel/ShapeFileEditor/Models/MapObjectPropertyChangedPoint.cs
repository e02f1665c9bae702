/*
 * A base for handle points that listen to PropertyChanged on the ExtendedDataProvider passed in as
 * their map object. The constructor subscribes right away. ResetSubscription detaches the handler
 * before releasing the map object. Derived classes react by overriding MapObject_PropertyChanged,
 * which does nothing here.
 */
namespace Cylarel.ShapeFileEditor.Models
{
    using System.ComponentModel;
    using System.Windows.Media;
    using Telerik.Windows.Controls.Map;

    public abstract class MapObjectPropertyChangedPoint : MapObjectBasePoint
    {
        public MapObjectPropertyChangedPoint(ExtendedDataProvider mapObject, SolidColorBrush color, SolidColorBrush selectedColor) : base(mapObject, color, selectedColor)
        {
            this.SubscribeToMapObjectPropertyChanged();
        }
        /// <summary>
        /// Detaches the handler first, using base.MapObject as it stands before ReleaseMapObject is
        /// called.
        /// </summary>
        internal void ResetSubscription()
        {
            this.UnsubscribeFromMapObjectPropertyChanged();
            this.ReleaseMapObject();
        }
        /// <summary>
        /// Empty hook invoked for each property change on the map object; overrides decide how the
        /// point follows the change.
        /// </summary>
        protected virtual void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        private void SubscribeToMapObjectPropertyChanged()
        {
            // With no map object nothing is subscribed. The explicit cast throws
            // InvalidCastException if MapObject doesn't implement INotifyPropertyChanged.
            if (base.MapObject != null)
            {
                ((INotifyPropertyChanged)base.MapObject).PropertyChanged += this.MapObject_PropertyChanged;
            }
        }

        private void UnsubscribeFromMapObjectPropertyChanged()
        {
            if (base.MapObject != null)
            {
                ((INotifyPropertyChanged)base.MapObject).PropertyChanged -= this.MapObject_PropertyChanged;
            }
        }
    }
}
