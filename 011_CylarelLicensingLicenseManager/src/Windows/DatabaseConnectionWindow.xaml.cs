/*
 * Edits a database provider and connection string. The incoming string is split into parts keyed
 * by upper-case name, and these fill the server, database, file, user and password fields. The
 * string is rebuilt from the fields each time ConnectionString is read, so the owner gets the
 * edited values after a true DialogResult. The test button opens a connection with the current
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Interaction logic for DatabaseConnectionWindow.xaml
    /// </summary>

    // This window is for testing and choosing a database connection.
    public partial class DatabaseConnectionWindow : Window
    {
        private DatabaseProvider initialProvider;
        /// <summary>
        /// Maps each trimmed upper-case key to its raw split pair; the value in the pair is left
        /// untrimmed.
        /// </summary>
        private Dictionary<string, string[]> connectionParts;

        /// <summary>
        /// Shows the provider and the parts of the connection string (data source, initial
        /// catalog, database file, integrated security or user and password) for editing.
        /// </summary>
        public DatabaseConnectionWindow(DatabaseProvider provider, string connectionString)
        {
            InitializeComponent();
            initialProvider = provider;
            // A null string is treated as empty, which gives an empty map and empty fields.
            connectionParts = ParseConnectionString(connectionString ?? string.Empty);
            ProviderComboBox.ItemsSource = Enum.GetValues(typeof(DatabaseProvider));
            ProviderComboBox.SelectedItem = provider;
            ServerBox.Text = GetPart("DATA SOURCE");
            DatabaseBox.Text = GetPart("INITIAL CATALOG");
            FilePathBox.Text = GetPart("ATTACHDBFILENAME");
            UserNameBox.Text = GetPart("USER ID");
            PasswordInput.Password = GetPart("PASSWORD");
            // Only the presence of the key is checked, not its value; with no key and no user
            // name, Windows authentication is chosen, while "User ID=sa;Password=x" selects SQL
            // authentication.
            bool integrated = connectionParts.ContainsKey("INTEGRATED SECURITY") || UserNameBox.Text.Length == 0;
            WindowsAuthRadio.IsChecked = integrated;
            SqlAuthRadio.IsChecked = !integrated;
        }

        private string GetPart(string key)
        {
            string[] pair;
            // pair[1] holds the value; a missing key yields an empty string.
            return connectionParts.TryGetValue(key, out pair) ? pair[1].Trim() : string.Empty;
        }

        public DatabaseProvider DatabaseProvider => (DatabaseProvider)ProviderComboBox.SelectedItem;
        /// <summary>
        /// Rebuilt on every read, so it reflects the current field values; it is null for providers
        /// other than SqlServer2008.
        /// </summary>
        public string ConnectionString => BuildConnectionString();

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void TestButton_Click(object sender, RoutedEventArgs e)
        {
            Cursor previous = Cursor;
            // A wait cursor is shown while the connection is opened, and the previous cursor is
            // put back afterwards.
            Cursor = Cursors.Wait;
            SqlServerHelper.OpenConnection((DatabaseProvider)ProviderComboBox.SelectedItem, ConnectionString, false);
            Cursor = previous;
        }
        private Dictionary<string, string[]> ParseConnectionString(string connectionString)
        {
            Dictionary<string, string[]> result = new Dictionary<string, string[]>();
            foreach (string part in connectionString.Split(';'))
            {
                // Parts that do not split into exactly two pieces are skipped: empty parts from a
                // trailing ';' are dropped, and so is "Password=a=b", which splits into three. A
                // repeated key keeps its last value.
                string[] pair = part.Split('=');
                if (pair.Length == 2)
                {
                    result[pair[0].Trim().ToUpper()] = pair;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null for any provider other than SqlServer2008.
        /// </summary>
        private string BuildConnectionString()
        {
            string result = null;
            // We're making a SQL connection string
            if ((DatabaseProvider)ProviderComboBox.SelectedItem == DatabaseProvider.SqlServer2008)
            {
                // The server clause always comes first; the database and file clauses are added
                // only when their trimmed text is not empty, but the untrimmed text is what gets
                // appended.
                result = string.Format(ObfuscatedStringTable.dco, ServerBox.Text);
                if (DatabaseBox.Text.Trim() != string.Empty)
                {
                    result = result + ObfuscatedStringTable.dcp + DatabaseBox.Text;
                }
                if (FilePathBox.Text.Trim() != string.Empty)
                {
                    result = result + ObfuscatedStringTable.dcq + FilePathBox.Text;
                }
                if (WindowsAuthRadio.IsChecked == true)
                {
                    // Integrated security
                    result += ObfuscatedStringTable.dcr;
                }
                else
                {
                    // Our own security
                    result += string.Format(ObfuscatedStringTable.dcs, UserNameBox.Text, PasswordInput.Password);
                }
                // When the server text equals one specific value, a further fixed clause is
                // appended.
                if (ServerBox.Text == ObfuscatedStringTable.dct)
                {
                    result += ObfuscatedStringTable.dcu;
                }
            }
            return result;
        }
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = ObfuscatedStringTable.dcv;
            if (dialog.ShowDialog() == true)
            {
                // The chosen file becomes the database file part of the rebuilt string.
                FilePathBox.Text = dialog.FileName;
            }
        }
    }
}
