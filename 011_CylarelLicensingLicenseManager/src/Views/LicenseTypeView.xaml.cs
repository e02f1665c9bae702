/*
 * Drives the license type editor: when a LicenseType becomes the DataContext, the view loads that
 * type's custom values and license formats, subscribes to their change notifications, marks which
 * rule definitions are already included, and binds name-sorted views to the grids. The rule and
 * format buttons turn rule definitions into formats or take them away again. When the license
 * status allows it, custom values can be added, edited, removed, copied, cut and pasted as
 * clipboard XML. Property changes on formats and custom values flow through DataPropertyChanged
 * into MainWindow.LocalData. Sales can be created or imported for the current type and are then
 * selected in SalesView. Nearly every member goes through MainWindow, so it must be set
 * (OnMainWindowChanged) before these handlers run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Client;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Data;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class LicenseTypeView : DataViewBase
    {


        /// <summary>
        /// Defaults to false and is set only in OnMainWindowChanged, from
        /// LicenseStatus.IsMethodAllowed. The custom value handlers below check IsMethodAllowed
        /// directly rather than reading this property.
        /// </summary>
        public static readonly DependencyProperty IsCustomValueAllowedProperty =
            DependencyProperty.Register("IsCustomValueAllowed", typeof(bool), typeof(LicenseTypeView), new PropertyMetadata(false));


        /// <summary>
        /// Passes the new main window on to the child pieces that need it and binds the rule grid
        /// to the window's shared Rules list. The IsIncluded flags on that list are rewritten
        /// whenever the data context changes.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();

            // The selector comes from the view's resources. If it is missing or of another type,
            // the as-cast yields null and the owner assignment is skipped.
            LicenseRuleEditTemplateSelector templateSelector = this.Resources["templateSelector"] as LicenseRuleEditTemplateSelector;

            if (templateSelector != null)
            {
                templateSelector.OwnerWindow = this.MainWindow;
            }

            this.SalesView.MainWindow = this.MainWindow;

            this.IssuedKeyPanel.MainWindow = this.MainWindow;

            // Captured once per main window change, so a later change to LicenseStatus is not
            // reflected until the window is set again.
            SetValue(IsCustomValueAllowedProperty, this.MainWindow.LicenseStatus.IsMethodAllowed);

            this.RuleGrid.ItemsSource = this.MainWindow.Rules;
        }

        /// <summary>
        /// Forwards edits to LocalData.UpdateObject, but only for CustomValues and LicenseFormat
        /// senders. Every other sender is left to the base handler alone.
        /// </summary>
        protected override void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.DataPropertyChanged(sender, e);

            CustomValues cs = sender as CustomValues;
            LicenseFormat format = sender as LicenseFormat;
            if (cs != null || format != null)
            {
                // Change events raised while LocalData.ApplyingChanges is true are not forwarded.
                if (!this.MainWindow.LocalData.ApplyingChanges)
                {
                    this.MainWindow.LocalData.UpdateObject(sender);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole view state for the new LicenseType. It loads its lists, resets every
        /// rule's IsIncluded flag, drops formats whose feature is not enabled, rebinds sorted grid
        /// views and clears all selections. When the new context is not a LicenseType, only
        /// SalesView is updated, and it receives null.
        /// </summary>
        private void LicenseTypeView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;

            if (licenseType != null)
            {
                try
                {
                    // Only license types that LocalData does not report as new have their lists
                    // loaded from the data context. New ones keep whatever collections they
                    // already hold.
                    if (!MainWindow.LocalData.IsNew(licenseType))
                    {
                        this.IsLoading = true;                        

                        this.MainWindow.LocalData.LoadContextObjectList(licenseType);

                        foreach (var customValue in licenseType.CustomValues)
                        {
                            // Unsubscribing before subscribing keeps exactly one handler per item,
                            // even when the same license type is shown again and its items are
                            // re-enumerated.
                            customValue.PropertyChanged -= DataPropertyChanged;
                            customValue.PropertyChanged += DataPropertyChanged;
                        }

                        foreach (var format in licenseType.LicenseFormat)
                        {
                            format.PropertyChanged -= DataPropertyChanged;
                            format.PropertyChanged += DataPropertyChanged;
                        }

                        this.IsLoading = false;
                    }
                }
                catch (Exception ex)
                {
                    this.MainWindow.HandleException("Failed to load custom values for license type", ex);
                }

                // Every rule is first marked not included, so flags left over from the previously
                // shown license type do not carry over.
                foreach (LicenseRuleDefinition ld in this.MainWindow.Rules)
                {
                    ld.IsIncluded = false;
                }

                // Formats to drop are gathered first and removed afterwards, because removing from
                // LicenseFormat inside the foreach over it would invalidate the enumeration.
                List<LicenseFormat> lstToRemove = new List<LicenseFormat>();

                foreach (LicenseFormat format in licenseType.LicenseFormat)
                {
                    if (this.MainWindow.DataOperations.HasFeature(format.Attribute))
                    {
                        // Assumes every feature-enabled format attribute has a matching rule in
                        // MainWindow.Rules; First throws InvalidOperationException otherwise.
                        LicenseRuleDefinition loDefinition = this.MainWindow.Rules.First(l => l.Attribute == format.Attribute);
                        loDefinition.IsIncluded = true;
                    }
                    else
                    {
                        lstToRemove.Add(format);
                    }
                }

                // Each dropped format is unhooked, deleted in LocalData and removed from the
                // type's collection. Its later removal is not reported through
                // DataPropertyChanged.
                foreach (LicenseFormat format in lstToRemove)
                {
                    format.PropertyChanged -= DataPropertyChanged;
                    this.MainWindow.LocalData.DeleteObject(format);
                    licenseType.LicenseFormat.Remove(format);
                }

                // Default views are shared per collection, so the sort descriptions are cleared
                // before adding Name ascending. Otherwise each context change would stack another
                // identical sort.
                ICollectionView loView = CollectionViewSource.GetDefaultView(licenseType.LicenseFormat);
                loView.SortDescriptions.Clear();
                SortDescription sdLicenseFormated = new SortDescription("Name", ListSortDirection.Ascending);
                loView.SortDescriptions.Add(sdLicenseFormated);

                this.FormatGrid.ItemsSource = loView;

                loView = CollectionViewSource.GetDefaultView(licenseType.CustomValues);
                loView.SortDescriptions.Clear();
                sdLicenseFormated = new SortDescription("Name", ListSortDirection.Ascending);
                loView.SortDescriptions.Add(sdLicenseFormated);

                this.CustomValueGrid.ItemsSource = loView;

                // Rebinding refreshes the rule grid so that it shows the IsIncluded values just
                // rewritten above.
                this.RuleGrid.Rebind();

                this.RuleGrid.SelectedItems.Clear();

                this.FormatGrid.SelectedItems.Clear();
                this.CustomValueGrid.SelectedItems.Clear();
            }

            // Runs for any data context, so SalesView is cleared to null when the view no longer
            // shows a license type.
            this.SalesView.DataContext = licenseType;
        }

        /// <summary>
        /// Requires a LicenseType context and a passing strict entitlement check. It then creates a
        /// customer and a purchase for this type and updates the purchase status before the sale
        /// dialog opens. SalesView jumps to the purchase only when the dialog returns true.
        /// </summary>
        internal void CreateSale()
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null
                && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, "CreateSaleEnterpriseInfo", false))
            {
                Customer customer = this.MainWindow.LocalData.CreateCustomer();
                Purchase purchase = this.MainWindow.LocalData.AddSaleToCustomer(customer, licenseType, this.MainWindow.ServiceUser);
                // The status is computed before the dialog so that the dialog opens with an
                // up-to-date purchase.
                this.MainWindow.Processor2.UpdatePurchaseStatus(this.MainWindow.LocalData, purchase, false);

                bool loResult = LicenseControlFactory.ShowSaleDialog(ref customer, licenseType, purchase, this.MainWindow, false, false, null);
                if (loResult)
                {
                    ShowPurchase(customer, purchase);
                }
            }
        }

        /// <summary>
        /// Same flow as CreateSale, except the customer and purchase fields are first filled from
        /// the XML chosen in ImportSaleWindow. Nothing is created unless the dialog returned true
        /// and produced ImportedData.
        /// </summary>
        internal void ImportSale()
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null
                && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, "ImportSaleEnterpriseInfo", false))
            {
                ImportSaleWindow importWindow = new ImportSaleWindow();
                importWindow.Title = Messages.ResourceText45;
                importWindow.Owner = this.MainWindow;
                importWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                bool? loResult = importWindow.ShowDialog();
                if (loResult == true && importWindow.ImportedData != null)
                {
                    Customer customer = this.MainWindow.LocalData.CreateCustomer();
                    // The root element fills the customer. Its Purchase child fills the purchase
                    // only after AddSaleToCustomer has tied that purchase to the customer and this
                    // license type.
                    importWindow.ImportedData.CopyFromXml(customer, null, null, null, false);
                    Purchase purchase = this.MainWindow.LocalData.AddSaleToCustomer(customer, licenseType, this.MainWindow.ServiceUser);
                    importWindow.ImportedData.Element("Purchase").CopyFromXml(purchase, null, null, null, false);
                    this.MainWindow.Processor2.UpdatePurchaseStatus(this.MainWindow.LocalData, purchase, false);

                    bool lbSaved = LicenseControlFactory.ShowSaleDialog(ref customer, licenseType, purchase, this.MainWindow, false, false, null);
                    if (lbSaved)
                    {
                        ShowPurchase(customer, purchase);
                    }
                }
            }
        }

        /// <summary>
        /// A null customer is passed straight through to SalesView.ShowCustomerDetail.
        /// </summary>
        internal void ShowCustomerSales(Customer customer = null)
        {
            this.SalesView.ShowCustomerDetail(customer);
        }

        internal void RefreshIssuedKeys()
        {
            this.IssuedKeyPanel.LoadKeys();
        }

        /// <summary>
        /// Selects the tab at index 1 if it is not already current, then asks SalesView to select
        /// the given customer's purchase.
        /// </summary>
        internal void ShowPurchase(Customer customer, Purchase purchase)
        {
            if (this.MainTabControl.SelectedIndex != 1)
            {
                this.MainTabControl.SelectedIndex = 1;
            }

            this.SalesView.SelectCustomerPurchase(customer, purchase);
        }

        private void RebindLicenseRules()
        {
            this.RuleGrid.Rebind();
        }

        /// <summary>
        /// Removes the selected formats from the license type and clears the included flag of their
        /// matching rules. After this, those rules can be copied into formats again.
        /// </summary>
        private void btnRestore_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType lType = this.DataContext as LicenseType;

            if (lType != null)
            {
                List<LicenseFormat> toRemove = new List<LicenseFormat>();

                // As in the data context handler, each selected format's attribute must match a
                // rule, or First throws.
                foreach (LicenseFormat format in FormatGrid.SelectedItems)
                {
                    LicenseRuleDefinition loDefinition = this.MainWindow.Rules.First(l => l.Attribute == format.Attribute);
                    loDefinition.IsIncluded = false;
                    toRemove.Add(format);
                }

                // The selection is cleared before the collection shrinks, so the grid does not
                // keep selected items that are no longer in the list.
                FormatGrid.SelectedItems.Clear();

                foreach (LicenseFormat format in toRemove)
                {
                    format.PropertyChanged -= DataPropertyChanged;
                    lType.LicenseFormat.Remove(format);

                    this.MainWindow.LocalData.DeleteObject(format);
                }
                

                RuleGrid.SelectedItems.Clear();

                // The rule grid is rebound so that it shows the cleared IsIncluded flags, and the
                // format view is refreshed so that it drops the removed rows.
                RebindLicenseRules();

                ICollectionView loView = CollectionViewSource.GetDefaultView(FormatGrid.ItemsSource);
                loView.Refresh();
            }
        }

        /// <summary>
        /// Turns each selected rule definition into a new LicenseFormat on the current type. Rules
        /// whose feature is not enabled are skipped without notice.
        /// </summary>
        private void btnCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType lType = this.DataContext as LicenseType;

            if (lType != null)
            {
                // Commits any pending cell edit in the format grid before new formats are added to
                // its source.
                FormatGrid.CommitEdit();

                foreach (LicenseRuleDefinition definition in RuleGrid.SelectedItems)
                {
                    // The new format is added to the license type by LocalData before CopyToFormat
                    // fills it, and it is hooked to DataPropertyChanged only afterwards.
                    if (this.MainWindow.DataOperations.HasFeature(definition.Attribute))
                    {
                        LicenseFormat format = this.MainWindow.LocalData.AddLicenseFormatToLicenseType(lType);
                        definition.CopyToFormat(format);
                        definition.IsIncluded = true;

                        format.PropertyChanged += DataPropertyChanged;
                    }
                }

                RuleGrid.SelectedItems.Clear();

                RebindLicenseRules();

                ICollectionView loView = CollectionViewSource.GetDefaultView(FormatGrid.ItemsSource);
                loView.Refresh();
            }
        }

        /// <summary>
        /// Pending cell edits in both grids are committed first, so values still being typed are
        /// part of what base.ApplyChanges applies. The sales view applies its own changes last.
        /// </summary>
        public override void ApplyChanges(bool showError = true)
        {
            FormatGrid.Items.CommitEdit();
            CustomValueGrid.Items.CommitEdit();
            base.ApplyChanges(showError);
            SalesView.ApplyChanges(showError);
        }

        /// <summary>
        /// Edits a clone of the single selected custom value, so that cancelling the dialog leaves
        /// the original untouched. Nothing happens unless exactly one item is selected and the
        /// license status allows the method.
        /// </summary>
        private void btnEditCustomValue_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null)
            {
                if (this.MainWindow.LicenseStatus.IsMethodAllowed
                    && this.CustomValueGrid.SelectedItems.Count == 1)
                {
                    CustomValueWindow valueWindow = new CustomValueWindow();
                    valueWindow.Owner = this.MainWindow;
                    valueWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    CustomValues customValue = this.CustomValueGrid.SelectedItems[0] as CustomValues;
                    CustomValues newCustomValue = customValue.Clone() as CustomValues;

                    valueWindow.DataContext = newCustomValue;
                    bool? loResult = valueWindow.ShowDialog();
                    // Results are copied back only on OK with a non-empty name. The original
                    // object is then passed to UpdateObject, not the clone.
                    if (loResult == true && !string.IsNullOrEmpty(newCustomValue.Name))
                    {
                        Utilities.CopyProperties(newCustomValue, customValue);
                        this.MainWindow.LocalData.UpdateObject(customValue);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a custom value to the license type, handling a name clash according to forceAdd.
        /// With forceAdd false, a clash shows a message and nothing is added. With forceAdd true,
        /// the value is renamed until its name is unique. The grid view is refreshed in every case.
        /// </summary>
        private void AddExtensionValues( LicenseType licenseType, CustomValues lCustomValue, bool forceAdd)
        {
            IEnumerable<CustomValues> values = licenseType.CustomValues.Where(l => l.Name == lCustomValue.Name);
            if (values.Count() > 0)
            {
                if (forceAdd)
                {
                    // Example: adding "Alpha" when "Alpha" exists gives "Copy of Alpha". If that
                    // name also exists, liCount is pre-incremented from 1, so the next try is
                    // "Alpha - 2", then "Alpha - 3", and so on.
                    string lsFormat = "{0} - {1}";
                    string lsNewName = "Copy of " + lCustomValue.Name;
                    int liCount = 1;

                    while(licenseType.CustomValues.Where(l => l.Name == lsNewName).Count() > 0)
                    {
                        lsNewName = String.Format(lsFormat, lCustomValue.Name, ++liCount);
                    }

                    lCustomValue.Name = lsNewName;
                    this.MainWindow.LocalData.AddCustomValueToLicenseType(licenseType, lCustomValue);
                }
                else
                {
                    String lsMessage = String.Format(Messages.ResourceText21, lCustomValue.Name);
                    this.MainWindow.Message(lsMessage);
                }
            }
            else
            {
                this.MainWindow.LocalData.AddCustomValueToLicenseType(licenseType, lCustomValue);
            }

            ICollectionView loView = CollectionViewSource.GetDefaultView(licenseType.CustomValues);
            loView.Refresh();
        }

        /// <summary>
        /// Creates a blank custom value for this license type's LicenseID with both extension flags
        /// false. It is added only if the dialog returns OK with a non-empty name, and a duplicate
        /// name is rejected instead of renamed.
        /// </summary>
        private void btnAddCustomValue_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null)
            {
                if (this.MainWindow.LicenseStatus.IsMethodAllowed)
                {
                    CustomValueWindow valueWindow = new CustomValueWindow();
                    valueWindow.Owner = this.MainWindow;
                    valueWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    CustomValues customValue = CustomValues.CreateCustomValues(licenseType.LicenseID, "", false, false, false);
                    customValue.ClearWhenExtension = false;
                    customValue.OverrideWhenExtension = false;
                    valueWindow.DataContext = customValue;
                    bool? loResult = valueWindow.ShowDialog();
                    if (loResult == true && !string.IsNullOrEmpty(customValue.Name))
                    {
                        AddExtensionValues(licenseType, customValue, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the given custom values from the license type and deletes them in LocalData.
        /// When askConfirmation is true, each item gets its own yes/no prompt, and only the
        /// confirmed items are removed.
        /// </summary>
        private void RemoveCustomValues(LicenseType licenseType, IEnumerable<object> selectedItems, bool askConfirmation)
        {
            List<CustomValues> toRemove = new List<CustomValues>();
            foreach (CustomValues customValue in selectedItems)
            {
                String lsConfirmationMessage = String.Format(Messages.ResourceText11, "Custom Values", customValue.Name);

                bool liConfirmed = true;

                if (askConfirmation)
                {
                    liConfirmed = MessageBox.Show(lsConfirmationMessage, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
                }

                if (liConfirmed)
                {
                    toRemove.Add(customValue);
                }

            }

            // Removal is done in a second loop, so the passed selection, which may be the grid's
            // live SelectedItems, is not changed while it is being enumerated.
            foreach (CustomValues customValue in toRemove)
            {
                licenseType.CustomValues.Remove(customValue);
                this.MainWindow.LocalData.DeleteObject(customValue);
            }

            // Deletions are persisted at once through SaveChanges, but only when at least one item
            // was removed.
            if (toRemove.Count > 0)
            {
                this.MainWindow.LocalData.SaveChanges();
            }

            ICollectionView loView = CollectionViewSource.GetDefaultView(licenseType.CustomValues);
            loView.Refresh();
        }

        /// <summary>
        /// Removes the grid's selected custom values, asking for confirmation on each one, when the
        /// license status allows it.
        /// </summary>
        private void btnRemoveCustomValue_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null)
            {
                if (this.MainWindow.LicenseStatus.IsMethodAllowed)
                {
                    this.RemoveCustomValues(licenseType, this.CustomValueGrid.SelectedItems, true);
                }
            }
        }

        /// <summary>
        /// Reads clipboard text as XML and adds each CustomValue child of a CustomValues root to
        /// this license type. Names are forced unique through AddExtensionValues. A root with any
        /// other name is ignored without notice.
        /// </summary>
        private void PasteLicenseTypeCustomValues(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            IDataObject clipboardObj = Clipboard.GetDataObject();

            if (licenseType != null
                && this.MainWindow.LicenseStatus.IsMethodAllowed
                && clipboardObj != null)
            {
                try
                {
                    // If the clipboard holds no string, lsData is null and the StringReader
                    // constructor throws. That exception, like XML parse errors, ends in the catch
                    // below.
                    string lsData = (string)clipboardObj.GetData(typeof(System.String));

                    // With DTD processing prohibited, XML that contains a DOCTYPE throws
                    // XmlException instead of being parsed. A null resolver keeps external
                    // references from being resolved.
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;

                    XElement ele;
                    using (XmlReader reader = XmlReader.Create(new StringReader(lsData), readerSettings))
                    {
                        ele = XElement.Load(reader);
                    }

                    if (ele.Name.LocalName == "CustomValues")
                    {
                        foreach (XElement subEle in ele.Elements("CustomValue"))
                        {
                            CustomValues loCustomValue = CustomValues.CreateCustomValues(licenseType.LicenseID, "", false, false, false);
                            subEle.CopyFromXml(loCustomValue, null, null, null, false);
                            // forceAdd is true here, so pasting values into their own license type
                            // adds renamed copies instead of rejecting them.
                            AddExtensionValues(licenseType, loCustomValue, true);
                        }
                    }

                }
                catch (Exception ex)
                {
                    this.MainWindow.HandleException("Custom Values: ", ex);
                }

            }
        }

        /// <summary>
        /// Writes the given custom values to the clipboard as a CustomValues root with one
        /// CustomValue element per item. This is the shape PasteLicenseTypeCustomValues reads back.
        /// </summary>
        private void CopyCustomValues(IEnumerable<object> toCopy)
        {
            XElement ele = new XElement("CustomValues");
            List<string> llAttributes = new List<string>();
            llAttributes.Add("LicenseID");
            foreach (CustomValues customValue in toCopy)
            {
                XElement element = new XElement("CustomValue");
                element.CopyFromObject(customValue, null, llAttributes, null, false, false);
                ele.Add(element);
            }

            // The clipboard gets the XML text, which PasteLicenseTypeCustomValues reads back with
            // GetData for the String type.
            Clipboard.SetDataObject(ele.ToString());
        }

        /// <summary>
        /// Copies the selected custom values to the clipboard, then clears the selection.
        /// </summary>
        private void CopyLicenseTypeCustomValues(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null
                && this.MainWindow.LicenseStatus.IsMethodAllowed)
            {
                CopyCustomValues(this.CustomValueGrid.SelectedItems);
                this.CustomValueGrid.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Copies the selected values to the clipboard first, then removes them without
        /// confirmation. Removed items are still saved at once by RemoveCustomValues.
        /// </summary>
        private void CutLicenseTypeCustomValues(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseType licenseType = this.DataContext as LicenseType;
            if (licenseType != null
                && this.MainWindow.LicenseStatus.IsMethodAllowed)
            {
                CopyCustomValues(this.CustomValueGrid.SelectedItems);
                RemoveCustomValues(licenseType, this.CustomValueGrid.SelectedItems, false);
            }
        }

        /// <summary>
        /// Hands the click straight to LicenseControlFactory.EditUserData, passing on the original
        /// sender and event arguments.
        /// </summary>
        private void EditUserData_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            LicenseControlFactory.EditUserData(sender, e);
        }

    }
}
