/*
 * Edits the current customer row of the base view's binding source; its state list follows the
 * selected country through a data relation, and the toolbar, menu and context-menu delete items
 * share one handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class CustomerView : ManagerBaseView
    {
        public CustomerView()
        {
            InitializeComponent();
            m_Images.Add(Properties.Resources.Customer);
        }

        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);

            // The designer binds these sources to a design-time data set, so they are rebound to
            // the live one here, and the state source lists only the current country's regions.
            m_bsCountry.DataSource = m_DatabaseManager.DataSet;
            m_bsState.DataMember = m_DatabaseManager.GetRelationName("Country", "CountryRegion");
        }

        public override string ViewName
        {
            get
            {
                DataRowView drv = (DataRowView) m_BindingSource.Current;
                // With no current row, a fixed fallback name is shown.
                if (drv != null)
                    return drv["Name"].ToString();
                else
                    return "No Name Customer";
            }
        }

        protected override void  FillChildTables()
        {
            DataRowView drv = (DataRowView) m_BindingSource.Current;
            // Purchases are loaded for the current customer's key only.
            m_DatabaseManager.FillPurchaseView((int) drv["CustomerID"]);
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (m_bViewActive && !m_bInitMode)
            {
                // Keeps the tree node label in step with the name being typed.
                m_TreeNode.Text = txtName.Text;
            }
        }

        private void tsmiDeleteCustomer_Click(object sender, EventArgs e)
        {
            DeleteViewNode(m_rmMessages.GetString("Customer") + ": " + ((string) ((DataRowView) m_BindingSource.Current)["Name"]));
        }
    }
}
