/*
 * Shows the customers on an email stop list in a grid fed by a Telerik data-service data source,
 * and lets the user add a customer chosen through a search dialog or delete selected entries. The
 * data source is wired to the main window's local data context whenever the main window changes,
 * and add and remove work on that same context. Each change is saved with SaveChanges and then
 * LoadEMailStopList reloads the source. After each load, OnEMailStopListDataLoaded fetches the
 * related Customer of every loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Cylarel.Licensing.LicenseManager.Resources;
using Telerik.Windows.Controls.DataServices;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Windows;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for EMailStopListView.xaml
    /// </summary>
    public partial class EMailStopListView : ChildView
    {
        #region Public Methods

        /// <summary>
        /// Called when the main window of the view changes.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // The data source and the add and remove handlers share one context, so a reload after
            // SaveChanges shows what was just stored; the page size comes from the application
            // settings.
            if (this.MainWindow != null)
            {
                try
                {
                    this.radDataServiceDataSource.DataServiceContext = this.MainWindow.LocalData;
                    this.radDataServiceDataSource.PageSize = this.MainWindow.AppSettings.EMailStopListPageSize;
                }
                catch (Exception ex)
                {
                    // Wiring failures are reported through the main window rather than thrown, and
                    // the load below still runs.
                    this.MainWindow.HandleException(Strings.DataSourceFindError, ex);
                }
            }

            // Reload so the grid reflects the newly attached context.
            this.LoadEMailStopList();
        }
        #endregion

        #region Methods

        private void OnAddEMailToStopListClicked(object sender, RoutedEventArgs e)
        {
            SearchCustomerWindow loSearchWindow = new SearchCustomerWindow();
            loSearchWindow.Owner = this.MainWindow;
            loSearchWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // The search dialog is modal and centred on the main window; it sets CustomerID before
            // it closes with a true result.
            bool? lbDialogResult = loSearchWindow.ShowDialog();
            if (lbDialogResult == true && lbDialogResult.HasValue)
            {
                if (loSearchWindow.CustomerID != null)
                {
                    try
                    {
                        // The lookup by CustomerID makes a duplicate add a silent no-op: nothing
                        // is inserted or saved, and the list is not reloaded.
                        EmailStopList loEmailStopList = this.MainWindow.LocalData.EmailStopList.Where(
                            c => c.CustomerID == loSearchWindow.CustomerID.Value).FirstOrDefault();

                        //If customer is not in stop list, add him to it.
                        if (loEmailStopList == null)
                        {
                            EmailStopList loEmail = new EmailStopList();
                            loEmail.CustomerID = loSearchWindow.CustomerID.Value;

                            // AddToEmailStopList only marks the entity for insertion; SaveChanges
                            // sends it, and the reload makes the new row appear.
                            this.MainWindow.LocalData.AddToEmailStopList(loEmail);
                            this.MainWindow.LocalData.SaveChanges();

                            this.LoadEMailStopList();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.MainWindow.HandleException(Strings.LoadCustomerError, ex);
                    }
                }
            }
        }

        private void OnRemoveEMailFromStopListClicked(object sender, RoutedEventArgs e)
        {
            List<EmailStopList> removeList = new List<EmailStopList>();

            // Each selected row gets its own yes/no prompt, so with three rows selected and two
            // answered yes, only those two are deleted.
            foreach (EmailStopList item in this.StopGrid.SelectedItems)
            {
                string message = string.Format(Messages.ResourceText11, Strings.Email, item.CustomerID);
                MessageBoxResult result = MessageBox.Show(message, Messages.ResourceText48,
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    removeList.Add(item);
                }
            }

            // Deletions are marked only after every prompt has been answered.
            foreach (EmailStopList item in removeList)
            {
                this.MainWindow.LocalData.DeleteObject(item);
            }

            // SaveChanges runs even when no row was confirmed, and the reload below runs whether
            // or not the save failed.
            try
            {
                this.MainWindow.LocalData.SaveChanges();
            }
            catch (Exception ex)
            {
                this.MainWindow.HandleException(Strings.DeleteStopListEMailsError, ex);
            }

            this.LoadEMailStopList();
        }

        /// <summary>
        /// Completion handler of the data source load; on success it also loads each row's Customer
        /// navigation property.
        /// </summary>
        private void OnEMailStopListDataLoaded(object sender, LoadedDataEventArgs e)
        {
            try
            {
                if (e.HasError)
                {
                    this.MainWindow.HandleException(Strings.LoadEMailsError, e.Error);

                    //this is to prevent exception handling for the same exception.
                    e.MarkErrorAsHandled();
                }
                else
                {
                    // LoadProperty issues one request per row in the current view, so the page
                    // size bounds how many requests follow a load.
                    foreach (EmailStopList item in this.radDataServiceDataSource.DataView)
                    {
                        this.MainWindow.LocalData.LoadProperty(item, "Customer");
                    }
                }
            }
            catch (Exception ex)
            {
                this.MainWindow.HandleException(Strings.ProcessDataError, ex);
            }
        }


        private void LoadEMailStopList()
        {
            try
            {
                // Synchronous failures of starting the load use the same message as errors
                // reported by the load callback.
                this.radDataServiceDataSource.Load();
            }
            catch (Exception ex)
            {
                this.MainWindow.HandleException(Strings.LoadEMailsError, ex);
            }
        }
        #endregion
	}
}
