namespace Cylarel.ShapeFileEditor.Behaviors
{
    using System.Windows;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// The error grid view context menu behavior.
    /// </summary>
    public partial class ErrorGridViewContextMenuBehavior : ViewModelBase
    {
        /// <summary>
        /// The context menu property.
        /// </summary>
        public static readonly DependencyProperty ContextMenuPropery = DependencyProperty.RegisterAttached("ContextMenu", typeof(FrameworkElement), typeof(ErrorGridViewContextMenuBehavior), new PropertyMetadata(new PropertyChangedCallback(OnIsEnabledPropertyChanged)));

        /// <summary>
        /// The grid view.
        /// </summary>
        private readonly RadGridView gridView;

        /// <summary>
        /// The context menu.
        /// </summary>
        private readonly FrameworkElement contextMenu;

        /// <summary>
        /// Attaches the context menu to the grid; on opening it selects the clicked row.
        /// </summary>
        private ErrorGridViewContextMenuBehavior(RadGridView gridView, FrameworkElement contextMenu)
        {
            this.gridView = gridView;
            this.contextMenu = contextMenu;

            var menu = contextMenu as RadContextMenu;
            if (menu != null)
            {
                RadContextMenu.SetContextMenu(gridView, menu);
                menu.Opened += this.ContextMenu_Opened;
            }
        }

        /// <summary>
        /// The set context menu.
        /// </summary>
        /// <param name="d">
        /// The d.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public static void SetContextMenu(DependencyObject d, FrameworkElement value)
        {
            d.SetValue(ContextMenuPropery, value);
        }

        /// <summary>
        /// The get context menu.
        /// </summary>
        /// <param name="d">
        /// The d.
        /// </param>
        /// <returns>
        /// The System.Windows.FrameworkElement.
        /// </returns>
        public static FrameworkElement GetContextMenu(DependencyObject d)
        {
            return (FrameworkElement)d.GetValue(ContextMenuPropery);
        }

        /// <summary>
        /// The on is enabled property changed.
        /// </summary>
        /// <param name="dependencyObject">
        /// The dependency object.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public static void OnIsEnabledPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var gridView = dependencyObject as RadGridView;
            var contextMenu = e.NewValue as FrameworkElement;

            // The behaviour is created only when the attached value is a FrameworkElement set on a
            // RadGridView; other targets and null are ignored.
            if (gridView == null || contextMenu == null)
            {
                return;
            }

            // No reference to the new instance is kept here, so its lifetime depends on references
            // made by the constructor.
            new ErrorGridViewContextMenuBehavior(gridView, contextMenu);
        }

        /// <summary>
        /// The context menu_ opened.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var contextMenu = (RadContextMenu)sender;
            var row = contextMenu.GetClickedElement<GridViewRow>();

            // A click outside any row leaves nothing to select, so the menu is closed again.
            if (row == null)
            {
                // close context menu
                contextMenu.IsOpen = false;
                return;
            }

            // Selecting the row and making it current lets menu commands act on the row that was
            // clicked, not on an earlier selection.
            row.IsSelected = row.IsCurrent = true;

            var cell = contextMenu.GetClickedElement<GridViewCell>();

            // The cell is null when the click was on the row but not on a cell, for example on the
            // row indicator.
            if (cell != null)
            {
                cell.IsCurrent = true;
            }
        }
    }
}
