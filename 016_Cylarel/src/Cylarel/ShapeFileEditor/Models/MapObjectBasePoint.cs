using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Base control point abstract class.
    /// Is used by <see cref="ControlPointInfo"/> to indicate if
    /// a <see cref="ControlPoint"/> is attached to a <see cref="MapObject"/>.
    /// </summary>
    public abstract class MapObjectBasePoint : ControlPointInfo
    {
        /// <summary>
        /// <see cref="MapObject"/> attached to this <see cref="ControlPoint"/>
        /// If null it means that this <see cref="ControlPoint"/> is an editing control point.
        /// </summary>
        public ExtendedDataProvider MapObject { get; internal set; }

        /// <summary>
        /// Attaches the control point to its map object; the point starts unselected.
        /// </summary>
        protected MapObjectBasePoint(ExtendedDataProvider mapObject, System.Windows.Media.SolidColorBrush regularFill, System.Windows.Media.SolidColorBrush selectedFill)
        {
            this.MapObject = mapObject;
            this.RegularFill = regularFill;
            this.SelectedFill = selectedFill;
            this.IsSelected = false;
        }

        /// <summary>
        /// Detaches the control point from its <see cref="MapObject"/> and frees the resources.
        /// </summary>
        internal void ReleaseMapObject()
        {
            // The reference is cleared before disposing, so the point counts as an editing control
            // point from then on.
            this.MapObject = null;
            // After this call the instance has released its resources and should not be reused.
            this.Dispose();
        }               
    }      
}
