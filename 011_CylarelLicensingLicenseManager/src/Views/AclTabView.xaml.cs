/*
 * Provides a docked tree-and-detail tab for managing user accounts: the tree is bound to the local
 * user list, and routed commands add a user, change a user's password or delete a user. Adding a
 * user asks for a name with ReadShortTextWindow, creates an approved user, registers it with
 * LocalData and the bound list, then navigates to it. A password change checks the old password by
 * recomputing its token, then stores a new salt and token or clears both. Deletion asks for
 * confirmation and then selects a neighbouring user. In this class only the password change calls
 * SaveChanges.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Windows;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class AclTabView : TreeDetailBaseView
    {
        internal override RadDocking DockingPanel
        {
            get { return DockingHost; }
        }

        /// <summary>
        /// Hands AclTree to the base view as the tree it works with.
        /// </summary>
        protected override RadTreeView TreeView
        {
            get { return AclTree; }
        }

        internal void LoadData()
        {
            var roleList = MainWindow.LocalData.RoleList;
            var userList = MainWindow.LocalData.UserList;
        }

        internal override void SetupBindings()
        {
            // The base setup runs first; if reading the user list throws, the error goes to
            // HandleGetObjectException and the tree stays unbound.
            base.SetupBindings();
            try
            {
                AclTree.ItemsSource = MainWindow.LocalData.UserList;
            }
            catch (Exception ex)
            {
                MainWindow.HandleGetObjectException(ex, ObfuscatedStringTable.UsersLoadContext);
            }
        }

        /// <summary>
        /// Users are leaf nodes, so no tree item is ever treated as having children.
        /// </summary>
        protected override bool ItemCanHaveChildren(RadTreeViewItem item)
        {
            return false;
        }

        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // Rebinds so the tree follows the LocalData of the new main window.
            SetupBindings();
        }

        private void AddNewUserExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ReadShortTextWindow window = new ReadShortTextWindow();
            window.Label = Messages.ResourceText75;
            window.Owner = (Window)MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Title = Messages.ResourceText53;
            // The search button is hidden because this prompt only takes a typed name.
            window.SearchButton.Visibility = Visibility.Collapsed;

            // A cancelled dialog or an empty name leaves the data unchanged.
            if (window.ShowDialog() == true && !string.IsNullOrEmpty(window.Value))
            {
                UserName user = UserName.CreateUserName(window.Value);
                user.IsApproved = true;
                user.PasswordFormat = 1;
                // The user is registered with the data context so it can be saved, and added to
                // the bound list so the tree shows it; the layout update comes before navigation
                // so the new item is laid out first.
                MainWindow.LocalData.AddToUserName(user);
                MainWindow.LocalData.UserList.Add(user);
                AclTree.UpdateLayout();
                NavigateToItem(user);
            }
        }

        private void AclUpdateCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled whenever local data is available, whatever is selected.
            e.CanExecute = MainWindow != null && MainWindow.LocalData != null;
        }

        private void ChangeUserPassExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            UserName user = CurrentSelection as UserName;
            RequestNewPasswordWindow window = new RequestNewPasswordWindow();
            window.Owner = (Window)MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Passing the stored password disables the old-password box when the user has none.
            window.OldPassword = user.Password;

            bool accepted = window.ShowDialog() == true;
            if (!accepted)
                return;

            // The old password is checked only if one is stored; a user without a password passes
            // on the dialog's OK alone.
            if (!string.IsNullOrEmpty(user.Password))
            {
                string oldHash = MainWindow.Processor2.ComputeUserToken(window.OldPassword, user, MainWindow.AppSettings.DataServiceValidationKey);
                accepted = oldHash == user.Password;
            }

            if (!accepted)
            {
                MainWindow.Message(Messages.ResourceText77, null);
                return;
            }

            if (window.NewPassword != window.ConfirmPassword)
            {
                MainWindow.Message(Messages.ResourceText13, null);
                return;
            }

            // An empty new password clears both salt and token, so the next change skips the
            // old-password check.
            if (string.IsNullOrEmpty(window.NewPassword))
            {
                user.Salt = null;
                user.Password = null;
            }
            else
            {
                // The new salt is set before ComputeUserToken receives the user, so the token is
                // computed against the updated user.
                user.Salt = Utilities.CreateSalt(5);
                user.Password = MainWindow.Processor2.ComputeUserToken(window.NewPassword, user, MainWindow.AppSettings.DataServiceValidationKey);
            }

            try
            {
                MainWindow.LocalData.UpdateObject(user);
                MainWindow.LocalData.SaveChanges();
            }
            catch (Exception ex)
            {
                MainWindow.HandleException(ObfuscatedStringTable.PasswordSaveContext, ex);
            }
        }

        private void ChangeUserPassCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = MainWindow != null && MainWindow.LocalData != null && CurrentSelection != null;
        }

        private void AclDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            object item = CurrentSelection;
            if (item == null)
                return;

            UserName user = null;
            string typeName = item.GetType().Name;
            string itemKind = "";
            string itemName = "";

            // Only user items are handled; any other selection returns without asking.
            if (typeName == ObfuscatedStringTable.UserTypeName)
            {
                itemKind = ObfuscatedStringTable.UserItemKind;
                user = item as UserName;
                itemName = user.Name;
            }
            else
            {
                return;
            }

            string question = string.Format(Messages.ResourceText11, itemKind, itemName);
            if (MessageBox.Show(question, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            object nextItem = null;
            if (user != null)
            {
                // The index is taken before removal so that the neighbour can be chosen
                // afterwards. With three users, deleting the one at index 2 leaves a count of 2,
                // so the index drops to 1 and the previous user is shown. Deleting the only user
                // gives -1, and nextItem stays null.
                int index = MainWindow.LocalData.UserList.IndexOf(user);
                MainWindow.LocalData.UserList.Remove(user);
                MainWindow.LocalData.DeleteObject(user);
                if (index >= MainWindow.LocalData.UserList.Count)
                    index--;
                if (index >= 0)
                    nextItem = MainWindow.LocalData.UserList[index];
            }
            ShowItem(nextItem);
        }
    }
}
