/*
 * Lets the user pick a data directory through a browse helper and edit the stored data provider
 * and connection string through a modal connection dialog. The dialog is seeded with the current
 * settings, and its values are written back to the settings only when the user confirms it.
 */
using System.Data.Services.Client;
using Microsoft.Win32;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Windows;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.Common;
using System.Windows;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class DataSettingsView : DataViewBase
    {
        public DataSettingsView()
        {
            InitializeComponent();
        }
        private void BrowseButton_Click(object sender, RoutedEventArgs e) // For the Browse button.
        {
            LicenseControlFactory.BrowseDirectory(PathBox, MainWindow.GetDataDirectory(true));
        }
        private void ConnectionButton_Click(object sender, RoutedEventArgs e)
        {
            DatabaseConnectionWindow dialog = new DatabaseConnectionWindow(Settings.Default.DataProvider, Settings.Default.ConnectionString);
            dialog.Owner = MainWindow;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog returns a nullable bool, so only an explicit true (OK) copies the values
            // back; cancelling or closing the window leaves the settings as they were.
            if (dialog.ShowDialog() == true)
            {
                Settings.Default.DataProvider = dialog.DatabaseProvider;
                Settings.Default.ConnectionString = dialog.ConnectionString;
            }
        }
    }
}
