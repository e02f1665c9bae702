/*
 * Collects encryption settings for decrypting a file with a key stored in a licence type, then
 * runs the DecryptFile operation asynchronously. Setting SelectedLicenseType hands the licence and
 * the shared settings object to CryptoParametersPanel. WindowLoaded binds the same settings as
 * DataContext, and the browse buttons write file paths into it. btnDecrypt_Click checks the key
 * name and the input file, then starts the operation behind a busy indicator. The callback reports
 * the outcome on the window's dispatcher.
 */
namespace Cylarel.Licensing.LicenseManager.Windows
{
    using System.Windows;
    using Cylarel.Licensing.Common;
    using Cylarel.Licensing.DataServiceClient.DataEntities;
    using System.IO;
    using System.Linq;
    using System;

    public partial class DecryptFileWindow 
    {
        private LicenseType license;
        /// <summary>
        /// Shared by the panel, data binding and the operation; the browse buttons and
        /// btnDecrypt_Click read and write its file and key fields.
        /// </summary>
        private EncryptionSettings settings;

        /// <summary>
        /// The setter also pushes the current settings to the panel, so the settings must be in
        /// place before the licence type is set.
        /// </summary>
        internal LicenseType SelectedLicenseType
        {
            get
            {
                return this.license;
            }
            set
            {
                this.license = value;
                this.CryptoParametersPanel.SelectedLicenseType = this.license;
                this.CryptoParametersPanel.CryptoSettings = this.settings;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // The panel gets the owning main window before the settings become the binding source.
            this.CryptoParametersPanel.MainWindow = this.OwnerMainWindow;
            DataContext = this.settings;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            var findDialog = new Microsoft.Win32.OpenFileDialog();
            findDialog.Title = "Search Encrypted File";
            findDialog.Filter = "Encrypted files|*.enc|All files|*.*";
            var result = findDialog.ShowDialog();
            if (result == true)
            {
                this.settings.EncryptedFile = findDialog.FileName;
                if (string.IsNullOrEmpty(this.settings.FileToEncrypt))
                {
                    // The default output is the input path plus .out, so data.enc gives
                    // data.enc.out; it is used only when no output path has been chosen yet.
                    this.settings.FileToEncrypt = findDialog.FileName + ".out";
                }
            }
        }

        private void btnExportBrowse_Click(object sender, RoutedEventArgs e)
        {
            var findDialog = new Microsoft.Win32.SaveFileDialog();
            findDialog.Title = "Location file";
            findDialog.Filter = "All files|*.*";
            var result = findDialog.ShowDialog();
            if (result == true)
            {
                this.settings.FileToEncrypt = findDialog.FileName;
            }
        }

        private void btnDecrypt_Click(object sender, RoutedEventArgs e)
        {
            // An empty key name ends the click without any message.
            if (!string.IsNullOrEmpty(this.settings.CryptoKeyName))
            {
                if (File.Exists(this.settings.EncryptedFile))
                {
                    // Looks up the custom value whose Name equals the chosen key name; no match or
                    // an empty value ends the click silently.
                    var keyF = this.SelectedLicenseType.CustomValues.FirstOrDefault(cv => cv.Name == this.settings.CryptoKeyName);
                    var xmlK = (keyF != null) ? keyF.CustomValue : null;
                    if (!string.IsNullOrEmpty(xmlK))
                    {
                      // RsaXmlKey is set to the XML of the Values element that Processor2 builds
                      // for the licence type's version.
                      this.settings.RsaXmlKey = this.OwnerMainWindow.Processor2.CreateVersionElement(this.SelectedLicenseType.Version, "Values").ToString();

                        // The busy indicator stays on until OperationResult clears it.
                        this.BusyIndicator.IsBusy = true;
                        string url = "DecryptFile";

                      
                        // The processor and the settings are the operation arguments, and the
                        // outcome arrives through OperationCallback.
                        OperationInvoker.InvokeOperation(url,
                            new object[] { this.OwnerMainWindow.Processor2, this.settings }, this.OperationCallback);

                    }
                }
                else
                {
                    var errorMessage = string.Format(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText38,
                        this.settings.EncryptedFile);
                    // A missing input file is reported as a fatal error, with its path formatted
                    // into ResourceText38.
                    this.OwnerMainWindow.ShowFatalError(errorMessage);
                }
            }
        }

       

        private void OperationCallback(OperationProcessingResult result)
        {
            // The result goes through Dispatcher.Invoke so BusyIndicator and MainWindow are
            // touched on the window's thread.
            this.Dispatcher.Invoke(new Action<OperationProcessingResult>(this.OperationResult), result);
        }

        /// <summary>
        /// Failures arrive at two levels. Code Error means the invocation itself failed, while
        /// an inner result in Data carries a failure of the decryption.
        /// </summary>
        private void OperationResult(OperationProcessingResult result)
        {
            // Busy is cleared first, whatever the outcome.
            this.BusyIndicator.IsBusy = false;
            if (result.Code == OperationProcessingCode.Error)
            {
                this.OwnerMainWindow.HandleException("Decrypt File error:", result.Exception);
            }
            else
            {
                // If Data is not a result, or its code is not Error, the decryption counts as done
                // and nothing is shown.
                var innerResult = result.Data as OperationProcessingResult;
                if (innerResult != null && innerResult.Code == OperationProcessingCode.Error)
                {
                    this.OwnerMainWindow.HandleException("Crypto key is not specified in license file or is wrong:",
                        innerResult.Exception);
                }
            }
        }
    }
}
