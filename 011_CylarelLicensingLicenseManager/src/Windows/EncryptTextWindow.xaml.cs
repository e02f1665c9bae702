/*
 * A dialog that encrypts text with key settings tied to a selected license. A caller assigns
 * SelectedLicense, which binds the shared EncryptionSettings object to the window and to
 * cryptoParametersView, and sets IsAdvancedMode, which switches the operation and the visible
 * controls. Browse fills the source box from a PrepareSourceWindow. Encrypt runs a named operation
 * on OwnerMainWindow.Processor2, and the result comes back through the Dispatcher into the output
 * box. From there the output can be saved to a file or copied to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Microsoft.Win32;
using System.IO;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Encryption options dialog window
    /// </summary>
    public partial class EncryptTextWindow : ChildWindow, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set through SelectedLicense; its Version and CustomValues are read when encrypting.
        /// </summary>
        LicenseType _license;

        /// <summary>
        /// Used as the window's DataContext, handed to cryptoParametersView, and passed as the
        /// settings argument to the encryption operation.
        /// </summary>
        EncryptionSettings _options;

        /// <summary>
        /// Starts true, but SetAssymetricKeyUIState only runs from the IsAdvancedMode setter, so
        /// the controls match the mode once a caller assigns it.
        /// </summary>
        bool _useAssymetricKey = true;

        /// <summary>
        /// Determines whether assymetric keys are used for encryption.
        /// </summary>
        /// <value>
        ///   <c>true</c> if assymetric keys are used for encryption; otherwise, <c>false</c>.
        /// </value>
        internal bool IsAdvancedMode
        {
            get
            {
                return _useAssymetricKey;
            }
            set
            {
                _useAssymetricKey = value;
                OnPropertyChanged("UseAssymetricKey");
                // Re-applies hint text, visibility and editability for the new mode right after
                // the change.
                SetAssymetricKeyUIState();
            }
        }

        internal LicenseType SelectedLicense
        {
            get
            {
                return _license;
            }
            set
            {
                // Assigning the license is what binds the window to the settings and hands both
                // the license and the settings to the parameters view.
                _license = value;
                     this.DataContext = _options;
              cryptoParametersView.SelectedLicenseType = _license;
                cryptoParametersView.CryptoSettings = _options;
            }
        }

        internal EncryptionSettings Settings
        {
            get { return _options; }
        }

        void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Handles Click event on the Browse button control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Browse_Click(object sender, RoutedEventArgs e)
        {
            PrepareSourceWindow pswnd = new PrepareSourceWindow();
            // Owned by and centred on the main window; the helper gets a reference back to this
            // dialog through EncryptWindow.
            pswnd.Owner = OwnerMainWindow;
            pswnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            pswnd.Title = Messages.ResourceText56;
            pswnd.EncryptWindow = this;
            bool? result = pswnd.ShowDialog();
            // ShowDialog gives null or false on cancel, and only an explicit true replaces the
            // source text.
            if (result.HasValue && result.Value)
            {
                sourceTextBox.Text = pswnd.CodeToEncrypt;
            }
        }

        /// <summary>
        /// Handles Click event on the EncryptButton control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EncryptButton_Click(object sender, RoutedEventArgs e)
        {
            // Encrypting needs a key name in the settings and a non-empty custom value of that
            // name on the license, or the click does nothing; e.g. CryptoKeyName "K" with no
            // custom field named "K" gives keyValue null and skips the run.
            if (!string.IsNullOrEmpty(_options.CryptoKeyName)) {
                var customFields = SelectedLicense.CustomValues;
                var customValue = customFields.Where(f => f.Name == _options.CryptoKeyName).FirstOrDefault();
                var keyValue = customValue != null ? customValue.CustomValue : null;
                if (!string.IsNullOrEmpty(keyValue)) {
                    // Stays busy until ProcessResult clears it.
                    busyIndicator.IsBusy = true;

                    var version = _license.Version;

                    // The public key is taken from the license version's element, turned into a
                    // string and stored on the settings before the operation reads them.
                    _options.RsaXmlKey = OwnerMainWindow.Processor2.CreateVersionElement(version, VariantNames.PublicKey).ToString();
                    // The mode only selects the operation name; both operations get the same
                    // argument array.
                    string operation = IsAdvancedMode ? "RsaEncryptFile" : "AesEncryptFile";
                    OperationInvoker.InvokeOperation(operation, new object[] { OwnerMainWindow.Processor2, sourceTextBox.Text, _options, Encoding.UTF8 },
                        (status) => {
                            // The completion callback is marshalled onto the window's Dispatcher
                            // so ProcessResult can update controls.
                            Dispatcher.Invoke((Action<OperationProcessingResult>)ProcessResult, status);
                        });
                }
            }
        }

        void ProcessResult(OperationProcessingResult status)
        {
            // Busy is cleared for every status, but the output changes only on Success, so a
            // failed run leaves the earlier output in place.
            busyIndicator.IsBusy = false;

            if (status.Code == OperationProcessingCode.Success)
            {
                outputTextBox.Text = status.Data as string;
            }
        }

        /// <summary>
        /// Set up UI elements visibility according to the type of encryption used.
        /// </summary>
        void SetAssymetricKeyUIState()
        {
            // The first lookup uses resources tied to this window type, for the hint label.
            ResourceManager rm = new ResourceManager(GetType());
            string labelResName = IsAdvancedMode ? "RSALabel" : "AESLabel";
            hintTextBlock.Text = rm.GetString(labelResName);

            // Advanced mode makes the crypto parameters editable and shows the option checkbox and
            // prepare button; the other mode collapses both.
            cryptoParametersView.IsEditing = IsAdvancedMode;
            optionCheckBox.Visibility = IsAdvancedMode ? Visibility.Visible : Visibility.Collapsed;
            prepareButton.Visibility = IsAdvancedMode ? Visibility.Visible : Visibility.Collapsed;

            // Description text comes from a separate named resource set in this assembly.
            rm = new ResourceManager(@"Cylarel.Licensing.LicenseManager.Resources.DescriptionResources", GetType().Assembly);
            string descrResName = IsAdvancedMode ? "EncryptionKeyDescription" : "EncryptionKeyDescription_AES";
            descriptionTextBlock.Text = rm.GetString(descrResName);
        }

        #region Handlers

        /// <summary>
        /// Handles the Loaded event of the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // The parameters view receives the main window only once the dialog has loaded.
            cryptoParametersView.MainWindow = OwnerMainWindow;
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private void btnSaveFile_Click(object sender, RoutedEventArgs e){
            string fileName=String.Empty;
            // With settings present, the target is EncryptedFile resolved against ProjectFile and
            // no dialog appears; the save dialog is used only when there are no settings.
            if (_options!=null)
            {
                fileName = Utilities.GetRootedPath(_options.EncryptedFile, _options.ProjectFile);
            }
            else{
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter="Text files (*.txt)|*.txt";
                saveFileDialog.DefaultExt=".txt";
                saveFileDialog.FileName = null;
                bool? result = saveFileDialog.ShowDialog();
                if (result == true)
                    fileName=saveFileDialog.FileName;
            }

            // An empty name, as after cancelling the dialog, skips writing.
            if (!String.IsNullOrEmpty(fileName))
            {
                // false overwrites an existing file instead of appending.
                StreamWriter writer = new StreamWriter(fileName, false);
                writer.Write(outputTextBox.Text);
                writer.Close();
            }
        }

        private void btnCopyToClip_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetDataObject(outputTextBox.Text); 
        }

    }
}
