/*
 * Code-behind for a tab that shows search conditions in a tree, with matching customers and their
 * purchases beneath them, next to a tree of saved search favorites read from XML files. Commands
 * load, save, reset and run the selected condition. Results of a search are written into the first
 * element of mSearchClient, and that same element is the one that deletions and e-mail sending
 * work on. OnMainWindowChanged binds the trees and then builds mFavorites, which the add-favorite
 * dialog also receives. Searching and e-mail sending run asynchronously, and each returns to the
 * UI thread through the Dispatcher to update the list, the progress and the wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Properties;
using System.Windows.Input;
using System.Collections;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.IO;
using Cylarel.Logger;
using Cylarel.Licensing.LicenseManager.GuiSettings;
using System.Windows.Automation;
using Cylarel.Licensing.LicenseManager.Windows;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class CustomerSearchTabView : TreeDetailBaseView
    {
        /// <summary>
        /// Items source of the customer tree. Element 0 is the condition whose List receives search
        /// results, and ClearSearchConditions, ExecuteSearch, customer deletion and e-mail sending
        /// all use that element.
        /// </summary>
        private ObservableCollection<CustomerSearchConditionClient> mSearchClient;
        /// <summary>
        /// Root of the favorites hierarchy. It is rebuilt by SetupFavorites and handed to
        /// AddFavoritesWindow as RootChildren.
        /// </summary>
        private SearchFavoriteCollection mFavorites;
        internal override RadDocking DockingPanel
        {
            get
            {
                return DockingPanel2;
            }
        }

        protected override RadTreeView TreeView
        {
            get
            {
                return CustomerTree;
            }
        }

        /// <summary>
        /// Resets the first condition, using the saved SearchCustomers setting as the argument to
        /// Clear.
        /// </summary>
        internal void ClearSearchConditions()
        {
            mSearchClient[0].Clear(Settings.Default.SearchCustomers);
        }

        /// <summary>
        /// The tree is bound before the e-mail list is read, so a failure while loading the e-mail
        /// configurations is reported with ErrorLoadEmailConfig but leaves the tree binding in
        /// place.
        /// </summary>
        internal override void SetupBindings()
        {
            base.SetupBindings();

            CustomerTree.ItemsSource = mSearchClient;

            try
            {
                EmailComboBox.ItemsSource = this.MainWindow.LocalData.EmailList;
            }
            catch (Exception ex)
            {
                this.MainWindow.HandleGetObjectException(ex, Messages.ErrorLoadEmailConfig);
            }
        }

        /// <summary>
        /// Purchases are leaves. Conditions and customers may expand, and a null item counts as
        /// having no children.
        /// </summary>
        protected override bool ItemCanHaveChildren(RadTreeViewItem item)
        {
            if (item != null)
            {
                return !(item.Item is Purchase);
            }
            return false;
        }

        /// <summary>
        /// Bindings are refreshed on every change, but favorites are built only when a main window
        /// exists, because SetupFavorites reads the data directory and resource namespace from it.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();

            SetupBindings();

            if (this.MainWindow != null)
            {
                SetupFavorites();

                FavoritesTree.ItemsSource = mFavorites;
            }
        }

        /// <summary>
        /// Turns off load-on-demand for the item being expanded, so the tree raises this event for
        /// that item once. Any exception is passed to HandleGetObjectException.
        /// </summary>
        private void theTreeView_LoadOnDemand(object sender, RadRoutedEventArgs e)
        {
            string dummy = string.Empty;
            try
            {
                RadTreeViewItem rtvi = e.OriginalSource as RadTreeViewItem;
                Customer customer = rtvi.Item as Customer;

                rtvi.IsLoadOnDemandEnabled = false;
            }
            catch (Exception ex)
            {
                MainWindow.HandleGetObjectException(ex, dummy);
            }
        }

        /// <summary>
        /// Only condition nodes push their state to their children. The node is expanded and its
        /// layout updated first so that child containers are generated; otherwise ContainerFromItem
        /// would return null for them and CheckState would skip them.
        /// </summary>
        private void theTreeView_Checked(object sender, RadRoutedEventArgs e)
        {
            RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
            CustomerSearchConditionClient search = item.Item as CustomerSearchConditionClient;
            if(search != null)
            {
                item.IsExpanded = true;
                item.UpdateLayout();
                CheckState(item, ToggleState.On);
            }
        }

        /// <summary>
        /// Unchecking a condition clears its children without expanding it, so only child
        /// containers that already exist are updated.
        /// </summary>
        private void theTreeView_Unchecked(object sender, RadRoutedEventArgs e)
        {
            RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
            CustomerSearchConditionClient search = item.Item as CustomerSearchConditionClient;
            if(search != null)
            {
                CheckState(item, ToggleState.Off);
            }
        }

        /// <summary>
        /// Works one level deep: it sets the state on direct child containers only, and skips any
        /// child whose container has not been generated.
        /// </summary>
        private void CheckState(RadTreeViewItem item, ToggleState state)
        {
            RadTreeViewItem rtvi;
            foreach (object dataItem in item.Items)
            {
                rtvi = item.ItemContainerGenerator.ContainerFromItem(dataItem) as RadTreeViewItem;
                if (rtvi != null)
                {
                    rtvi.CheckState = state;
                }
            }
        }

        /// <summary>
        /// Walks the favorites folder depth-first without recursion. The dirs and parents stacks
        /// are pushed and popped in lockstep, so each popped directory is paired with the
        /// collection its entries belong in. Example: a root holding folder A, which holds x.xml,
        /// yields a folder favorite "A" in mFavorites whose Children holds a leaf "x".
        /// </summary>
        private void SetupFavorites()
        {
            Stack<string> dirs = new Stack<string>();
            Stack<SearchFavoriteCollection> parents = new Stack<SearchFavoriteCollection>();

            this.mFavorites = new SearchFavoriteCollection();

            // The root is the data directory combined with the resource namespace. If it cannot be
            // read, the catch below leaves mFavorites empty.
            dirs.Push(Path.Combine(this.MainWindow.GetDataDirectory(true), MainWindow.ResourceNamespace));
            parents.Push(mFavorites);

            while (dirs.Count > 0)
            {
                string currentDir = dirs.Pop();
                SearchFavoriteCollection currentFavorite = parents.Pop();
                try
                {
                    // Subfolders become folder favorites, and their Children collection is pushed
                    // as the target for the folder's own contents. Within a folder, subfolders are
                    // added before files.
                    foreach (string subDir in Directory.GetDirectories(currentDir))
                    {
                        SearchFavorite f = new SearchFavorite()
                        {
                            Name = Path.GetFileName(subDir),
                            FileName = subDir,
                            IsFolder = true
                        };

                        currentFavorite.Add(f);

                        dirs.Push(subDir);
                        parents.Push(f.Children);
                    }

                    // Only .xml files become leaf favorites. They are named without the extension
                    // and keep the full path for loading.
                    foreach (string file in Directory.GetFiles(currentDir, "*.xml"))
                    {
                        SearchFavorite f = new SearchFavorite()
                        {
                            Name = Path.GetFileNameWithoutExtension(file),
                            FileName = file,
                            IsFolder = false
                        };

                        currentFavorite.Add(f);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Selecting a file favorite loads its XML into the condition selected in the customer
        /// tree, and selecting a folder does nothing. After a successful load the selection is
        /// cleared, so picking the same favorite again raises this event again. The event raised by
        /// the clearing finds no selected item and falls through the null check.
        /// </summary>
        private void favoritesTreeView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SearchFavorite f = FavoritesTree.SelectedItem as SearchFavorite;
            if(f != null && !f.IsFolder)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                try
                {
                    XElement request = XElement.Load(f.FileName);
                    searchClient.FromXml(request);

                    FavoritesTree.SelectedItems.Clear();
                }
                catch (Exception ex)
                {
                    // On a load or parse failure the error is reported with ErrorOpenFavorite and
                    // the favorite stays selected.
                    this.MainWindow.HandleException(Messages.ErrorOpenFavorite, ex);
                }
            }
        }

        /// <summary>
        /// Opens the add-favorite dialog modally over the main window, passing it the favorites
        /// root and the currently selected condition.
        /// </summary>
        private void NewFavorites(object sender, ExecutedRoutedEventArgs e)
        {
            CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
            AddFavoritesWindow wnd = new AddFavoritesWindow();
            wnd.Owner = this.MainWindow;
            wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            wnd.Title = Messages.ResourceText04;
            wnd.RootChildren = mFavorites;
            wnd.CustomerSearch = searchClient;
            wnd.ShowDialog();
        }

        /// <summary>
        /// Enabled only when the selected tree item is a condition, so selecting a customer or
        /// purchase disables it. It is also disabled while the named tree field is still null.
        /// </summary>
        private void CanNewFavorites(object sender, CanExecuteRoutedEventArgs e)
        {
            if(CustomerTree != null)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                e.CanExecute = (searchClient != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Resets whichever condition is selected, not necessarily element 0, using the
        /// SearchCustomers setting.
        /// </summary>
        private void DeleteCurrentSearch(object sender, ExecutedRoutedEventArgs e)
        {
            CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;

            searchClient.Clear(Settings.Default.SearchCustomers);
        }

        private void CanDeleteCurrentSearch(object sender, CanExecuteRoutedEventArgs e)
        {
            if(CustomerTree != null)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                e.CanExecute = (searchClient != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Deletes the selected customer or purchase after a Yes/No confirmation. The runtime type
        /// name is compared with the ModelProcessing entity-name constants, and any other
        /// selection, such as a condition node, does nothing.
        /// </summary>
        private void DeleteCurrentSelection(object sender, ExecutedRoutedEventArgs e)
        {
            object o = this.CurrentSelection;
            if (o != null)
            {
                Customer c = null;
                Purchase p = null;

                string objectType = o.GetType().Name;
                string objectTypeName = "";
                string objectName = "";
                bool valid_object = true;

                switch (objectType)
                {
                    case ModelProcessing.CUSTOMER_ENTITY_NAME:
                        objectTypeName = Messages.Customer;
                        c = o as Customer;
                        objectName = c.Name;
                        break;
                    case ModelProcessing.PURCHASE_ENTITY_NAME:
                        objectTypeName = Messages.Purchase;
                        p = o as Purchase;
                        objectName = p.PurchaseID.ToString();
                        break;
                    default:
                        valid_object = false;
                        break;
                }

                if (valid_object)
                {
                    // The prompt is built from the localized type label and the object's name: the
                    // customer name, or the purchase ID.
                    string msg = String.Format(Messages.ResourceText11, objectTypeName, objectName);
                    if (MessageBox.Show(msg, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        //remove the object from the corresponding array and find an object to select
                        object newSelectedObj = null;
                        // The neighbour to select is taken from the removed item's index. If the
                        // last entry was removed, the index steps back one. If the list is now
                        // empty, the index becomes -1 and the condition node itself is selected.
                        // Example: deleting index 2 of 3 leaves 2 entries, so index 1 is selected.
                        // Deleting index 0 of 3 selects the entry that moved into slot 0.
                        if (c != null)
                        {
                            int index = mSearchClient[0].List.IndexOf(c);
                            mSearchClient[0].List.Remove(c);
                            // The customer leaves the bound list before it is deleted from local
                            // data.
                            this.MainWindow.LocalData.DeleteObject(o);
                            if (index >= mSearchClient[0].List.Count)
                            {
                                index--;
                            }

                            if (index >= 0)
                            {
                                newSelectedObj = mSearchClient[0].List[index];
                            }
                            else
                            {
                                newSelectedObj = mSearchClient[0];
                            }
                        }
                        else if (p != null)
                        {
                            // Same neighbour rule, applied to the owning customer's Purchase
                            // collection. When the last purchase goes, the customer itself is
                            // selected.
                            c = p.Customer;
                            int index = c.Purchase.IndexOf(p);
                            c.Purchase.Remove(p);
                            c.SetCustomerDoLoadSales(false);
                            this.MainWindow.LocalData.DeleteObject(p);
                            if (index >= c.Purchase.Count)
                            {
                                index--;
                            }

                            if (index >= 0)
                            {
                                newSelectedObj = c.Purchase[index];
                            }
                            else
                            {
                                newSelectedObj = c;
                            }
                        }

                        // Moves the selection to the neighbour computed above.
                        this.ShowItem(newSelectedObj);
                    }
                }
            }
        }

        /// <summary>
        /// The dialog title, filter and default extension come from resources. The chosen file is
        /// parsed into an XElement and applied to the selected condition through FromXml. Parse or
        /// apply errors are reported with ErrorOpenSearchCondition.
        /// </summary>
        private void LoadSearchConditionFromAFile(object sender, ExecutedRoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog fd = new Microsoft.Win32.OpenFileDialog();
            fd.Title = Messages.OpenSearchFavorite;
            fd.Filter = Messages.ConditionFileFilter;
            fd.DefaultExt = ModelProcessing.XML_FILE_NAME_EXTENSION;

            if (fd.ShowDialog() == true)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;

                try
                {
                    XElement request = XElement.Load(fd.FileName);
                    searchClient.FromXml(request);
                }
                catch (Exception ex)
                {
                    this.MainWindow.HandleException(Messages.ErrorOpenSearchCondition, ex);
                }
            }
        }

        private void CanLoadSearchConditionFromAFile(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CustomerTree != null)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                e.CanExecute = (searchClient != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Writes the selected condition's Request XML to the chosen path. Only errors from Save
        /// are caught and reported with ErrorSaveSearchFavorite.
        /// </summary>
        private void SaveAsSearchFavoriteFile(object sender, ExecutedRoutedEventArgs e)
        {

            Microsoft.Win32.SaveFileDialog fd = new Microsoft.Win32.SaveFileDialog();
            fd.Title = Messages.SaveSearchFavorite;
            fd.Filter = Messages.ConditionFileFilter;
            fd.DefaultExt = ModelProcessing.XML_FILE_NAME_EXTENSION;

            if (fd.ShowDialog() == true)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;

                XElement request = searchClient.Request;
                try
                {
                    request.Save(fd.FileName);
                }
                catch (Exception ex)
                {
                    this.MainWindow.HandleException(Messages.ErrorSaveSearchFavorite, ex);
                }
            }
        }

        private void CanSaveSearchFavoriteFile(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CustomerTree != null)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                e.CanExecute = (searchClient != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Shows the wait cursor and starts an asynchronous customer query with the selected
        /// condition and its TopRecords limit. The cursor is hidden again on both the success and
        /// the failure path.
        /// </summary>
        private void Search(object sender, ExecutedRoutedEventArgs e)
        {
            CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;

            LicenseControlFactory.ShowWaitCursor(this.MainWindow);
            this.MainWindow.LocalData.GetCustomerListAsync(searchClient, searchClient.TopRecords, GetCustomerListCompleted, null);
        }
        /// <summary>
        /// EndGetCustomerList surfaces any query failure as an exception here. Both outcomes are
        /// marshalled to the UI thread with Dispatcher.Invoke, because they touch controls and the
        /// cursor.
        /// </summary>
        private void GetCustomerListCompleted(IAsyncResult asyncResult)
        {
            try
            {
                ObservableCollection<Customer> customerList = this.MainWindow.LocalData.EndGetCustomerList(asyncResult);
                Dispatcher.Invoke(new Action<ObservableCollection<Customer>>(ExecuteSearch), customerList);
            }
            catch(Exception ex)
            {
                Dispatcher.Invoke(new Action<Exception>(GetCustomerListFailed), ex);
            }
        }
        /// <summary>
        /// Results always replace the List of mSearchClient[0]. The collection is cleared and
        /// refilled in place, so the tree keeps its binding to the same object.
        /// </summary>
        private void ExecuteSearch(ObservableCollection<Customer> customerList)
        {
            LicenseControlFactory.HideWaitCursor(this.MainWindow);

            CustomerSearchConditionClient search = this.mSearchClient[0];
            search.List.Clear();
            foreach(Customer customer in customerList)
            {
                search.List.Add(customer);
            }

            // With at least one result, the condition node is expanded and the first customer is
            // selected once it is ready. An empty result leaves the list cleared and the selection
            // unchanged.
            if(customerList.Count > 0)
            {
                RadTreeViewItem rtvi = this.TreeView.ContainerFromItemRecursive(search);
                rtvi.IsExpanded = true;

                this.Navigator.SelectItemWhenReady(customerList[0]);
            }
        }

        /// <summary>
        /// Hides the wait cursor before reporting, so the cursor is not left busy while the error
        /// is shown.
        /// </summary>
        private void GetCustomerListFailed(Exception ex)
        {
            LicenseControlFactory.HideWaitCursor(this.MainWindow);
            this.MainWindow.HandleException(Messages.ErrorUpdateData, ex);
        }

        private void CanSearch(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CustomerTree != null)
            {
                CustomerSearchConditionClient searchClient = CustomerTree.SelectedItem as CustomerSearchConditionClient;
                e.CanExecute = (searchClient != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Builds the recipient list on the UI thread, because it reads tree containers, and then
        /// sends on a worker. Each checked customer that has no stop-list entry gets one entry,
        /// even if none of its purchases are checked, in which case PurchaseList stays empty.
        /// </summary>
        private void SendEmailCommand(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseControlFactory.ShowWaitCursor(this.MainWindow);
            EMailConfig config = EmailComboBox.SelectedItem as EMailConfig;

            List<CustomerPurchases> sendList = new List<CustomerPurchases>();
            // Customer containers are looked up under the element-0 condition node. A checked
            // customer without a container there is still added, with no purchases.
            RadTreeViewItem searchRtvi = (RadTreeViewItem)CustomerTree.ItemContainerGenerator.ContainerFromItem(this.mSearchClient[0]);
            
            foreach (object o in CustomerTree.CheckedItems)
            {
                Customer customer = o as Customer;
                if (customer != null)
                {
                    // A stop-list entry for this customer excludes it.
                    EmailStopList es = this.MainWindow.LocalData.EmailStopList.Where(stop => stop.CustomerID == customer.CustomerID).FirstOrDefault();
                    if (es == null)
                    {
                        CustomerPurchases cp = new CustomerPurchases();
                        cp.Customer = customer;

                        RadTreeViewItem rtvi = (RadTreeViewItem)searchRtvi.ItemContainerGenerator.ContainerFromItem(customer);
                        if (rtvi != null)
                        {
                            foreach (object o1 in rtvi.Items)
                            {
                                Purchase p = o1 as Purchase;
                                if (p != null)
                                {
                                    RadTreeViewItem rtvi1 = rtvi.ItemContainerGenerator.ContainerFromItem(p) as RadTreeViewItem;
                                    // A purchase is included only if its container exists and is
                                    // checked. A purchase with no license rules first has its
                                    // status updated through Processor2.
                                    if (rtvi1 != null && rtvi1.CheckState == ToggleState.On)
                                    {
                                        if (p.LicenseRule.Count == 0)
                                        {
                                            this.MainWindow.Processor2.UpdatePurchaseStatus(this.MainWindow.LocalData, p, true);
                                        }

                                        cp.PurchaseList.Add(p);
                                    }
                                }
                            }
                        }

                        sendList.Add(cp);
                    }
                }
            }

            // The progress range is set to the recipient count before work starts, and SendEmails
            // reports values from 1 up to that count.
            LicenseControlFactory.StartProgress(sendList.Count);
            {
                // SendEmails runs through delegate BeginInvoke, and SendEmailsCallback hides the
                // wait cursor when it finishes.
                System.Action<EMailConfig, List<CustomerPurchases>> worker =
                    new System.Action<EMailConfig, List<CustomerPurchases>>(SendEmails);
                worker.BeginInvoke(config, sendList, SendEmailsCallback, null);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It sends one license e-mail per entry with the configured
        /// timeout, pushes the running count to the progress bar through the Dispatcher, and pauses
        /// for EMailSendDelay after each message when there is more than one recipient. A null
        /// config sends nothing, but the callback still hides the cursor.
        /// </summary>
        private void SendEmails(EMailConfig config, List<CustomerPurchases> sendList)
        {
            if (config != null)
            {
                int i = 0;
                foreach (CustomerPurchases cp in sendList)
                {
                    this.MainWindow.Processor2.SendLicenseEmail(config, null, cp.Customer, cp.PurchaseList, this.MainWindow.AppSettings.EMailSendTimeout);

                    i++;

                    Action<int> UpdateStatus = new Action<int>(LicenseControlFactory.SetProgressValue);
                    Dispatcher.Invoke(UpdateStatus, i);

                    if (sendList.Count > 1)
                    {
                        System.Threading.Thread.Sleep(this.MainWindow.AppSettings.EMailSendDelay);
                    }
                }
            }
        }

        /// <summary>
        /// Called on the worker thread, so hiding the cursor is dispatched to the UI thread.
        /// </summary>
        private void SendEmailsCallback(IAsyncResult asyncResult)
        {
            Action<Window> hideWaitCursor = new Action<Window>(LicenseControlFactory.HideWaitCursor);
            Dispatcher.Invoke(hideWaitCursor, this.MainWindow);
        }

        /// <summary>
        /// Pairs one customer with the purchases to include in its e-mail. PurchaseList is created
        /// in the constructor and has a private setter, so callers add to it but cannot replace it.
        /// </summary>
        private class CustomerPurchases
        {
            public CustomerPurchases()
                : base()
            {
                PurchaseList = new List<Purchase>();
            }

            public Customer Customer
            {
                get;
                set;
            }

            public List<Purchase> PurchaseList
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Requires at least one checked tree item and a selected e-mail configuration. The checked
        /// items may include nodes that are not customers, and SendEmailCommand skips those.
        /// </summary>
        private void CanSendEmailCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            if(CustomerTree != null)
            {
                e.CanExecute = CustomerTree.CheckedItems.Count > 0  && EmailComboBox.SelectedItem != null;
            }
            else
            {
                e.CanExecute = false;
            }
        }
    }
}
