/*
 * Resizes a group when its size handle is dragged, treating the group's Location as the north-west
 * corner and the drag point as the south-east corner.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    public class GroupSizeControlPoint : GroupSecondaryControlPoint
    {
        public GroupSizeControlPoint( GroupLocationControlPoint locationPoint, SolidColorBrush fillColor, SolidColorBrush borderColor ) : base( locationPoint, fillColor, borderColor )
        {
        }

        internal override void Move( Location location )
        {
            if ( location.IsEmpty )
            {
                return;
            }

            // A group at (10, 20) dragged to (7, 25) gets size 5 × 3. A drag north or west clamps
            // to 1E-08 instead of flipping, and the handle then snaps to the bounds' south-east
            // corner.
            var num2 = (Group.Location.Latitude - location.Latitude);
            num2 = Math.Max( 1E-08, num2 );

            var num1 = location.Longitude - Group.Location.Longitude;
            num1 = Math.Max( 1E-08, num1 );

            Group.GeoSize = new Size( num1, num2 );

            Location = Group.GeoBounds.Southeast;
        }
    }
}
