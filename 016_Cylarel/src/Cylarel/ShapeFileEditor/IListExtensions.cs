using System.Collections;

namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// Helpers for lists of any kind (observable collections, element collections, indicators).
    /// </summary>
    internal static class IListExtensions
    {
        /// <summary>
        /// Removes the items one by one from the end, so a collection that reports each removal
        /// tells its listeners about every item.
        /// </summary>
        internal static void RemoveAll(this IList list)
        {
            for (int index = list.Count - 1; index >= 0; index--)
            {
                list.RemoveAt(index);
            }
        }
    }
}
