using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Xml;
using Cylarel.Licensing.LicenseManager.ActivationWebService;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : DataViewBase
    {
        public AboutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes view before it is displayed for the first time
        /// </summary>
        private void AboutView_Loaded(object sender, RoutedEventArgs e)
        {
            // At design time the body is skipped, so design-time rendering does no license
            // lookups.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                var currentAssembly = this.GetType().Assembly.GetName();
                VersionText.Text = string.Format(Constants.AboutView_Label_DomainVersionFormat, currentAssembly.Version);
                var copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(this.GetType().Assembly, typeof(AssemblyCopyrightAttribute));
                if (copyright != null)
                {
                    CopyrightText.Text = copyright.Copyright;
                }

                // Both buttons are enabled only for a non-evaluation license. UpdateView disables
                // them again in its evaluation branch.
                ClearKeysButton.IsEnabled = !MainWindow.LicenseStatus.IsEvaluation;
                DeactivateButton.IsEnabled = !MainWindow.LicenseStatus.IsEvaluation;
                try
                {
                    // The customer info is stored encrypted under a custom key. When it is absent
                    // or empty the customer text is left untouched.
                    string customerInfo = MainWindow.License.GetCustomValue(Constants.CustomKey_CustomerInfo);
                    if (!string.IsNullOrEmpty(customerInfo))
                    {
                        XmlDocument xmlDocument = MainWindow.License.DecryptCustomerInfo(customerInfo);
                        // GetAttribute returns an empty string for a missing attribute, so a
                        // partial record still produces text.
                        var customerFirstName = xmlDocument.DocumentElement.GetAttribute(CustomerInfo.XmlAttribute_FirstName);
                        var customerLastName = xmlDocument.DocumentElement.GetAttribute(CustomerInfo.XmlAttribute_LastName);
                        var customerCompany = xmlDocument.DocumentElement.GetAttribute(CustomerInfo.XmlAttribute_Company);
                        string licensee = customerFirstName + Constants.AboutView_Text_LicenseeFirstLastNameDelimiter + customerLastName + Constants.AboutView_Text_LicenseeCompanyDelimiter + customerCompany;
                        // The result is the customer id, a delimiter, then first name, last name
                        // and company joined by their delimiters. For example, id 42 with Ann, Lee
                        // and X gives "42", delimiter, "Ann", delimiter, "Lee", delimiter, "X".
                        CustomerInfoText.Text = xmlDocument.DocumentElement.GetAttribute(CustomerInfo.XmlAttribute_CustomerId) + Constants.AboutView_Text_CustomerInfoDelimiter + licensee;
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is reported and loading carries on, so the remaining labels
                    // are still filled by UpdateView.
                    MainWindow.HandleException("Failed to read customer information.", ex);
                }
                UpdateView();
            }
        }


        /// <summary>
        /// Handles reset button click event
        /// </summary>
        private void ResetButton_Clicked(object sender, RoutedEventArgs e)
        {
            if (MainWindow.License != null)
            {
                // MessageBox.Show is modal, so the application shuts down only after the user
                // dismisses the message.
                MainWindow.License.ClearUnlockKeys();
                MessageBox.Show(Messages.ResourceText63, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Information);
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Switches the product back to evaluation and forces a new activation
        /// </summary>
        private void ResetToEvaluation()
        {
            // This sequence is shared by both deactivation paths: a call that fails to start and a
            // completed call.
            MainWindow.License.RemoveCustomValue("ActivationData");
            MainWindow.License.SwitchToEvaluation("Deactivated", "The product has been deactivated.");
            MainWindow.License.ForceActivation();
        }

        /// <summary>
        /// Handles deactivate button click event
        /// </summary>
        private void Deactivate_Clicked(object sender, RoutedEventArgs e)
        {
            LicenseControlFactory.ShowWaitCursor(MainWindow);
            // The same timeout setting, in seconds, is passed for both timeout arguments.
            ActivationServiceSoapClient client = ServiceHelpers.InitializeAwsClient(Constants.AWSServiceEndpointName_BasicHttpBinding_IActivationService, TimeSpan.FromSeconds(Settings.Default.AWSConnectTimeout), TimeSpan.FromSeconds(Settings.Default.AWSConnectTimeout));

            try
            {
                // The handler is attached before the async call starts, so the completion event
                // cannot be missed.
                client.DeactivateProductCompleted += new EventHandler<Cylarel.Licensing.LicenseManager.ActivationWebService.DeactivateProductCompletedEventArgs>(ActivationClient_DeactivateProductCompleted);
                client.DeactivateProductAsync(MainWindow.License.ProductID, MainWindow.License.ActivationKey);
            }
            catch (Exception exception)
            {
                // If the call cannot be started, no completion event will follow, so the cursor is
                // hidden and the reset is done here instead.
                LicenseControlFactory.HideWaitCursor(MainWindow);
                MainWindow.HandleException("Failed to deactivate the product.", exception);
                ResetToEvaluation();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Handles deactivate product completed event.
        /// </summary>
        private void ActivationClient_DeactivateProductCompleted(object sender, ActivationWebService.DeactivateProductCompletedEventArgs e)
        {
            LicenseControlFactory.HideWaitCursor(MainWindow);
            // The error is only reported. The local license is still reset to evaluation and the
            // application exits either way.
            if (e.Error != null)
            {
                MainWindow.HandleException("Product deactivation failed.", e.Error);
            }
            ResetToEvaluation();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Updates view label values
        /// </summary>
        private void UpdateView()
        {
            // Display priority is the unlock key first, then the evaluation notice, otherwise an
            // empty label.
            if (!string.IsNullOrEmpty(MainWindow.License.UnlockKey))
            {
                UnlockKeyText.Text = MainWindow.License.UnlockKey;
            }
            else if (MainWindow.LicenseStatus.IsEvaluation)
            {
                // TotalDays is fractional, so partial days are passed to the format. When there is
                // no expiry date, the current time is used instead.
                UnlockKeyText.Text = string.Format(Messages.ResourceText36, MainWindow.LicenseProperties2.EvaluationTimeLeft.TotalDays, MainWindow.LicenseProperties2.ExpiryDate.HasValue ? MainWindow.LicenseProperties2.ExpiryDate.Value : DateTime.Now);
                ClearKeysButton.IsEnabled = false;
                DeactivateButton.IsEnabled = false;
                EvaluationText.Text = Constants.AboutView_Text_LicenseeEvaluation;
            }
            else
            {
                UnlockKeyText.Text = string.Empty;
            }

            // The data contexts are reassigned on every update, so the status bindings follow the
            // current license objects.
            EvaluationText.DataContext = MainWindow.LicenseProperties2;
            StatusGrid.DataContext = MainWindow.LicenseStatus;
        }
    }
}
