/*
 * Acts as the primary handle of a shape group. A drag writes the new position into the group, and
 * UpdateLocation copies the group's position back onto the point and announces real moves through
 * LocationChanged. The constructor gives each point a fresh empty ShapeGroup and starts it in Size
 * mode.
 */
using System;
using System.Runtime.CompilerServices;
using Cylarel.MapShapeData.Common;
using Telerik.Windows.Controls.Map;
using Cylarel.ShapeFileEditor;
using Cylarel.ShapeFileEditor.Models;

namespace Cylarel.ShapeFileEditor.Models
{
    public class GroupLocationControlPoint : GroupControlPoint, IControlPointMode, INotifyLocationChanged
    {
        private MapObjectControlMode _mode;

        /// <summary>
        /// 新的空组合，从Size模式开始
        /// </summary>
        public GroupLocationControlPoint(System.Windows.Media.SolidColorBrush color, System.Windows.Media.SolidColorBrush selectedColor)
        {
            RegularFill = color;
            SelectedFill = selectedColor;
            IsSelected = false;
            Mode = MapObjectControlMode.Size;
            Group = new ShapeGroup();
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
        /// 把点移动到位置e
        /// </summary>
        /// <param name="e"></param>
        internal override void Move(Location e)
        {
            // An empty location is ignored, so the group keeps its current position.
            if (!e.IsEmpty)
            {
               Group.Location = e;
            }
        }

        /// <summary>
        ///  Location改变事件，在拖动组合对象是，使用此引发事件
        /// </summary>
        public event EventHandler<LocationChangedEventArgs> LocationChanged;

        /// <summary>
        /// 把Group.Location赋给当前点的Location
        /// </summary>
        internal override void UpdateLocation()
        {
            // The old position is captured before it is overwritten so the event can report both
            // ends of the move.
            Location oldLocation = Location;
            Location = Group.Location;

            if (LocationChanged != null)
            {
                // No event is raised when there are no subscribers or when the group position did
                // not actually change.
                if (oldLocation != Location)
                {
                    LocationChanged(this, new LocationChangedEventArgs(oldLocation, Location));
                }
            }
        }
    }
}
