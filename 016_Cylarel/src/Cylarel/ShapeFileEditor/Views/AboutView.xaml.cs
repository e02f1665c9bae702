using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Cylarel.ShapeFileEditor.Resources;
using Cylarel.ShapeFileEditor.Windows;

namespace Cylarel.ShapeFileEditor.Views
{
    /// <summary>
    ///     Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : UserControl
    {
        /// <summary>
        /// Supplies the license, license state, license properties, the remote client and error
        /// reporting used throughout this view.
        /// </summary>
        private MainWindow mainWindow;
        /// <summary>
        /// Used only to show the busy indicator while deactivation talks to the server.
        /// </summary>
        private SettingsWindow settingsWindow;

        public AboutView()
        {
            this.InitializeComponent();
        }

        internal MainWindow OwnerWindow
        {
            get { return this.mainWindow; }
            set { this.mainWindow = value; }
        }

        internal SettingsWindow SettingsDialog
        {
            get { return this.settingsWindow; }
            set { this.settingsWindow = value; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // In the designer the whole body is skipped, so the markup defaults stay visible.
            if (!DesignerProperties.GetIsInDesignMode(this)) {
                var assemblyName = this.GetType().Assembly.GetName();
                this.versionText.Text = string.Format(Cylarel.ShapeFileEditor.Resources.Messages.ControlPointSettings_1, assemblyName.Version);

                var copyrightAttr = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(this.GetType().Assembly, typeof(AssemblyCopyrightAttribute));
                if (copyrightAttr != null) {
                    this.copyrightText.Text = copyrightAttr.Copyright;
                }

                // Both buttons are enabled only for non-evaluation licenses.
                this.deactivateButton.IsEnabled = !this.mainWindow.LicenseState.IsEvaluation;
                this.clearKeysButton.IsEnabled = !this.mainWindow.LicenseState.IsEvaluation;

                // A failure while reading or decrypting customer info is reported, and loading
                // goes on so FillLicenseInfo still runs.
                try {
                    var cinfo = this.mainWindow.License.GetCustomValue(Constants.CUSTOMER_INFO);
                    if (!string.IsNullOrEmpty(cinfo)) {
                        var unlockKeyXml =
                            this.mainWindow.License.DecryptCustomerInfo(cinfo);
                        var firstName = unlockKeyXml.DocumentElement.GetAttribute(Constants.FIRST_NAME);
                        var lastName = unlockKeyXml.DocumentElement.GetAttribute(Constants.LAST_NAME);
                        var companyName = unlockKeyXml.DocumentElement.GetAttribute(Constants.COMPANY_NAME);
                        // Missing XML attributes read as empty strings, so first "A", last "B",
                        // company "C" and comment "X" show as "X - A B - C".
                        var message = firstName + " " + lastName + " - " + companyName;
                        this.customerInfoText.Text = unlockKeyXml.DocumentElement.GetAttribute(Constants.COMMENT) + " - " + message;
                    }
                }
                catch (Exception ex) {
                    this.mainWindow.HandleLoadError(Constants.LICENSE_CHECK_ERROR, ex);
                }
                this.FillLicenseInfo();
                return;
            }
        }


        /// <summary>
        /// Does nothing when no license object exists; otherwise clears the keys, tells the user,
        /// and exits.
        /// </summary>
        private void btnClearLicensingData_Click(object sender, RoutedEventArgs e)
        {
            if (this.mainWindow.License != null) {
                this.mainWindow.License.ClearUnlockKeys();
                MessageBox.Show(Cylarel.ShapeFileEditor.Resources.Messages.LocalizedString20, Cylarel.ShapeFileEditor.Resources.Messages.LocalizedString03, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                Application.Current.Shutdown();
            }
        }

        private void PerformDeactivation()
        {
            this.mainWindow.License.RemoveCustomValue(Constants.LIMIT_USAGE);
            //We need to switch to evaluation so that the user will be able to make
            //another activation from a different PC later.
            this.mainWindow.License.SwitchToEvaluation(Constants.ONE_MONTH_DURATION, Constants.EVALUATION_PERIOD);
            this.mainWindow.License.ForceActivation();
        }

        /// <summary>
        /// Awaiting here keeps the UI responsive; the busy indicator covers the remote call.
        /// </summary>
        private async void btnDeactivate_Click(object sender, RoutedEventArgs e)
        {
            this.settingsWindow.BusyIndicator.IsBusy = true;
            try {
                await this.mainWindow.AwsClient.DeactivateProductAsync();
            }
            catch (Exception ex) {
                this.mainWindow.HandleLoadError(Constants.DEACTIVATION_ERROR, ex);
            }
            finally {
                // The finally block runs even when the server call fails, so local deactivation
                // and shutdown always happen after the attempt.
                this.settingsWindow.BusyIndicator.IsBusy = false;
                this.PerformDeactivation();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Chooses one status: a stored unlock key wins, then evaluation info, otherwise blank.
        /// </summary>
        private void FillLicenseInfo()
        {
            if (!string.IsNullOrEmpty(this.mainWindow.License.UnlockKey)) {
                this.licenseStatusText.Text = this.mainWindow.License.UnlockKey;
            }
            else if (this.mainWindow.LicenseState.IsEvaluation) {
                // Shows the remaining evaluation days and the expiry date, using the current time
                // when no expiry date is set.
                this.licenseStatusText.Text = string.Format(Cylarel.ShapeFileEditor.Resources.Messages.LocalizedString10,
                    this.mainWindow.LicenseProperties.EvaluationTimeLeft.TotalDays,
                    this.mainWindow.LicenseProperties.ExpiryDate.HasValue ? this.mainWindow.LicenseProperties.ExpiryDate.Value : DateTime.Now);
                this.clearKeysButton.IsEnabled = false;
                this.deactivateButton.IsEnabled = false;

                this.evaluationText.Text = Constants.EVELUATION_VERSION_MESSAGE;
            }
            else {
                this.licenseStatusText.Text = string.Empty;
            }
            // Data contexts are set in every branch so bindings reflect the current license
            // objects.
            this.evaluationText.DataContext = this.mainWindow.LicenseProperties;
            this.licensePanel.DataContext = this.mainWindow.LicenseState;
        }
    }
}
