/*
 * Shows the issued keys of the license type in the DataContext, in a grid backed by a Telerik data
 * service source. The source is built once, on the first load with a LicenseType, together with
 * its LicenseID filter and the grid's ItemsSource and IsBusy bindings. Each later load only
 * reloads that source. Deleting saves all removals in one SaveChanges call and then reloads, and a
 * button in each row copies that row's unlock key to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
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
    /// Interaction logic for IssuedKeysView.xaml
    /// </summary>
    public partial class IssuedKeysView : DataViewBase
    {
        RadDataServiceDataSource dataSource;

        /// <summary>
        /// Every DataContext change reloads, but LoadKeys does nothing unless the context is a
        /// LicenseType.
        /// </summary>
        private void CustomerListView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LoadKeys();
        }

        internal void LoadKeys()
        {
            LicenseType licenseType = DataContext as LicenseType;
            if (licenseType != null)
            {

                // The LicenseID filter is set only here, from the license type present when the
                // source is created; later calls reuse that filter.
                if (dataSource == null)
                {
                    dataSource = new RadDataServiceDataSource()
                    {
                        AutoLoad = true,
                        DataServiceContext = MainWindow.LocalData,
                        QueryName = "IssuedKeys"
                    };
                    dataSource.LoadedData += new EventHandler<LoadedDataEventArgs>(dataSource_LoadedData);


                    dataSource.FilterDescriptors.Add(new FilterDescriptor("LicenseID", FilterOperator.IsEqualTo, licenseType.LicenseID));
                    // The grid binds to the source's Data and IsBusy, so its rows and busy
                    // indicator update as the source loads.
                    IssuedKeysGrid.SetBinding(DataControl.ItemsSourceProperty, new Binding("Data") {Source = dataSource});
                    IssuedKeysGrid.SetBinding(GridViewDataControl.IsBusyProperty, new Binding("IsBusy") {Source = dataSource});
                }
                try
                {
                    // Errors that arrive after the load starts are reported through
                    // dataSource_LoadedData; this catch covers only those thrown by Load itself.
                    dataSource.Load();
                }
                catch (Exception ex)
                {
                    MainWindow.HandleException("Error loading issued keys.", ex);
                }

            }
        }

        private void DeleteKey_Click(object sender, RoutedEventArgs e)
        {
            List<IssuedKeys> itemsToDelete = new List<IssuedKeys>();
            // Copying the selection first keeps the loop from walking the grid's live
            // SelectedItems while objects are being deleted.
            foreach (IssuedKeys entity in IssuedKeysGrid.SelectedItems)         
                itemsToDelete.Add(entity);

            foreach (IssuedKeys item in itemsToDelete)
            {
                MainWindow.LocalData.DeleteObject(item);
            }
            try
            {
                // All deletions are sent in one SaveChanges call; on failure the error is shown
                // and the reload below still runs.
                MainWindow.LocalData.SaveChanges();
            }
            catch (Exception ex)
            {
                MainWindow.HandleException("Error deleting keys.", ex);
            }
            LoadKeys();
        }

        private void CopyKey_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            // The button sits in a grid row, so its DataContext is that row's IssuedKeys; any
            // other context copies nothing.
            IssuedKeys key = button.DataContext as IssuedKeys;
            if (key != null)
            {
                Clipboard.SetDataObject(key.UnlockKey);
            }
        }

        void dataSource_LoadedData(object sender, LoadedDataEventArgs e)
        {
            try
            {

                if (e.HasError)
                {
                    MainWindow.HandleException("Error loading issued keys.", e.Error);
 
                    // Marking the error as handled keeps the data source from treating it as
                    // unhandled after it has been shown.
                    e.MarkErrorAsHandled();
                }

            }
            catch (Exception ex)
            {
                MainWindow.HandleException("Error loading issued keys.", ex);

            }
        }
    }
}
