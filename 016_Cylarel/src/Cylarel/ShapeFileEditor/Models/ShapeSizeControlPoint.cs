/*
 * Resizes a map shape by dragging its handle, treating the shape's Location as the fixed
 * north-west corner. Move rescales the shape from the size marked by the old handle position to
 * the size marked by the drag point. The property-change handler snaps the handle back to the
 * south-east corner when the width or height changes any other way.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    public class ShapeSizeControlPoint : MapObjectPropertyChangedPoint
    {
        public ShapeSizeControlPoint(ExtendedDataProvider mapObject, System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
            : base(mapObject, color, selectedColor)
        {
        }

        private bool _isManualChange;
        
        internal override void Move( Location location )
        {
            if ( location.IsEmpty )
            {
                return;
            }

            // Suppresses the handler below while this method changes the shape.
            _isManualChange = true;
            var location1 = Location;
            var shapeLocation = MapObject.Location;
            var num2 = (shapeLocation.Latitude - location.Latitude);
            num2 = Math.Max(1E-08, num2);
            shapeLocation = MapObject.Location;
            var num1 = location.Longitude - shapeLocation.Longitude;
            num1 = Math.Max(1E-08, num1);
            shapeLocation = MapObject.Location;
            // The old size is measured from the previous handle position. For a shape at (10, 20)
            // with its handle at (6, 26) it is 6 × 4; dragging to (8, 23) makes the new size 3 ×
            // 2.
            var shapeSize = new Size((location1.Longitude - shapeLocation.Longitude), (shapeLocation.Latitude - location1.Latitude));

            shapeSize = new Size(Math.Max(1E-08, shapeSize.Width), Math.Max(1E-08, shapeSize.Height));
            shapeLocation = MapObject.Location;
            var latitude = shapeLocation.Latitude - num2;
            shapeLocation = MapObject.Location;
            // This equals the drag point unless a dimension was clamped, in which case the handle
            // stays 1E-08 south or east of the corner.
            Location = new Location(latitude, shapeLocation.Longitude + num1);
            ShapeTransforms.ScaleDataToSize( MapObject, shapeSize, new Size(num1, num2));
            _isManualChange = false;
        }

        protected override void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var p = MapObject as MapShapeData;
            var propertyName = e.PropertyName;
            // Skipped while Move runs and for objects that are not shapes.
            if ( p != null && !_isManualChange && (propertyName == ResourceKeys.WidthProperty || propertyName == ResourceKeys.HeightProperty))
            {
                Location = p.GeoBounds.Southeast;
            }
        }
    }
}
