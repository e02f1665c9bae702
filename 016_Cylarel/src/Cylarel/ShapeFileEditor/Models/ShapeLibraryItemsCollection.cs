/*
 * An observable list of shape library items that raises change notifications for bound views.
 */
using System.Collections.ObjectModel;

namespace Cylarel.ShapeFileEditor.Models
{
    public class ShapeLibraryItemsCollection : ObservableCollection<ShapeLibraryItem>
    {
        public ShapeLibraryItemsCollection()
        {
        }
    }
}
