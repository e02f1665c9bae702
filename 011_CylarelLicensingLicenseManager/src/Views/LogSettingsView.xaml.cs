/*
 * Code-behind for the log settings view: it loads its XAML and, when the view-log button is
 * clicked, passes the log path box and the saved LogFilePath setting to
 * LicenseControlFactory.BrowseDirectory.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using Cylarel.Licensing.DataServiceClient;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for LogSettingsView.xaml
    /// </summary>
    public partial class LogSettingsView : DataViewBase
    {
        public LogSettingsView()
        {
            InitializeComponent();
        }

        private void ViewLogButton_Click(object sender, RoutedEventArgs e)
        {
            LicenseControlFactory.BrowseDirectory(LogFilePathBox, Properties.Settings.Default.LogFilePath);
        }
    }
}
