using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cylarel.TreeView;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Base of the views a DbTreeView shows for its nodes (the DataSet analogue of XmlTreeDataViewBase):
    /// the view shows the row at its node's position in m_BindingSource, which the tree binds to the
    /// DataSet table or to the parent view's relation.
    /// </summary>
    public class DbTreeDataViewBase : DataViewBase, IDbTreeDataView
    {
        protected BindingSource m_BindingSource = new BindingSource();
        protected TreeNode m_TreeNode;
        protected bool m_bInitMode;
        protected bool m_bIsChildAppended = true;
        protected List<Bitmap> m_ImageList = new List<Bitmap>();
        private string m_sRelationName;
        private string m_sTableName;

        public BindingSource BindingSource
        {
            get { return m_BindingSource; }
        }

        public string RelationName
        {
            get { return m_sRelationName; }
            set { m_sRelationName = value; }
        }

        public string TableName
        {
            get { return m_sTableName; }
            set { m_sTableName = value; }
        }

        public virtual List<Bitmap> ViewImages
        {
            get { return m_ImageList; }
        }

        public TreeNode ViewNode
        {
            get { return m_TreeNode; }
        }

        public virtual int UnselectedImageIndex
        {
            get { return -1; }
        }

        public virtual int SelectedImageIndex
        {
            get { return -1; }
        }

        public virtual int ExpandedUnselectedImageIndex
        {
            get { return -1; }
        }

        public virtual int ExpandedSelectedImageIndex
        {
            get { return -1; }
        }

        public virtual bool IsChildAppended
        {
            get { return m_bIsChildAppended; }
        }

        /// <summary>
        /// Called by the tree when it creates the node of the row at aiPosition.
        /// </summary>
        public virtual void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            m_TreeNode = aoTreeNode;
            EnableContextMenu();
        }

        public virtual void BeforeDataBinding(TreeNode aoTreeNode, bool abFromRefresh)
        {
        }

        public virtual void AfterDataBinding(TreeNode aoTreeNode, bool abFromRefresh)
        {
        }

        /// <summary>
        /// Called when the node is selected; m_BindingSource then stands on the node's row.
        /// </summary>
        public virtual void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            m_TreeNode = aoTreeNode;
            EnableContextMenu();
        }

        public virtual bool IsDataChanged(int aiPosition)
        {
            return m_bDataChanged;
        }

        /// <summary>
        /// Ends the pending edit of the current row, so that its values stand in the DataSet.
        /// </summary>
        public virtual void ApplyChanges()
        {
            m_BindingSource.EndEdit();
            m_bDataChanged = false;
        }

        public virtual void AfterExpand()
        {
        }

        public virtual void BeforeExpand(TreeViewCancelEventArgs e)
        {
        }

        public virtual void AfterCollapse()
        {
        }

        public virtual void BeforeCollapse(TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Adds a labelled text box bound to the column of the view's row, below the fields added before.
        /// </summary>
        protected TextBox AddBoundField(string asLabel, string asColumn)
        {
            Label loLabel = new Label();
            loLabel.Text = asLabel;
            loLabel.Height = 18;
            loLabel.Dock = DockStyle.Top;
            TextBox loText = new TextBox();
            loText.Dock = DockStyle.Top;
            loText.DataBindings.Add(new Binding("Text", m_BindingSource, asColumn, true));
            Controls.Add(loLabel);
            loLabel.BringToFront();
            Controls.Add(loText);
            loText.BringToFront();
            return loText;
        }

        /// <summary>
        /// Adds a command to the view's menu, tool bar and context menu; the tree merges the first two
        /// into the form's while the view is shown.
        /// </summary>
        protected void AddCommand(string asText, Image aoImage, System.EventHandler aoHandler)
        {
            if (FormMenuStrip == null)
            {
                FormMenuStrip = new MenuStrip();
                FormMenuStrip.Items.Add(new ToolStripMenuItem("Container"));
                FormToolStrip = new ToolStrip();
                ContextMenuStrip = new ContextMenuStrip();
            }
            ((ToolStripMenuItem)FormMenuStrip.Items[0]).DropDownItems.Add(asText, aoImage, aoHandler);
            FormToolStrip.Items.Add(asText, aoImage, aoHandler).DisplayStyle = ToolStripItemDisplayStyle.Image;
            ContextMenuStrip.Items.Add(asText, aoImage, aoHandler);
        }

        /// <summary>
        /// Adds a child node under this view's node for every row related to the current row, as the
        /// tree does when it builds a node.
        /// </summary>
        protected void AddChildNodes()
        {
            DbTreeView loTree = (DbTreeView)m_TreeNode.TreeView;
            DataTable loTable = ((DataRowView)m_BindingSource.Current).Row.Table;
            foreach (DataRelation loRelation in loTable.ChildRelations)
            {
                BindingSource loChildBindingSource = new BindingSource(m_BindingSource, loRelation.RelationName);
                for (int i = 0; i < loChildBindingSource.Count; ++i)
                {
                    loTree.AddTreeNode(m_TreeNode, loRelation.ChildTable.TableName, i, loRelation.RelationName);
                }
            }
        }
    }
}
