/*
 * Edits one Product row through bound Name, Company and Description boxes, and adds New Version
 * and Delete Product commands to the view's menu, tool bar and context menu. Every member reads
 * the row from m_BindingSource.Current, which stands on the product the tree selected: ViewName
 * and the delete text use its Name, while FillChildTables and the new-version command use its
 * ProductID. Edits to the name box rename the tree node at once, but only while the view is active
 * and not initialising.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Database;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// The Product node of the products tree (ProductStructure.xml): edits the product's row, and its
    /// children are the product's versions. PurchaseView reads the row through BindingSource.
    /// </summary>
    public class ProductView : ManagerBaseView
    {
        private TextBox txtName;

        public ProductView()
            : base()
        {
            // Each view gets its own dataset instance; the "Product" member must name the table
            // that holds the Name, Company and Description columns bound below.
            m_BindingSource.DataSource = new MSAccessLicenseManagerDataSet();
            m_BindingSource.DataMember = "Product";
            this.txtName = AddBoundField("Name:", "Name");
            // The handler is attached after the binding, so the node label can follow each
            // keystroke in the name box.
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            AddBoundField("Company:", "Company");
            AddBoundField("Description:", "Description");
            AddCommand("New Version", Properties.Resources.NewVersion, new EventHandler(this.tsmiNewVersion_Click));
            AddCommand("Delete Product", Properties.Resources.trashcan, new EventHandler(this.tsmiDeleteProduct_Click));
            m_Images.Add(Properties.Resources.Product);
        }

        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
            // A placeholder child gives the node its expand mark until ShowView loads the versions.
            if (!abFromRefresh)
            {
                aoTreeNode.Nodes.Add(new TreeNode("..."));
            }
        }

        public override string ViewName
        {
            get { return ((DataRowView)m_BindingSource.Current)["Name"].ToString(); }
        }

        protected override void FillChildTables()
        {
            // Loads only the versions whose ProductID is the current product's key, so the child
            // table holds this product's versions.
            m_DatabaseManager.FillVersion((int)((DataRowView)m_BindingSource.Current)["ProductID"]);
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Changes made while the view is inactive or still initialising do not touch the node,
            // so only edits in a shown view rename it.
            if (m_bViewActive && !m_bInitMode)
            {
                m_TreeNode.Text = txtName.Text;
            }
        }

        private void tsmiNewVersion_Click(object sender, EventArgs e)
        {
            // Commits the pending edit first, so the ProductID read next and any name just typed
            // stand in the row before a child is added.
            m_BindingSource.EndEdit();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["ProductID"] = ((DataRowView)m_BindingSource.Current)["ProductID"];
            dict["Major"] = 1;
            dict["Minor"] = 0;
            dict["Build"] = 0;
            dict["Revision"] = 0;
            AddTreeNode("Version", dict, true);
        }

        private void tsmiDeleteProduct_Click(object sender, EventArgs e)
        {
            // The confirmation text is the resource text for Product, then ": ", then the current
            // name from ViewName.
            DeleteViewNode(m_rmMessages.GetString("Product") + ": " + ViewName);
        }
    }
}
