/*
 * Edits a customer and a purchase through customerView and purchaseView, and when search is
 * enabled it checks the customer against stored records before closing. The check copies the
 * current customer into a Customer XML element and turns it into a CustomerSearchCondition. It
 * then queries LocalData asynchronously, and the callback passes the result or error to the UI
 * thread. Several matches open a selection dialog, one match is adopted, and none asks whether to
 * accept the customer as new and assign an id. CustomerChecked decides whether purchaseView allows
 * custom values. autoSaveCustomer tells an OK-started search, which closes the window on success,
 * from a manual one.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.Common;
using System.Xml.Linq;
using System.Collections.ObjectModel;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public partial class SaleWindow : ChildWindow
    {
        /// <summary>
        /// Becomes true once a stored customer is chosen or a new one is confirmed. It is reset
        /// when search is toggled and at the start of each search completion.
        /// </summary>
        bool customerChecked = false;
        bool autoSaveCustomer = false;

        public SaleWindow ()
        {
            InitializeComponent ();
        }

        public DataServiceClient.DataEntities.Customer Customer
        {
            get
            {
                if ( customerView != null )
                    return customerView.DataContext as DataServiceClient.DataEntities.Customer;
                return null;
            }
            set
            {
                // The views get the owner main window here if OnMainWindowChanged has not set it
                // yet.
                if ( customerView.MainWindow == null )
                    customerView.MainWindow = OwnerMainWindow;

                customerView.DataContext = value;
            }
        }

        public bool CustomerSearchEnabled
        {
            get
            {
                return searchButton.IsEnabled;
            }
            set
            {
                searchButton.IsEnabled = value;
                // Toggling search clears the check, and through CustomerChecked it also recomputes
                // purchaseView.CustomValueAllowed.
                CustomerChecked = false;
            }
        }

        public DataServiceClient.DataEntities.Purchase Purchase
        {
            get
            {
                if ( purchaseView != null )
                    return purchaseView.DataContext as DataServiceClient.DataEntities.Purchase;
                return null;
            }
            set
            {
                if ( purchaseView.MainWindow == null )
                    purchaseView.MainWindow = OwnerMainWindow;

                purchaseView.DataContext = value;
            }
        }

        private bool CustomerChecked
        {
            get
            {
                return customerChecked;
            }
            set
            {
                customerChecked = value;
                // Custom values are allowed when the customer is checked or search is off; with
                // search on and no check yet, they are not.
                purchaseView.CustomValueAllowed = customerChecked || ! CustomerSearchEnabled;
            }
        }

        protected override void OnMainWindowChanged ()
        {
            base.OnMainWindowChanged ();
            customerView.MainWindow = OwnerMainWindow;
            purchaseView.MainWindow = OwnerMainWindow;
        }

        private void okButton_Click ( object sender, RoutedEventArgs e )
        {
            // If the customer is checked, or search is off, OK closes the window. Otherwise it
            // starts a search that closes the window once the customer is confirmed.
            if ( ! CustomerChecked )
            {
                if ( ! CustomerSearchEnabled )
                    DialogResult = true;
                else
                {
                    autoSaveCustomer = true;
                    SearchCustomer ();
                }
            }
            else
                DialogResult = true;
        }

        private void cancel_Click ( object sender, RoutedEventArgs e )
        {
            DialogResult = false;
        }

        private void SearchCustomer ()
        {
            // The wait cursor shown here is hidden in both completion paths, success and error.
            LicenseControlFactory.ShowWaitCursor ( OwnerMainWindow );
            var xe = new XElement ( "Customer" );
            var includeComplexType = new System.Collections.Generic.List<string> ();
            // The LicenseInfo complex property is copied into the search XML only while search is
            // enabled.
            if ( CustomerSearchEnabled )
                includeComplexType.Add ( "LicenseInfo" );
            xe.CopyFromObject ( Customer, null, includeComplexType, null, false, true );
            CustomerSearchCondition c = new CustomerSearchCondition ( OwnerMainWindow.AppSettings.SearchCustomers );
            c.FromXml ( xe );
            // The same SearchCustomers setting configures the condition and is passed with the
            // query. The callback is also handed null as its state.
            OwnerMainWindow.LocalData.GetCustomerListAsync ( c, OwnerMainWindow.AppSettings.SearchCustomers, SearchCustomerCallback, null );
        }

        private void SearchCustomerCallback ( IAsyncResult ar )
        {
            try
            {
                var result = OwnerMainWindow.LocalData.EndGetCustomerList ( ar );
                // Dispatcher.Invoke runs the completion on the UI thread, which it needs because
                // it changes controls and may show dialogs.
                Dispatcher.Invoke ( new Action<ObservableCollection<DataServiceClient.DataEntities.Customer>> ( CompleteSearchCustomer ), result );
            }
            catch ( Exception ex )
            {
                // Errors from EndGetCustomerList are also marshalled to the UI thread;
                // CustomerChecked stays unchanged.
                Dispatcher.Invoke ( new Action<Exception> ( CompleteSearchCustomersError ), ex );
            }
        }

        private void CompleteSearchCustomersError ( Exception ex )
        {
            LicenseControlFactory.HideWaitCursor ( OwnerMainWindow );
            OwnerMainWindow.HandleException ( Messages.query_error, ex );
        }

        private void CompleteSearchCustomer ( ObservableCollection<DataServiceClient.DataEntities.Customer> customerList )
        {
            LicenseControlFactory.HideWaitCursor ( OwnerMainWindow );

            // Reset first, so cancelling the selection dialog or choosing nothing leaves the
            // customer unchecked and the window open.
            CustomerChecked = false;
            int count = customerList.Count;
            if ( count > 1 )
            {
                SelectCustomerWindow window = new SelectCustomerWindow ();
                window.Owner = OwnerMainWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.DataContext = customerList;
                var dialogResult = window.ShowDialog ();
                if ( dialogResult == true )
                {
                    if ( window.SelectedCustomer != null )
                    {
                        Customer = window.SelectedCustomer;
                        CustomerChecked = true;
                    }
                }
            }
            else if ( count == 1 )
            {
                Customer = customerList[0];
                CustomerChecked = true;
            }
            else
            {
                // With no match, answering Yes accepts the entered customer as new, and LocalData
                // assigns its id.
                CustomerChecked = MessageBox.Show ( Messages.ResourceText19, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question ) == MessageBoxResult.Yes;
                if ( CustomerChecked )
                    OwnerMainWindow.LocalData.SetCustomerId ( Customer );
            }

            if ( CustomerChecked )
            {
                if ( autoSaveCustomer )
                    DialogResult = true;
                else
                    CommandManager.InvalidateRequerySuggested ();
            }
        }

        private void btnCustomerSearch_Click ( object sender, RoutedEventArgs e )
        {
            // A manual search never closes the window, even when it succeeds.
            autoSaveCustomer = false;
            SearchCustomer ();
        }
    }
}
