/*
 * Edit-form code for the single EMailConfig set as DataContext. It copies the SMTP password
 * between the PasswordBox and the entity in both directions. It sets the configuration file path
 * and attachment file paths from open-file dialogs. Attachments are added and deleted through the
 * main window's local data.
 */
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Microsoft.Win32;


namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for EMailConfigView.xaml
    /// </summary>
    public partial class EMailConfigView : DataViewBase
    {
        /// <summary>
        /// PasswordBox.Password is not a dependency property and cannot be data-bound, so this
        /// handler and the PasswordChanged handler copy the value by hand.
        /// </summary>
        private void PasswordBox_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EMailConfig email = this.DataContext as EMailConfig;
            if (email != null)
            {
                // IsLoading is raised only while the box is filled from the entity.
                this.IsLoading = true;
                this.SmtpPasswordBox.Password = email.SmtpPassword;
                this.IsLoading = false;
            }
        }

        private void pbSmtpPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            EMailConfig email = this.DataContext as EMailConfig;
            if (email != null)
            {
                email.SmtpPassword = this.SmtpPasswordBox.Password;
            }
        }

        private void btnConfigFileBrowseClick(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "*.config|*.config";
            dialog.DefaultExt = ".config";

            bool? result = dialog.ShowDialog();
            // FilePath changes only when the dialog is confirmed. Cancelling leaves the previous
            // path.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                var email = this.DataContext as EMailConfig;
                if (email != null)
                {
                    email.FilePath = dialog.FileName;
                }
            }
        }

        private void btnAttachmentAddClick(object sender, RoutedEventArgs e)
        {
            var email = this.DataContext as EMailConfig;

            this.MainWindow.LocalData.AddAttachmentToEMail(email);
        }

        private void btnAttachmentDeleteClick(object sender, RoutedEventArgs e)
        {
            EMailConfig email = this.DataContext as EMailConfig;
            // The selection is copied into a separate list first, because removing attachments
            // could change SelectedItems while it is being enumerated.
            var attachmentsToRemove = new List<Attachments>();
            foreach (Attachments attachment in this.AttachmentsGrid.SelectedItems)
            {
                attachmentsToRemove.Add(attachment);
            }
            foreach (var attachment in attachmentsToRemove)
            {
                // Remove attachment from the e-mail configuration
                email.Attachments.Remove(attachment);

                // Delete the attachment
                this.MainWindow.LocalData.DeleteObject(attachment);
            }
        }

        private void btnAttachmentBrowseClick(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "*.*|*.*";

            bool? result = dialog.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                // The button's DataContext is the attachment row it sits in, so the chosen file
                // goes to that row only.
                var att = ((Button)sender).DataContext as Attachments;
                if (att != null)
                {
                    att.FileURI = dialog.FileName;
                }
            }
        }
    }
}
