/*
 * Lists the e-mail configurations held in the main window's local data as a flat tree, and handles
 * the add, copy, remove and paste commands for them. SetupBindings binds the tree to
 * LocalData.EmailList and runs again whenever the main window changes. Copy turns the selected
 * configuration and its attachments into XML text on the clipboard, without Username and Password.
 * Paste reads that layout back into a new configuration. Each handler that creates or removes a
 * configuration changes both EmailList and the local data store, and then moves the tree to the
 * affected item.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using System.Xml.Linq;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for EMailConfigTabView.xaml
    /// </summary>
    public partial class EMailConfigTabView : TreeDetailBaseView
    {
        internal override RadDocking DockingPanel
        {
            get
            {
                return this.DockingHost;
            }
        }

        /// <summary>
        /// Gets the TreeView of the EMailConfigTabView
        /// </summary>
        protected override RadTreeView TreeView
        {
            get
            {
                return this.EmailTree;
            }
        }

        #region Bindings 

        internal override void SetupBindings()
        {
            base.SetupBindings();

            try
            {
                this.EmailTree.ItemsSource = this.MainWindow.LocalData.EmailList;
            }
            catch (Exception ex)
            {
                // A failure while reading EmailList goes to the main window's handler, tagged
                // "EMailConfigs", instead of leaving this method.
                this.MainWindow.HandleGetObjectException(ex, "EMailConfigs");
            }
        }
        #endregion

        #region Treeview
        protected override bool ItemCanHaveChildren(RadTreeViewItem treeViewItem)
        {
            // Returning false makes every item a leaf, so configurations show as a flat list.
            return false;
        }
        #endregion

        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            // Rebinding here points the tree at the new main window's EmailList. Without it, the
            // tree would still show the previous window's list.
            this.SetupBindings();
        }

        #region Command bindings

        private void AddEMailConfigCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // AddEMailConfig creates the entity in local data. The separate EmailList.Add below is
            // what makes it appear in the tree.
            EMailConfig newEMailConfig = this.MainWindow.LocalData.AddEMailConfig();
            newEMailConfig.Name = LicenseManager.Resources.Labels.NewEmailConfig;
            this.MainWindow.LocalData.EmailList.Add(newEMailConfig);
            // Forces the tree to build the new item's container before NavigateToItem tries to
            // reach it.
            this.EmailTree.UpdateLayout();
            this.NavigateToItem(newEMailConfig);
        }

        private void CanExecuteAddEMailConfigCommandHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void CopyEMailConfigCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            EMailConfig email = this.EmailTree.SelectedItem as EMailConfig;
            // The same exclusions are applied to the configuration element and to every attachment
            // element.
            List<string> exclusions = new List<string>();
            exclusions.Add("Username");
            exclusions.Add("Password");

            XElement el = new XElement(Labels.EmailConfigElementName);
            el.CopyFromObject(email, exclusions: exclusions);

            foreach (Attachments attachment in email.Attachments)
            {
                var newAttachment = new XElement(Labels.AttachmentElementName);
                // Each attachment becomes a child element of the configuration element, which is
                // the layout the paste handler reads back.
                newAttachment.CopyFromObject(attachment, exclusions: exclusions, isFullCopy: false);
                el.Add(newAttachment);
            }
            // The clipboard receives plain XML text, and the paste handler reads it back as a
            // string.
            Clipboard.SetDataObject(el.ToString());
        }

        private void CanExecuteCopyEMailConfigCommandHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null
                && this.MainWindow.LocalData != null
                && this.EmailTree != null
                && this.EmailTree.SelectedItem != null)
            {
                // Even with a selection, copying stays disabled under an evaluation license.
                e.CanExecute = !this.MainWindow.LicenseStatus.IsEvaluation;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void RemoveEMailConfigCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            object selectedItem = this.CurrentSelection;

            if (selectedItem != null)
            {
                EMailConfig email = null;

                // Dispatch is by runtime type name. Only "EMailConfig" is recognized, and any
                // other type leads to no prompt and no change.
                string type = selectedItem.GetType().Name;

                //Get object type and name for message.
                string name = "";
                string value = "";
                bool knownType = true;
                switch (type)
                {
                    case "EMailConfig":
                        name = LicenseManager.Resources.Labels.Email;
                        email = selectedItem as EMailConfig;
                        value = email.Name;
                        break;
                    default:
                        knownType = false;
                        break;
                }
                // Ask user if object should be delete with name
                if (knownType)
                {
                    string msg = String.Format(Messages.ResourceText11, name, value);

                    if (System.Windows.MessageBox.Show(msg, Messages.ResourceText48, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question)
                        == System.Windows.MessageBoxResult.Yes)
                    {
                        object nextObject = null;

                        if (email != null)
                        {
                            // The index is taken before removal so the neighbour can be selected.
                            // Example: with 3 items, removing index 2 leaves a count of 2, so the
                            // index drops to 1 and the new last item is shown. Removing the only
                            // item gives -1, so ShowItem gets null.
                            int currentIndex = MainWindow.LocalData.EmailList.IndexOf(email);
                            MainWindow.LocalData.EmailList.Remove(email);
                            // The item leaves the visible list and is also deleted from the local
                            // data store.
                            MainWindow.LocalData.DeleteObject(email);
                            if (currentIndex >= MainWindow.LocalData.EmailList.Count)
                            {
                                currentIndex--;
                            }

                            if (currentIndex >= 0)
                            {
                                nextObject = MainWindow.LocalData.EmailList[currentIndex];
                            }
                        }
                        ShowItem(nextObject);
                    }
                }
            }
        }

        private void PasteEMailConfigCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            string data = (string)iData.GetData(typeof(string));

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver stops the clipboard text from pulling
                // in DTD entities or external documents while it is parsed.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XElement license;
                using (XmlReader reader = XmlReader.Create(new StringReader(data), settings))
                {
                    license = XElement.Load(reader);
                }
                // Only XML whose root is the e-mail configuration element is accepted. Any other
                // well-formed XML leaves the list unchanged.
                if (license.Name == Labels.EmailConfigElementName)
                {
                    EMailConfig email = this.MainWindow.LocalData.AddEMailConfig();
                    email.CopyFromXml(license);
                    // The name is the new-configuration label followed by the copied name
                    // attribute, or the label alone when that attribute is absent.
                    email.Name = Labels.NewEmailConfig + (license.Attribute(Labels.NameAttibuteName) != null ? license.Attribute(Labels.NameAttibuteName).Value : "");

                    foreach (var el in license.Elements(Labels.AttachmentElementName))
                    {
                        // Each attachment element becomes a new attachment created under the
                        // pasted configuration and then filled from that element.
                        var attachment = this.MainWindow.LocalData.AddAttachmentToEMail(email);
                        attachment.CopyFromXml(el);
                    }
                    this.MainWindow.LocalData.EmailList.Add(email);
                    this.EmailTree.UpdateLayout();
                    this.NavigateToItem(email);
                }
            }
            catch
            {
            }
        }

        private void CanExecutePasteEMailConfigCommandHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            // Unlike copy, paste needs no selection. It is allowed whenever the window, the
            // license status and the tree exist, and the license is not an evaluation.
            if (this.MainWindow != null
                && this.MainWindow.LicenseStatus != null
                && this.EmailTree != null)
            {
                e.CanExecute = !this.MainWindow.LicenseStatus.IsEvaluation;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        #endregion
    }
}
