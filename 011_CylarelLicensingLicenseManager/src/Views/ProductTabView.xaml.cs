/*
 * Code-behind for a tree of products, their versions and each version's license types, which
 * routes ribbon and context-menu commands on the selected node to local data operations and dialog
 * windows. Child nodes are filled lazily. The load-on-demand handler fetches a node's versions or
 * license types, capped by a quota. Many commands and CanExecute checks call that handler first,
 * so the selected node's children exist before they are read or added to. Commands that change
 * data add or delete entities through MainWindow.LocalData, call SaveChanges, then lay out the
 * tree, expand the parent and navigate to the new item. Clipboard commands turn versions and
 * license types into XML text and read such text back into new or existing entities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using System.Xml.Linq;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Src;
using Cylarel.Licensing.LicenseManager.Windows;
using Cylarel.Licensing.Operations;
using Cylarel.Licensing.Validation;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Microsoft.Win32;
using Cylarel.Licensing.LicenseManager.Resources;
using Version = Cylarel.Licensing.DataServiceClient.DataEntities.Version;

namespace Cylarel.Licensing.LicenseManager.Views
{
	/// <summary>
	/// Interaction logic for ProductTabView.xaml
	/// </summary>
	public partial class ProductTabView : TreeDetailBaseView
	{
        /// <summary>
        /// Property names handed to the CopyFromObject and CopyFromXml helpers whenever a whole
        /// Version is copied to or from the clipboard. Each use wraps them in a new List, so the
        /// helpers get their own list and this array itself never changes.
        /// </summary>
        string[] _licFormatProperties = new string[]{"Attribute", 
            "Comparison",
            "Condition",
            "DateConstraintType",
            "DateFormatInfo",
            "DateGranularity",
            "DateValue",
            "DateValueOffset",
            "DateValueOffsetType",
            "DateValueType",
            "Equation",
            "FixedDate",
            "FormatType",
            "IntegerGranularity",
            "IntegerValue",
            "IntegerValueOffset",
            "SelectedDataColumn",
            "StringValue"
        };

		/// <summary>
		/// Registers the three ribbon groups and collapses all of them. It then maps each entity
		/// type to its detail pane and gives each pane its own ribbon group, so the selected item's
		/// type can be matched to a pane and that pane to its group.
		/// </summary>
		public ProductTabView()
		{
			this.InitializeComponent();

            this.RibbonGroups.Add(this.ProductRibbonGroup);
            this.RibbonGroups.Add(this.VersionRibbonGroup);
            this.RibbonGroups.Add(this.LicenseTypeRibbonGroup);

            // Every group starts collapsed; none is visible until something shows it again.
            foreach(RadRibbonGroup vg in this.RibbonGroups)
            {
                vg.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Keyed by entity type. The fully qualified name on the Version entry names the same
            // type as the Version alias at the top of the file.
            this.ViewsByType.Add(typeof(Product), this.ProductPane);
            this.ViewsByType.Add(typeof(Cylarel.Licensing.DataServiceClient.DataEntities.Version), this.VersionPane);
            this.ViewsByType.Add(typeof(LicenseType), this.LicenseTypePane);


            this.ProductPane.VisibleGroups.Add(this.ProductRibbonGroup);
            this.VersionPane.VisibleGroups.Add(this.VersionRibbonGroup);
            this.LicenseTypePane.VisibleGroups.Add(this.LicenseTypeRibbonGroup);
        }
 

        /// <summary>
        /// These two overrides hand this view's docking control and product tree to the base class.
        /// </summary>
        internal override RadDocking DockingPanel
        {
            get
            {
                return this.MainDocking;
            }
        }

        protected override RadTreeView TreeView
        {
            get
            {
                return this.ProductTree;
            }

        }

        /// <summary>
        /// Binds the tree's root items to the local Products collection. Any failure while reading
        /// it goes to HandleGetObjectException with the product class text instead of escaping.
        /// </summary>
        internal override void SetupBindings()
        {
            base.SetupBindings();

            try
            {
                this.ProductTree.ItemsSource = this.MainWindow.LocalData.Products;
            }
            catch (Exception exp)
            {
                this.MainWindow.HandleGetObjectException(exp, Messages.m_objProductClass);
            }
        }

        /// <summary>
        /// Bindings are rebuilt each time the main window is set, because the tree's source lives
        /// on MainWindow.LocalData; the template list is reloaded as well.
        /// </summary>
        protected override void OnMainWindowChanged()
        {
            base.OnMainWindowChanged();
            this.SetupBindings();
            this.LoadMenuResources();
        }

        /// <summary>
        /// Only license types are leaves. Products and versions may have children, and a null item
        /// counts as having none.
        /// </summary>
        protected override bool ItemCanHaveChildren(RadTreeViewItem item)
        {
            if ((item != null) && (!(item.Item is LicenseType)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the embedded tree_templates.xml and lists the children of its root element in
        /// XmlTreeView. OnVersionSelData later reads the selected entry of this list to build a new
        /// license type.
        /// </summary>
        private void LoadMenuResources()
        {
            //tree context menu
            var stream = ResourceLoader.GetResourceStream(this.GetType().Assembly, @"Views\tree_templates.xml");
            StreamReader sr = new StreamReader(stream);
            var doc = XDocument.Load(sr);
            //only one node at the root
            XElement root = doc.FirstNode as XElement;
            if (root != null)
            {
                // Nodes() rather than Elements(), so non-element children such as comments or text
                // between templates also become list items.
                this.XmlTreeView.ItemsSource = root.Nodes();
            }
            //close the stream reader
            sr.Close();
        }

        /// <summary>
        /// Fills the children of a node: versions under a product, license types under a version.
        /// The commands below also call this directly, with a synthetic event whose source is the
        /// selected container, so the same loading runs on expand and before a command reads or
        /// extends the children. Each loaded child gets its back-reference set to the parent.
        /// </summary>
        private void OnMainTreeViewLoadOnDemandHandler(object sender, RadRoutedEventArgs e)
        {
            // Holds the object-class text used in the error report. It stays empty if the failure
            // comes before the item type is known, for example when the event source is not a tree
            // item.
            string noConnectionMessage = string.Empty;
            try
            {
                RadTreeViewItem ch = e.OriginalSource as RadTreeViewItem;
                Product product = ch.Item as Product;
                if (product != null)
                {
                    //if we have property set, load that not the entire
                    noConnectionMessage = Messages.m_objProductClass;
                    // A quota of -1 means load the whole navigation property. Any other value
                    // loads at most that many matching rows. Example: a quota of 3 with five
                    // stored versions loads only the first three the query returns.
                    int amount = this.MainWindow.DataOperations.GetQuota("MaxProductVersions");
                    if (amount == -1)
                    {
                        //load the property directly
                        this.MainWindow.LocalData.LoadProperty(product, "Version");
                    }
                    else
                    {
                        // Filters the local Version set by the product's id, and Take caps the
                        // count; a quota of 0 loads nothing.
                        product.Version.Load(this.MainWindow.LocalData.Version.Where(a => a.Product.ProductID == product.ProductID).Take(amount));
                    }
                    // Sets the back-reference, which DeleteCurrentSelection later reads as
                    // version.Product to find the parent.
                    foreach (Version prVersion in product.Version)
                    {
                        prVersion.Product = product;
                    }
                }
                else
                {
                    //try with version
                    Version version = ch.Item as Version;
                    if (version != null)
                    {
                        noConnectionMessage = Messages.m_objVersionClass;
                        // Same rule as for products: -1 loads every license type, and any other
                        // number is the upper limit for this version.
                        int amount = this.MainWindow.DataOperations.GetQuota("MaxVersionLicenses");
                        if (amount == -1)
                        {
                            //load the property directly
                            this.MainWindow.LocalData.LoadProperty(version, "LicenseType");
                        }
                        else
                        {
                            // Filters the local LicenseType set by this version's id, capped by
                            // the quota.
                            version.LicenseType.Load(this.MainWindow.LocalData.LicenseType.Where(a => a.Version.VersionID == version.VersionID).Take(amount));
                        }

                        // Sets the back-reference, which DeleteCurrentSelection reads as
                        // licenseType.Version.
                        foreach (LicenseType lt in version.LicenseType)
                        {
                            lt.Version = version;
                        }
                    }
                }
                // Switched off only after a load succeeds. If loading throws, the node stays
                // load-on-demand, and the next expand or command tries again.
                ch.IsLoadOnDemandEnabled = false;
            }
            catch (Exception exp)
            {
                this.MainWindow.HandleGetObjectException(exp, noConnectionMessage);
            }
        }

        /// <summary>
        /// Adds a license type with the default name to the selected version. The version's
        /// children are loaded first, so its existing license types are present before the new one
        /// joins them. A save failure is reported, but the node is still expanded and the new item
        /// navigated to.
        /// </summary>
        private void AddLicenseTypeCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Version version = this.ProductTree.SelectedItem as Version;
            if (this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
            {
                RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
            }
            //
            LicenseType licenseType = this.MainWindow.LocalData.AddLicenseTypeToVersion(version);
            // The name is set on the entity returned by AddLicenseTypeToVersion before
            // SaveChanges, so the default name is part of the save.
            licenseType.Name = Messages.m_defaultLicenseTypeName;
            try
            {
                this.MainWindow.LocalData.SaveChanges();
            }
            catch (Exception exp)
            {
                this.MainWindow.HandleException(Messages.m_objLicenseTypeClass, exp);
            }
            //force the treeview to layout
            this.ProductTree.UpdateLayout();
            //expand the node of the version
            this.ProductTree.SelectedContainer.IsExpanded = true;

            // UpdateLayout and expanding the node come first, so the tree has generated the child
            // containers by the time NavigateToItem runs.
            this.NavigateToItem(licenseType);
        }

        /// <summary>
        /// Besides answering CanExecute, this loads the selected version's children if they are
        /// still on demand, since CanExecute can be queried on a right-click before the node was
        /// ever expanded.
        /// </summary>
        private void AddLicenseTypeCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                Version version = this.ProductTree.SelectedItem as Version;
                //check, whether the sub elements are loaded - if someone right clicks on an element
                if (version != null && this.ProductTree.SelectedContainer != null && this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                {
                    RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                    this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                }

                // Enabled only when a version is selected and ValidateEntitlementStrict allows
                // actionAddLicenseType.
                e.CanExecute = (version != null
                    && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionAddLicenseType, false));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Hands the work to the license type pane, and only while that pane is visible; otherwise
        /// the command does nothing.
        /// </summary>
        private void CreateSaleCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.LicenseTypePane.Visibility == Visibility.Visible)
            {
                this.LicenseTypePane.CreateSale();
            }
        }

        /// <summary>
        /// Loads the selected license type's node if needed, then enables the command only for a
        /// selected license type when the entitlement allows actionAddSale.
        /// </summary>
        private void CreateSaleCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                //check, whether the sub elements are loaded - if someone right clicks on an element
                if (licenseType != null && this.ProductTree.SelectedContainer != null && this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                {
                    RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                    this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                }

                e.CanExecute = (licenseType != null
                    && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionAddSale, false));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Adds a product only when ValidateEntitlement allows actionAddProduct. The product gets
        /// the next ProductID and the default name, is added both to the data context through
        /// AddToProduct and to the Products collection, and is then saved. Any failure from the
        /// save onward is reported, and navigation is skipped.
        /// </summary>
        private void OnNewProductCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.MainWindow.DataOperations.ValidateEntitlement(this.MainWindow.LocalData, SystemAction.actionAddProduct))
            {
                int productID = this.MainWindow.LocalData.GetNextID("ProductID");
                Product newProduct = Product.CreateProduct(productID, Messages.m_defaultProductName);
                this.MainWindow.LocalData.AddToProduct(newProduct);

                // Adding to this collection is what makes the product appear in the tree, because
                // ProductTree.ItemsSource is this collection.
                this.MainWindow.LocalData.Products.Add(newProduct);

                try
                {
                    this.MainWindow.LocalData.SaveChanges();

                    // In evaluation mode, the ProductStore custom value is set to an empty string
                    // after each successful product save.
                    if (this.MainWindow.LicenseStatus.IsEvaluation)
                    {
                        this.MainWindow.License.SetCustomValue(CustomValueDefinition.ProductStore, "");
                    }

                    //force the treeview to layout
                    this.ProductTree.UpdateLayout();

                    this.NavigateToItem(newProduct);
                }
                catch (Exception exp)
                {
                    this.MainWindow.HandleException(Messages.m_objProductClass, exp);
                }
            }
        }

        /// <summary>
        /// CanExecute uses the strict entitlement check with false as its last argument. The
        /// executed handler checks again with ValidateEntitlement before adding.
        /// </summary>
        private void OnNewProductCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                e.CanExecute = this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionAddProduct, false);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void AddSiblingCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Product product = this.ProductTree.SelectedItem as Product;
            if (this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
            {
                RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
            }

            // Starting at 0 means the result is at least 1, even if every stored major were
            // negative.
            int nextMajor = 0;
            foreach (Cylarel.Licensing.DataServiceClient.DataEntities.Version ver in product.Version)
            {
                nextMajor = Math.Max(ver.Major, nextMajor);
            }
            nextMajor++;
            //
            System.Version newVersion = new System.Version(nextMajor, 0, 0, 0);

            //the selected product is the product
            Cylarel.Licensing.DataServiceClient.DataEntities.Version ver1 = this.MainWindow.LocalData.AddVersionToProduct(product, newVersion, 2, 2, false, string.Empty);
            // The version is registered with Processor2 before SaveChanges, so registration
            // happens even if the save then fails.
            this.MainWindow.Processor2.RegisterVersion(ver1);

            try
            {
                this.MainWindow.LocalData.SaveChanges();
            }
            catch (Exception exp)
            {
                this.MainWindow.HandleException(Messages.m_objVersionClass, exp);
            }

            // Runs whether or not the save succeeded, as do the layout, expansion and navigation
            // after it, because the catch does not return.
            if (this.MainWindow.LicenseStatus.IsEvaluation)
            {
                this.MainWindow.License.SetCustomValue(CustomValueDefinition.ProductStore, "");
            }

            //force the treeview to layout
            this.ProductTree.UpdateLayout();
            //expand the node of the version
            this.ProductTree.SelectedContainer.IsExpanded = true;
            this.NavigateToItem(ver1);
        }

        /// <summary>
        /// Loads the selected product's versions if needed, then enables the command for a selected
        /// product when the entitlement allows actionAddVersion.
        /// </summary>
        private void AddSiblingCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                Product product = this.ProductTree.SelectedItem as Product;
                //check, whether the sub elements are loaded - if someone right clicks on an element
                if (product != null && this.ProductTree.SelectedContainer != null && this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                {
                    RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                    this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                }

                e.CanExecute = (product != null
                    && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionAddVersion, false));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the clear-protected-storage dialog for the selected version, centred on the main
        /// window. Its CanExecute below requires only that a version is selected.
        /// </summary>
        private void ClearProtectedStorageCommand(object sender, ExecutedRoutedEventArgs e)
        {
            
            Version version = this.ProductTree.SelectedItem as Version;

            ClearProtectedStorageWindow cpw = new ClearProtectedStorageWindow(version);
            cpw.Owner = this.MainWindow;
            cpw.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            cpw.Title = Messages.ResourceText10;

            //open it
            cpw.ShowDialog();
            
        }

        private void ClearProtectedStorageCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if(this.ProductTree != null)
            {
                Version version = this.ProductTree.SelectedItem as Version;
                e.CanExecute = (version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Puts every license type of the selected version on the clipboard as one LicenseTypes
        /// element with a LicenseType child each, the shape CopyFromClipboardCommand accepts. Only
        /// license types already in version.LicenseType are included, because this command does not
        /// call the load-on-demand handler.
        /// </summary>
        private void CopySelectedXmlToClipboardCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Version version = this.ProductTree.SelectedItem as Version;
            XElement root = new XElement("LicenseTypes");
            // LoadContextObjectList runs on each license type before CopyLicenseType reads its
            // formats and custom values.
            foreach(LicenseType t in version.LicenseType)
            {
                this.MainWindow.LocalData.LoadContextObjectList(t);
                XElement lt = this.CopyLicenseType(t);
                //
                root.Add(lt);
            }
            //
            Clipboard.SetDataObject(root.ToString());
        }

        /// <summary>
        /// Disabled in evaluation mode, and also while LicenseStatus or LocalData is null.
        /// </summary>
        private void CopySelectedXmlToClipboardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null && this.MainWindow.LicenseStatus != null)
            {
                Version version = this.ProductTree.SelectedItem as Version;
                e.CanExecute = (!this.MainWindow.LicenseStatus.IsEvaluation && version != null);
            }
            else
            {
                e.CanExecute = false;
            }

        }

        /// <summary>
        /// Writes the selected version's own data into a Version element and puts its XML text on
        /// the clipboard. CopyXmlToClipboardCommand reads this shape back.
        /// </summary>
        private void CopySelectedContentToClipboardCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Version version = this.ProductTree.SelectedItem as Version;
            //create new element
            XElement element = new XElement("Version");
            //now get the dataobject attributes
            List<string> toIgnore = new List<string>(this._licFormatProperties);
            // The copy of _licFormatProperties goes in as the second argument, whereas
            // CopyLicenseType passes its list as the third.
            element.CopyFromObject(version, toIgnore, null, null, false, false);

            //set the clipboard
            Clipboard.SetDataObject(element.ToString());
        }

        private void CopySelectedContentToClipboardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            //get the version
            if (this.MainWindow != null && this.MainWindow.LicenseStatus != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (!this.MainWindow.LicenseStatus.IsEvaluation && version != null);
            }
            else
            {
                e.CanExecute = false;
            }

        }

        /// <summary>
        /// Copies one license type, with its LicenseFormat and CustomValues children, as a single
        /// LicenseType element. Unlike the version-wide copy, it makes no LoadContextObjectList
        /// call first.
        /// </summary>
        private void CopySelectedLicenseTypeToClipboardCommand(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
            XElement element = this.CopyLicenseType(licenseType);
            //set the clipboard
            Clipboard.SetDataObject(element.ToString());
        }

        /// <summary>
        /// Disabled in evaluation mode; otherwise enabled whenever a license type is selected.
        /// </summary>
        private void CopySelectedLicenseTypeToClipboardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LicenseStatus != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                e.CanExecute = (!this.MainWindow.LicenseStatus.IsEvaluation && licenseType != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the decrypt-file dialog with the selected license type preset.
        /// </summary>
        private void DecryptFileLCXCommand(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
            DecryptFileWindow w = new DecryptFileWindow();
            w.Owner = this.MainWindow;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            w.Title = Messages.ResourceText28;
            w.SelectedLicenseType = licenseType;
            w.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick a file, reads its bytes and Base64-encodes them. Processor2 then
        /// builds a version document from that content, which is shown as tab-indented XML in a
        /// text window. The file filter follows the extension of the version's DefaultFileName.
        /// </summary>
        private void ProtectFileCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Version version = this.ProductTree.SelectedItem as Version;
            string defaultFileName = version.DefaultFileName;
            string extension = Path.GetExtension(defaultFileName);
            OpenFileDialog dialog = new OpenFileDialog();
            // GetExtension keeps the dot, and Substring(1) removes it. Example: DefaultFileName
            // "app.lic" gives "lic" and the filter "Files (*.lic)|*.lic|All files (*.*)|*.*". With
            // no extension, it falls back to xml.
            dialog.DefaultExt = string.IsNullOrEmpty(extension) ? "xml" : extension.Substring(1);
            dialog.Filter = string.Format("Files (*.{0})|*.{0}|All files (*.*)|*.*", dialog.DefaultExt);
            bool? result = dialog.ShowDialog();
            // Proceeds only when the dialog returns true; a cancel or close gives false, and
            // nothing is read.
            if (result.HasValue && result.GetValueOrDefault())
            {
                Cursor oldCursor = this.Cursor;
                this.Cursor = Cursors.Wait;
                //read the file content
                FileInfo fileInfo = new FileInfo(dialog.FileName);
                byte[] content = new byte[fileInfo.Length];
                FileStream fs = fileInfo.OpenRead();
                fs.Read(content, 0, (int)fileInfo.Length);
                fs.Close();
                // The whole byte buffer is encoded, and the string is passed with true to
                // GenerateVersionDocument.
                string base64 = Convert.ToBase64String(content, 0, (int)fileInfo.Length);
                XmlDocument protectedDoc = this.MainWindow.Processor2.GenerateVersionDocument(version, base64, true);
                //format the xml
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                // XmlTextWriter over a StringWriter, so the saved document lands in sb as text,
                // indented by one tab per nesting level.
                XmlTextWriter writer = new XmlTextWriter(sw);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 1;
                writer.IndentChar = '\t';
                protectedDoc.Save(writer);
                writer.Close();
                this.Cursor = oldCursor;

                ShowTextWindow w = new ShowTextWindow();
                w.Owner = this.MainWindow;
                w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                w.Title = string.Format(Messages.ResourceText22, dialog.FileName);
                w.TextToShow = sb.ToString();
                w.ShowDialog();
            }
        }

        private void ProtectFileCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LicenseStatus != null)
            {
                Version version = this.ProductTree.SelectedItem as Version;
                e.CanExecute = (!this.MainWindow.LicenseStatus.IsEvaluation && version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the encrypt-text dialog in non-advanced mode for the selected license type.
        /// CopyIntoLicenseTypeBase64Command opens the same window type with another title and
        /// leaves IsAdvancedMode unset.
        /// </summary>
        private void CopyIntoLicenseTypeCommand(object sender, ExecutedRoutedEventArgs e)
        {
            //content
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;

            EncryptTextWindow window = new EncryptTextWindow();
            window.Owner = this.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Title = Messages.ResourceText23;
            window.IsAdvancedMode = false;
            window.SelectedLicense = licenseType;
            //open it
            window.ShowDialog();
        }

        /// <summary>
        /// Deletes the current product, version or license type after a Yes/No confirmation, then
        /// shows a neighbour. After removal, the neighbour is the item now at the old index, or the
        /// one before it if the deleted item was last. When the list becomes empty, a version or
        /// license type falls back to its parent, while deleting the last product leaves nothing to
        /// show.
        /// </summary>
        private void DeleteCurrentSelection(object sender, ExecutedRoutedEventArgs e)
        {
            object selection = this.CurrentSelection;
            if (selection != null)
            {
                Product product = null;
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = null;
                LicenseType licenseType = null;
                //get the license type
                string cType = selection.GetType().Name;

                string message = "";
                string name = "";
                bool hasType = true;
                // Dispatches on the class name without its namespace, so the Version entity
                // matches "Version". Any other selection sets hasType to false and nothing
                // happens.
                switch (cType)
                {
                    case "Product":
                        message = Messages.m_objProductClass;
                        product = selection as Product;
                        name = product.Name;
                        break;
                    case "Version":
                        message = Messages.m_objVersionClass;
                        version = selection as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                        // Versions are named Major.Minor.Build.Revision in the prompt, for example
                        // 2.1.0.0.
                        name = string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
                        break;
                    case "LicenseType":
                        message = Messages.m_objLicenseTypeClass;
                        licenseType = selection as LicenseType;
                        name = licenseType.Name;
                        break;
                    default:
                        hasType = false;
                        break;

                }
                if (hasType)
                {
                    //now ask whether to Delete all
                    string deleteStr = string.Format(Messages.ResourceText11, message, name);
                    // Deletion happens only on Yes; No closes the prompt and leaves everything
                    // unchanged.
                    if (MessageBox.Show(deleteStr, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        //we are the original object - delete it.
                        object parent = null;
                        if (product != null)
                        {
                            // The index is taken before deletion. Example: with three products,
                            // deleting index 2 leaves Count 2, so the index drops to 1 and the new
                            // last product is shown. Deleting the only product gives -1, and
                            // parent stays null.
                            int index = this.MainWindow.LocalData.Products.IndexOf(product);
                            this.MainWindow.LocalData.DeleteProduct(product);

                            if (index >= this.MainWindow.LocalData.Products.Count)
                            {
                                index--;
                            }
                            if (index >= 0)
                            {
                                parent = this.MainWindow.LocalData.Products[index];
                            }
                        }
                        else if (version != null)
                        {
                            // Relies on version.Product, which the load-on-demand handler sets on
                            // the versions it loads.
                            product = version.Product;
                            int index = product.Version.IndexOf(version);
                            // The Count check below treats product.Version as already shorter
                            // after this call.
                            this.MainWindow.LocalData.DeleteVersion(product, version, true);

                            if (index >= product.Version.Count)
                            {
                                index--;
                            }
                            if (index >= 0)
                            {
                                parent = product.Version[index];
                            }
                            else
                            {
                                parent = product;
                            }
                        }
                        else if (licenseType != null)
                        {
                            version = licenseType.Version;
                            int index = version.LicenseType.IndexOf(licenseType);
                            // Removed from the parent collection explicitly before DeleteObject,
                            // so the Count check below sees the shorter list.
                            version.LicenseType.Remove(licenseType);
                            this.MainWindow.LocalData.DeleteObject(selection);
                            if (index >= version.LicenseType.Count)
                            {
                                index--;
                            }
                            if (index >= 0)
                            {
                                parent = version.LicenseType[index];
                            }
                            else
                            {
                                parent = version;
                            }
                        }
                        // Receives null when the last remaining product was deleted.
                        this.ShowItem(parent);

                    }
                }
            }
        }

        /// <summary>
        /// Opens the ILKP settings dialog for the selected version. The command is enabled whenever
        /// a version is selected.
        /// </summary>
        private void ILKPSettingsCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            ILKPSettingsWindow ilkp = new ILKPSettingsWindow(version);
            ilkp.Owner = this.MainWindow;
            ilkp.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            //now open it
            ilkp.ShowDialog();
        }

        private void ILKPSettingsCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the encrypt-file dialog with License set to the selected license type.
        /// </summary>
        private void EncryptTextFileCommand(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
            EncryptFileWindow window = new EncryptFileWindow();
            window.Owner = this.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Title = Messages.ResourceText28;
            window.License = licenseType;
            //open it
            window.ShowDialog();
        }

        /// <summary>
        /// Enabled only for a selected license type when LicenseStatus.IsMethodAllowed is true.
        /// </summary>
        [DisallowedInEditionAttribute("EE")]
        private void EncryptTextFileCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.ProductTree != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                e.CanExecute = (licenseType != null && this.MainWindow.LicenseStatus.IsMethodAllowed);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Same dialog type as CopyIntoLicenseTypeCommand, opened with a different title and with
        /// the same selected license type.
        /// </summary>
        private void CopyIntoLicenseTypeBase64Command(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
            EncryptTextWindow window = new EncryptTextWindow();
            window.Owner = this.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Title = Messages.ResourceText29;
            window.SelectedLicense = licenseType;
            //open it
            window.ShowDialog();
        }

        [DisallowedInEditionAttribute("EE")]
        private void CopyIntoLicenseTypeBase64CommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.ProductTree != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                e.CanExecute = (licenseType != null && this.MainWindow.LicenseStatus.IsMethodAllowed);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Creates license types under the selected version from clipboard XML. A LicenseType root
        /// adds one, and a LicenseTypes root adds one per LicenseType child. Any other root adds
        /// nothing, but the method still saves and expands. The first created item is navigated to
        /// after saving. Parse and save errors are reported through HandleException.
        /// </summary>
        private void CopyFromClipboardCommand(object sender, ExecutedRoutedEventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (iData != null)
            {
                try
                {
                    // If the clipboard holds no text, this is null, and the StringReader
                    // constructor throws into the catch below.
                    string text = (string)iData.GetData(typeof(string));
                    XElement requestElement = XElement.Load(new StringReader(text));
                    Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                    //check, whether the sub elements are loaded - if someone right clicks on an element
                    if (this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                    {
                        RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                        this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                    }

                    LicenseType forceSelect = null;
                    //now create a new LicenseType
                    if (requestElement.Name.LocalName == "LicenseType")
                    {
                        forceSelect = this.AddLicenseTypeFromXml(requestElement, version);
                    }
                    else if (requestElement.Name.LocalName == "LicenseTypes")
                    {
                        IEnumerable<XElement> types = requestElement.Elements("LicenseType");
                        // idx only marks the first child. With three LicenseType children, the
                        // first becomes forceSelect and the other two are simply added.
                        int idx = 0;
                        foreach (XElement element in types)
                        {
                            if (idx == 0)
                            {
                                forceSelect = this.AddLicenseTypeFromXml(element, version);
                            }
                            else
                            {
                                this.AddLicenseTypeFromXml(element, version);
                            }
                            idx++;
                        }
                    }
                    // One save covers every added type. If it throws, the error is reported once,
                    // and the layout and navigation are skipped.
                    this.MainWindow.LocalData.SaveChanges();
                    //force the treeview to layout
                    this.ProductTree.UpdateLayout();
                    //expand the node of the version
                    this.ProductTree.SelectedContainer.IsExpanded = true;
                    if (forceSelect != null)
                    {
                        this.NavigateToItem(forceSelect);
                    }
                }
                catch (Exception exp)
                {
                    this.MainWindow.HandleException(Messages.m_objLicenseTypeClass, exp);
                }
            }
        }

        /// <summary>
        /// Enabled only outside evaluation mode, for a selected version on which the entitlement
        /// allows actionAddLicenseType, when the clipboard text parses as XML whose root is
        /// LicenseType or LicenseTypes. The parse runs on every CanExecute query.
        /// </summary>
        private void CopyFromClipboardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            //get the license type
            if (this.MainWindow != null && this.MainWindow.LocalData != null
                && this.MainWindow.LicenseStatus != null && !this.MainWindow.LicenseStatus.IsEvaluation)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                //check, whether the sub elements are loaded - if someone right clicks on an element
                if (version != null && this.ProductTree.SelectedContainer != null && this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                {
                    RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                    this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                }
                //first get the clipboard
                IDataObject iData = Clipboard.GetDataObject();

                // A missing version, a denied entitlement or a missing clipboard object disables
                // the command before any parsing.
                if (version != null && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionAddLicenseType, false) && iData != null)
                {
                    string text = (string)iData.GetData(typeof(string));
                    try
                    {
                        //and convert it into xml
                        StringReader sr = new StringReader(text);
                        XElement requestElement = XElement.Load(sr);
                        // Only the root name is checked here. The children are examined when the
                        // command runs.
                        if (requestElement.Name.LocalName == "LicenseType" || requestElement.Name.LocalName == "LicenseTypes")
                        {
                            e.CanExecute = true;
                        }
                        else
                        {
                            e.CanExecute = false;
                        }

                    }
                    catch
                    {
                        e.CanExecute = false;
                    }
                }
                else
                {
                    e.CanExecute = false;
                    return;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// After a Yes answer to a prompt naming the product and the version, registers the
        /// selected version again with Processor2. In evaluation mode, it also resets ProductStore.
        /// Nothing is saved to LocalData here.
        /// </summary>
        private void UpdateVersionCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            string message = string.Format(Messages.m_replaceCaption, version.Major, version.Minor, version.Build, version.Revision);
            string title = string.Format(Messages.ResourceText43, version.Product.Name, message);

            if (MessageBox.Show(title, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Runs only after Yes; No leaves the registration untouched.
                this.MainWindow.Processor2.RegisterVersion(version);
                if (this.MainWindow.LicenseStatus.IsEvaluation)
                {
                    this.MainWindow.License.SetCustomValue(CustomValueDefinition.ProductStore, "");
                }
            }
        }

        private void UpdateVersionCommandCanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Asks for a customer id. The window's search button opens SearchCustomerWindow through
        /// SearchCustomerDelegate. With a matching customer and the license type pane visible, it
        /// shows the purchase, adds key bundle sales for the selected license type through
        /// LicenseControlFactory, and refreshes that customer's sales.
        /// </summary>
        private void AddFileLCXCommand(object sender, ExecutedRoutedEventArgs e)
        {
            ReadShortTextWindow rw = new ReadShortTextWindow();
            rw.Label = Messages.ResourceText18;
            rw.Owner = this.MainWindow;
            rw.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            rw.Title = Messages.ResourceText44;
            //add search button
            rw.SearchButton.Visibility = Visibility.Visible;
            rw.SearchButton.ToolTip = Messages.ResourceText65;
            rw.SearchClick += new ReadShortTextWindow.SearchHandler(this.SearchCustomerDelegate);

            bool? result = rw.ShowDialog();

            if (result.HasValue && result.GetValueOrDefault() && !string.IsNullOrEmpty(rw.Value))
            {
                // -1 is passed to GetInteger as the fallback. The resulting id is then looked up
                // like any other, and if no customer has it, nothing further happens.
                int customerId = ResourceLoader.GetInteger(rw.Value, -1);

                //get the customer with that id
                var query = from c in this.MainWindow.LocalData.Customer where c.CustomerID == customerId select c;
                //now get the customer
                Customer customer = query.FirstOrDefault<Customer>();

                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                // A found customer is ignored while the license type pane is hidden.
                if (customer != null && this.LicenseTypePane.Visibility == Visibility.Visible)
                {
                    this.LicenseTypePane.ShowPurchase(customer, null);
                    LicenseControlFactory.AddKeyBundleSales(customer, licenseType, this.MainWindow);
                    this.LicenseTypePane.ShowCustomerSales(customer);
                }
            }
        }

        /// <summary>
        /// Returns the chosen customer id as text, or an empty string when the search is cancelled
        /// or no id was picked.
        /// </summary>
        private string SearchCustomerDelegate(ReadShortTextWindow rsw)
        {
            //open the search window
            SearchCustomerWindow searchCustomer = new SearchCustomerWindow();
            searchCustomer.Owner = this.MainWindow;
            searchCustomer.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? result = searchCustomer.ShowDialog();
            if (result.HasValue && result.GetValueOrDefault())
            {
                //remember the selected customer id
                if (searchCustomer.CustomerID.HasValue)
                {
                    return searchCustomer.CustomerID.ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Enabled only for license types for which IsUnlockKeyBased returns true. The out
        /// LicenseFormat is not used.
        /// </summary>
        private void AddFileLCXCommandCanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                LicenseFormat error;
                e.CanExecute = (licenseType != null && licenseType.IsUnlockKeyBased(out error));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Generates validation code for the selected version in the language named by the command
        /// parameter, and shows it in a text window whose title ends with that language's label. A
        /// null parameter does nothing.
        /// </summary>
        private void CreateCodeCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            if (e.Parameter != null)
            {
                string code = string.Empty;
                string codeLanguage = string.Empty;
                try
                {
                    // Enum.Parse is case-sensitive, so the ribbon's CommandParameter must match a
                    // CodeLanguage name exactly: "CSharp", "VisualBasic" or "CPP".
                    CodeLanguage language = (CodeLanguage)Enum.Parse(typeof(CodeLanguage), (string)e.Parameter);
                    // A parsed value outside the three cases, such as a numeric string, leaves the
                    // label empty but still generates code.
                    switch (language)
                    {
                        case (CodeLanguage.CSharp):
                            codeLanguage = Messages.m_csLabel;
                            break;
                        case (CodeLanguage.VisualBasic):
                            codeLanguage = Messages.m_vbLabel;
                            break;
                        case (CodeLanguage.CPP):
                            codeLanguage = Messages.m_mgCLabel;
                            break;
                    }
                    // If parsing or generation throws, the error is reported and the window below
                    // still opens, with empty code.
                    code = this.MainWindow.Processor2.GenerateValidationCode(version, language);
                }
                catch (Exception exp)
                {
                    this.MainWindow.HandleException(Messages.m_errorIntGenCode, exp);
                }

                ShowTextWindow w = new ShowTextWindow();
                w.Title = Messages.m_codeTitle + codeLanguage;
                w.Owner = this.MainWindow;
                w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                w.TextToShow = code;
                w.ShowDialog();
            }
        }

        private void CreateCodeCommandCanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the key bundle dialog for the selected license type. After it closes, whatever its
        /// result, the issued keys in the license type pane are refreshed if that pane is visible.
        /// </summary>
        private void AddLockedFileLCXCommand(object sender, ExecutedRoutedEventArgs e)
        {
            LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
            KeyBundleWindow w = new KeyBundleWindow();
            w.Owner = this.MainWindow;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            w.Title = Messages.ResourceText42;
            w.SelectedLicenseType = licenseType;
            //open the key bundle window
            w.ShowDialog();

            //refresh the issued keys of the license type
            if (this.LicenseTypePane.Visibility == Visibility.Visible)
            {
                this.LicenseTypePane.RefreshIssuedKeys();
            }
        }

        private void AddLockedFileLCXCommandCanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                LicenseFormat error;
                e.CanExecute = (licenseType != null && licenseType.IsUnlockKeyBased(out error));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Asks for unlock key text. Processor2 turns it into UnlockKeyParams for the selected
        /// version, which are set as the DataContext of UnlockKeyParamsWindow together with the raw
        /// key.
        /// </summary>
        private void ShowUnlockKeyBundleCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            RequestTextWindow w = new RequestTextWindow();
            w.Owner = this.MainWindow;
            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            w.Title = Messages.ResourceText31;
            w.Label = Messages.ResourceText72;
            w.Height = 150;
            //open the request key window
            bool? result = w.ShowDialog();
            // Requires a true dialog result and non-empty text; otherwise nothing more happens.
            if (result.HasValue && result.GetValueOrDefault() && (!string.IsNullOrEmpty(w.EnteredText)))
            {
                //now the unlock key
                Cylarel.Licensing.Operations.UnlockKeyParams param = this.MainWindow.Processor2.GetUnlockKeyParams(w.EnteredText, version);
                UnlockKeyParamsWindow u = new UnlockKeyParamsWindow();
                u.UnlockKey = w.EnteredText;
                u.DataContext = param;
                u.Owner = this.MainWindow;
                u.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                u.ShowDialog();
            }

        }

        /// <summary>
        /// Enabled whenever a version is selected.
        /// </summary>
        private void ShowProtectedStorageCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ProductTree != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Imports a product from a chosen file. The ImportProduct domain operation returns XML
        /// text, from which a new product and one version are built, registered, added to Products
        /// and saved. Failure codes from the operation and exceptions after it are both reported
        /// with the product class text.
        /// </summary>
        private void ImportProductCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.MainWindow.DataOperations.ValidateEntitlement(this.MainWindow.LocalData, SystemAction.actionImportProduct))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = "Import product";
                dialog.Filter = "Product files (*.xml)|*.xml|All files (*.*)|*.*";
                bool? result = dialog.ShowDialog();
                if (result.HasValue && result.GetValueOrDefault())
                {
                    // The operation receives only the file path and returns its result as a string
                    // in Data.
                    OperationProcessingResult opResult = DomainProcessor.ExecuteOperation("ImportProduct", new object[] { dialog.FileName });
                    if (opResult.Code == OperationProcessingCode.Success)
                    {
                        try
                        {
                            StringReader sr = new StringReader((string)opResult.Data);
                            XElement productElement = XElement.Load(sr);
                            int productID = this.MainWindow.LocalData.GetNextID("ProductID");
                            // Attribute(...) returns null for a missing attribute, so reading
                            // Value on it throws, and the catch below reports the error.
                            Product product = Product.CreateProduct(productID, productElement.Attribute("Name").Value);
                            product.Company = productElement.Attribute("Company").Value;
                            this.MainWindow.LocalData.AddToProduct(product);

                            //create the version
                            XElement versionElement = productElement.Element("Version");
                            // GetInteger is given 1 as the fallback for Major and 0 for Minor,
                            // Build and Revision.
                            System.Version versionNumber = new System.Version(
                                ResourceLoader.GetInteger(versionElement.Attribute("Major").Value, 1),
                                ResourceLoader.GetInteger(versionElement.Attribute("Minor").Value, 0),
                                ResourceLoader.GetInteger(versionElement.Attribute("Build").Value, 0),
                                ResourceLoader.GetInteger(versionElement.Attribute("Revision").Value, 0));
                            // IsCompatible is true only when the attribute text equals
                            // bool.TrueString ("True"). The == comparison is case-sensitive, so
                            // "true" gives false.
                            Version version = this.MainWindow.LocalData.AddVersionToProduct(product, versionNumber, 2, 2,
                                versionElement.Attribute("IsCompatible").Value == bool.TrueString,
                                versionElement.Attribute("Description").Value);
                            version.AssemblyPublicKey = versionElement.Attribute("AssemblyPublicKey").Value;
                            this.MainWindow.Processor2.RegisterVersion(version);

                            // Added to Products only after the version is registered, so the tree
                            // shows the product with its version already attached.
                            this.MainWindow.LocalData.Products.Add(product);
                            this.MainWindow.LocalData.SaveChanges();

                            if (this.MainWindow.LicenseStatus.IsEvaluation)
                            {
                                this.MainWindow.License.SetCustomValue(CustomValueDefinition.ProductStore, "");
                            }

                            //force the treeview to layout
                            this.ProductTree.UpdateLayout();
                            this.NavigateToItem(product);

                            //the version is already known
                            RadTreeViewItem item = this.ProductTree.ItemContainerGenerator.ContainerFromItem(product) as RadTreeViewItem;
                            // The imported version is already in product.Version, so
                            // load-on-demand is switched off on the product's node, and the
                            // handler does not load versions into it a second time.
                            if (item != null)
                            {
                                item.IsLoadOnDemandEnabled = false;
                            }
                        }
                        catch (Exception exp)
                        {
                            this.MainWindow.HandleException(Messages.m_objProductClass, exp);
                        }
                    }
                    else
                    {
                        this.MainWindow.HandleException(Messages.m_objProductClass, opResult.Exception);
                    }
                }
            }
        }

        private void ImportProductCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                e.CanExecute = this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionImportProduct, false);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Hands the work to the license type pane, and only while that pane is visible.
        /// </summary>
        private void ImportSaleCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.LicenseTypePane.Visibility == Visibility.Visible)
            {
                this.LicenseTypePane.ImportSale();
            }
        }

        /// <summary>
        /// Loads the selected license type's node if needed, then enables the command for a
        /// selected license type when the entitlement allows actionImportSale.
        /// </summary>
        private void ImportSaleCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                LicenseType licenseType = this.ProductTree.SelectedItem as LicenseType;
                //check, whether the sub elements are loaded - if someone right clicks on an element
                if (licenseType != null && this.ProductTree.SelectedContainer != null && this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                {
                    RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                    this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                }

                e.CanExecute = (licenseType != null
                    && this.MainWindow.DataOperations.ValidateEntitlementStrict(this.MainWindow.LocalData, SystemAction.actionImportSale, false));
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// After a Yes answer, parses the clipboard text as XML and writes its values onto the
        /// selected version through CopyFromXml, with a copy of _licFormatProperties as the list
        /// argument. Nothing is saved here, and any exception is caught without a report.
        /// </summary>
        private void CopyXmlToClipboardCommand(object sender, ExecutedRoutedEventArgs e)
        {
            Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
            string replace = Messages.m_replaceCaption;
            string message = string.Format(replace, version.Major, version.Minor, version.Build, version.Revision);
            string title = string.Format(Messages.ResourceText43, version.Product.Name, message);

            if (MessageBox.Show(title, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                IDataObject iData = Clipboard.GetDataObject();
                try
                {
                    // A missing clipboard object or non-string data throws here, and the empty
                    // catch absorbs it.
                    string element = (string)iData.GetData(typeof(string));
                    using (StringReader sr = new StringReader(element))
                    {
                        XElement requestElement = XElement.Load(sr);

                        //create a copy of the property list
                        List<string> toIgnore = new List<string>(this._licFormatProperties);
                        //and convert it into xml
                        requestElement.CopyFromXml(version, toIgnore, null, null, false);
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Disabled in evaluation mode; otherwise enabled whenever a version is selected.
        /// </summary>
        private void CopyXmlToClipboardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.MainWindow != null && this.MainWindow.LicenseStatus != null)
            {
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                e.CanExecute = (!this.MainWindow.LicenseStatus.IsEvaluation && version != null);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Applies the active view's pending edits, then lets MainWindow ask whether to save.
        /// Unless the user cancels, the active view is cleared and the data refreshed.
        /// </summary>
        private void SaveCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            //write properties

            this.ApplyChanges(true);
            //
            MessageBoxResult result = this.MainWindow.ConfirmSaveChanges(true);
            // Both Yes and No lead to clearing and refreshing; only Cancel keeps the current view
            // as it is.
            if (result != MessageBoxResult.Cancel)
            {
                this.ClearActiveView();
                this.MainWindow.RefreshData();
            }
        }

        /// <summary>
        /// Always enabled once MainWindow and LocalData exist.
        /// </summary>
        private void SaveCommandCanExecuteHandler(object sender, CanExecuteRoutedEventArgs e)
        {
            //get the system dataservicecontext
            if (this.MainWindow != null && this.MainWindow.LocalData != null)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }

        }

        /// <summary>
        /// Creates a license type under the selected version from the chosen template node and
        /// copies the node's own values onto it. Each LicenseFormat child whose FormatType feature
        /// is available, and whose Attribute matches a rule in MainWindow.Rules, adds a format
        /// filled from that rule rather than from the XML. CustomValues children are added only
        /// when IsMethodAllowed is true.
        /// </summary>
        private void OnVersionSelData(object context, System.Windows.Controls.SelectionChangedEventArgs hand)
        {
            XElement selItem = this.XmlTreeView.SelectedItem as XElement;

            if (selItem != null)
            {
                try
                {
                    //get the selected version
                    Cylarel.Licensing.DataServiceClient.DataEntities.Version version = this.ProductTree.SelectedItem as Cylarel.Licensing.DataServiceClient.DataEntities.Version;
                    //check, whether the sub elements are loaded - if someone right clicks on an element
                    if (this.ProductTree.SelectedContainer.IsLoadOnDemandEnabled)
                    {
                        RadRoutedEventArgs re = new RadRoutedEventArgs(null, this.ProductTree.SelectedContainer);
                        this.OnMainTreeViewLoadOnDemandHandler(this.ProductTree, re);
                    }
                    //
                    LicenseType licenseType = this.MainWindow.LocalData.AddLicenseTypeToVersion(version);
                    //
                    //then copy the selected lt-xml element to it
                    selItem.CopyFromXml(licenseType, null, null, null, false);

                    //fill the template
                    foreach (XElement xmlFormat in selItem.Elements("LicenseFormat"))
                    {
                        // A LicenseFormat child without a FormatType attribute throws here and
                        // aborts the whole template, which is reported below.
                        if (this.MainWindow.DataOperations.HasFeature(xmlFormat.Attribute("FormatType").Value))
                        {
                            // Takes the first rule whose Attribute matches the template's. A
                            // format with no matching rule is skipped without notice.
                            LicenseRuleDefinition ruleDef = this.MainWindow.Rules.Where(l => l.Attribute == xmlFormat.Attribute("Attribute").Value).FirstOrDefault();
                            if (ruleDef != null)
                            {
                                //add the item
                                LicenseFormat licenseFormat = this.MainWindow.LocalData.AddLicenseFormatToLicenseType(licenseType);
                                //set its format
                                ruleDef.CopyToFormat(licenseFormat);
                            }
                        }
                    }

                    //go through the elements
                    foreach (XElement xmlCustomValue in selItem.Elements("CustomValues"))
                    {
                        // When IsMethodAllowed is false, every custom value of the template is
                        // dropped.
                        if (this.MainWindow.LicenseStatus.IsMethodAllowed)
                        {
                            CustomValues customValue = this.MainWindow.LocalData.AddCustomValueToLicenseType(licenseType, xmlCustomValue.Attribute("Key").Value);
                            //now set its content
                            xmlCustomValue.CopyFromXml(customValue, null, null, null, false);
                        }
                    }


                    // A single save covers the license type, its formats and its custom values.
                    this.MainWindow.LocalData.SaveChanges();
                    //force the treeview to layout
                    this.ProductTree.UpdateLayout();
                    //expand the node of the version
                    this.ProductTree.SelectedContainer.IsExpanded = true;
                    this.NavigateToItem(licenseType);
                }

                catch (Exception exp)
                {

                    this.MainWindow.HandleException(Messages.m_objLicenseTypeClass, exp);

                }
                finally
                {
                    // Clears the template selection even after an error, so picking the same
                    // template again raises a new selection change.
                    this.XmlTreeView.SelectedItem = null;
                }

            }

        }

        /// <summary>
        /// Builds the LicenseType element that AddLicenseTypeFromXml reads back: the license type's
        /// own values, then one LicenseFormat child per format and one CustomValues child per
        /// custom value. A single list is cleared and refilled for each stage, and passed as the
        /// third argument of CopyFromObject.
        /// </summary>
        private XElement CopyLicenseType(LicenseType refObject)
        {
            //create new element
            XElement element = new XElement("LicenseType");
            //now get the dataobject attributes
            List<string> toIgnore = new List<string>();
            // These two names are in the list for the license type's own copy.
            toIgnore.Add("LicenseType");
            toIgnore.Add("LicenseFormat");
            element.CopyFromObject(refObject, null, toIgnore, null, false, false);
            //clear toIgnore
            toIgnore.Clear();
            // Refilled with the CopyConstants names for custom values and formats before each
            // format is copied.
            toIgnore.Add(CopyConstants.CustomValues_Element);
            toIgnore.Add(CopyConstants.LicenseFormat_Element);


            // Each format becomes its own child element, in collection order.
            foreach (LicenseFormat format in refObject.LicenseFormat)
            {
                XElement formatElement = new XElement("LicenseFormat");
                formatElement.CopyFromObject(format, null, toIgnore, null, false, false);
                element.Add(formatElement);
            }
            //clear toIgnore
            toIgnore.Clear();
            // For the custom values, the list holds only the custom key attribute name.
            toIgnore.Add(CopyConstants.CustomKey_Attribute);
            foreach (CustomValues custom in refObject.CustomValues)
            {
                XElement customValElement = new XElement("CustomValues");
                customValElement.CopyFromObject(custom, null, toIgnore, null, false, false);
                element.Add(customValElement);
            }

            return element;
        }

        /// <summary>
        /// Counterpart of CopyLicenseType. It adds a license type to the version and copies the
        /// element's values onto it. It then adds a format for each LicenseFormat child whose
        /// FormatType feature is available, and one custom value per CustomValues child, keyed by
        /// its Key attribute, when IsMethodAllowed is true. Items rejected by those checks are
        /// dropped without notice.
        /// </summary>
        private LicenseType AddLicenseTypeFromXml(XElement element, Cylarel.Licensing.DataServiceClient.DataEntities.Version version)
        {
            LicenseType lt = this.MainWindow.LocalData.AddLicenseTypeToVersion(version);

            // The element's own values are copied before any child is added, so the formats and
            // custom values join an already filled license type.
            element.CopyFromXml(lt, null, null, null, false);

            foreach (XElement xmlFormat in element.Elements("LicenseFormat"))
            {
                // Unlike the template path in OnVersionSelData, each format's values come from the
                // XML itself, not from a rule definition.
                if (this.MainWindow.DataOperations.HasFeature(xmlFormat.Attribute("FormatType").Value))
                {
                    //add the item
                    LicenseFormat licenseFormat = this.MainWindow.LocalData.AddLicenseFormatToLicenseType(lt);
                    //now set the value
                    xmlFormat.CopyFromXml(licenseFormat, null, null, null, false);
                }
            }
            //go through the custom values
            foreach (XElement xmlCustomVals in element.Elements("CustomValues"))
            {
                if (this.MainWindow.LicenseStatus.IsMethodAllowed)
                {
                    CustomValues customValues = this.MainWindow.LocalData.AddCustomValueToLicenseType(lt, xmlCustomVals.Attribute("Key").Value);
                    //now set the value
                    xmlCustomVals.CopyFromXml(customValues, null, null, null, false);
                }
            }
            // Nothing is saved here; callers run SaveChanges once after adding all their license
            // types.
            return lt;
        }
    }
}
