/*
 * Adds data-bound members to the general view and tree-node contracts: a BindingSource, table and
 * relation names, and an integer position passed to initiation, display and change checks for one
 * tree node.
 */
using System.Windows.Forms;

namespace Cylarel.TreeView
{
    public interface IDbTreeDataView : IDataView, ITreeDataView
    {
        BindingSource BindingSource { get; }
        string RelationName { get; set; }
        string TableName { get; set; }

        void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh);
        void BeforeDataBinding(TreeNode aoTreeNode, bool abFromRefresh);
        void AfterDataBinding(TreeNode aoTreeNode, bool abFromRefresh);
        void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh);

        bool IsDataChanged(int aiPosition);
        void ApplyChanges();
    }
}
