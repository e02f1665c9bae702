namespace Cylarel.ShapeFileEditor.Behaviors
{
    using Telerik.Windows.Controls;

    /// <summary>
    /// The drop indication details class that holds details related to the current drag operation.
    /// </summary>
    public class DropIndicationDetails : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the current dragged item.
        /// </summary>
        private object currentDragItem;

        /// <summary>
        /// Gets or sets the current drop position.
        /// </summary>
        private DropPosition currentDropPosition;
           
           /// <summary>
        /// Gets or sets the current dragged over item.
        /// </summary>
        private object currentDraggedOverItem;
        
        /// <summary>
        /// Gets or sets the current drop index.
        /// </summary>
        private int dropIndex;

        /// <summary>
        /// Raises CurrentDraggedOverItem only when the value changes by reference.
        /// </summary>
        public object CurrentDraggedOverItem
        {
            get
            {
                return currentDraggedOverItem;
            }

            set
            {
                if (this.currentDraggedOverItem != value)
                {
                    this.currentDraggedOverItem = value;
                    this.OnPropertyChanged("CurrentDraggedOverItem");
                }
            }
        }
        /// <summary>
        /// Unlike the other properties, this setter raises no change notification, so bindings to
        /// DropIndex do not update.
        /// </summary>
        public int DropIndex
        {
            get
            {
                return dropIndex;
            }

            set
            {
                this.dropIndex = value;
            }
        }

        /// <summary>
        /// Raises CurrentDropPosition only when the new value differs from the current one.
        /// </summary>
        public DropPosition CurrentDropPosition
        {
            get
            {
                return this.currentDropPosition;
            }

            set
            {
                if (this.currentDropPosition != value)
                {
                    this.currentDropPosition = value;
                    this.OnPropertyChanged("CurrentDropPosition");
                }
            }
        }

        /// <summary>
        /// Gets or sets the current dragged item.
        /// </summary>
        public object CurrentDraggedItem
        {
            get
            {
                return this.currentDragItem;
            }

            set
            {
                if (this.currentDragItem != value)
                {
                    this.currentDragItem = value;
                    this.OnPropertyChanged("CurrentDraggedItem");
                }
            }
        }
    }
}
