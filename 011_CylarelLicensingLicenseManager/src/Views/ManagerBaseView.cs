/*
 * Serves as the base for the manager's tree views. Static fields hold state shared by every view:
 * the license, the database managers, the message resources, settings, and the set of tree nodes
 * whose children have already been built. ShowView rebuilds a node's children only once, through
 * RefreshTree, which calls the FillChildTables hook that subclasses override. Helpers delete the
 * current row together with its tree node, add a child row and node when the license limits allow
 * it, copy license format columns into XML, and delete items selected in the activation service
 * form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Resources;
using Cylarel.TreeView;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.ActivationServiceManagement;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class ManagerBaseView : DbTreeDataViewBase
    {

        /// <summary>
        /// Static, so it is shared by all views. A node's children are rebuilt only while that node
        /// is absent from this dictionary; key and value are the same node.
        /// </summary>
        internal static Dictionary<TreeNode, TreeNode> m_dctRefreshedNodes = new Dictionary<TreeNode, TreeNode>();
        internal static License m_License = null;
        internal static DatabaseManager m_DatabaseManager = null;
        internal static DatabaseManager m_OriginalDatabaseManager = null;
        internal static ResourceManager m_rmMessages;
        internal static Cylarel.Licensing.LicenseManager.Properties.Settings m_Settings;

        /// <summary>
        /// Cleared after the first ShowView.
        /// </summary>
        protected bool m_bIsFirstTime = true;
        // Active View (still open)
        protected bool m_bViewActive = false;

        /// <summary>
        /// Empty here; ViewImages returns this list, so subclasses fill it.
        /// </summary>
        protected List<Bitmap> m_Images = new List<Bitmap>();

        public ManagerBaseView()
        {
            InitializeComponent();
        }

        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            // m_bInitMode is raised only while the base class initiates the view.
            m_bInitMode = true;
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
            m_bInitMode = false;
        }

        public override void DisposeView()
        {
            base.DisposeView();
            m_bViewActive = false;
        }

        public override void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.ShowView(aiPosition, aoTreeNode, abFromRefresh);
            // Runs after the base ShowView and does nothing for a node that has already been
            // refreshed.
            RefreshTree();
            m_bIsFirstTime = false;
            m_bViewActive = true;
        }

        public override string ViewName
        {
            get { return ""; }
        }

        public override List<Bitmap> ViewImages
        {
            get
            {
                return m_Images;
            }
        }

        public override int UnselectedImageIndex
        {
            // Every image index in this class is 0.
            get { return 0; ; }
        }

        public override int SelectedImageIndex
        {
            get { return 0; ; }
        }

        public override int ExpandedUnselectedImageIndex
        {
            get { return 0; }
        }

        public override int ExpandedSelectedImageIndex
        {
            get { return 0; }
        }

        protected virtual void FillChildTables()
        {
        }

        protected void RefreshTree()
        {
            // First the node's children are cleared, then the subclass loads its data, then the
            // nodes are built from it, and finally the node is recorded so later calls skip it.
            if (!m_dctRefreshedNodes.ContainsKey(m_TreeNode))
            {
                m_TreeNode.Nodes.Clear();
                FillChildTables();
                AddChildNodes();
                m_dctRefreshedNodes[m_TreeNode] = m_TreeNode;
            }
        }

        protected void SetFormDataChanged(bool abValue)
        {
            MainForm loForm = (MainForm)this.FindForm();
            // FindForm returns null when the view is not placed on a form.
            if (loForm != null) loForm.DataChanged = abValue;
        }

        protected void DeleteViewNode(string asMessage)
        {

            // The ConfirmDelete resource is a format string with asMessage as {0}.
            string lsWarning = String.Format(m_rmMessages.GetString("ConfirmDelete"), asMessage);
            if (System.Windows.Forms.MessageBox.Show(lsWarning, MainForm.m_sApplicationName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {

                ((DataRowView)m_BindingSource.Current).Delete();
                m_bDataChanged = true;
                SetFormDataChanged(true);
               
                DbTreeView loTree = (DbTreeView)m_TreeNode.TreeView;
                TreeNode loParent = m_TreeNode.Parent;
                TreeNode loNext = null;
                // The node to select next is the next sibling if there is one, otherwise the
                // previous sibling, otherwise the parent, which is null for a lone root node.
                if (m_TreeNode.NextNode != null)
                {
                    loNext = m_TreeNode.NextNode;
                }
                else if (m_TreeNode.PrevNode != null)
                {
                    loNext = m_TreeNode.PrevNode;
                }
                else
                {
                    loNext = loParent;
                }

                // Positions are row indexes, so the following siblings shift down by one. Removing
                // position 2 of 0–4 turns 3 and 4 into 2 and 3.
                for (TreeNode loNode = m_TreeNode.NextNode; loNode != null; loNode = loNode.NextNode)
                {
                    DbTreeNodeProperties loProp = (DbTreeNodeProperties)loNode.Tag;
                    if (loProp != null) loProp.Position--;
                }

                // Only a node with a parent triggers FireRefresh; a root node is simply removed.
                if (loParent != null)
                {
                    loParent.Nodes.Remove(m_TreeNode);
                    loTree.FireRefresh(loParent, true, true, true);
                }
                else
                {
                    loTree.Nodes.Remove(m_TreeNode);
                }

                loTree.SelectNode(loNext);
            }
        }

        protected virtual void PreprocessNewNode(DataRow adtRowToProcess)
        {
        }

        protected DataRow AddTreeNode(string asNodeName, Dictionary<string, object> aoKeyValues, bool abFireRefresh)
        {
            DataRow ldtNewRow = null;

            // When CheckLimits refuses, no row is created and null is returned.
            if (CryptoHelper.CheckLimits(m_DatabaseManager, asNodeName, m_License, m_rmMessages))
            {
                ldtNewRow = m_DatabaseManager.AddNewRow(asNodeName, aoKeyValues);
                PreprocessNewNode(ldtNewRow);
                if (m_TreeNode != null)
                {
                    string lsRelation = m_DatabaseManager.GetRelationName(TableName, asNodeName);
                    if (lsRelation != null)
                    {
                        DbTreeView loTree = (DbTreeView)m_TreeNode.TreeView;
                        // The new row is the last one under the relation, so Count - 1 is its
                        // position.
                        BindingSource loBindingSource = new BindingSource(m_BindingSource, lsRelation);
                        loTree.AddTreeNode(m_TreeNode, asNodeName, loBindingSource.Count - 1, lsRelation);
                        if (abFireRefresh)
                        {
                            loTree.FireRefresh(m_TreeNode, true, true, true);
                            // Selects the last child, which is the node just added.
                            loTree.SelectNode(m_TreeNode.Nodes[m_TreeNode.Nodes.Count - 1]);
                        }
                    }
                }

                // This is set whenever a row was added, even without a tree node; unlike
                // DeleteViewNode, the form flag is not set here.
                m_bDataChanged = true;
            }

            return ldtNewRow;
        }

        /// <summary>
        /// Each column is written with ToString, so a DBNull becomes an empty attribute; the row
        /// must have all five columns.
        /// </summary>
        protected void FillLicenseFormat(DataRow aoRow, XmlElement axFormat)
        {
            axFormat.SetAttribute("Attribute", aoRow["Attribute"].ToString());
            axFormat.SetAttribute("Validator", aoRow["Validator"].ToString());
            axFormat.SetAttribute("Label", aoRow["Label"].ToString());
            axFormat.SetAttribute("Control", aoRow["Control"].ToString());
            axFormat.SetAttribute("Readonly", aoRow["Readonly"].ToString());
        }

        #region ILMGuiHelpProvider Members

        public override string HelpFile
        {
            get { return MainForm.m_sHelpFile; }
        }

        #endregion

        protected void DeleteFromActivationService()
        {

            // ParentForm is null when the view has no parent form, and then nothing happens.
            ActivationServiceForm loActServForm = (ActivationServiceForm)this.ParentForm;
            if ((loActServForm != null) && (loActServForm.ActivationTreeView.SelectedNode != null))
            {
                XmlElement lxNode = (XmlElement)loActServForm.ActivationTreeView.SelectedNode.Tag;

                string lsMessage = "";
                // An element with an unlisted name leaves the message empty, but the Yes/No
                // question is still asked.
                switch (lxNode.LocalName)
                {
                    case "Product":
                        lsMessage = String.Format(m_rmMessages.GetString("ConfirmDelete"),
                            m_rmMessages.GetString("Product") + ": " + lxNode.GetAttribute("Name"));
                        break;
                    case "Version":
                        lsMessage = String.Format(m_rmMessages.GetString("ConfirmDelete"),
                                m_rmMessages.GetString("Version") + ": " + 
                                String.Format("{0}.{1}.{2}.{3}", lxNode.GetAttribute("Major"),
                                    lxNode.GetAttribute("Minor"), lxNode.GetAttribute("Build"), lxNode.GetAttribute("Revision")));
                        break;
                    case "LicenseType":
                        lsMessage = String.Format(m_rmMessages.GetString("ConfirmDelete"),
                            m_rmMessages.GetString("LicenseType") + ": " + lxNode.GetAttribute("Name"));
                        break;
                    case "EMailConfig":
                        lsMessage = String.Format(m_rmMessages.GetString("ConfirmDelete"),
                            m_rmMessages.GetString("EMailConfig") + ": " + lxNode.GetAttribute("Name"));
                        break;
                }

                if (System.Windows.Forms.MessageBox.Show(lsMessage, MainForm.m_sApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // After a delete, both the product and e-mail lists are refreshed,
                        // whatever kind of item was removed.
                        switch (lxNode.LocalName)
                        {
                            case "Product":
                                loActServForm.ActivationService.DeleteProduct(lxNode);
                                break;
                            case "Version":
                                loActServForm.ActivationService.DeleteVersion(lxNode);
                                break;
                            case "LicenseType":
                                loActServForm.ActivationService.DeleteLicenseType(lxNode);
                                break;
                            case "EMailConfig":
                                loActServForm.ActivationService.DeleteEMail(lxNode);
                                break;
                        }
                        loActServForm.RefreshProductList();
                        loActServForm.RefreshEMailList();
                    }
                    catch (Exception loEx)
                    {
                        // Any failure is shown as its full exception text and is not rethrown.
                        MessageBox.Show(loEx.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }
    }
}
