/*
 * Compares a local and a remote list of customers and builds a three-level tree of SyncNode
 * objects (customers, their purchases, their activations), each tagged with the SyncOperation that
 * would bring the two sides into line. It then applies the chosen operations when OK is pressed.
 * The comparison runs on a background delegate when the window loads, and the finished tree is
 * bound to SyncTree afterwards. Applying works top-down on a worker thread: each entity change is
 * made on the UI thread through Dispatcher.Invoke, and both data contexts are saved before moving
 * a level deeper. The roots collection and the two entity contexts are the state shared by both
 * phases.
 */
using Cylarel.Licensing.Common;
using Cylarel.Licensing.LicenseManager.DataSync;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for SynchronizePurchaseWindow.xaml
    /// </summary>
    public partial class SynchronizePurchaseWindow : Window
    {
        /// <summary>
        /// Data context for the local side. It is the comparison target for customers that come
        /// from the remote list, and it is read and written by the apply methods.
        /// </summary>
        CylarelLicensingEntities localEntities;
        /// <summary>
        /// Data context for the remote side. It is the comparison target for customers that come
        /// from the local list.
        /// </summary>
        CylarelLicensingEntities remoteEntities;

        /// <summary>
        /// Customer lists handed in through SyncParameters. Both are walked in CompareSales, local
        /// first, and each list is also used to find a customer's counterpart on the other side.
        /// </summary>
        List<Customer> localRoots;
        List<Customer> remoteRoots;

        /// <summary>
        /// Top level of the sync tree, with one node per distinct CustomerID. Each node's Data
        /// holds the Customer object from whichever list saw that ID first.
        /// </summary>
        ObservableCollection<SyncNode> roots;

        private MainWindow _mainWindow;
        /// <summary>
        /// Lazily caches Owner as a MainWindow. It returns null when the owner is missing or is
        /// some other window type, so callers get null rather than an exception.
        /// </summary>
        private MainWindow MainWindow
        {
            get
            {
                if (_mainWindow == null && Owner != null && Owner is MainWindow)
                    _mainWindow = Owner as MainWindow;
                return _mainWindow;
            }
        }

        public SynchronizePurchaseWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Compares the local customers and their sales with the remote ones that the parameters
        /// collected.
        /// </summary>
        public SynchronizePurchaseWindow(SyncParameters parameters)
            : this()
        {
            // These fields must be set before Loaded fires, because CompareSales walks both lists.
            // The parameterless constructor only builds the XAML.
            localRoots = parameters.LocalList;
            remoteRoots = parameters.RemoteList;
            roots = new ObservableCollection<SyncNode>();
        }

        void SynchronizePurchaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The wait cursor stays on until OnCompareComplete, or the container-generator
            // handler, hides it.
            LicenseControlFactory.ShowWaitCursor(this);
            Action compare = new Action(CompareSales);
            // Runs the comparison off the UI thread. OnCompareComplete is called on a worker
            // thread when it finishes.
            compare.BeginInvoke(new AsyncCallback(OnCompareComplete), null);
        }

        

        /// <summary>
        /// Local customers are classified first, so a customer on both sides gets its status from
        /// comparing the local copy against remoteEntities. Example: local customer 5 yields a new
        /// node; if CompareCustomer reports DontExist, the node becomes ImportToRemote. When the
        /// remote loop reaches customer 5, it finds that node and skips classification, but still
        /// walks the remote purchases with local=false. This adds nodes for purchases that exist
        /// only remotely.
        /// </summary>
        private void CompareSales()
        {
            foreach (Customer item in localRoots)
            {
                // Matching by CustomerID instead of by reference is what merges the two lists'
                // copies of one customer into a single node.
                var existingItem = roots.Where(root => ((Customer)root.Data).CustomerID == item.CustomerID).FirstOrDefault();

                if (existingItem == null)
                {
                    existingItem = new SyncNode();
                    // The local customer is compared against the remote context. The result's
                    // status picks an Import/Copy/None operation pointing toward remote.
                    var compareResult = ComparisonResult.CompareCustomer(item, remoteEntities);

                    fnInitializeOperation(existingItem, compareResult, true);
                    existingItem.Data = item;
                    roots.Add(existingItem);
                }

                //now see the sales
                CompareSales(item, remoteRoots, existingItem, true);
            }

            foreach (Customer item in remoteRoots)
            {
                var existingItem = roots.Where(root => ((Customer)root.Data).CustomerID == item.CustomerID).FirstOrDefault();

                if (existingItem == null)
                {
                    existingItem = new SyncNode();
                    // This is the mirror case: a customer seen only in the remote list is compared
                    // against the local context, and gets operations pointing toward local.
                    var compareResult = ComparisonResult.CompareCustomer(item, localEntities);

                    fnInitializeOperation(existingItem, compareResult, false);
                    existingItem.Data = item;
                    roots.Add(existingItem);
                }
                //now see the sales
                CompareSales(item, localRoots, existingItem, false);
            }
        }

        /// <summary>
        /// Runs after the background comparison. The binding is made only here, so the tree is not
        /// attached to roots while the worker thread is still adding to it.
        /// </summary>
        private void OnCompareComplete(IAsyncResult result)
        {
            Dispatcher.Invoke(new Action(
                () =>
                {
                    var binding = new Binding();
                    binding.Source = roots;
                    SyncTree.SetBinding(ItemsControl.ItemsSourceProperty, binding);

                    // With items to show, the wait cursor is kept until the tree's item containers
                    // exist. With an empty tree, or containers already generated, the cursor is
                    // hidden at once.
                    if (roots.Count > 0 &&
                        SyncTree.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
                        SyncTree.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
                    else
                        LicenseControlFactory.HideWaitCursor(this);
                }
            ));
        }

        /// <summary>
        /// Hides the wait cursor once containers are generated. It then detaches itself; removal
        /// with a new delegate works because delegates for the same target and method compare
        /// equal.
        /// </summary>
        void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if (SyncTree.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                LicenseControlFactory.HideWaitCursor(this);
                SyncTree.ItemContainerGenerator.StatusChanged -= new EventHandler(ItemContainerGenerator_StatusChanged);
            }
        }

        /// <summary>
        /// Adds one child node per distinct PurchaseID of this customer under parentDifferenceNode.
        /// The customer's counterpart is looked up in the other side's list and may be null. A
        /// purchase already added from the other side keeps its first classification, but its
        /// activations are still walked from this side.
        /// </summary>
        internal void CompareSales(Customer customer, List<Customer> customers, SyncNode parentDifferenceNode, bool local)
        {
            var existingCustomer = customers.Where(item => item.CustomerID == customer.CustomerID).FirstOrDefault();

            foreach (Purchase item in customer.Purchase)
            {
                // Matching against existing children by PurchaseID merges the local and remote
                // copies of one purchase into a single node.
                var existingItem = parentDifferenceNode.Children.Where(child => ((Purchase)child.Data).PurchaseID == item.PurchaseID).FirstOrDefault();

                if (existingItem == null)
                {
                    existingItem = new SyncNode();
                    var compareResult = ComparisonResult.CompareSale(item, existingCustomer);

                    fnInitializeOperation(existingItem, compareResult, local);
                    existingItem.Data = item;
                    parentDifferenceNode.Children.Add(existingItem);
                }
                //now see the activations
                CompareActivations(item, existingCustomer, existingItem, local);
            }
        }

        /// <summary>
        /// Works the same way as the purchase level, one level down. The counterpart purchase is
        /// taken from the other side's customer when there is one, and stays null otherwise, so
        /// CompareActivation sees a missing counterpart as null.
        /// </summary>
        internal void CompareActivations(Purchase sale, Customer existingCustomer, SyncNode parentDifferenceNode, bool local)
        {
            Purchase remoteSale = null;
            if (existingCustomer != null)
                remoteSale = existingCustomer.Purchase.Where(customerSale => customerSale.PurchaseID == sale.PurchaseID).FirstOrDefault();

            foreach (Activations item in sale.Activations)
            {
                var existingItem = parentDifferenceNode.Children.Where(child => ((Activations)child.Data).ActivationID == item.ActivationID).FirstOrDefault();

                if (existingItem == null)
                {
                    existingItem = new SyncNode();
                    var compareResult = ComparisonResult.CompareActivation(item, remoteSale);

                    fnInitializeOperation(existingItem, compareResult, local);
                    existingItem.Data = item;
                    parentDifferenceNode.Children.Add(existingItem);
                }

            }
        }

        /// <summary>
        /// Clears before copying, so classifying the same node again replaces its difference list
        /// instead of appending to it.
        /// </summary>
        void fnInitializeDifferences(SyncNode item, ComparisonResult compareResult)
        {
            item.Differences.Clear();
            foreach (var difference in compareResult.DifferenceList)
                item.Differences.Add(difference);
        }

        /// <summary>
        /// The local flag picks the direction. A local item that is missing or different on the
        /// other side is pushed to remote; a remote item is pulled to local. Only Different results
        /// record their difference list. Only None, Import and Copy operations are assigned here,
        /// and a status outside these three cases leaves Operation unchanged.
        /// </summary>
        void fnInitializeOperation(SyncNode item, ComparisonResult compareResult, bool local)
        {
            if (local)
            {
                switch (compareResult.CompareStatus)
                {
                    case CompareStatus.Equal:
                        item.Operation = SyncOperation.None;
                        break;
                    case CompareStatus.DontExist:
                        item.Operation = SyncOperation.ImportToRemote;
                        break;
                    case CompareStatus.Different:
                        item.Operation = SyncOperation.CopyToRemote;
                        fnInitializeDifferences(item, compareResult);
                        break;
                }
            }
            else
            {
                switch (compareResult.CompareStatus)
                {
                    case CompareStatus.Equal:
                        item.Operation = SyncOperation.None;
                        break;
                    case CompareStatus.DontExist:
                        item.Operation = SyncOperation.ImportToLocal;
                        break;
                    case CompareStatus.Different:
                        item.Operation = SyncOperation.CopyToLocal;
                        fnInitializeDifferences(item, compareResult);
                        break;
                }
            }
        }



        /// <summary>
        /// The same OperationProcessingResult instance is passed both as the delegate argument and
        /// as the async state, so the completion callback reads the code and exception the worker
        /// wrote. The work goes customer by customer: apply that customer's operation, save both
        /// contexts, then process its purchases (and, through them, its activations).
        /// </summary>
        void btnOk_Click(object sender, RoutedEventArgs e)
        {
            LicenseControlFactory.ShowWaitCursor(this);
            OperationProcessingResult result = new Common.OperationProcessingResult();
            Action<OperationProcessingResult> synchronize = (output) =>
                {
                    try
                    {
                        foreach (var item in roots)
                        {
                            var fromCustomer = item.Data as Customer;
                            // Dispatcher.Invoke is synchronous, so the customer change is finished
                            // before the saves on the next lines run on the worker thread.
                            Dispatcher.Invoke(new Action(() =>
                            {
                                switch (item.Operation)
                                {
                                    case SyncOperation.CopyToRemote:
                                        CopyCustomerToRemote(fromCustomer, localEntities, remoteEntities);
                                        break;
                                    case SyncOperation.CopyToLocal:
                                        // The same copy method serves both directions. Passing
                                        // remote as the source and local as the target turns it
                                        // into a pull.
                                        CopyCustomerToRemote(fromCustomer, remoteEntities, localEntities);
                                        break;
                                    case SyncOperation.ImportToRemote:
                                        InsertCustomer(fromCustomer, remoteEntities);
                                        break;
                                    case SyncOperation.ImportToLocal:
                                        InsertCustomer(fromCustomer, localEntities);
                                        break;
                                    case SyncOperation.DeleteFromLocal:
                                        DeleteCustomer(fromCustomer, localEntities);
                                        break;
                                    case SyncOperation.DeleteFromRemote:
                                        DeleteCustomer(fromCustomer, remoteEntities);
                                        break;

                                }
                            }));


                            // Saving after each customer commits its changes before the purchase
                            // level needs them; for example, InsertPurchase looks the customer up
                            // in the destination context. An exception here or later ends the loop
                            // and is reported, and customers saved earlier stay saved.
                            remoteEntities.SaveChanges();
                            localEntities.SaveChanges();
                            // This overload takes a node and applies the purchase-level
                            // operations, unlike the comparison overloads with the same name.
                            CompareSales(item);
                        }

                        output.Code = OperationProcessingCode.Success;
                    }
                    catch (Exception ex)
                    {
                        output.Code = OperationProcessingCode.Error;
                        output.Exception = ex;
                    }
                };
            synchronize.BeginInvoke(result,
                new AsyncCallback((asyncResult) =>
                {
                    var input = asyncResult.AsyncState as OperationProcessingResult;
                    Dispatcher.Invoke(new Action(() =>
                        {
                            LicenseControlFactory.HideWaitCursor(this);
                            // On success, setting DialogResult closes the window when it was shown
                            // as a dialog. Otherwise the error is passed to the owning MainWindow
                            // under the "Update" caption.
                            if (input.Code == OperationProcessingCode.Success)
                                DialogResult = true;
                            else
                                MainWindow.HandleException("Update", input.Exception);
                        }));
                }), result);
        }

        /// <summary>
        /// Empties the customer's Purchase collection before adding it, so the customer is inserted
        /// without its purchases. The purchases are added later from the child nodes, which come
        /// from the tree and not from this now-empty collection.
        /// </summary>
        internal void InsertCustomer(Customer fromCustomer, CylarelLicensingEntities destination)
        {
            fromCustomer.Purchase.Clear();
            destination.AddToCustomer(fromCustomer);
        }

        /// <summary>
        /// The customer is looked up by ID in the target context, and nothing happens when it is
        /// not found there. The deletion takes effect on that context's next SaveChanges.
        /// </summary>
        internal void DeleteCustomer(Customer fromCustomer, CylarelLicensingEntities destination)
        {
            var deletingCustomer = destination.Customer.Where(customer => customer.CustomerID == fromCustomer.CustomerID).FirstOrDefault();
            if (deletingCustomer != null)
                destination.DeleteObject(deletingCustomer);
        }

        /// <summary>
        /// Copies the customer's properties from its copy in the source context onto its copy in
        /// the other context. Despite its name it is used in both directions. If either side lacks
        /// the customer, nothing is changed.
        /// </summary>
        internal void CopyCustomerToRemote(Customer fromCustomer, CylarelLicensingEntities sourceDataContext, CylarelLicensingEntities remoteDataContext)
        {
            var destinationCustomer = remoteDataContext.Customer.Where(customer => customer.CustomerID == fromCustomer.CustomerID).FirstOrDefault();
            var sourceCustomer = sourceDataContext.Customer.Where(customer => customer.CustomerID == fromCustomer.CustomerID).FirstOrDefault();
            if (destinationCustomer != null && sourceCustomer != null)
            {
                Utilities.CopyProperties(sourceCustomer, destinationCustomer);
                remoteDataContext.UpdateObject(destinationCustomer);
            }
        }

        /// <summary>
        /// Needs both the owning customer and the purchase's license type to already exist in the
        /// destination; otherwise the purchase is not added. Because customer-level changes are
        /// saved first, a customer imported in the same pass can be found here.
        /// </summary>
        internal void InsertPurchase(Customer customer, Purchase sale, CylarelLicensingEntities destination)
        {
            var destinationCustomer = destination.Customer.Where(destinationCustomers => destinationCustomers.CustomerID == customer.CustomerID).FirstOrDefault();
            var destinationType = destination.LicenseType.Where(licensetype => licensetype.LicenseID == sale.LicenseID).FirstOrDefault();

            if (destinationCustomer != null && destinationType != null)
                destination.AddSaleToDataContext(destinationCustomer, destinationType, sale);
        }

        internal void DeletePurchase(Purchase purchase, CylarelLicensingEntities destination)
        {
            var existingSale = destination.Purchase.Where(sale => sale.PurchaseID == purchase.PurchaseID).FirstOrDefault();
            if (existingSale != null)
                destination.DeleteObject(existingSale);
        }

        /// <summary>
        /// After the scalar properties are copied, both child collections are replaced rather than
        /// merged. Every existing destination rule and custom value is deleted and the collection
        /// cleared, then clones of each source item are added. For example, a destination with
        /// rules A and B and a source with rule C ends up with one rule, a clone of C.
        /// </summary>
        internal void CopyPurchaseToRemote(Purchase fromPurchase, CylarelLicensingEntities sourceDataContext, CylarelLicensingEntities remoteDataContext)
        {
            var destinationPurchase = remoteDataContext.Purchase.Where(sale => sale.PurchaseID == fromPurchase.PurchaseID).FirstOrDefault();
            var sourcePurchase = sourceDataContext.Purchase.Where(sale => sale.PurchaseID == fromPurchase.PurchaseID).FirstOrDefault();
            if (destinationPurchase != null && sourcePurchase != null)
            {
                Utilities.CopyProperties(sourcePurchase, destinationPurchase);
                foreach (var item in destinationPurchase.LicenseRule)
                    remoteDataContext.DeleteObject(item);
                destinationPurchase.LicenseRule.Clear();
                foreach (var item in sourcePurchase.LicenseRule)
                    remoteDataContext.AddLicenseRuleToSale(destinationPurchase, item.Clone());

                foreach (var item in destinationPurchase.LicenseCustomValue)
                    remoteDataContext.DeleteObject(item);
                destinationPurchase.LicenseCustomValue.Clear();
                foreach (var item in sourcePurchase.LicenseCustomValue)
                    remoteDataContext.AddCustomValueToSale(destinationPurchase, item.Clone());

                remoteDataContext.UpdateObject(destinationPurchase);
            }
        }

        /// <summary>
        /// The purchase must already exist in the destination context. Purchase-level changes are
        /// saved before activations are processed, which lets a purchase imported in the same pass
        /// be found.
        /// </summary>
        internal void InsertActivation(Purchase sale, Activations activation, CylarelLicensingEntities destination)
        {
            var customerSale = destination.Purchase.Where(destinationCustomerSale => destinationCustomerSale.PurchaseID == sale.PurchaseID).FirstOrDefault();
            if (customerSale != null)
                destination.AddActivationToSale(customerSale, activation);
        }

        private void DeleteActivation(Activations fromActivation, CylarelLicensingEntities destination)
        {
            var deletingActivation = destination.Activations.Where(activation => activation.ActivationID == fromActivation.ActivationID).FirstOrDefault();
            if (deletingActivation != null)
                destination.DeleteObject(deletingActivation);
        }

        /// <summary>
        /// Mirrors the customer copy at the activation level. It does nothing unless the activation
        /// exists in both contexts.
        /// </summary>
        internal void CopyActivationToRemote(Activations fromActivation, CylarelLicensingEntities sourceDataContext, CylarelLicensingEntities remoteDataContext)
        {
            var destinationActivation = remoteDataContext.Activations.Where(activation => activation.ActivationID == fromActivation.ActivationID).FirstOrDefault();
            var sourceActivation = sourceDataContext.Activations.Where(activation => activation.ActivationID == fromActivation.ActivationID).FirstOrDefault();
            if (destinationActivation != null && sourceActivation != null)
            {
                Utilities.CopyProperties(sourceActivation, destinationActivation);
                remoteDataContext.UpdateObject(destinationActivation);
            }
        }



        /// <summary>
        /// Applies each purchase node's operation on the UI thread, using the parent customer
        /// node's Data as the owner for inserts. It then saves both contexts before handling that
        /// purchase's activations, so an inserted purchase is saved before activations are added to
        /// it.
        /// </summary>
        void CompareSales(SyncNode customerDifference)
        {
            foreach (SyncNode item in customerDifference.Children)
            {
                var fromSale = item.Data as Purchase;
                Dispatcher.Invoke(new Action(() =>
                {
                    switch (item.Operation)
                    {
                        case SyncOperation.CopyToRemote:
                            CopyPurchaseToRemote(fromSale, localEntities, remoteEntities);
                            break;
                        case SyncOperation.CopyToLocal:
                            CopyPurchaseToRemote(fromSale, remoteEntities, localEntities);
                            break;
                        case SyncOperation.ImportToRemote:
                            InsertPurchase(customerDifference.Data as Customer, fromSale, remoteEntities);
                            break;
                        case SyncOperation.ImportToLocal:
                            InsertPurchase(customerDifference.Data as Customer, fromSale, localEntities);
                            break;
                        case SyncOperation.DeleteFromLocal:
                            DeletePurchase(fromSale, localEntities);
                            break;
                        case SyncOperation.DeleteFromRemote:
                            DeletePurchase(fromSale, remoteEntities);
                            break;
                    }
                }));

                remoteEntities.SaveChanges();
                localEntities.SaveChanges();
                CompareActivations(item);
            }
        }


        /// <summary>
        /// Applies each activation node's operation. Unlike the two levels above, it saves both
        /// contexts once after all of this purchase's activations, not after each one.
        /// </summary>
        void CompareActivations(SyncNode saleDifference)
        {
            foreach (SyncNode item in saleDifference.Children)
            {
                var fromActivation = item.Data as Activations;
                Dispatcher.Invoke(new Action(() =>
                {
                    switch (item.Operation)
                    {
                        case SyncOperation.CopyToRemote:
                            CopyActivationToRemote(fromActivation, localEntities, remoteEntities);
                            break;
                        case SyncOperation.CopyToLocal:
                            CopyActivationToRemote(fromActivation, remoteEntities, localEntities);
                            break;
                        case SyncOperation.ImportToRemote:
                            InsertActivation(saleDifference.Data as Purchase, fromActivation, remoteEntities);
                            break;
                        case SyncOperation.ImportToLocal:
                            InsertActivation(saleDifference.Data as Purchase, fromActivation, localEntities);
                            break;
                        case SyncOperation.DeleteFromLocal:
                            DeleteActivation(fromActivation, localEntities);
                            break;
                        case SyncOperation.DeleteFromRemote:
                            DeleteActivation(fromActivation, remoteEntities);
                            break;
                    }
                }));
            }
            remoteEntities.SaveChanges();
            localEntities.SaveChanges();
        }

        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the dialog without applying any of the listed
            // operations.
            DialogResult = false;
        }
    }
}
