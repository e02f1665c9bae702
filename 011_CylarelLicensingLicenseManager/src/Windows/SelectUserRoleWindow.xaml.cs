/*
 * Dialog for picking roles. When it loads, the grid is filled from the owning main window's role
 * list, and after OK the caller reads SelectedRoles.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace Cylarel.Licensing.LicenseManager.Windows
{
	/// <summary>
	/// Interaction logic for SelectUserRoleWindow.xaml
	/// </summary>
	public partial class SelectUserRoleWindow : Window
	{

        private MainWindow _mainWindow;

		public SelectUserRoleWindow()
		{
            InitializeComponent();
		}

        public ObservableCollection<object> SelectedRoles
		{
			get
			{
				return rolesGridView.SelectedItems;
			}
		}

        /// <summary>
        /// Owner must be a MainWindow before Loaded fires, or this is null and window_Loaded fails.
        /// The first match is cached for later reads.
        /// </summary>
        private MainWindow CurrentMainWindow
        {
            get
            {
                if (_mainWindow == null && Owner != null)
                    if (Owner is MainWindow)
                        _mainWindow = (MainWindow)Owner;

                return _mainWindow;
            }
        }


        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            rolesGridView.ItemsSource = CurrentMainWindow.LocalData.RoleList;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
	}
}
