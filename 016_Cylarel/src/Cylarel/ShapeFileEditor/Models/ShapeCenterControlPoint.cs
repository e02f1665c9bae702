/*
 * Marks the center of a single map object's bounds. The point cannot be dragged, and it recomputes
 * its Location whenever the object's position or size property changes.
 */
using System.ComponentModel;
using Telerik.Windows.Controls.Map;
using Cylarel.ShapeFileEditor.Models;

namespace Cylarel.ShapeFileEditor.Models
{
    public class ShapeCenterControlPoint : MapObjectPropertyChangedPoint
    {
        public ShapeCenterControlPoint(ExtendedDataProvider mapObject, System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
            : base(mapObject, color, selectedColor)
        {
        }

        /// <summary>
        /// 把点移动到位置e
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            //重写父类的方法，避免子类被拖动
        }

        protected override void MapObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            // Both position and size changes can shift the center, so either one triggers a
            // recompute.
            if (propertyName == ResourceKeys.PositionPropertPath ||
                propertyName == ResourceKeys.SizePropertyPath)
            {
                Telerik.Windows.Controls.Map.MapShapeData mapShapeData =
                    MapObject as Telerik.Windows.Controls.Map.MapShapeData;
                // Only MapShapeData objects have GeoBounds to read here; for any other map object
                // the point keeps its previous location.
                if (mapShapeData != null)
                {
                    Location = mapShapeData.GeoBounds.Center;
                }
            }
        }
    }
}
