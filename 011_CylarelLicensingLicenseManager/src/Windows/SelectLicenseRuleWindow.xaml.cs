/*
 * A dialog that shows the owner main window's rules in a grid when it loads and exposes the grid's
 * selected items. OK and Cancel set DialogResult to true or false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public partial class SelectLicenseRuleWindow : ChildWindow
    {
        public SelectLicenseRuleWindow()
        {
            InitializeComponent();
        }

        public ObservableCollection<object> SelectedRules
        {
            // The grid's live selection is returned. Callers read it after the dialog returns
            // true.
            get { return this.rulesGrid.SelectedItems; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The source is assigned on load, after the caller has set the owner.
            this.rulesGrid.ItemsSource = OwnerMainWindow.Rules;

        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
