using System.Windows;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Edits a custom value of a license type or of a sale: the caller sets the value as
    /// DataContext and keeps it when the dialog returns true.
    /// </summary>
    public partial class CustomValueWindow : Window
    {
        public CustomValueWindow()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
