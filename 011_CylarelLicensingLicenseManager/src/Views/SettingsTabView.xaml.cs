/*
 * Settings tab that passes the main window to its data-settings and about views and switches the
 * UI culture when a language is picked. A command creates fresh random hex strings for the data
 * service validation and decryption keys. The command is enabled only while the tab control shows
 * its third tab (index 2).
 */
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cylarel.Licensing.CommonUI;
using Telerik.Windows.Controls;
using System.Security.Cryptography;

namespace Cylarel.Licensing.LicenseManager.Views
{
	/// <summary>
	/// Interaction logic for SettingsTabView.xaml
	/// </summary>
    public partial class SettingsTabView : DataViewBase
    {
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();

            dataSettingsView.MainWindow = MainWindow;
            aboutView.MainWindow = MainWindow;
        }

        /// <summary>
        /// keyLength counts hex characters: keyLength / 2 random bytes become two uppercase hex
        /// digits each. For example, 128 gives 64 bytes and 128 characters, and 48 gives 24 bytes
        /// and 48 characters. An odd length is rounded down, so 127 gives 126 characters.
        /// </summary>
        private string CreateKey(int keyLength = 128)
        {
            byte[] randomNumber = new byte[keyLength / 2];
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(randomNumber);

            StringBuilder builder = new StringBuilder(keyLength);
            for (int i = 0; i < randomNumber.Length; i++)
                builder.Append(string.Format("{0:X2}", randomNumber[i]));

            return builder.ToString();
        }

        private void cbLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cultureComboBox.SelectedItem != null)
            {
                CultureManager.UICulture = cultureComboBox.SelectedItem as System.Globalization.CultureInfo;
            }
        }

        private void btnAdvGenerateKeys_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow.AppSettings.DataServiceValidationKey = CreateKey();
            MainWindow.AppSettings.DataServiceDecryptionKey = CreateKey(48);
        }

        private void btnAdvGenerateKeys_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // A tab control that is not there yet counts as disabled.
            e.CanExecute = settingsTabControl != null && settingsTabControl.SelectedIndex == 2;
        }
    }
}
