/*
 * Shows one license type's customers and their purchases and restores the left panel's row heights
 * for each license type. A search condition comes from the saved default settings, the license ID
 * and whichever filter radio button is checked, and goes to the customer list. ApplyChanges saves
 * the grid's row heights as a comma-joined string in the main window's per-license settings. A
 * DataContext change reads that string back into the rows. To select a customer and purchase
 * together, the target purchase is held until the purchase grid finishes rebinding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.CommonUI;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Cylarel.Licensing.LicenseManager.GuiSettings;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for LicenseTypeSalesView.xaml
    /// </summary>
    public partial class LicenseTypeSalesView : DataViewBase
    {

        /// <summary>
        /// Purchase to select once the purchase grid raises DataLoaded. It is null when no
        /// selection is pending.
        /// </summary>
        Purchase _purchaseToSelectAfterRebinding;

        public Customer SelectedCustomer
        {
            get { return customerList.SelectedCustomer; }
            set { customerList.SelectedCustomer = value; }
        }

        public Purchase SelectedPurchase
        {
            get { return customerDetail.SelectedPurchase; }
            set { customerDetail.SelectedPurchase = value; }
        }


        /// <summary>
        /// After the base commit, the current row heights are stored under this license's
        /// LicenseID. A new settings entry is added when the license has none yet. For example,
        /// rows of 200 pixels and star size save as "200,*".
        /// </summary>
        public override void ApplyChanges(bool bUpdateCollection=true)
        {
            base.ApplyChanges(bUpdateCollection);
            LicenseType licenseType = DataContext as LicenseType;
            string rowDefinitionHeight = GetRowsDefinition();

            var currentItem = MainWindow.GuiConfig2.LicenseTypeViewSettings
                                           .Where(l => l.LicenseID == licenseType.LicenseID)
                                           .FirstOrDefault();
            if (currentItem == null)
            {
                currentItem = new LicenseTypeSalesDocingSettings()
                {
                    LicenseID = licenseType.LicenseID
                };
                MainWindow.GuiConfig2.LicenseTypeViewSettings.Add(currentItem);
            }
            currentItem.DockingSettings = rowDefinitionHeight;
        }

        internal void LoadCustomers(Action onLoaded = null)
        {
            try
            {
                LicenseType currentLicense = DataContext as LicenseType;
                // The search starts from the saved default customer search settings and is
                // narrowed to this license type.
                CustomerSearchConditionClient condition
                    = new CustomerSearchConditionClient(Settings.Default.SearchCustomers);
                condition.LicenseID = currentLicense.LicenseID;

                if (dateRangeRadio.IsChecked.GetValueOrDefault(false))
                {
                    condition.StartDate = startDatePicker.SelectedDate;
                    if (endDatePicker.SelectedDate!=null)
                    {
                        // The end date is moved to 23:59:59.999 of the chosen day so that
                        // customers from the whole last day are included.
                        var tempEndDate=new DateTime(endDatePicker.SelectedDate.Value.Year, endDatePicker.SelectedDate.Value.Month, endDatePicker.SelectedDate.Value.Day, 23, 59, 59,
                                                  999);
                        condition.EndDate = tempEndDate;
                    }
                }
                else if (customerIdRadio.IsChecked.GetValueOrDefault(false))
                {
                    var customerID = (int)customerIdUpDown.Value.Value;
                    // A value of -1 or below adds no customer ID filter.
                    if (customerID > -1)
                    {
                        condition.CustomerID = customerID;
                    }

                }
                else if (licenseRuleRadio.IsChecked.GetValueOrDefault(false))
                {
                    LicenseRuleCollection rules = MainWindow.Rules;
                    // The rule search looks only for the "FirstName" attribute, and the text typed
                    // in the box becomes that rule's value.
                    LicenseRuleDefinition rule = rules.Where(l => l.Attribute == "FirstName").FirstOrDefault();
                    LicenseRuleDefinition clonedRule = rule.Clone();
                    // The typed value is set on the object returned by Clone, not on the entry
                    // held in MainWindow.Rules.
                    clonedRule.DefaultValue = ruleValueTextBox.Text;

                    condition.LicenseRules.Add(clonedRule);
                }
                // onLoaded is passed on unchanged to the customer list's load.
                customerList.LoadCustomers(condition, onLoaded);

            }

            catch (Exception ex)
            {
                // Every failure while building or starting the search goes to the main window's
                // handler with the UPDATE_FAILED_FOREIGNKEY code.
                MainWindow.HandleGetObjectException(ex, Controlable.UPDATE_FAILED_FOREIGNKEY);
            }
        }

        internal void ShowCustomerDetail(Customer customer = null)
        {
            customerDetail.SubmitAndReload(customer);
        }

        internal void SelectCustomerPurchase(Customer customer, Purchase purchase)
        {
            _purchaseToSelectAfterRebinding = purchase;
            // The handler is attached before Rebind so it sees the DataLoaded of this reload. The
            // customer is then selected after the rebind has started.
            customerDetail.PurchaseGridControl.DataLoaded += OnRebinding;
            customerDetail.PurchaseGridControl.Rebind();

            // select customer
            SelectedCustomer = customer;
        }

        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // Each child view needs the same main window for data access and error handling, so
            // the window is passed on whenever it changes.
            customerList.MainWindow = MainWindow;
            customerDetail.MainWindow = MainWindow;
            purchaseView.MainWindow = MainWindow;
        }

        private void LicenseTypeSalesView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LicenseType currentLicenseType = DataContext as LicenseType;
            if (currentLicenseType != null)
            {
                var licenseTypeSettings = MainWindow.GuiConfig2.LicenseTypeViewSettings
                                          .Where(l => l.LicenseID == currentLicenseType.LicenseID)
                                          .FirstOrDefault();
                if (licenseTypeSettings != null)
                {
                    // Licenses without saved settings keep the row heights they already have.
                    this.SetLeftPanelRowDefinitionHeight(licenseTypeSettings.DockingSettings);
                }                
            }
        }

        /// <summary>
        /// 将字符串设置为左边Grid控件的RowDefinitions的Height属性
        /// </summary>
        /// <param name="rowdefinitionheight">以逗号分割的字符串</param>
        private void SetLeftPanelRowDefinitionHeight(string rowdefinitionheight)
        {
            if (!string.IsNullOrEmpty(rowdefinitionheight))
            {
                // The i-th entry sets the i-th row. For "200,,*", row 0 becomes 200, row 1 is left
                // unchanged and row 2 becomes star size. Blank entries and entries that throw
                // FormatException are skipped.
                string[] rowheights = rowdefinitionheight.Split(',');
                for (int i = 0; i < rowheights.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(rowheights[i]))
                    {
                        try
                        {
                            GridLength gridlength = GridLengthExtension.Parse(rowheights[i]);
                            layoutGrid.RowDefinitions[i].Height = gridlength;
                        }
                        catch (FormatException)
                        {
                            //无需处理
                        }
                    }
                }
            }

        }

        private string GetRowsDefinition()
        {
            // Row heights are joined with Controlable.COMMA in row order, in the format that
            // SetLeftPanelRowDefinitionHeight splits on ','. A grid with no rows yields an empty
            // string.
            string rowdefinition = string.Empty;
            foreach (RowDefinition item in layoutGrid.RowDefinitions)
            {
                var height = item.Height;
                if (rowdefinition != string.Empty)
                {
                    rowdefinition += Controlable.COMMA;
                }
                rowdefinition += height.ToString();
            }
            return rowdefinition;
        }


        private void OnRebinding(object o, EventArgs e)
        {
            // The handler removes itself so it runs once for each SelectCustomerPurchase call. The
            // pending purchase is then applied and cleared.
            customerDetail.PurchaseGridControl.DataLoaded -= OnRebinding;
            if (_purchaseToSelectAfterRebinding != null)
                SelectedPurchase = _purchaseToSelectAfterRebinding;

            _purchaseToSelectAfterRebinding = null;
        }

        #region Search Customer button
                
        private void btnSelectCustomerByID_Click(object sender, RoutedEventArgs e)
        {
            // The search dialog is modal. Only an OK result copies its CustomerID into the ID box,
            // and that does not start a search by itself.
            SearchCustomerWindow searchCustomerWindow = new SearchCustomerWindow();
            //窗口所有者为主窗口
            searchCustomerWindow.Owner = MainWindow;
            //窗口显示在主窗口上
            searchCustomerWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner; bool? dr = searchCustomerWindow.ShowDialog();
            if (dr == true)
            {
                customerIdUpDown.Value = searchCustomerWindow.CustomerID;
            }
        }

        private void btnSearchCustomers_Click(object sender, RoutedEventArgs e)
        {
            // The search is run with the current filter controls and no completion callback.
            LoadCustomers();
        }
        #endregion
    }
}
