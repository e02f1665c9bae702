/*
 * A settings dialog bound to the shared MainWindow.AppSettings. OK saves, and Cancel reloads the
 * stored values, dropping unsaved edits. Reset restores the defaults and then calls
 * EnsureDefaultSettings, leaving the dialog open for more changes.
 */
using System.Windows;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the dialog's busy overlay so other code can show it during long operations.
        /// </summary>
        internal Telerik.Windows.Controls.RadBusyIndicator BusyIndicator
        {
            get { return this.busyIndicator; }            
        }

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on Loaded, when Owner has been assigned; the owner is null if it is not a
            // MainWindow.
            this.aboutView.OwnerWindow = this.Owner as MainWindow;
            this.aboutView.SettingsDialog = this;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.AppSettings.Save();

            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.AppSettings.Reload();

            this.DialogResult = false;
        }

        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.AppSettings.Reset();

            MainWindow.EnsureDefaultSettings();
        }
    }
}
