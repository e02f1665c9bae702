/*
 * Dialog for moving purchases from one license type to another. The caller fills the From, To and
 * SaleList dependency properties before showing it, and reads back DialogResult and
 * DeleteOldLicense afterwards. While the dialog is open, the detail view shows whichever purchase
 * is selected in the grid.
 */
namespace Cylarel.Licensing.LicenseManager.Windows
{
    using System.Collections.ObjectModel;
    using System.Windows;

    using Cylarel.Licensing.DataServiceClient.DataEntities;

    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for UpgradeLicensesWindow.xaml
    /// </summary>
    public partial class UpgradeLicensesWindow : ChildWindow
    {
        #region Public Properties

        /// <summary>
        /// Gets the purchase list
        /// </summary>
        public ObservableCollection<Purchase> SaleList
        {
            get
            {
                // There is no setter, so the list stays at its null default unless a value is set
                // on SaleListProperty directly.
                return (ObservableCollection<Purchase>)this.GetValue(SaleListProperty);
            }
        }

        public LicenseType From
        {
            get
            {
                var result = (LicenseType)GetValue(FromProperty);
                return result;
            }
            set
            {
                SetValue(FromProperty, value);
            }
        }
        public LicenseType To
        {
            get
            {
                return (LicenseType)GetValue(ToProperty);
            }
            set
            {
                SetValue(ToProperty, value);
            }
        }
        public bool DeleteOldLicense
        {
            get
            {
                // IsChecked is nullable, so an indeterminate (null) check box counts as false.
                return this.DeleteOldLicenseCheckBox.IsChecked ?? false;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Handle window loaded event (setup)
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes the owner's main window to the detail view only once the window has loaded.
            this.PurchaseDetailView.MainWindow = this.OwnerMainWindow;
        }

        /// <summary>
        /// Handle OK button click event
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // A true result is the only confirmation the caller sees.
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }


        #endregion
        /// <summary>
        /// All three properties default to null, so From, To and SaleList return null until
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(LicenseType), typeof(UpgradeLicensesWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(LicenseType), typeof(UpgradeLicensesWindow), new PropertyMetadata(null));
        public static readonly DependencyProperty SaleListProperty = DependencyProperty.Register("SaleList", typeof(ObservableCollection<Purchase>), typeof(UpgradeLicensesWindow), new PropertyMetadata(null));

        private void LicenseCollectionView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The detail view's data context follows the grid selection and becomes null when
            // nothing is selected.
            this.PurchaseDetailView.DataContext = this.PurchaseGrid.SelectedItem;
        }
    }
}
