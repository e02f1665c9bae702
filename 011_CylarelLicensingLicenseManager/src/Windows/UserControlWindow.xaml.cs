/*
 * Shows a plain OK/Cancel dialog whose ScrollViewer callers fill with their own content, then read
 * DialogResult.
 */
using System.Windows;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.UserDataEditor;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.ServiceModel;
using System.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for UserControlWindow.xaml
    /// </summary>
    public partial class UserControlWindow : Window
    {
        public UserControlWindow ()
        {
            InitializeComponent ();
        }

        public ScrollViewer Viewer
        {
            // Callers place their control through this viewer; the window itself never reads or
            // validates that content.
            get
            {
                return contentViewer;
            }
        }

        private void okButton_Click ( object sender, RoutedEventArgs e )
        {
            // Setting DialogResult closes the window and makes ShowDialog return true; Cancel
            // returns false.
            DialogResult = true;
        }

        private void cancelButton_Click ( object sender, RoutedEventArgs e )
        {
            DialogResult = false;
        }
    }
}
