using System.Windows.Input;

namespace Cylarel.Licensing.CommonUI
{
    /// <summary>
    /// The commands of the list toolbars (add, change, delete the selected item) that the views of
    /// the License Manager bind; each view handles them in its own CommandBindings.
    /// </summary>
    public static class ToolbarCommands
    {
        public static readonly RoutedCommand AddNewItemCommand = new RoutedCommand("AddNewItem", typeof(ToolbarCommands));

        public static readonly RoutedCommand ChangeItemCommand = new RoutedCommand("ChangeItem", typeof(ToolbarCommands));

        public static readonly RoutedCommand DeleteItemCommand = new RoutedCommand("DeleteItem", typeof(ToolbarCommands));
    }
}
