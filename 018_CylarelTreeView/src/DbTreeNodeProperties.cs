namespace Cylarel.TreeView
{
    using System.Xml;
    using System.Windows.Forms;

    /// <summary>
    /// Called by DbTreeView.ForEachChild for each child node.
    /// </summary>
    public delegate void DbTreeForEachDelegate(TreeNode aoTreeNode);

    /// <summary>
    /// DbTreeView extended tree node properties class: the position of the node's row in its
    /// view's BindingSource.
    /// </summary>
    public class DbTreeNodeProperties : TreeNodeProperties
    {
        private int m_iPosition;

        /// <summary>
        /// Shared marker of an untagged node, as TreeNodeProperties.Empty: no row, no view.
        /// </summary>
        public static new DbTreeNodeProperties Empty =
            new DbTreeNodeProperties(-1, null, null, -1);

        public DbTreeNodeProperties(int aiPosition, XmlElement axViewDescription, IDbTreeDataView aoView, int aiImageShift) : base(axViewDescription, aoView, aiImageShift)
        {
            m_iPosition = aiPosition;
        }

        /// <summary>
        /// Row position in the view's BindingSource; -1 once the view is disposed.
        /// </summary>
        public int Position
        {
            get
            {
                return m_iPosition;
            }
            set
            {
                m_iPosition = value;
            }
        }
    }
}
