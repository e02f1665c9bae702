using System.Collections;

namespace Cylarel.TreeView
{
    /// <summary>
    /// Implemented by a data object whose children ObjectPropertyTreeView shows as child nodes,
    /// beside those of its properties.
    /// </summary>
    public interface IChildEnumerator
    {
        IList GetChildList();
    }
}
