using System.ComponentModel;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Subclasses supply UpdateLocation, which runs whenever the assigned group reports a Location
    /// or GeoSize change.
    /// </summary>
    public abstract class GroupControlPoint : ControlPointInfo
    {
        /// <summary>
        /// The corresponding group that is associated with this control point.
        /// </summary>
        private ShapeGroup group;

        /// <summary>
        /// Gets the corresponding group that is associated with this control point.
        /// </summary>
        public ShapeGroup Group
        {
            get
            {
                return this.group;
            }
            protected set
            {
                this.group = value;
                // The handler is attached whenever a group is assigned. Assigning null attaches
                // nothing.
                this.OnSetGroup();
            }
        }

        /// <summary>
        /// Adds a new shape to a group.
        /// </summary>
        internal void AddItem(ExtendedDataProvider shape)
        {
            this.Group.AddChild(shape);
        }

        /// <summary>
        /// Adds shapes to a group.
        /// </summary>
        internal void AddItems(System.Collections.Generic.IEnumerable<ExtendedDataProvider> shapes)
        {
            this.Group.AddChildren(shapes);
        }

        /// <summary>
        /// Clears the current shapes for this group.
        /// </summary>
        internal void ClearItems()
        {
            this.Group.ResetGeometry();
        }

        /// <summary>
        /// Disposes this Group Control Point.
        /// </summary>
        internal virtual void Dispose()
        {
            // Detach before disposing the group so that no change notification from it reaches
            // this point during or after disposal.
            this.UnsetGroup();
            this.Group.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Removes a shape from this grouping.
        /// </summary>
        internal void RemoveItem(ExtendedDataProvider shape)
        {
            this.Group.RemoveChild(shape);
        }

        /// <summary>
        /// Removes a set of shapes from this grouping.
        /// </summary>
        internal void RemoveItems(System.Collections.Generic.IEnumerable<ExtendedDataProvider> shapes)
        {
            this.Group.RemoveChildren(shapes);
        }

        /// <summary>
        /// Updates the location for the group control point.
        /// </summary>
        internal abstract void UpdateLocation();

        /// <summary>
        /// Updates the group control point when its underlying group is changes.
        /// </summary>
        protected virtual void Group_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as literal strings, so renaming either group property
            // stops location updates without any compile error.
            if (e.PropertyName == "Location" || e.PropertyName == "GeoSize")
            {
                this.UpdateLocation();
            }
        }

        /// <summary>
        /// Attach to the property of the specified group.
        /// </summary>
        private void OnSetGroup()
        {
            if (this.Group != null)
            {
                this.Group.PropertyChanged += new PropertyChangedEventHandler(this.Group_PropertyChanged);
            }
        }

        /// <summary>
        /// Detach to the property of the specified group.
        /// </summary>
        private void UnsetGroup()
        {
            if (this.Group != null)
            {
                // Removing a fresh delegate works because delegates compare equal when their
                // target and method match.
                this.Group.PropertyChanged -= new PropertyChangedEventHandler(this.Group_PropertyChanged);
            }
        }
    }
}
