/*
 * Shows and edits the purchases of the Customer held in the DataContext. They appear in a paged
 * Telerik grid fed by a RadDataServiceDataSource over MainWindow.LocalData, narrowed to the
 * license type of the enclosing LicenseTypeSalesView. A reload always goes the same way:
 * SubmitAndReload submits pending changes, the one-shot SubmittedChanges handler rebuilds the
 * filters and starts a load, and _dataSource_LoadedData resolves each purchase's parents and
 * selects the newest one. A load still running is cancelled instead of overlapped, and that
 * cancelled completion resubmits and reloads for whichever customer is current by then. The
 * command handlers add, delete, upgrade, mail, preview and synchronize the selected purchases,
 * mostly ending in SubmitAndReload, with sync collection and mail completion returning to the UI
 * through the Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DataServices;
using Telerik.Windows.Data;

using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Windows;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.CommonUI;
using System.Xml;
using Cylarel.Licensing.DataExchange;
using System.IO;
using System.Data.Services.Client;
using Cylarel.Licensing.Common;
using System.Collections;
using Cylarel.Licensing.LicenseManager.DataSync;
using System.ComponentModel;

namespace Cylarel.Licensing.LicenseManager.Views
{
	/// <summary>
	/// Interaction logic for CustomerDetailView.xaml
	/// </summary>
	public partial class CustomerDetailView : DataViewBase
	{
		/// <summary>
		/// Enclosing LicenseTypeSalesView, whose LicenseType DataContext narrows the purchase
		/// filter and gates the add commands; null when the view is not hosted inside one.
		/// </summary>
		private LicenseTypeSalesView LicenseTypeSalesView
		{
            get
            {
                // Caches the first successful lookup; while no parent is found, every access
                // searches the visual tree again.
                if (_licenseTypeSalesView == null)
                {
                    _licenseTypeSalesView = this.GetVisualParent<LicenseTypeSalesView>(false);
                }
                return _licenseTypeSalesView;
            }
		}

		/// <summary>
		/// Holds the last selected purchase so bindings can follow it;
		/// purchaseGrid_SelectionChanged keeps it in step with the grid.
		/// </summary>
		public static readonly DependencyProperty SelectedPurchaseProperty =
			DependencyProperty.Register("SelectedPurchase", typeof(Purchase), typeof(CustomerDetailView), new PropertyMetadata(null));

		/// <summary>
		/// The wrapper reads and writes the grid itself rather than SelectedPurchaseProperty, so
		/// setting it selects and scrolls to a row, and the dependency property only follows once
		/// the grid raises SelectionChanged.
		/// </summary>
		public Purchase SelectedPurchase
		{
			get
			{
				return PurchaseGrid.SelectedItem as Purchase;
			}

			set
			{
				PurchaseGrid.SelectedItem = value;
				if (value != null)
				{
					PurchaseGrid.ScrollIntoView(value);
				}
			}
		}

		internal Telerik.Windows.Controls.RadGridView PurchaseGridControl
		{
			get
			{
				return PurchaseGrid;
			}
		}

		#region Private Fields

        /// <summary>
        /// Lazily filled by the LicenseTypeSalesView property.
        /// </summary>
        LicenseTypeSalesView _licenseTypeSalesView;
		/// <summary>
		/// Customer and purchase from AddPurchaseCommandExecuted, held only until the parent view
		/// finishes LoadCustomers and AddToTabTask selects them.
		/// </summary>
		Customer _addingCustomer;
		Purchase _addingPurchase;
		Telerik.Windows.Controls.RadDataServiceDataSource _dataSource;
		/// <summary>
		/// Set before each reload it triggers and cleared by the next load without the -2 customer
		/// filter, which then moves the pager back to its first page.
		/// </summary>
		bool _useAllForFirstLoad;

		#endregion Private Fields

		#region Constructor

		public CustomerDetailView()
		{
			this.InitializeComponent();
			// PurchaseDataSource exists only after InitializeComponent has built the XAML, so this
			// assignment must follow it.
			_dataSource = PurchaseDataSource;
		}

		#endregion Constructor

		#region Helper Methods

		/// <summary>
		/// The customer argument only decides whether anything happens; the reload after submission
		/// always uses the view's current DataContext through UpdateLineOfCurrentCustomer.
		/// </summary>
		internal void SubmitAndReload(Customer customer = null)
		{
			customer = customer ?? this.DataContext as Customer;

			if (customer != null)
			{
				// The handler removes itself when it runs, so each call produces exactly one
				// reload per subscription.
				_dataSource.SubmittedChanges +=new EventHandler<DataServiceSubmittedChangesEventArgs>(_dataSource_SubmittedChanges);
				_dataSource.SubmitChanges();
			}
		}

        /// <summary>
        /// Changes to IsEnabled and DataGridRefreshNeeded are ignored here; any other property
        /// change goes to the base handler and then applies changes synchronously through the
        /// Dispatcher.
        /// </summary>
        protected override void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "IsEnabled" && e.PropertyName != "DataGridRefreshNeeded")
            {
                base.DataPropertyChanged(sender, e);
                Dispatcher.Invoke(new Action(() => ApplyChanges(true)));
            }
        }

        /// <summary>
        /// Points the data source and the e-mail combo at the new main window's local data; any
        /// failure is reported through HandleException rather than thrown.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();

            CustomerList.MainWindow = MainWindow;

            if (MainWindow != null)
            {
                try
                {
                    // The data source shares the main window's local context, so SubmitChanges
                    // here also submits edits made elsewhere in LocalData.
                    _dataSource.DataServiceContext = MainWindow.LocalData as DataServiceContext;
                    _dataSource.PageSize = MainWindow.AppSettings.TopSales;

                    EmailConfigCombo.ItemsSource = MainWindow.LocalData.EmailList;
                }
                catch (Exception ex)
                {
                    MainWindow.HandleException(Messages.ex_customer_detailview_error, ex);
                }
            }
        }

		/// <summary>
		/// A new customer triggers submit and reload; a cleared DataContext empties the selection
		/// and loads with the -2 customer filter.
		/// </summary>
		private void CustomerViewDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
            Customer customer = e.NewValue as Customer;

			if (customer != null)
			{
                // Cancelling is enough: _dataSource_LoadedData sees the cancellation and calls
                // SubmitAndReload, which then reads the DataContext that was just set.
                if (_dataSource.IsLoadingData)
                {
                    _dataSource.CancelLoad();
                    return;
                }

				// IsLoading is only raised around starting the submit; the reload itself completes
				// later in the SubmittedChanges and LoadedData handlers.
				IsLoading = _useAllForFirstLoad = true;

				SubmitAndReload();

				IsLoading = false;
			}
			else
			{
                if (_dataSource.IsLoadingData)
                {
                    _dataSource.CancelLoad();
                    return;
                }

                PurchaseGrid.SelectedItems.Clear();

				UpdatePurchasesOfSelectedCustomer(null);
			}
		}

		/// <summary>
		/// True when the current filters contain the CustomerID equals -2 descriptor that
		/// UpdatePurchasesOfSelectedCustomer adds when it has no customer.
		/// </summary>
		private bool MoreOnly
		{
			get
			{
				bool moreOnly = false;
				foreach (FilterDescriptor descriptor in _dataSource.FilterDescriptors)
				{
					if (descriptor.Member == "CustomerID"
						&& (Int32)descriptor.Value == -2)
					{
						moreOnly = true;
						break;
					}
				}
				return moreOnly;
			}
		}

		/// <summary>
		/// Refreshes the status of the single selected purchase in LocalData, with IsLoading raised
		/// for the duration.
		/// </summary>
		private void SelectCurrentProduct()
		{
			Purchase purchase = PurchaseGrid.SelectedItem as Purchase;
			if (purchase != null)
			{
				IsLoading = true;
				MainWindow.Processor2.UpdatePurchaseStatus(MainWindow.LocalData, purchase, true);
				IsLoading = false;
			}
		}

		/// <summary>
		/// Handles completion of a data source load; successful loads prepare and select purchases,
		/// cancelled loads restart the submit-and-reload cycle, and errors go to HandleException.
		/// </summary>
		private void _dataSource_LoadedData(object sender, Telerik.Windows.Controls.DataServices.LoadedDataEventArgs e)
		{
			if (!e.HasError && !e.Cancelled)
			{
				// A finished -2 load is followed by a reload for the current DataContext; when
				// there is no customer, SubmitAndReload does nothing and the cycle stops.
				if (MoreOnly)
				{
					IsLoading = _useAllForFirstLoad = true;

					SubmitAndReload();

					IsLoading = false;
					return;
				}
				else
				{
					if (_useAllForFirstLoad)
					{
						_useAllForFirstLoad = false;

						// Move to first page
						Pager.MoveToFirstPage();
					}
				}

				IsLoading = true;


					// Purchases whose Customer navigation is not loaded yet get it loaded, their
					// parents resolved and their activation count read before they are shown.
					foreach (Purchase purchase in e.Entities)
					{
						if (purchase.Customer == null)
						{
							MainWindow.LocalData.LoadProperty(purchase, "Customer");

                            MainWindow.LocalData.ResolvePurchaseParents(purchase);

                            purchase.ReadActivationCount(MainWindow.LocalData);
						}
					}

				IsLoading = false;

				// Example: loaded purchases dated in January, March and February leave the March
				// one selected.
				IEnumerable<Purchase> purchases = e.Entities.Cast<Purchase>();
				Purchase selectPurchase = purchases.OrderByDescending(p => p.PurchaseDate).FirstOrDefault();
				if (selectPurchase != null)
				{
					// Select the most recent purchase
					PurchaseGrid.SelectedItem = selectPurchase;
				}
				else
				{
					// With nothing loaded, the selection handler is run by hand with empty lists
					// so SelectedPurchaseProperty and CurrentItem drop to null.
					purchaseGrid_SelectionChanged(PurchaseGrid, new Telerik.Windows.Controls.SelectionChangeEventArgs(new List<object>(), new List<object>()));
				}
			}

			// Reached after a CancelLoad from a DataContext change or a new filter request, so the
			// reload picks up the newest customer.
			if (e.Cancelled)
			{
				IsLoading = _useAllForFirstLoad = true;

				SubmitAndReload();

				IsLoading = false;
				return;
			}

            if (e.Error != null)
            {
                MainWindow.HandleException(Messages.ex_customer_detailview_loaddata, e.Error);
            }
		}

		/// <summary>
		/// Continues SubmitAndReload: on success it rebuilds the filter for the current customer
		/// and loads; on failure it reports the error and does not reload.
		/// </summary>
		void _dataSource_SubmittedChanges(object sender, DataServiceSubmittedChangesEventArgs e)
		{
            // Unsubscribing first makes this a one-shot handler for the submission that registered
            // it.
            _dataSource.SubmittedChanges -= _dataSource_SubmittedChanges;

            if (!e.HasError && !e.Cancelled)
			{
				UpdateLineOfCurrentCustomer();
			}
			else
			{
				if (e.Error != null)
				{
                    MainWindow.HandleException(Messages.ex_customer_detailview_submitchnages, e.Error);
                }
			}
		}

		private void UpdateLineOfCurrentCustomer()
		{
			Customer customer = this.DataContext as Customer;
            UpdatePurchasesOfSelectedCustomer(customer);
		}

		/// <summary>
		/// Rebuilds all filter descriptors and starts a load; when a load is in flight it only
		/// cancels it, and the cancelled completion will call back through SubmitAndReload.
		/// </summary>
		private void UpdatePurchasesOfSelectedCustomer(Customer customer)
		{
            if (_dataSource.IsLoadingData)
            {
                _dataSource.CancelLoad();
                return;
            }

			// Filters are rebuilt from scratch, so no condition from the previous customer or
			// license type survives.
			_dataSource.FilterDescriptors.Clear();
			if (customer != null)
			{
				FilterDescriptor customerFilter = new FilterDescriptor("CustomerID", FilterOperator.IsEqualTo, customer.CustomerID);
				_dataSource.FilterDescriptors.Add(customerFilter);
			}
			else
			{
				// With no customer, purchases are filtered by the CustomerID value -2, which
				// MoreOnly recognises in the load handler.
				FilterDescriptor moreFilter = new FilterDescriptor("CustomerID", FilterOperator.IsEqualTo, -2);
				_dataSource.FilterDescriptors.Add(moreFilter);
			}

			// Adds the license type of the parent view as a second condition, so for customer 7
			// under license 3 both CustomerID = 7 and LicenseID = 3 must hold.
			if (LicenseTypeSalesView != null && LicenseTypeSalesView.DataContext != null)
			{
				LicenseType licenseType = LicenseTypeSalesView.DataContext as LicenseType;
				FilterDescriptor licenseTypeFilter = new FilterDescriptor("LicenseID", FilterOperator.IsEqualTo, licenseType.LicenseID);
				_dataSource.FilterDescriptors.Add(licenseTypeFilter);
			}

			_dataSource.Load();
		}

		/// <summary>
		/// Refreshes the selected purchase's status, then makes the last selected row the current
		/// item and publishes it; selecting rows A, B and C in that order leaves C as current.
		/// </summary>
		private void purchaseGrid_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			SelectCurrentProduct();

			PurchaseGrid.CurrentItem = PurchaseGrid.SelectedItems.Count > 0 ? PurchaseGrid.SelectedItems[PurchaseGrid.SelectedItems.Count - 1] : null;
			SetValue(SelectedPurchaseProperty, PurchaseGrid.CurrentItem);
		}
		#endregion Helper Methods

		#region Command execution

		#region Base handlers

		/// <summary>
		/// Creates a sale for the current customer and license type in LocalData, then lets the
		/// sale dialog edit it; only a confirmed dialog submits, reloads and selects the new sale.
		/// </summary>
		private void AddSalesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			LicenseType licenseType = LicenseTypeSalesView.DataContext as LicenseType;

			Customer customer = this.DataContext as Customer;

			Purchase sale = MainWindow.LocalData.AddSaleToCustomer(customer, licenseType, MainWindow.ServiceUser);

			MainWindow.Processor2.UpdatePurchaseStatus(MainWindow.LocalData, sale, false);

			// The customer is passed by reference, so the dialog may replace it and the submission
			// uses the returned instance.
			bool? dialogResult = LicenseControlFactory.ShowSaleDialog(ref customer, licenseType, sale, MainWindow, true, false, null);

			// add the sale object only when it's valid
			if (dialogResult == true)
			{
                SubmitAndReload(customer);

				PurchaseGrid.SelectedItem = sale;
			}
		}

		/// <summary>
		/// Needs both a customer and a license type from the parent view, because the execute
		/// handler reads both.
		/// </summary>
		private void AddSalesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null && LicenseTypeSalesView != null && LicenseTypeSalesView.DataContext != null;
		}

		/// <summary>
		/// Asks for confirmation once per selected sale and deletes only the confirmed ones, in a
		/// second pass after all questions are answered.
		/// </summary>
		private void DeleteSalesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			List<Purchase> removeList = new List<Purchase>();
			foreach (Purchase sale in PurchaseGrid.SelectedItems)
			{
				string message = String.Format(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText11, Messages.CommonLicenses, sale.PurchaseID);
				bool deleteIt = MessageBox.Show(message, Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
				if (deleteIt)
				{
					removeList.Add(sale);
				}
			}

			Customer customer = this.DataContext as Customer;
			foreach (Purchase sale in removeList)
			{
				customer.Purchase.Remove(sale);

				#region Delete related objects

				// Sales never saved have their rules, custom values and activations deleted from
				// the context and their collections cleared before the sale itself is deleted.
				if (MainWindow.LocalData.IsNew(sale))
				{
					foreach (LicenseRule rule in sale.LicenseRule)
					{
						MainWindow.LocalData.DeleteObject(rule);
					}
					sale.LicenseRule.Clear();

					foreach (LicenseCustomValue cv in sale.LicenseCustomValue)
					{
						MainWindow.LocalData.DeleteObject(cv);
					}
					sale.LicenseCustomValue.Clear();

					foreach (Activations activation in sale.Activations)
					{
						MainWindow.LocalData.DeleteObject(activation);
					}
					sale.Activations.Clear();
				}

				#endregion Delete related objects

				MainWindow.LocalData.DeleteObject(sale);

			}

			// Save changes
			MainWindow.SaveAllChanges();

			// Submits what SaveAllChanges left pending and reloads the grid without the deleted
			// rows.
			SubmitAndReload(customer);

		}

		private void DeleteSalesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null && PurchaseGrid.SelectedItems.Count > 0;
			e.Handled = true;
		}

		/// <summary>
		/// The factory decides whether bundle sales were added; only then are changes submitted and
		/// the grid reloaded.
		/// </summary>
		private void AddKeyBundleSalesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			LicenseType licenseType = LicenseTypeSalesView.DataContext as LicenseType;
			Customer customer = this.DataContext as Customer;

			if (LicenseControlFactory.AddKeyBundleSales(customer, licenseType, MainWindow))
			{
				SubmitAndReload();
			}
		}

		private void AddKeyBundleSalesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null && LicenseTypeSalesView != null && LicenseTypeSalesView.DataContext != null;
			e.Handled = true;
		}

		/// <summary>
		/// Sends a notification mail for the selected purchases; nothing happens when no e-mail
		/// configuration can be found.
		/// </summary>
		private void SendMailCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			EMailConfig emailConfig = null;
			LicenseType licenseType = LicenseTypeSalesView != null ? LicenseTypeSalesView.DataContext as LicenseType : null;
			Customer customer = this.DataContext as Customer;

			// The combo's choice wins; otherwise the configuration of the license version's
			// SendSale letter is used, and a null license type leaves none.
			if (EmailConfigCombo.SelectedItem != null)
			{
				emailConfig = EmailConfigCombo.SelectedItem as EMailConfig;
			}
			else if (licenseType != null)
			{
				emailConfig = licenseType.Version.VersionLetter.Where(l => l.LetterEvent == (int)VersionLetter.VersionLetterEvent.SendSale).Select(l => l.EMailConfig).FirstOrDefault();
			}

			if (emailConfig != null)
			{
				LicenseControlFactory.ShowWaitCursor(MainWindow);

				List<Purchase> purchaseList = new List<Purchase>();
				foreach (Purchase purchase in PurchaseGrid.SelectedItems)
				{
					purchaseList.Add(purchase);
				}

				// The named operation receives these parameters in this order, and
				// SendMailCompleted hides the wait cursor when it finishes.
				object[] parameters = new object[]
				{
					MainWindow.Processor2,
					emailConfig,
					licenseType,
					customer,
					purchaseList,
					MainWindow.AppSettings.EMailSendTimeout
				};
				OperationInvoker.InvokeOperation("SendCustomerNotifyEMail", parameters, new OperationCallback(SendMailCompleted));
			}
		}

		private void SendMailCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null;
		}

		/// <summary>
		/// Marshals the wait-cursor reset onto the view's Dispatcher thread before touching the
		/// main window.
		/// </summary>
		private void SendMailCompleted(OperationProcessingResult result)
		{
			Dispatcher.Invoke(new Action<Window>(LicenseControlFactory.HideWaitCursor), MainWindow);
		}

		/// <summary>
		/// Compares the selected purchases of this customer between the local and remote contexts;
		/// both contexts must exist or the command does nothing.
		/// </summary>
		private void SynchronizeSalesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			SyncParameters parameters = new SyncParameters();
			parameters.LocalContext = MainWindow.LocalData;
			parameters.RemoteContext = MainWindow.RemoteData;

			if (parameters.LocalContext != null && parameters.RemoteContext != null)
			{
				LicenseControlFactory.ShowWaitCursor(MainWindow);

				// Collection works on a clone of the customer so the purchases added for
				// comparison do not land in the bound customer.
				Customer customer = (this.DataContext as Customer).Clone();
				Action<Customer, SyncParameters> collectAction = new Action<Customer, SyncParameters>(CollectSyncData);
				// Runs CollectSyncData through an asynchronous delegate call; SyncDataCollected
				// receives the same parameters object as its state.
				collectAction.BeginInvoke(customer, parameters, new AsyncCallback(SyncDataCollected), parameters);
			}
		}

		/// <summary>
		/// Fills LocalList with the cloned customer and clones of the selected purchases, and
		/// RemoteList with the matching remote customer and clones of the remote purchases with the
		/// same IDs.
		/// </summary>
		private void CollectSyncData(Customer localCustomer, SyncParameters parameters)
		{
			foreach (Purchase sale in PurchaseGrid.SelectedItems)
			{
				MainWindow.Processor2.UpdatePurchaseStatus(parameters.LocalContext, sale, true);
				Purchase localPurchase = sale.Clone();
				localCustomer.Purchase.Add(localPurchase);
			}
			parameters.LocalList.Add(localCustomer);

			if (parameters.RemoteContext != null)
			{
				// A customer missing from the remote context leaves RemoteList without an entry; a
				// purchase missing there is simply skipped.
				Customer remoteCustomer = parameters.RemoteContext.Customer.Where(c => c.CustomerID == localCustomer.CustomerID).FirstOrDefault();
				if (remoteCustomer != null)
				{
					remoteCustomer = remoteCustomer.Clone();

					foreach (Purchase sale in localCustomer.Purchase)
					{
						Purchase remotePurchase = parameters.RemoteContext.Purchase.Where(p => p.PurchaseID == sale.PurchaseID).FirstOrDefault();
						if (remotePurchase != null)
						{
							// The remote purchase takes the local license type before its status
							// is refreshed and cloned.
							remotePurchase.LicenseType = sale.LicenseType;
							MainWindow.Processor2.UpdatePurchaseStatus(parameters.RemoteContext, remotePurchase, true);
							Purchase remoteCopy = remotePurchase.Clone();
							remoteCustomer.Purchase.Add(remoteCopy);
						}
					}

					parameters.RemoteList.Add(remoteCustomer);
				}
			}
		}

		/// <summary>
		/// Runs when collection ends and moves the result display back onto the Dispatcher thread.
		/// </summary>
		private void SyncDataCollected(IAsyncResult result)
		{
			SyncParameters parameters = result.AsyncState as SyncParameters;
			Dispatcher.Invoke(new Action<SyncParameters>(ShowSyncResult), parameters);
		}

		/// <summary>
		/// Shows the comparison window; after a confirmed sync the DataContext binding is reset so
		/// the purchases are reloaded from the data.
		/// </summary>
		private void ShowSyncResult(SyncParameters parameters)
		{
			LicenseControlFactory.HideWaitCursor(MainWindow);

			SynchronizePurchaseWindow syncWindow = new SynchronizePurchaseWindow(parameters);
			syncWindow.Owner = MainWindow;
			syncWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

			if (syncWindow.ShowDialog() == true)
			{
				// Clearing the DataContext and re-applying its own binding makes the value change
				// and be restored, which runs CustomerViewDataContextChanged and its reload;
				// without a binding nothing is refreshed.
				BindingExpression expression = this.GetBindingExpression(FrameworkElement.DataContextProperty);
				if (expression != null && expression.ParentBinding != null)
				{
					SelectedPurchase = null;
					this.ClearValue(FrameworkElement.DataContextProperty);
					this.SetBinding(FrameworkElement.DataContextProperty, expression.ParentBinding);
				}
			}
		}

		/// <summary>
		/// Enabled only with a customer, a main window whose license status allows the method, and
		/// a non-blank remote data service URI setting.
		/// </summary>
		[DisallowedInEdition("EE")]
		private void SynchronizeSalesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
            e.CanExecute = this.DataContext != null &&
                    MainWindow != null && MainWindow.LicenseStatus != null &&
                    MainWindow.LicenseStatus.IsMethodAllowed && !String.IsNullOrWhiteSpace(Properties.Settings.Default.RemoteDataServiceUri);
		}

		#endregion Base handlers

		#region Out of customer detail script

		/// <summary>
		/// Opens the sale dialog for a newly created customer, based on the selected purchase and
		/// the current customer.
		/// </summary>
		private void AddPurchaseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			Customer customer = MainWindow.LocalData.CreateCustomer();
			Purchase selPurchase = PurchaseGrid.SelectedItem as Purchase;

			bool? dialogResult = LicenseControlFactory.ShowSaleDialog(ref customer, null, selPurchase, MainWindow, false, true, this.DataContext as Customer);

			// add the sale object only when it's valid
			if (dialogResult == true)
			{
				if (LicenseTypeSalesView != null)
				{
					// The pair is kept in fields because LoadCustomers only takes a parameterless
					// callback.
					_addingCustomer = customer;
					_addingPurchase = selPurchase;

					LicenseTypeSalesView.LoadCustomers(AddToTabTask);
				}
				else
				{
					SubmitAndReload();
				}
			}
		}

		/// <summary>
		/// Callback for LoadCustomers: selects the pending customer and purchase in the parent
		/// view, then clears both fields.
		/// </summary>
		private void AddToTabTask()
		{
			LicenseTypeSalesView.SelectCustomerPurchase(_addingCustomer, _addingPurchase);
			// clear the parameter...
			_addingCustomer = null;
			_addingPurchase = null;
		}

		private void AddPurchaseCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null && PurchaseGrid.SelectedItems.Count > 0;
			e.Handled = true;
		}

		/// <summary>
		/// Upgrades the selected sales to a chosen license type by creating new purchases that
		/// inherit changed rule values and copyable custom values, optionally deleting the
		/// originals.
		/// </summary>
		private void UpgradeSalesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			Customer customer = this.DataContext as Customer;
			// The source license type comes from the grid's primary selection and is applied as
			// From for every selected sale.
			LicenseType fromLicenseType = ((Purchase)PurchaseGrid.SelectedItem).LicenseType;
			// Proposed target type, which the selection window shows first and the user can
			// change.
			LicenseType selectedLicenseType = MainWindow.LocalData.GetLicenseTypeForUpgrade(fromLicenseType.Version.Product, fromLicenseType);

			SelectLicenseTypeWindow selectLicenseType = new SelectLicenseTypeWindow();
			selectLicenseType.Title = Messages.ResourceText66 + "]" + Messages.ResourceText74;
			selectLicenseType.Owner = MainWindow;
			selectLicenseType.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			selectLicenseType.LicenseType = selectedLicenseType;

			if (selectLicenseType.ShowDialog() == true)
			{
				selectedLicenseType = selectLicenseType.LicenseType;

				// Upgrade
                UpgradeLicensesWindow upgradeTo = new UpgradeLicensesWindow();
                upgradeTo.Owner = MainWindow;
                upgradeTo.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                upgradeTo.From = fromLicenseType;
                upgradeTo.To = selectLicenseType.LicenseType;

                foreach (Purchase sale in PurchaseGrid.SelectedItems)
                {
                    upgradeTo.SaleList.Add(sale);
                }

                if (upgradeTo.ShowDialog() == true)
                {
                    LicenseFormat formatForType;
                    // Checked once for the target type; key-based targets get a custom key rule
                    // built for each new purchase.
                    bool isKeyBased = selectedLicenseType.IsUnlockKeyBased(out formatForType);
                    try
                    {
                        // Source and target license types already in the database have their
                        // object lists loaded and parents resolved; a failure is reported and the
                        // upgrade goes on.
                        if (!MainWindow.LocalData.IsNew(fromLicenseType))
                        {
                            MainWindow.LocalData.LoadContextObjectList(fromLicenseType);
                            MainWindow.LocalData.ResolveLicenseTypeParents(fromLicenseType);
                        }
                    }
                    catch (Exception logException)
                    {
                        MainWindow.HandleException(Messages.ex_customer_detailview_loadlicensetype1, logException);
                    }
                    try
                    {
                        if (!MainWindow.LocalData.IsNew(selectedLicenseType))
                        {
                            MainWindow.LocalData.LoadContextObjectList(selectedLicenseType);
                            MainWindow.LocalData.ResolveLicenseTypeParents(selectedLicenseType);
                        }
                    }
                    catch (Exception logException)
                    {
                        MainWindow.HandleException(Messages.ex_customer_detailview_loadlicensetype2, logException);
                    }

                    foreach (Purchase purchase in upgradeTo.SaleList)
                    {
                        Purchase newPurchase = MainWindow.LocalData.AddSaleToCustomer(customer, selectedLicenseType, MainWindow.ServiceUser);
                        MainWindow.Processor2.UpdatePurchaseStatus(MainWindow.LocalData, newPurchase, false);
                        MainWindow.LocalData.AddSaleToDataContext(customer, selectedLicenseType, newPurchase);

                        // Only rule values set and different from the format default are copied;
                        // with default "1", an old value of "5" is copied, while "1" or empty
                        // leave the new purchase's own value.
                        foreach (LicenseFormat format in fromLicenseType.LicenseFormat)
                        {
                            string oldValue = purchase.GetRule(format.Attribute);
                            if (!String.IsNullOrEmpty(oldValue) && oldValue != format.DefaultValue)
                            {
                                newPurchase.SetRule(format.Attribute, oldValue, MainWindow.LocalData);
                            }
                        }

                        // copy the new custome value(when the name is the same)
                        foreach (LicenseCustomValue customValue in purchase.LicenseCustomValue)
                        {
                            // A custom value is copied only when the new purchase has one with the
                            // same name and the old one is marked CopyWhenUpgrade.
                            LicenseCustomValue purchaseCustomValue = newPurchase.LicenseCustomValue.Where(l => l.Name == customValue.Name).FirstOrDefault();
                            if (purchaseCustomValue != null && customValue.CopyWhenUpgrade)
                            {
                                purchaseCustomValue.CustomValue = customValue.CustomValue;
                                purchaseCustomValue.CopyWhenUpgrade = customValue.CopyWhenUpgrade;
                            }
                        }

                        // The key text is built after rules and custom values are copied, so it
                        // reflects the inherited values.
                        if (isKeyBased)
                        {
                            string ruleValue = MainWindow.Processor2.GetPurchaseLicenseText(selectedLicenseType, newPurchase);
                            newPurchase.SetRule(LicenseRule.CUSTOM_KEY_RULE, ruleValue, MainWindow.LocalData);
                        }
                    }

                    MainWindow.SaveAllChanges();

                    // These deletions come after SaveAllChanges, so they stay pending in LocalData
                    // until SubmitAndReload submits them.
                    if (upgradeTo.DeleteOldLicense)
                    {
                        foreach (Purchase purchase in upgradeTo.SaleList)
                        {
                            customer.Purchase.Remove(purchase);
                            MainWindow.LocalData.DeleteObject(purchase);
                        }
                    }

                    SubmitAndReload();
                }
            }
		}

		private void UpgradeSalesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = this.DataContext != null && PurchaseGrid.SelectedItems.Count > 0;
			e.Handled = true;
		}

		/// <summary>
		/// Builds the license XML for the selected sales and shows it indented, with each attribute
		/// on its own line; requires both a license type and a customer.
		/// </summary>
		private void ShowXmlFileCommandExecuted(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			LicenseType licenseType = LicenseTypeSalesView != null ? LicenseTypeSalesView.DataContext as LicenseType : null;
			Customer customer = this.DataContext as Customer;

			if (licenseType != null && customer != null)
			{
				List<Purchase> salesList = new List<Purchase>();
				foreach (Purchase sale in PurchaseGrid.SelectedItems)
				{
					salesList.Add(sale);
				}

				XmlDocument document = MainWindow.Processor2.CreateLicenseXml(licenseType, customer, salesList);

				StringBuilder sb = new StringBuilder();
				// Indent and NewLineOnAttributes spread the document over many lines, using two
				// spaces per level.
				using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { NewLineOnAttributes = true, Indent = true, IndentChars = "  " }))
				{
					document.WriteTo(writer);
					writer.Close();
				}

				ShowTextWindow textWindow = new ShowTextWindow();
				textWindow.Title = Messages.ResourceText25;
				textWindow.Owner = MainWindow;
				textWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				textWindow.TextToShow = sb.ToString();
				textWindow.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the e-mail text that would be sent for the selected purchases, choosing the
		/// configuration the same way as SendMailCommandExecuted.
		/// </summary>
		private void ShowMailContentCommandExecuted(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			LicenseType licenseType = LicenseTypeSalesView != null ? LicenseTypeSalesView.DataContext as LicenseType : null;
			Customer customer = this.DataContext as Customer;

			if (licenseType != null && customer != null)
			{
				EMailConfig emailConfig = null;
				if (EmailConfigCombo.SelectedItem != null)
				{
					emailConfig = EmailConfigCombo.SelectedItem as EMailConfig;
				}
				else if (licenseType != null)
				{
					emailConfig = licenseType.Version.VersionLetter.Where(l => l.LetterEvent == (int)VersionLetter.VersionLetterEvent.SendSale).Select(l => l.EMailConfig).FirstOrDefault();
				}

				if (emailConfig != null)
				{
					List<Purchase> purchaseList = new List<Purchase>();
					foreach (Purchase purchase in PurchaseGrid.SelectedItems)
					{
						purchaseList.Add(purchase);
					}

					string text = MainWindow.Processor2.BuildLicenseEmail(emailConfig, licenseType, customer, purchaseList);

					// A null text from BuildLicenseEmail means no window is shown.
					if (text != null)
					{
						ShowTextWindow textWindow = new ShowTextWindow();
						textWindow.Title = Messages.ResourceText25;
						textWindow.Owner = MainWindow;
						textWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
						textWindow.TextToShow = text;
						textWindow.ShowDialog();
					}
				}
			}
		}

		#endregion Out of customer detail script

		#endregion Command execution
	}
}
