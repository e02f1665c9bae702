/*
 * Edits a license type's encryption settings through combo boxes whose items are the license
 * type's custom values. SelectedLicenseType fills the provider and key combo boxes and preselects
 * the entry named ~license_EncryptionKey~. The CryptoSettings setter then binds the settings
 * object and runs the selection handlers once to copy the current key value and provider number
 * into it, so the license type must be set first. Selection handlers and the create buttons write
 * back into the shared cryptoSettings object and the selected custom values, while IsEditing shows
 * or hides the create buttons.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Strings = global::Cylarel.Licensing.LicenseManager.Properties.Resources;
using Version = global::Cylarel.Licensing.DataServiceClient.DataEntities.Version;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for CryptoParametersView.xaml
    /// </summary>
    public partial class CryptoParametersView : ChildView
    {
        public CryptoParametersView()
        {
            InitializeComponent();
        }

        private LicenseType data;
        internal LicenseType SelectedLicenseType
        {
            get { return data; }
            set
            {
                data = value;
                // Both combo boxes list the same custom values collection; the provider and key
                // entries are told apart only by which item is selected in each.
                providerComboBox.ItemsSource = data.CustomValues;
                keyComboBox.ItemsSource = data.CustomValues;
                var cryptoKeyName =
                    data.CustomValues.Where(column => column.Name == "~license_EncryptionKey~")
                        .FirstOrDefault();
                // When no entry has that name, the key selection is left as it was.
                if (cryptoKeyName != null)
                    keyComboBox.SelectedItem = cryptoKeyName;
            }
        }

        private bool isInlineEditMode;
        internal bool IsEditing
        {
            get { return isInlineEditMode; }
            set
            {
                isInlineEditMode = value;
                refreshButtonsVisibility();
            }
        }

        private CustomValues SelectedCryptoKeyName
        {
            get { return keyComboBox.SelectedItem as CustomValues; }
        }

        private CustomValues SelectedCryptoProvider
        {
            get { return providerComboBox.SelectedItem as CustomValues; }
        }

        private EncryptionSettings cryptoSettings;
        internal EncryptionSettings CryptoSettings
        {
            get { return cryptoSettings; }
            set
            {
                cryptoSettings = value;
                // An empty or missing key name is replaced by the resource default before binding,
                // so the bound name is not blank.
                if (string.IsNullOrEmpty(cryptoSettings.CryptoKeyName))
                    cryptoSettings.CryptoKeyName = Strings.DefaultCryptoKeyName;
                DataContext = cryptoSettings;
                // The handlers are called directly with null event args to push the current combo
                // selections into the new settings; the provider handler reads data.Version, so
                // SelectedLicenseType must already be set.
                rcCryptoKeyName_OnSelectionChanged(keyComboBox, null);
                rcCryptoProvider_OnSelectionChanged(providerComboBox, null);
                // A provider number still negative after syncing falls back to the version's
                // provider number.
                if (cryptoSettings.CryptoProvider < 0)
                {
                    Version version = data.Version;
                    cryptoSettings.CryptoProvider = version.CryptoProvider;
                }
            }
        }

        private void rcCryptoKeyName_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CryptoSettings != null)
            {
                if (SelectedCryptoKeyName != null)
                {
                    string cryptoKey = SelectedCryptoKeyName.CustomValue;
                    // An empty custom value keeps the previously stored key rather than clearing
                    // it.
                    if (!string.IsNullOrEmpty(cryptoKey))
                        cryptoSettings.CryptoKey = cryptoKey;
                    // Generating a key writes into the selected key entry, so the button is
                    // enabled only while one is selected.
                    generateKeyButton.IsEnabled = true;
                }
                else
                    generateKeyButton.IsEnabled = false;
            }
        }

        private void rcCryptoProvider_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CryptoSettings != null)
            {
                Version version = data.Version;
                if (SelectedCryptoProvider != null)
                {
                    indexComboBox.IsEnabled = true;
                    // The selected entry's value is passed with the version's provider number as
                    // the second argument, and the result becomes the settings' provider number.
                    cryptoSettings.CryptoProvider = ResourceLoader.GetInteger(SelectedCryptoProvider.CustomValue, version.CryptoProvider);
                }
                else
                {
                    indexComboBox.IsEnabled = false;
                    cryptoSettings.CryptoProvider = version.CryptoProvider;
                }
            }
        }

        private void rcCryptoProviderIndex_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the chosen index as text in the selected provider entry;
            // cryptoSettings.CryptoProvider is not updated until the provider selection handler
            // runs again.
            if (SelectedCryptoProvider != null && indexComboBox.SelectedIndex >= 0)
                SelectedCryptoProvider.CustomValue = indexComboBox.SelectedIndex.ToString();
        }

        private void cbKeySelectNew_Click(object sender, RoutedEventArgs e)
        {
            Version version = data.Version;
            // Without a selected provider or index, the version's provider number is used;
            // otherwise the number already stored in the settings.
            int keyId = SelectedCryptoProvider == null || indexComboBox.SelectedIndex < 0
                            ? version.CryptoProvider
                            : cryptoSettings.CryptoProvider;

            string cryptoKey = MainWindow.Processor2.GetLicenseTypeName(keyId);
            // The same result is written both to the selected key entry and to the settings.
            SelectedCryptoKeyName.CustomValue = cryptoKey;
            cryptoSettings.CryptoKey = cryptoKey;
        }

        private void cbProviderSelectionNew_Click(object sender, RoutedEventArgs e)
        {
            Version version = data.Version;
            int keyId = SelectedCryptoProvider == null || indexComboBox.SelectedIndex < 0
                            ? version.CryptoProvider
                            : cryptoSettings.CryptoProvider;
            var text = MainWindow.Processor2.GetLicenseTypeName(keyId);
            var cryptoKeyName = getNextNameAndCreateCustomValue(Strings.CryptoKeyName, text).Name;
            cryptoSettings.CryptoKeyName = cryptoKeyName;
        }

        private void cbProviderSelectionNew_OnClick(object sender, RoutedEventArgs e)
        {
            Version version = data.Version;
            // Unlike the other create buttons, only the index selection decides which provider
            // number is used.
            int keyId = indexComboBox.SelectedIndex < 0
                            ? version.CryptoProvider
                            : cryptoSettings.CryptoProvider;
            var newName = getNextNameAndCreateCustomValue(Strings.CryptoProviderName, keyId.ToString()).Name;
            cryptoSettings.CryptoProviderName = newName;
        }

        /// <summary>
        /// Builds a name not yet used by the license type's custom values, creates a custom value
        /// with that name holding the given text, adds it to the license type through LocalData and
        /// returns it.
        /// </summary>
        private CustomValues getNextNameAndCreateCustomValue(string baseName, string secret)
        {
            var textFormat = baseName + " ({0})";

            var lsNewName = baseName;
            var i = 1;
            // Example: with base "Key" and both "Key" and "Key (2)" taken, the loop moves on to
            // "Key (3)"; the suffix starts at 2 because i is pre-incremented from 1.
            while (SelectedLicenseType.CustomValues.Where(v => v.Name == lsNewName).Count() > 0)
                lsNewName = string.Format(textFormat, ++i);

            var result = CustomValues.CreateCustomValues(SelectedLicenseType.LicenseID, lsNewName, false, false, false);
            result.CustomValue = secret;
            MainWindow.LocalData.AddCustomValueToLicenseType(SelectedLicenseType, result);

            return result;
        }

        private void refreshButtonsVisibility()
        {
            // indexComboBox.IsEnabled is also set by the provider selection handler, so whichever
            // of the two runs last decides its state.
            createProviderButton.Visibility = IsEditing ? Visibility.Visible : Visibility.Collapsed;
            createKeyNameButton.Visibility = IsEditing ? Visibility.Visible : Visibility.Collapsed;
            generateKeyButton.Visibility = IsEditing ? Visibility.Visible : Visibility.Collapsed;
            indexComboBox.IsEnabled = IsEditing;

        }
    }
}
