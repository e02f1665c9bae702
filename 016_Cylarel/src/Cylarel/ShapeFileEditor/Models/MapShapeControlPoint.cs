/*
 * Moves a whole map object. A drag shifts every coordinate of the object by the same offset as the
 * point, and the point follows the object's position property when that property changes
 * elsewhere. Mode and IsDragging are plain flags stored for other code to read.
 */
using System.ComponentModel;
using Telerik.Windows.Controls.Map;
using System.Windows.Media;
using Cylarel.ShapeFileEditor.Models;

namespace Cylarel.ShapeFileEditor.Models
{
    public class MapShapeControlPoint : MapObjectPropertyChangedPoint, IControlPointMode
    {
        private MapObjectControlMode _mode;
        private bool _isDragging;

        public MapShapeControlPoint(ExtendedDataProvider mapObject, SolidColorBrush color, SolidColorBrush selectedColor)
            : base(mapObject, color, selectedColor)
        {
        }

        /// <summary>
        /// 工作模式
        /// </summary>
        public MapObjectControlMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// 是否正在拖动
        /// </summary>
        internal bool IsDragging
        {
            get { return _isDragging; }
            set { _isDragging = value; }
        }

        /// <summary>
        /// 把点移动到位置e
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            if (!e.IsEmpty)
            {
                Location currentLocation = Location;
                Location = e;
                // The offset is the new position minus the old one, with longitude as X and
                // latitude as Y; dragging from (lat 30, lon 120) to (lat 31, lon 121.5) gives a
                // translation of X 1.5, Y 1.
                var translateTransform = new TranslateTransform(e.Longitude - currentLocation.Longitude,
                                                                e.Latitude - currentLocation.Latitude);
                ShapeTransforms.TransformShapeData(translateTransform, MapObject);
            }
        }

        /// <summary>
        /// 让点的位置同步关联的MapObject
        /// </summary>
        protected override void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            // Only position changes resync the point; other property changes are ignored.
            if (propertyName == ResourceKeys.PositionPropertPath)
            {
                Location = MapObject.Location;
            }
        }
    }
}
