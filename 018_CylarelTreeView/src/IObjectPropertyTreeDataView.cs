/*
 * Describes a tree view keyed by any object: the indexer yields a view for a data object, and
 * SetNodeValues, InitiateView and ShowView take that object with its tree node.
 */
using System.Windows.Forms;

namespace Cylarel.TreeView
{
    public interface IObjectPropertyTreeDataView : IDataView, ITreeDataView
    {
        object ViewData { get; }
        IObjectPropertyTreeDataView this[object aoViewData] { get; }

        void SetNodeValues(object aoViewData, TreeNode aoTreeNode);
        void InitiateView(object aoViewData, TreeNode aoTreeNode, bool abFromRefresh);
        void ShowView(object aoViewData, TreeNode aoTreeNode, bool abFromRefresh);

        void ApplyChanges();
    }
}
