/*
 * Modal dialog that asks how to reconcile one customer's activation key: copy the local key, or
 * clear it on the service. It can also apply that choice to every remaining purchase. The two
 * properties read the controls' state each time they are called.
 */
#region Using Directives

using System.Data;
using System.Windows.Forms;

using Cylarel.Licensing.LicenseManager.Resources;

#endregion

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement
{
    public partial class SynchronizeActionForm : Form
    {
        #region Entry Points

        /// <summary>
        /// The row must have a "Name" column, or the DataRow indexer throws before the label is
        /// set.
        /// </summary>
        public SynchronizeActionForm(DataRow adrCustomer)
        {
            InitializeComponent();
            lblPurchaseInfo.Text = string.Format(Messages.SynchronizeAction_PurchaseInfo,
                                                    adrCustomer["Name"]);

            // Copy is the default, so SynchronizeAction returns CopyLocal unless the user changes
            // it.
            rbCopyActivationKey.Checked = true;
            chkUseForAllPurchases.Checked = false;
        }

        #endregion

        #region Properties

        public SynchronizeAction SynchronizeAction
        {
            get
            {
                // None is returned only if neither radio button is checked.
                SynchronizeAction eAction = SynchronizeAction.None;

                if (rbCopyActivationKey.Checked)
                {
                    eAction = SynchronizeAction.CopyLocal;
                }
                else if (rbClearActivationKey.Checked)
                {
                    eAction = SynchronizeAction.ClearService;
                }

                return eAction;
            }
        }

        public bool UseForAllRecords
        {
            get
            {
                return chkUseForAllPurchases.Checked;
            }
        }

        #endregion
    }
}
