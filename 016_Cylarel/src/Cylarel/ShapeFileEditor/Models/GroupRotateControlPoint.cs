/*
 * Rotates a whole group around the group center point as the user drags this handle, and otherwise
 * keeps the handle on the southeast corner of the group's geographic bounds. The rotation angle
 * comes from the old and new handle positions, measured against the center point's Location.
 */
using System.Runtime.CompilerServices;
using Cylarel.MapShapeData.Common;
using Telerik.Windows.Controls.Map;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.ShapeFileEditor;
using Cylarel.ShapeFileEditor.Models;

namespace Cylarel.ShapeFileEditor.Models
{
    public class GroupRotateControlPoint : GroupSecondaryControlPoint
    {
        private GroupCenterControlPoint _centerPoint;

        public GroupRotateControlPoint(GroupLocationControlPoint locationPoint, GroupCenterControlPoint centerPoint, SolidColorBrush color, SolidColorBrush selectedColor)
            : base(locationPoint, color, selectedColor)
        {
            GroupCenter = centerPoint;
        }

        /// <summary>
        /// GroupRotateControlPoint参考的GroupCenterControlPoint
        /// </summary>
        internal GroupCenterControlPoint GroupCenter
        {
            get { return _centerPoint; }
            private set { _centerPoint = value; }
        }
        /// <summary>
        /// 把点移动到位置e
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            if (!e.IsEmpty)
            {
                // The previous position must be read before Location is overwritten, because the
                // angle is measured from the old position to the new one around the center.
                Location oldLocation = Location;
                Location = e;
                double rotation = ShapeTransforms.GetAngleBetween(e, oldLocation, GroupCenter.Location);
                Group.Rotate(rotation);
            }
        }
        /// <summary>
        /// 让点的位置同步组合对象的SelectionGeoBounds
        /// </summary>
        internal override void UpdateLocation()
        {
            // When Group.NeedGeometryLogic is false, the handle keeps its last position instead of
            // following the bounds.
            if (Group.NeedGeometryLogic)
            {
                Location = Group.GeoBounds.Southeast;
            }
        }
    }
}
