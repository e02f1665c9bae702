/*
 * Edits the Purchase held in the view's DataContext: it builds one form row per license format of
 * the purchase's license type, bound to the matching license rule, and manages custom values and
 * activations through grid commands. When the DataContext changes, the handler detaches rule
 * handlers from the old purchase and saves pending local edits. It then resolves parents, creates
 * rules if there are none, and rebuilds FormatsGrid while IsLoading and the purchase's UI binding
 * are active. DataPropertyChanged watches rules, custom values and the purchase, and outside that
 * window it queues ApplyChanges and UpdateObject on the dispatcher. Master settings drive the
 * IsCustomValueAllowed property and the custom value commands, while other commands fill the
 * licensee text, save a base64 package to disk and record activations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Client;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Windows;
using Microsoft.Win32;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Messages = Cylarel.Licensing.LicenseManager.Resources.Messages;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Interaction logic for PurchaseView.xaml
    /// </summary>
    public partial class PurchaseView : DataViewBase
    {
        /// <summary>
        /// Bindable flag for the XAML, false by default and refreshed from AppSettings.IsMaster. It
        /// is separate from the CustomValueAllowed CLR property below.
        /// </summary>
        public static readonly DependencyProperty IsCustomValueAllowedProperty = DependencyProperty.Register(
            "IsCustomValueAllowed",
            typeof(bool),
            typeof(PurchaseView),
            new PropertyMetadata(false));

        /// <summary>
        /// Plain CLR flag set for each shown purchase in DataContextChangedHandler and read by
        /// GenerateUnlockKeyCommand_CanExecute; it does not touch the dependency property.
        /// </summary>
        internal bool CustomValueAllowed
        {
            get { return _hasPackageFormat; }
            set { _hasPackageFormat = value; }
        }

        private bool _hasPackageFormat;

        /// <summary>
        /// Together with PurchaseViewLoaded, this refreshes the dependency property whether
        /// MainWindow is assigned before or after the view loads.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();

            if (MainWindow != null)
            {
                SetValue(IsCustomValueAllowedProperty, MainWindow.AppSettings.IsMaster);
            }
        }

        private void PurchaseViewLoaded(object sender, RoutedEventArgs e)
        {
            if (MainWindow != null)
            {
                SetValue(IsCustomValueAllowedProperty, MainWindow.AppSettings.IsMaster);
            }
        }

        /// <summary>
        /// Runs on every DataContext change and rebuilds the whole format form for the new
        /// purchase, or leaves it empty when the context is not a Purchase.
        /// </summary>
        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldContext = e.OldValue as Purchase;
            // The old purchase's rules are unsubscribed so edits to a purchase no longer shown
            // cannot queue ApplyChanges here; the new purchase's rules are subscribed in the loop
            // below.
            if (oldContext != null)
            {
                foreach (LicenseRule rule in oldContext.LicenseRule)
                {
                    rule.PropertyChanged -= DataPropertyChanged;
                }
            }

            var purchase = e.NewValue as Purchase;
            // Pending local edits are saved before another existing purchase is shown. Nothing is
            // saved when nothing is dirty or when the incoming purchase is still new in LocalData.
            if (MainWindow.LocalData.IsDirty && purchase != null && !MainWindow.LocalData.IsNew(purchase))
            {
                MainWindow.LocalData.SaveChanges();
            }

            // This keeps BtnClearSubEndDate_Click, which does not check for null itself, from
            // running without a purchase.
            ClearSubscriptionEndDateButton.IsEnabled = purchase != null;

            // While IsLoading is true, DataPropertyChanged ignores the change notifications raised
            // as controls are created and bound to the rules.
            IsLoading = true;

            //remove others
            FormatsGrid.RowDefinitions.Clear();
            // Rows and children must both be cleared, because AddFormRow appends to FormatsGrid
            // and the previous purchase's rows would otherwise remain.
            FormatsGrid.Children.Clear();

            if (purchase != null)
            {
                // BeginUIBinding and EndUIBinding bracket the rebuild; DataPropertyChanged checks
                // context.BindingUI so changes made in this span queue no saves.
                purchase.BeginUIBinding();
                
                // If LicenseType is still null after resolving parents, no rows are built and the
                // grid stays empty.
                if (purchase.LicenseType == null)
                {
                    MainWindow.LocalData.ResolvePurchaseParents(purchase);
                }

                if (purchase.LicenseType != null)
                {
                    // A purchase without rules gets them from UpdatePurchaseStatus first, since
                    // the loop looks up one rule per format by FormatID.
                    if (purchase.LicenseRule.Count == 0)
                    {
                        MainWindow.Processor2.UpdatePurchaseStatus(
                            MainWindow.LocalData,
                            purchase,
                            true);
                    }

                    // A Customer with CustomerID 0 gives true, while CustomerID -1 or no Customer
                    // gives false.
                    CustomValueAllowed = purchase.Customer != null && purchase.CustomerID >= 0;

                    var formats = purchase.LicenseType.LicenseFormat.OrderBy(l => l.Attribute);
                    foreach (LicenseFormat item in formats)
                    {
                        // Copying to a local variable lets the lambda capture this iteration's
                        // format.
                        var format = item;
                        LicenseRule rule = purchase.LicenseRule.Where(l => l.FormatID == format.FormatID).FirstOrDefault();
                        // The handler is attached before the licensee check, so the licensee rule
                        // written by CopyCommand_Executed is watched too even though it has no
                        // row.
                        rule.PropertyChanged += DataPropertyChanged;

                        // do not add licensee
                        if (item.Attribute != Literals.LICENSEE)
                        {
                            // Creates the editing control for this format and rule, then adds it
                            // as a new labelled row at the end of FormatsGrid.
                            Control control = LicenseControlFactory.CreateRuleControl(item, rule, MainWindow, LicenseControlFactory.EditUserData);
                            LicenseControlFactory.AddFormRow(item.Label, control, FormatsGrid);
                        }
                    }
                }

                purchase.EndUIBinding();
            }

            IsLoading = false;
        }

        /// <summary>
        /// The sender may be a LicenseRule, a LicenseCustomValue or the Purchase itself, and the
        /// owning purchase is taken from whichever it is.
        /// </summary>
        protected override void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.DataPropertyChanged(sender, e);

            LicenseRule rule = sender as LicenseRule;
            LicenseCustomValue customValue;
            customValue = sender as LicenseCustomValue;
            
            Purchase context;
            if (customValue != null)
            {
                context = customValue.Purchase;
            }
            else
            {
                rule = sender as LicenseRule;

                if (rule != null)
                    context = rule.Purchase;
                else
                    context = sender as Purchase;
            }
            // IsDirty notifications are ignored, as are senders that lead to no purchase.
            if (e.PropertyName != Literals.PROPERTYNAME_ISDIRTY && context != null)
            {
                var descriptor = MainWindow.LocalData.GetEntityDescriptor(sender);
                // Work is queued only for entities LocalData tracks with a pending change that are
                // not new, and only outside loading and UI binding.
                if (descriptor != null && descriptor.State != System.Data.Services.Client.EntityStates.Unchanged
                    && !MainWindow.LocalData.IsNew(sender) && !IsLoading && !context.BindingUI)
                {
                    // apply changes asynchronously
                    Dispatcher.BeginInvoke((Action)delegate()
                    {
                        ApplyChanges(true);

                        // only for rules
                        if (rule != null)
                        {
                            // For rules, UpdateObject is skipped while LocalData is applying
                            // changes; custom values are marked updated every time.
                            if (!MainWindow.LocalData.ApplyingChanges)
                                MainWindow.LocalData.UpdateObject(sender);
                        }
                        // for custom values
                        else if (customValue != null)
                        {
                            MainWindow.LocalData.UpdateObject(sender);
                        }                            
                    });
                }                
            }
        }

        /// <summary>
        /// Builds the licensee text from the license type and purchase and stores it in the
        /// licensee rule. Any failure, including a missing purchase, goes to HandleException.
        /// </summary>
        private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {

                var sale = DataContext as Purchase;

                var licensee = MainWindow.Processor2.GetPurchaseLicenseText(sale.LicenseType, sale);
                var rule = sale.GetRuleByAttribute(Literals.LICENSEE);
                rule.RuleValue = licensee;
            }
            catch (Exception exp)
            {
                MainWindow.HandleException(Literals.COLLECTVALUES_FOR_LICENSEE, exp);
            }
        }

        /// <summary>
        /// Enabled only when the purchase has a version with a non-empty UnlockKeyMask and
        /// IsUnlockKeyBased is true. A mask containing the PACKAGE literal also needs
        /// CustomValueAllowed, so such a mask with CustomerID -1 disables the command.
        /// </summary>
        private void GenerateUnlockKeyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            LicenseFormat nextFormat;

            var context = DataContext as Purchase;
            if (context != null && context.LicenseType != null && context.LicenseType.Version != null 
                && !String.IsNullOrEmpty(context.LicenseType.Version.UnlockKeyMask) && context.LicenseType.IsUnlockKeyBased(out nextFormat))
            {
                string mask = context.LicenseType.Version.UnlockKeyMask;

                e.CanExecute = !mask.Contains(Literals.PACKAGE) || CustomValueAllowed;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void DownloadPackageCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            string package = MainWindow.Processor2.GetPurchaseSummary(sale);
            // The summary is treated as base64 text, and nothing happens when it is null or empty.
            if (!string.IsNullOrEmpty(package))
            {
                var version = sale.LicenseType.Version;
                string defaultFileName = version.DefaultFileName;
                string extension = Path.GetExtension(defaultFileName);

                var dialog = new SaveFileDialog();
                // For DefaultFileName "lic.dat", the extension ".dat" becomes DefaultExt "dat" and
                // the proposed name is "lic". With no extension, DEFAULT_PACKAGE_EXTENSION is
                // used.
                dialog.DefaultExt = string.IsNullOrEmpty(extension) ? Literals.DEFAULT_PACKAGE_EXTENSION : extension.Substring(1);
                dialog.Filter = string.Format(Literals.PACKAGE_FILE_FILTER, dialog.DefaultExt);
                dialog.FileName = Path.GetFileNameWithoutExtension(defaultFileName);

                if (dialog.ShowDialog() == true)
                {
                    // If decoding or writing fails, the user is asked whether to retry: Yes
                    // repeats the attempt with the same file name and No stops. The finally block
                    // closes the stream after every attempt.
                    bool retry = true;
                    while (retry)
                    {
                        FileStream stream = null;
                        try
                        {
                            try
                            {
                                byte[] data = Convert.FromBase64String(package);
                                stream = File.Open(dialog.FileName, FileMode.Create, FileAccess.Write);
                                stream.Write(data, 0, data.Length);
                                retry = false;
                            }
                            catch (Exception exp)
                            {
                                string message = string.Format(Messages.ResourceText64, exp.Message, dialog.FileName);
                                if (MessageBox.Show(message, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Hand) == MessageBoxResult.No)
                                {
                                    retry = false;
                                }
                            }
                        }
                        finally
                        {
                            if (stream != null)
                            {
                                stream.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enabled whenever any DataContext is set.
        /// </summary>
        private void DownloadPackageCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = DataContext != null;
        }

        private void SetCustomValue(Purchase sale, CustomValues customValue)
        {
            // Names are compared with ==, which is case-sensitive. A sale that already has a
            // custom value with this name only gets a message, and nothing is added.
            var cstmVals = sale.LicenseCustomValue.Where(l => l.Name == customValue.Name);
            if (cstmVals.Count() > 0)
            {
                string msg = string.Format(Messages.ResourceText21, customValue.Name);
                MainWindow.Message(msg);
            }
            else
            {
                MainWindow.LocalData.AddCustomValueToSale(sale, customValue);
            }
        }

        private void AddCustomValueCommand_Executed(object sender, RoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            // Only for master settings. The new value takes the sale's LicenseID, or -1 when it
            // has none, and is added only when the dialog is confirmed with a non-empty name.
            if (sale != null && MainWindow.AppSettings.IsMaster)
            {
                var dlgCV = new CustomValueWindow
                {
                    Owner = MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                };

                var customValue = CustomValues.CreateCustomValues(sale.LicenseID.HasValue ? sale.LicenseID.Value : -1, "", false, false, false);
                customValue.ClearWhenExtension = false;
                customValue.OverrideWhenExtension = false;

                dlgCV.DataContext = customValue;

                if (dlgCV.ShowDialog() == true && !string.IsNullOrEmpty(customValue.Name))
                {
                    SetCustomValue(sale, customValue);
                }
            }
        }

        /// <summary>
        /// Each value is confirmed on its own when needConfirmation is set. Removal happens after
        /// the loop so the enumerated selection is not changed while it is being walked.
        /// </summary>
        private void DeleteCustomValuesItem(Purchase sale, IEnumerable<object> customValues, bool needConfirmation)
        {
            var toRemove = new List<LicenseCustomValue>();
            foreach (LicenseCustomValue customValue in customValues)
            {
                var message = string.Format(Messages.ResourceText11, Literals.VALUE, customValue.Name);
                var delete = true;
                if (needConfirmation)
                {
                    delete = (MessageBox.Show(message,
                         Messages.ResourceText48,
                         MessageBoxButton.YesNo,
                         MessageBoxImage.Question) == MessageBoxResult.Yes);
                }

                if( delete )
                {
                    toRemove.Add( customValue );
                }
            }
            foreach (var r in toRemove)
            {
                sale.LicenseCustomValue.Remove(r);
                // The value leaves the sale's collection and is also marked deleted in LocalData.
                MainWindow.LocalData.DeleteObject(r);
            }
        }

        private void DeleteCustomValueCommand_Executed(object sender, System.Windows.RoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            if (sale != null && MainWindow.AppSettings.IsMaster)
            {
                DeleteCustomValuesItem(sale, CustomValuesGrid.SelectedItems, true);
            }
        }

        private void EditCustomValueCommand_Executed(object sender, RoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            if (sale != null && MainWindow.AppSettings.IsMaster)
            {
                // Runs only when exactly one row is selected. The dialog edits a clone so Cancel
                // leaves the item untouched; on OK with a name, CopyProperties writes the clone
                // back and UpdateObject marks the item modified.
                if (CustomValuesGrid.SelectedItems.Count == 1)
                {
                    var dlgCV = new CustomValueWindow
                    {
                        Owner = MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    var item = CustomValuesGrid.SelectedItems[0] as LicenseCustomValue;
                    var customValue = item.Clone();
                    dlgCV.DataContext = customValue;

                    if (dlgCV.ShowDialog() == true && !string.IsNullOrEmpty(customValue.Name))
                    {
                        Utilities.CopyProperties(customValue, item);
                        MainWindow.LocalData.UpdateObject(item);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a form activation key
        /// </summary>
        private string GetActivationKey()
        {
            // Returns null when there is no purchase, no LicenseType matches its LicenseID, the
            // dialog is cancelled or the text is empty. Otherwise it returns BuildLicenseReport's
            // result for the entered text.
            string result = null;

            var sale = DataContext as Purchase;
            if (sale != null)
            {
                var license = MainWindow.LocalData.LicenseType.Where(l => l.LicenseID == sale.LicenseID).FirstOrDefault();
                if (sale != null && license != null)
                {
                    var messageForm = new RequestTextWindow()
                    {
                        Owner = MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        Title = Messages.ResourceText30,
                        Label = Messages.ResourceText67,
                        Height = 150
                    };

                    if (messageForm.ShowDialog() == true && !string.IsNullOrEmpty(messageForm.EnteredText))
                    {
                        result = MainWindow.Processor2.BuildLicenseReport(MainWindow.LocalData, license, sale, messageForm.EnteredText);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the key, the local current time and the first address in the local host's DNS
        /// entry; IpAddress stays empty when that list is empty.
        /// </summary>
        private void PopulateActivationByKey(Activations activation, string activationKey)
        {
            string strHostName = Dns.GetHostName();

            // set activation key into item
            activation.ActivationKey = activationKey;
            activation.ActivationDate = DateTime.Now;
            //obtain ip address
            activation.IpAddress = string.Empty;
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
            if (ipEntry != null)
            {
                IPAddress[] arrIP = ipEntry.AddressList;

                if (arrIP.Length > 0)
                {
                    activation.IpAddress = arrIP[0].ToString();
                }
            }
        }

        /// <summary>
        /// Adds new activation
        /// </summary>
        private void AddActivationsCount_Executed(object sender, System.Windows.RoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            if (sale != null)
            {
                // ActivationsAllowed must be set, positive and above ActivationsCount. With 3
                // allowed and 3 used the message is shown; with 2 used the key prompt opens.
                if ((sale.ActivationsAllowed != null) && (sale.ActivationsAllowed > 0) && (sale.ActivationsAllowed > sale.ActivationsCount))
                {
                    string activationKey = GetActivationKey();
                    if (!string.IsNullOrEmpty(activationKey))
                    {
                        // AddActivationToSale creates the entry and PopulateActivationByKey then
                        // fills in key, date and address.
                        var newActivation = MainWindow.LocalData.AddActivationToSale(sale, activationKey);
                        PopulateActivationByKey(newActivation, activationKey);
                    }
                }
                else
                {
                    MainWindow.Message(Messages.ResourceText06);
                }
            }
        }

        private void EditActivationsCount_Executed(object sender, System.Windows.RoutedEventArgs e)
        {
            // The key is asked for before the selection is checked. With no row selected,
            // SelectedItem is null and the entered key is dropped.
            string activationKey = GetActivationKey();
            if (!string.IsNullOrEmpty(activationKey) && ActivationsGrid.SelectedItems.Count < 2)
            {
                var item = ActivationsGrid.SelectedItem as Activations;
                if (item != null)
                    PopulateActivationByKey(item, activationKey);
            }
        }

        private void RemoveActivationCommand_Executed(object sender, System.Windows.RoutedEventArgs e)
        {
            var sale = DataContext as Purchase;
            if (sale != null)
            {
                var toRemove = new List<Activations>();
                // Each selected activation is confirmed on its own and collected first, so the
                // selection is not changed while it is being enumerated.
                foreach (Activations activation in ActivationsGrid.SelectedItems)
                {
                    string message = string.Format(Messages.ResourceText11, Literals.ACTIVATION, activation.ActivationID);
                    if (MessageBox.Show(message, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        toRemove.Add(activation);
                    }
                }

                foreach (var r in toRemove)
                {
                    sale.Activations.Remove(r);
                    // Unsaved activations only leave the collection, while saved ones are also
                    // marked deleted in LocalData.
                    if (!MainWindow.LocalData.IsNew(r))
                    {
                        MainWindow.LocalData.DeleteObject(r);
                    }
                }
                // SetActivationCount is called once all chosen activations have been removed.
                sale.SetActivationCount();
            }
        }

        private void BtnUnlock_Click(object sender, RoutedEventArgs e)
        {
            // The button sits in an activation row, so its DataContext is that row's activation.
            Activations activation = ((Button)sender).DataContext as Activations;

            if (activation != null)
            {
                Clipboard.SetDataObject(activation.ActivationKey);
            }
        }

        private void BtnClearSubEndDate_Click(object sender, RoutedEventArgs e)
        {
            Purchase purchase = DataContext as Purchase;
            purchase.SubscriptionEndDate = null;
        }
    }
}
