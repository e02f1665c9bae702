/*
 * A group marker that sits on the center of the group's geographic bounds. Its empty Move keeps
 * drags from shifting it, so it moves only when UpdateLocation recomputes the center.
 * GroupRotateControlPoint uses its Location as the pivot for rotation.
 */
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    public class GroupCenterControlPoint : GroupSecondaryControlPoint
    {
        public GroupCenterControlPoint(GroupLocationControlPoint locationPoint, System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
            : base(locationPoint, color, selectedColor)
        {
        }

        /// <summary>
        /// 让点的位置同步组合对象的中心
        /// </summary>
        internal override void UpdateLocation()
        {
            Location = Group.GeoBounds.Center;
        }

        /// <summary>
        /// 把点移动到位置e
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            //重写父类的方法，避免子类被拖动
        }
    }
}
