using System.Windows.Media;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// A handle of a group that follows the group of its location handle; it sits at the south-east
    /// corner of the group's bounds.
    /// </summary>
    public abstract class GroupSecondaryControlPoint : GroupControlPoint
    {
        protected GroupSecondaryControlPoint(GroupLocationControlPoint locationPoint, SolidColorBrush color, SolidColorBrush selectedColor)
        {
            RegularFill = color;
            SelectedFill = selectedColor;
            IsSelected = false;
            Group = locationPoint.Group;
        }

        /// <summary>
        /// 让点的位置同步组合对象的东南角
        /// </summary>
        internal override void UpdateLocation()
        {
            Location = Group.GeoBounds.Southeast;
        }
    }
}
