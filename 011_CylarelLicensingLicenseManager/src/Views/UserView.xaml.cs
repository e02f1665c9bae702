/*
 * Edits the role memberships of the UserName set as DataContext. OnAddRole shows
 * SelectUserRoleWindow and adds each chosen role that is not already present, both to user.Roles
 * and as a link in LocalData. OnDeleteRole removes the grid's selected roles the same way, so the
 * collection and the data-context links stay in step.
 */
using System.Collections.Generic;
using System.Windows;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Windows;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class UserView : DataViewBase
    {
        public UserView()
        {
            InitializeComponent();
        }

        private void OnAddRole(object sender, RoutedEventArgs e)
        {
            SelectUserRoleWindow window = new SelectUserRoleWindow();
            window.Owner = (Window)MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            if (window.ShowDialog() != true)
                return;

            UserName user = DataContext as UserName;
            if (user == null)
                return;

            foreach (Roles role in window.SelectedRoles)
            {
                // Skipping roles the user already has keeps a duplicate link from being added.
                if (!user.Roles.Contains(role))
                {
                    user.Roles.Add(role);
                    MainWindow.LocalData.AddLink(user, ObfuscatedStringTable.RolesAddLinkProperty, role);
                }
            }
        }

        private void OnDeleteRole(object sender, RoutedEventArgs e)
        {
            UserName user = DataContext as UserName;
            // The selection is copied first, so removing roles cannot change SelectedItems while
            // it is being enumerated.
            List<Roles> selectedRoles = new List<Roles>();
            foreach (Roles role in RoleGrid.SelectedItems)
            {
                selectedRoles.Add(role);
            }

            foreach (Roles role in selectedRoles)
            {
                user.Roles.Remove(role);
                MainWindow.LocalData.DeleteLink(user, ObfuscatedStringTable.RolesDeleteLinkProperty, role);
            }
        }
    }
}
