/*
 * A dialog that takes the key typed into UnlockKeyBox and stores it on the License passed to the
 * constructor. It then asks the owning main window's AwsClient for an activation key and shows a
 * non-empty result in ActivationKeyBox. IsAwsCalled tells the caller afterwards whether such a key
 * arrived.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Cylarel.Licensing;
using Cylarel.ShapeFileEditor.Resources;

namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for EvaluationWindow.xaml
    /// </summary>
    public partial class EvaluationWindow : Window
    {
        License lic;
        bool isAwsCalled = false;
        public string UnlockKey
        {
            get
            {
                // Spaces and line breaks are removed so that a key pasted across lines becomes one
                // token, e.g. "AB CD\r\nEF" gives "ABCDEF". "\r\n" is replaced before "\n" so that
                // no stray "\r" is left behind.
                return UnlockKeyBox.Text.Replace(" ", "").Replace("\r\n", "").Replace("\n", "");
            }
        }
        public string ActivationKey
        {
            get
            {
                return ActivationKeyBox.Text.Replace(" ", "").Replace("\r\n", "").Replace("\n", "");
            }
        }

        /// <summary>
        /// Becomes true only when a non-empty activation key comes back, and nothing resets it.
        /// </summary>
        public bool IsAwsCalled { get { return this.isAwsCalled; } }

        public EvaluationWindow(License license)
        {
            InitializeComponent();
            this.lic = license;
        }


        private async void button1_Click(object sender, RoutedEventArgs e)
        {
            // Trim also rejects input made only of tabs or other whitespace that the property does
            // not strip.
            if (!string.IsNullOrEmpty(this.UnlockKey.Trim()))
            {
                // The key is stored on the license before the request, so it stays set even if the
                // request fails or returns nothing.
                lic.UnlockKey = this.UnlockKey;
                this.BusyIndicator.IsBusy = true;
                // Requires the dialog's Owner to be a MainWindow, whose AwsClient sends the
                // request and whose HandleLoadError reports failures.
                var mainWindow = this.Owner as MainWindow;
                var instance = mainWindow.AwsClient;
                try
                {
                    string result = await instance.ActivateProductGetKeyAsync(true);
                    // The busy indicator is cleared on both the success path and the exception
                    // path.
                    this.BusyIndicator.IsBusy = false;
                    if (!string.IsNullOrEmpty(result))
                    {
                        isAwsCalled = true;
                        ActivationKeyBox.Text = result;
                        MessageBox.Show(Messages.LocalizedString02, Messages.LocalizedString03, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                catch (Exception ex)
                {
                    this.BusyIndicator.IsBusy = false;
                    mainWindow.HandleLoadError(Helper.UnexpectedErrorMessage, ex);
                }
            }
            else
            {
                MessageBox.Show(Messages.EvaluationWindow_Message3);
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the link with the system's default handler for that URI.
            System.Diagnostics.Process.Start(e.Uri.ToString());
        }
    }
}
