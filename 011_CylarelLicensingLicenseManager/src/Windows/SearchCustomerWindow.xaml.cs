/*
 * Modal dialog that searches customers and returns the chosen customer's identifier through
 * CustomerID with a true DialogResult. On load, a search-condition object seeded with the
 * top-customers setting becomes the DataContext. A search click sends it to the owner's LocalData
 * as an asynchronous query. The completion callback marshals the result or the error onto the
 * window's dispatcher. DisplayCustomerList then takes a single match directly, asks the user to
 * pick when there are several, and shows a message when there are none. The window must be owned
 * by a MainWindow, because OwnerWindow is used without a null check.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.Common;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for SearchCustomerWindow.xaml
    /// </summary>
    public partial class SearchCustomerWindow : Window
    {
        /// <summary>
        /// Cache of Owner cast to MainWindow, filled on first access through OwnerWindow.
        /// </summary>
        private MainWindow mainWindow;

        /// <summary>
        /// Gets or sets selected customer identifier.
        /// </summary>
        public int? CustomerID { get; set; }

        /// <summary>
        /// Gets the main window that owns this window.
        /// </summary>
        private MainWindow OwnerWindow
        {
            get
            {
                // If Owner is not a MainWindow, this stays null and the property returns null.
                if (this.mainWindow == null && this.Owner != null && this.Owner is MainWindow)
                {
                    this.mainWindow = (MainWindow)this.Owner;
                }

                return this.mainWindow;
            }
        }
        #region Methods

        /// <summary>
        /// Handles the Loaded event of the window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// A System.Windows.RoutedEventArgs that contains the event data.
        /// </param>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            // TopCustomers from the settings becomes the condition's record limit, which is later
            // passed as TopRecords.
            CustomerSearchConditionClient loCustomerSearchConditionClient = new CustomerSearchConditionClient(this.OwnerWindow.AppSettings.TopCustomers);
            this.CustomerList.MainWindow = this.OwnerWindow;
            this.DataContext = loCustomerSearchConditionClient;
        }

        private void OnSearchClicked(object sender, RoutedEventArgs e)
        {
            // The wait cursor stays until DisplayCustomerList or HandleException hides it.
            LicenseControlFactory.ShowWaitCursor(this);

            CustomerSearchConditionClient loCustomerSearchConditionClient = this.DataContext as CustomerSearchConditionClient;

            // The condition object comes from the DataContext that OnWindowLoaded set.
            this.OwnerWindow.LocalData.GetCustomerListAsync(loCustomerSearchConditionClient, loCustomerSearchConditionClient.TopRecords, this.OnCustomerListQueryFinished, null);
        }

        private void OnCustomerListQueryFinished(IAsyncResult asyncResult)
        {
            try
            {
                // Errors from the query surface here and are passed to HandleException on the
                // dispatcher.
                ObservableCollection<Customer> loCustomers = this.OwnerWindow.LocalData.EndGetCustomerList(asyncResult);

                // Invoke runs the display on the window's dispatcher thread, which the UI code
                // below needs.
                this.Dispatcher.Invoke(new Action<ObservableCollection<Customer>>(this.DisplayCustomerList), loCustomers);

            }
            catch (Exception ex)
            {
                this.Dispatcher.Invoke(new Action<Exception>(this.HandleException), ex);
            }
        }

        private void HandleException(Exception ex)
        {
            LicenseControlFactory.HideWaitCursor(this.OwnerWindow);
            this.OwnerWindow.HandleException(Strings.LoadCustomerError, ex);
        }

        private void DisplayCustomerList(ObservableCollection<Customer> customers)
        {
            LicenseControlFactory.HideWaitCursor(this);

            int count = customers.Count;

            // For example, three matches open the selection window, one match is taken directly,
            // and zero shows a message.
            if (count > 1)
            {
                SelectCustomerWindow selectCustomerWindow = new SelectCustomerWindow();
                selectCustomerWindow.Owner = this.OwnerWindow;
                selectCustomerWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                selectCustomerWindow.DataContext = customers;
                bool? loDialogResult = selectCustomerWindow.ShowDialog();
                // If the user cancels or selects nothing, this dialog stays open with CustomerID
                // unchanged, so the user can search again.
                if (loDialogResult.HasValue && loDialogResult.Value &&
                   selectCustomerWindow.SelectedCustomer != null)
                {
                    this.CustomerID = selectCustomerWindow.SelectedCustomer.CustomerID;
                    // Setting DialogResult closes this modal window and makes ShowDialog return
                    // true to the caller.
                    this.DialogResult = true;

                    return;
                }
            }
            else if (count == 1)
            {
                this.CustomerID = customers[0].CustomerID;
                this.DialogResult = true;
            }
            else
            {
                // When there are no matches, the window stays open for another search.
                MessageBox.Show(Messages.ResourceText20, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Question);
            }
        }
        
         /// <summary>
        /// Handles the Click event of the Cancel button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            // A false result closes the dialog; the caller acts only on true.
            this.DialogResult = false;
        }

        #endregion

    }
}
