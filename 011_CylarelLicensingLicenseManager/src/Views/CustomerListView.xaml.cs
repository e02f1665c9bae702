/*
 * Keeps a grid of customers fed from an ObservableCollection and exposes the selected row as
 * SelectedCustomer. Customers arrive in two ways. After a search, LoadCustomers starts an
 * asynchronous request, and the callback moves the results to the UI thread before appending them.
 * When the DataContext becomes a LicenseType, the customers are loaded synchronously. Both paths
 * clear the list first. A customer set from outside that is not listed is inserted at the top and
 * selected later by cActual_Populated.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Cylarel.Licensing.DataServiceClient;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DataServices;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Windows.Threading;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for CustomerListView.xaml
    /// </summary>
    public partial class CustomerListView : DataViewBase
    {
        /// <summary>
        /// Written from customerGrid_SelectionChanged so that bindings on SelectedCustomer follow
        /// the grid's selection; the CLR wrapper below neither reads nor writes this property.
        /// </summary>
        public static readonly DependencyProperty SelectedCustomerProperty =
            DependencyProperty.Register("SelectedCustomer", typeof(Customer), typeof(CustomerListView), new PropertyMetadata(null));

        public Customer SelectedCustomer
        {
            get
            {
                // Reads straight from the grid, so the result is null when nothing is selected or
                // when the selected row is not a Customer.
                return CustomerGrid.SelectedItem as Customer; 
            }
            set
            {
                // A customer already in the list is selected and scrolled to at once.
                if (customers.Contains(value))
                {
                    CustomerGrid.SelectedItem = value;
                    CustomerGrid.ScrollIntoView (value);
                }
                else
                {
                    // An unlisted customer is not selected here: it is placed first in the list
                    // and remembered in customerChoose until cActual_Populated selects it.
                    customerChoose = value; 
                    customers.Insert(0, value);
                }
            }
        }

        /// <summary>
        /// Selects and scrolls to the customer held back by the SelectedCustomer setter, then
        /// clears it so that a later run selects nothing on its own.
        /// </summary>
        void cActual_Populated(object sender, EventArgs e)
        {
            if (customerChoose != null)
            {
                CustomerGrid.SelectedItem = customerChoose;
                CustomerGrid.ScrollIntoView (customerChoose);
            }
            customerChoose = null; 
        }


        /// <summary>
        /// Backing list for the grid; every load clears it and then adds to it, and it is changed
        /// only on the UI thread, which is why the asynchronous path goes through the dispatcher.
        /// </summary>
        private ObservableCollection<Customer> customers = new ObservableCollection<Customer>();
        /// <summary>
        /// Customer waiting to be selected once the list is filled; null when none is pending.
        /// </summary>
        private Customer customerChoose;

        internal void LoadCustomers(CustomerSearchConditionClient condition, Action action = null)
        {
            customers.Clear();
            // TopCustomers is passed with the search condition, and the optional action rides
            // along as the async state so the callback can run it once the results are in the
            // list.
            MainWindow.LocalData.GetCustomerListAsync(condition, MainWindow.AppSettings.TopCustomers, GetCustomerListCallback, action);
        }

        /// <summary>
        /// Runs when the request completes, possibly off the UI thread; both the results and any
        /// error are passed to the UI thread with Dispatcher.Invoke.
        /// </summary>
        private void GetCustomerListCallback(IAsyncResult ar)
        {
            try
            {
                // This local shadows the customers field; the field itself is filled only later,
                // in ProcessCustomersCallback.
                ObservableCollection<Customer> customers = MainWindow.LocalData.EndGetCustomerList(ar);
                Action action = ar.AsyncState as Action;
                Dispatcher.Invoke(new Action<ObservableCollection<Customer>, Action>(ProcessCustomersCallback),
                    customers, action);
            }
            catch (Exception ex)
            {
                Dispatcher.Invoke(new Action<Exception>(HandleCustomerListError), ex);
            }
        }

        /// <summary>
        /// On failure the caller's action is never run; the wait cursor is hidden here instead and
        /// the error is shown.
        /// </summary>
        private void HandleCustomerListError(Exception ex)
        {
            LicenseControlFactory.HideWaitCursor(MainWindow);
            MainWindow.HandleException("Error getting customer list", ex);
        }

        private void ProcessCustomersCallback(ObservableCollection<Customer> result, Action action)
        {
            foreach (Customer item in result)
            {
                customers.Add(item);
            }
            // The caller's action runs after every result has been added, on the UI thread.
            if (action != null) action.Invoke();
        }

        /// <summary>
        /// Loads the customers for the license type synchronously; any other DataContext, or a
        /// window without LocalData, leaves the list as it is.
        /// </summary>
        private void CustomerListView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LicenseType licenseType = DataContext as LicenseType;
            if (MainWindow != null && MainWindow.LocalData != null && licenseType != null)
            {
                try
                {
                    customers.Clear();

                    var c = MainWindow.LocalData.GetCustomersByLicenseType(licenseType, MainWindow.AppSettings.TopCustomers);
                    foreach (Customer item in c)
                    {
                        customers.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    // The failure is reported, and any customers added before the error stay in
                    // the list.
                    MainWindow.HandleGetObjectException(ex, "customer for this issued key");
                }
            }
        }

        private void customerGrid_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            this.SetValue (SelectedCustomerProperty, CustomerGrid.SelectedItem);
        }

    }
}
