/*
 * Rotates a map shape around the centre of its bounds as its handle is dragged. Move rotates the
 * shape by the angle the handle swept. When the shape's angle or centre changes any other way, the
 * property-change handler moves the handle back to the south-east corner of the bounds.
 */
using System.ComponentModel;
using System.Windows.Media;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    public class ShapeRotateControlPoint : MapObjectPropertyChangedPoint
    {
        public ShapeRotateControlPoint(ExtendedDataProvider mapObject, System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
            : base(mapObject, color, selectedColor)
        {
        }

        bool _isManualChange;

        internal override void Move( Location location )
        {
            if ( location.IsEmpty )
            {
                return;
            }

            // Set for the whole rotation so that the property changes the rotation triggers do not
            // snap the handle away from the cursor mid-drag.
            _isManualChange = true;

            var shape = MapObject as MapShapeData;
            if ( shape != null )
            {
                var location1 = Location;
                Location = location;

                // The angle is measured about the bounds centre from the previous handle position
                // to the new one. The transform takes longitude as X and latitude as Y.
                var value = new RotateTransform(ShapeTransforms.GetAngleBetween(location, location1, shape.GeoBounds.Center), shape.GeoBounds.Center.Longitude, shape.GeoBounds.Center.Latitude);
                ShapeTransforms.TransformShapeData(value, MapObject);
            }

            _isManualChange = false;
        }

        protected override void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ( _isManualChange )
            {
                return;
            }

            var propertyName = e.PropertyName;

            // Only angle and centre changes reposition the handle; other properties leave it where
            // it is.
            if ( propertyName == ResourceKeys.AngleProperty || propertyName == ResourceKeys.CenterProperty)
            {
                var obj = MapObject as MapShapeData;
                if ( obj != null )
                {
                    Location = obj.GeoBounds.Southeast;
                }
            }
        }
    }
}
