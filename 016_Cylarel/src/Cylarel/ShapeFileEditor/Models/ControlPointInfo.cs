using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Abstract class. Contains basic information
    /// about the properties and the state of a <see cref="ControlPoint"/>.
    /// </summary>
    public abstract class ControlPointInfo : ViewModelBase
    {
        /// <summary>
        /// Private field for <see cref="ActiveFill"/>.
        /// </summary>
        private SolidColorBrush activeFill;

        /// <summary>
        /// Is the control point selected.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Private field for <see cref="Location"/>.
        /// </summary>
        private Location location;

        /// <summary>
        /// Private field for <see cref="ZIndex"/>.
        /// </summary>
        private int zIndex;

        /// <summary>
        /// Private field for <see cref="RegularFill"/>;
        /// </summary>
        private SolidColorBrush regularFill;

        /// <summary>
        /// Private field for <see cref="SelectedFill"/>.
        /// </summary>
        private SolidColorBrush selectedFill;

        /// <summary>
        /// Gets the <see cref="ControlPoint"/> fill brush which is currently used.
        /// In the getter, when the current <see cref="ControlPoint"/> IsSelected the brush <see cref="SelectedFill"/> is returned.
        /// Otherwise, the brush <see cref="RegularFill"/> is returned.
        /// </summary>
        public SolidColorBrush ActiveFill
        {
            get { return this.activeFill; }
            protected set 
            { 
                // Only this setter raises the notification for the fill; RegularFill and
                // SelectedFill do not raise one.
                this.activeFill = value;
                this.OnPropertyChanged(nameof(this.ActiveFill));               
            }
        }

        /// <summary>
        /// Defines if the current <see cref="ControlPoint"/> is selected.
        /// If selected, a special brush is used for its visualization (see <see cref="ActiveFill"/>).
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                // No change notification is raised for IsSelected itself; bindings see the change
                // only through ActiveFill.
                this.isSelected = value;
                // The brush is chosen when selection changes; a later change to RegularFill or
                // SelectedFill shows only after IsSelected is set again.
                this.ActiveFill = this.isSelected == true ? this.SelectedFill : this.RegularFill;
            }
        }

        /// <summary>
        /// Gets or sets the geographic location of the <see cref="ControlPoint"/>.       
        /// </summary>
        public Location Location
        {
            get
            {
                return location;
            }

            set
            {
                this.location = value;
                // Raised on every assignment, even with an equal value, so the map repositions the
                // point each time.
                this.OnPropertyChanged(nameof(this.Location));
            }
        }

        /// <summary>
        /// Gets or sets the fill brush for this <see cref="ControlPoint"/> object when it is not selected.
        /// </summary>
        public SolidColorBrush RegularFill
        {
            get { return this.regularFill; }
            // Setting this raises no notification, so a selected or unselected point keeps its old
            // fill until IsSelected is assigned.
            protected set
            {
                this.regularFill = value;
            }
        }

        /// <summary>
        /// Gets or sets the fill brush for this <see cref="ControlPoint"/> object when it is selected.
        /// </summary>
        public SolidColorBrush SelectedFill
        {
            get
            { return this.selectedFill; }
            // Like RegularFill, this takes effect only at the next IsSelected assignment.
            protected set
            {
                this.selectedFill = value;
            }
        }

        /// <summary>
        /// Gets or sets the z-index of this <see cref="ControlPoint"/>.
        /// </summary>
        public int ZIndex
        {
            get
            {
                return this.zIndex;
            }

            set
            {
                this.zIndex = value;
                //workaround which forces the map control to immediately refresh 
                // the z-index; otherwise, the map control would forcefully refresh
                // on the MouseMove event
                this.OnPropertyChanged(nameof(this.ZIndex));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlPointInfo"/> class.
        /// </summary>
        protected ControlPointInfo()
        {
        }

        /// <summary>
        /// Moves the <see cref="ControlPoint"/> to the dragged location; points that change their
        /// map object override this.
        /// </summary>
        internal virtual void Move(Location location)
        {
            this.Location = location;
        }
    }
}
