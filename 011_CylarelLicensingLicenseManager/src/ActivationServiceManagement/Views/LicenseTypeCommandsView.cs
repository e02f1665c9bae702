/*
 * A user control that acts on the license type selected in the inherited binding source. It can
 * send that license type's attributes to the activation service, run the delete command, and
 * reconcile purchases in a date range between the local database and the service. Every service
 * call goes through the parent ActivationServiceForm's ActivationService, with a wait cursor shown
 * while it runs. Resizing the control keeps its buttons and date pickers centred.
 */
using System;
using Cylarel.Licensing.LicenseManager.Views;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Properties;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Resources;
using System.Data;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
    public partial class LicenseTypeCommandsView: ManagerBaseView 
    {
        /// <summary>
        /// The icon is added to the inherited image list. The purchase range defaults to the last
        /// seven days, ending now.
        /// </summary>
        public LicenseTypeCommandsView()
        {
            InitializeComponent();
            m_Images.Add(Properties.Resources.LicenseType);
            dtpFrom.Value = DateTime.Now.AddDays(-7);
            dtpTo.Value = DateTime.Now;
        }

        /// <summary>
        /// Takes the Name column of the current row, so Current must be a DataRowView.
        /// </summary>
        public override string ViewName
        {
            get
            {
                DataRowView row = (DataRowView)m_BindingSource.Current;
                return row["Name"].ToString();
            }
        }

        /// <summary>
        /// Each listed control is centred horizontally: a 300-pixel-wide view with a 100-pixel
        /// button gives Left = 100. The labels, lblTotal and the progress bar keep their designer
        /// positions.
        /// </summary>
        private void LicenseTypeCommandsView_Resize(object sender, EventArgs e)
        {
            cmdSynchronize.Left = (this.Width - cmdSynchronize.Width) / 2;
            cmdDelete.Left = (this.Width - cmdDelete.Width) / 2;
            cmdSynchronizePurchaseList.Left = (this.Width - cmdSynchronizePurchaseList.Width) / 2;
			dtpFrom.Left = (this.Width - dtpFrom.Width) / 2;
			dtpTo.Left = (this .Width - dtpTo.Width) /2;
        }

        /// <summary>
        /// Copies every column of the current row into a LicenseType element and sends it with
        /// UpdateLicenseType, then refreshes the form's product list. Errors are shown in a message
        /// box, and the cursor is restored in finally. With no parent form the element is built but
        /// never sent.
        /// </summary>
        private void cmdSynchronize_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("LicenseType");

            DataRowView row = (DataRowView)m_BindingSource.Current;
            ManagerBaseView.m_DatabaseManager.FillAllAttributes(row, node);


            ActivationServiceForm mf = (ActivationServiceForm)ParentForm;

            if (mf != null)
            {
                Cursor oldCursor = mf.Cursor;
                mf.Cursor = Cursors.WaitCursor;
                try
                {
                    mf.ActivationService.UpdateLicenseType(node);
                    mf.RefreshProductList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    mf.Cursor = oldCursor;
                }
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            DeleteFromActivationService();
        }

        /// <summary>
        /// For each purchase of this license type in the chosen range, uploads the customer and
        /// purchase if the service lacks it. Otherwise it reconciles the activation key between the
        /// local row and the service copy, then writes local changes back.
        /// </summary>
        private void cmdSynchronizePurchaseList_Click(object sender, EventArgs e)
        {
            ActivationServiceForm mf = (ActivationServiceForm)ParentForm;
            if (mf != null)
            {
                Cursor oldCursor = mf.Cursor;
                mf.Cursor = Cursors.WaitCursor;
                DataRowView row = (DataRowView)m_BindingSource.Current;
                DataTable customer = m_DatabaseManager.CreateCustomerDataTable();
                DataTable purchases = m_DatabaseManager.CreatePurchasesDataTable();

                DateTime fromDate = this.dtpFrom.Value;
                // Truncates the start to midnight, so a From value of 14:20 counts from 00:00 that
                // day.
                fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, 0, 0, 0, 0);
                DateTime toDate = this.dtpTo.Value;
                // Extends the end to 23:59:59.999, so purchases made at any time on the To day are
                // included.
                toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, 23, 59, 59, 999);

                m_DatabaseManager.FillPurchases(purchases, (int)row["LicenseID"], fromDate, toDate);
                lblTotal.Text = String.Format(Messages.ActivationService_TotalSynchronize, purchases.Rows.Count);
                // The bar's maximum is the row count, and it advances once per row, skipped rows
                // included, so it ends full.
                m_SyncProgress.Maximum = purchases.Rows.Count;
                m_SyncProgress.Value = 0;

                XmlDocument doc = new XmlDocument();
                int counter = 0;
                // These keep the dialog's choice across iterations. Once UseForAllRecords comes
                // back true, the dialog is not shown again and the last chosen action applies to
                // every later conflict.
                bool useForAllRecords = false; 
                SynchronizeAction synchronizeAction = SynchronizeAction.None; 
                foreach (DataRow item in purchases.Rows)
                {
                    // Purchases with no CustomerID, or whose customer is not found, are skipped
                    // apart from the progress step.
                    if (!item.IsNull("CustomerID"))
                    {
                        // The table is cleared before each fill, so Rows[0] is always this
                        // purchase's customer.
                        customer.Rows.Clear();
                        m_DatabaseManager.FillCustomer(customer, (int)item["CustomerID"]);
                        if (customer.Rows.Count > 0)
                        {
                            try
                            {
                                XmlElement purchase = mf.ActivationService.GetPurchase((int)item["PurchaseID"]);

                                // A null result means the service does not have this purchase. The
                                // customer is sent before the purchase.
                                if (purchase == null)
                                {
                                    // Add the user (with purchase)
                                    XmlElement element = doc.CreateElement("Customer");
                                    m_DatabaseManager.FillAllAttributes(customer.Rows[0], element);
                                    mf.ActivationService.UpdateCustomer(element);

                                    purchase = doc.CreateElement("Purchase");
                                    m_DatabaseManager.FillAllAttributes(item, purchase);
                                    mf.ActivationService.UpdatePurchase(purchase);
                                }
                                else
                                {
                                    // Update Activation Key in case it has changed
                                    if (purchase.GetAttribute("ActivationKey") != String.Empty)
                                    {
                                        // The dialog appears only when the service copy already
                                        // holds a non-empty activation key.
                                        if (!useForAllRecords)
                                        {
                                            SynchronizeActionForm dlg = new SynchronizeActionForm(customer.Rows[0]);
                                            dlg.ShowDialog();
                                            useForAllRecords = dlg.UseForAllRecords;
                                            synchronizeAction = dlg.SynchronizeAction;
                                        }

                                        switch (synchronizeAction)
                                        {
                                            case SynchronizeAction.None:
                                                break;
                                            // CopyLocal overwrites the local key with the
                                            // service's key and records it through
                                            // m_OriginalDatabaseManager. ClearService blanks the
                                            // service's key instead, and None changes neither
                                            // side.
                                            case SynchronizeAction.CopyLocal:
                                                item["ActivationKey"] = purchase.GetAttribute("ActivationKey");
                                                m_OriginalDatabaseManager.ChangeActivationKey(item);
                                                break;
                                            case SynchronizeAction.ClearService:
                                                purchase.SetAttribute("ActivationKey", "");
                                                mf.ActivationService.UpdatePurchase(purchase);
                                                break;
                                            default:
                                                break;
                                        }
                                        
                                    }
                                    else //We have a purchase without the activation key. We should update the Activation Service
                                        if (!item.IsNull("ActivationKey") && item["ActivationKey"].ToString() != String.Empty)
                                        {                                            
                                            // Reached only when the service has no key and the
                                            // local key is neither null nor empty; the local key
                                            // is then pushed to the service.
                                            purchase.SetAttribute("ActivationKey", item["ActivationKey"].ToString());
                                            mf.ActivationService.UpdatePurchase(purchase);
                                        }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one purchase is reported, and the loop continues
                                // with the next.
                                MessageBox.Show(ex.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }

                    m_SyncProgress.Value = ++counter;
                }

                // Local key changes made by CopyLocal are saved only here, after the loop, through
                // both database managers.
                m_DatabaseManager.UpdatePurchase(purchases);
                m_OriginalDatabaseManager.Update();
                mf.Cursor = oldCursor;
            }
        }
    }
}
