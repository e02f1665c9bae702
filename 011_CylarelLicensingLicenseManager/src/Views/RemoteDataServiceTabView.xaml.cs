namespace Cylarel.Licensing.LicenseManager.Views {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Imaging;
    using System.Windows.Resources;
    
    
    public partial class RemoteDataServiceTabView : Cylarel.Licensing.LicenseManager.Views.TreeDetailBaseView {
        
        /// <summary>
        /// The local tree for the selected context tab: 0 products, 1 email configurations, 2
        /// users. Any other index, or no tab control, gives null. That leaves CurrentItem null,
        /// which disables copy to remote and purchase sync.
        /// </summary>
        protected Telerik.Windows.Controls.RadTreeView CurrentTree {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if ((ContextTabs != null)) {
                    if ((ContextTabs.SelectedIndex == 0)) {
                        return LocalProductTree;
                    }
                    else {
                        if ((ContextTabs.SelectedIndex == 1)) {
                            return LocalEmailTree;
                        }
                        else {
                            if ((ContextTabs.SelectedIndex == 2)) {
                                return LocalUserTree;
                            }
                        }
                    }
                }
                return null;
            }
        }
        
        protected object CurrentItem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object item = (this.CurrentTree != null) ? this.CurrentTree.SelectedItem : null;
                return item;
            }
        }
        
        /// <summary>
        /// The remote counterpart of CurrentTree, using the same tab indexes. Copy to local passes
        /// this tree to TransferObject.
        /// </summary>
        protected override Telerik.Windows.Controls.RadTreeView TreeView {
            get {
                if ((ContextTabs != null)) {
                    if ((ContextTabs.SelectedIndex == 0)) {
                        return RemoteProductTree;
                    }
                    else {
                        if ((ContextTabs.SelectedIndex == 1)) {
                            return RemoteEmailTree;
                        }
                        else {
                            if ((ContextTabs.SelectedIndex == 2)) {
                                return RemoteUserTree;
                            }
                        }
                    }
                }
                return null;
            }
        }
        
        private bool IsPrefixAppendedToEmailAlias {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If the remote store has no such setting, reading this property creates it with
                // the value true and saves it at once. A failed save is reported, but the new
                // setting is still used. A value that bool.Parse rejects, such as "yes", reads as
                // true.
                Cylarel.Licensing.DataServiceClient.DataEntities.DynamicAWSSettings setting = MainWindow.RemoteData.DynamicAWSSettings.Where(s => (s.SettingName == "AppendPrefixToEMailAlias")).FirstOrDefault();
                if ((setting == null)) {
                    setting = Cylarel.Licensing.DataServiceClient.DataEntities.DynamicAWSSettings.CreateDynamicAWSSettings("AppendPrefixToEMailAlias");
                    setting.SettingType = typeof(bool).Name;
                    setting.SettingValue = bool.TrueString;
                    MainWindow.RemoteData.AddToDynamicAWSSettings(setting);
                    try {
                        this.MainWindow.RemoteData.SaveChanges();
                    }
                    catch (System.Exception e) {
                        this.MainWindow.HandleException("Add AppendPrefixToEMailAlias", e);
                    }
                }
                bool appendPrefix = true;
                try {
                    appendPrefix = bool.Parse(setting.SettingValue);
                }
                catch {
                }
                return appendPrefix;
            }
        }
        
        /// <summary>
        /// Set only by ConnectRemoteExecuted after the remote reload. The toggle, copy and sync
        /// commands all require it.
        /// </summary>
        private bool IsRemoteLoaded {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return isRemoteLoaded;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                isRemoteLoaded = value;
            }
        }
        
        private bool isRemoteLoaded;
        
        private bool IsRemoteServiceAvailable {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Requires DataOperations, a license status that allows the method, and a
                // non-blank RemoteDataServiceUri setting.
                return (((this.MainWindow != null) 
                            && ((this.MainWindow.DataOperations != null) 
                                && (this.MainWindow.LicenseStatus.IsMethodAllowed && (string.IsNullOrWhiteSpace(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.RemoteDataServiceUri) == false)))));
            }
        }
        
        /// <summary>
        /// Only the local trees are bound here. The remote trees are bound when connecting.
        /// </summary>
        internal override void SetupBindings() {
            base.SetupBindings();
            try {
                this.LocalProductTree.ItemsSource = this.MainWindow.LocalData.Products;
                this.LocalEmailTree.ItemsSource = this.MainWindow.LocalData.EmailList;
                this.LocalUserTree.ItemsSource = this.MainWindow.LocalData.UserList;
            }
            catch (System.Exception exc) {
                this.MainWindow.HandleGetObjectException(exc, "SetupBindings");
            }
        }
        
        /// <summary>
        /// License types, email configurations and user names are leaves, and a null item can't
        /// expand. Products and versions can.
        /// </summary>
        protected override bool ItemCanHaveChildren(Telerik.Windows.Controls.RadTreeViewItem item) {
            if ((item == null)) {
                return false;
            }
            if ((item.Item is Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType)) {
                return false;
            }
            if ((item.Item is Cylarel.Licensing.DataServiceClient.DataEntities.EMailConfig)) {
                return false;
            }
            return !(item.Item is Cylarel.Licensing.DataServiceClient.DataEntities.UserName);
        }
        
        protected override void OnMainWindowChanged() {
            base.OnMainWindowChanged();
            this.SetupBindings();
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTreeLoadOnDemand(object sender, Telerik.Windows.RadRoutedEventArgs e) {
            string operation = string.Empty;
            try {
                // The tree's Tag picks the context: one value means local data, another remote
                // data. Any other tag loads nothing.
                Telerik.Windows.Controls.RadTreeViewItem treeItem = (e.OriginalSource as Telerik.Windows.Controls.RadTreeViewItem);
                Telerik.Windows.Controls.RadTreeView tree = treeItem.ParentTreeView;
                string tag = (tree.Tag as string);
                Cylarel.Licensing.DataServiceClient.DataEntities.CylarelLicensingEntities context = null;
                if ((tag == global::ObfuscatedStringTable.djw)) {
                    context = MainWindow.LocalData;
                }
                else {
                    if ((tag == global::ObfuscatedStringTable.djx)) {
                        context = MainWindow.RemoteData;
                    }
                }
                if ((context != null)) {
                    Cylarel.Licensing.DataServiceClient.DataEntities.Product product = (treeItem.Item as Cylarel.Licensing.DataServiceClient.DataEntities.Product);
                    if ((product != null)) {
                        operation = global::ObfuscatedStringTable.djy;
                        // A quota of -1 loads every version of the product. Any other value caps
                        // the query with Take, so a quota of 0 loads none.
                        int maxVersions = MainWindow.DataOperations.GetQuota(global::ObfuscatedStringTable.djz);
                        if ((maxVersions == -1)) {
                            context.LoadProperty(product, global::ObfuscatedStringTable.dka);
                        }
                        else {
                            System.Linq.IQueryable<Cylarel.Licensing.DataServiceClient.DataEntities.Version> versions = context.Version.Where(v => (v.Product.ProductID == product.ProductID)).Take(maxVersions);
                            product.Version.Load(versions);
                        }
                        // Each loaded version is linked back to its product and has its own lists
                        // loaded. License types below are handled the same way.
                        foreach (Cylarel.Licensing.DataServiceClient.DataEntities.Version version in product.Version) {
                            version.Product = product;
                            context.LoadContextObjectList(version);
                        }
                    }
                    else {
                        Cylarel.Licensing.DataServiceClient.DataEntities.Version version = (treeItem.Item as Cylarel.Licensing.DataServiceClient.DataEntities.Version);
                        if ((version != null)) {
                            operation = global::ObfuscatedStringTable.dkc;
                            int maxLicenseTypes = MainWindow.DataOperations.GetQuota(global::ObfuscatedStringTable.dkd);
                            if ((maxLicenseTypes == -1)) {
                                context.LoadProperty(version, global::ObfuscatedStringTable.dke);
                            }
                            else {
                                System.Linq.IQueryable<Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType> licenseTypes = context.LicenseType.Where(t => (t.Version.VersionID == version.VersionID)).Take(maxLicenseTypes);
                                version.LicenseType.Load(licenseTypes);
                            }
                            foreach (Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType in version.LicenseType) {
                                licenseType.Version = version;
                                context.LoadContextObjectList(licenseType);
                            }
                        }
                    }
                }
                // This line is inside the try. After a failure the item stays load-on-demand, so
                // expanding it again retries. An unmatched tag still switches it off.
                treeItem.IsLoadOnDemandEnabled = false;
            }
            catch (System.Exception exc) {
                this.MainWindow.HandleGetObjectException(exc, operation);
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReloadContext(Cylarel.Licensing.DataServiceClient.DataEntities.CylarelLicensingEntities context) {
            // The whole reload repeats while the exception handler returns true. The context is
            // cleared on each pass, so a retry starts empty.
            bool retry = true;
            while (retry) {
                try {
                    context.Clear();
                    // Products are ordered by name. With -1 all are loaded; otherwise only the
                    // first maxProducts names are. With a quota of 3 and five products, the first
                    // three names alphabetically appear.
                    int maxProducts = MainWindow.DataOperations.GetQuota(global::ObfuscatedStringTable.dkg);
                    if ((maxProducts == -1)) {
                        System.Linq.IOrderedQueryable<Cylarel.Licensing.DataServiceClient.DataEntities.Product> products = context.Product.Select(p => p).OrderBy(p => p.Name);
                        context.Products.Load(products);
                    }
                    else {
                        System.Linq.IQueryable<Cylarel.Licensing.DataServiceClient.DataEntities.Product> products = context.Product.Select(p => p).OrderBy(p => p.Name).Take(maxProducts);
                        context.Products.Load(products);
                    }
                    object emailList = context.EmailList;
                    object userList = context.UserList;
                    // Last IDs are synchronised inside the retry, so a failure here also goes to
                    // the handler and can repeat the full reload.
                    global::ServiceHelpers.SynchronizeLastID(MainWindow.LocalData, MainWindow.RemoteData, MainWindow);
                    retry = false;
                }
                catch (System.Exception exc) {
                    retry = this.MainWindow.HandleGetObjectException(exc, global::ObfuscatedStringTable.dkl);
                }
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReloadLocalContext() {
            this.ReloadContext(MainWindow.LocalData);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReloadRemoteContext() {
            this.ReloadContext(MainWindow.RemoteData);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TransferObject(Cylarel.Licensing.DataServiceClient.DataEntities.CylarelLicensingEntities source, Cylarel.Licensing.DataServiceClient.DataEntities.CylarelLicensingEntities target, Telerik.Windows.Controls.RadTreeView tree, object item) {
            try {
                // Children not yet loaded are fetched first, through the same handler a tree
                // expansion uses. The selected container is passed as the event source.
                if (tree.SelectedContainer.IsLoadOnDemandEnabled) {
                    Telerik.Windows.RadRoutedEventArgs args = new Telerik.Windows.RadRoutedEventArgs(null, tree.SelectedContainer);
                    this.OnTreeLoadOnDemand(tree, args);
                }
                source.LoadContextObjectList(item);
                // If the target lacks the item, it is created there. If the target has it, its
                // lists are loaded, properties copied over it, lists cloned and the object marked
                // updated. Either way, a single SaveChanges writes it.
                object targetItem = target.GetContextObject(item);
                if ((targetItem == null)) {
                    target.CreateContextObject(item);
                }
                else {
                    target.LoadContextObjectList(targetItem);
                    Cylarel.Licensing.Common.Utilities.CopyProperties(item, targetItem);
                    target.CloneContextObjectList(item, targetItem);
                    target.UpdateObject(targetItem);
                }
                target.SaveChanges();
            }
            catch (System.Exception exc) {
                // Failures are reported here and not rethrown, so the caller's ID sync and reload
                // still run.
                this.MainWindow.HandleException("TransferObject", exc);
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdatePrefixButton() {
            this.RemoteToggleButton.Text = (this.IsPrefixAppendedToEmailAlias ? global::ObfuscatedStringTable.dko : global::ObfuscatedStringTable.dkn);
            if (this.IsPrefixAppendedToEmailAlias) {
                this.RemoteToggleButton.LargeImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(global::ObfuscatedStringTable.dkp, UriKind.RelativeOrAbsolute));
            }
            else {
                this.RemoteToggleButton.LargeImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(global::ObfuscatedStringTable.dkq, UriKind.RelativeOrAbsolute));
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConnectRemoteExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            // The remote trees are bound before the reload so they show the reloaded lists.
            if ((MainWindow.RemoteData != null)) {
                this.RemoteProductTree.ItemsSource = this.MainWindow.RemoteData.Products;
                this.RemoteEmailTree.ItemsSource = this.MainWindow.RemoteData.EmailList;
                this.RemoteUserTree.ItemsSource = this.MainWindow.RemoteData.UserList;
                global::LicenseControlFactory.ShowWaitCursor(MainWindow);
                this.ReloadRemoteContext();
                this.UpdatePrefixButton();
                this.IsRemoteLoaded = true;
                global::LicenseControlFactory.HideWaitCursor(MainWindow);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConnectRemoteCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.IsRemoteServiceAvailable;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DeleteRemoteItemExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            // The selection's runtime type name picks the kind. Each branch captures one entity,
            // and only that variable is non-null below.
            object selection = this.CurrentSelection;
            if ((selection != null)) {
                Cylarel.Licensing.DataServiceClient.DataEntities.Product product = null;
                Cylarel.Licensing.DataServiceClient.DataEntities.Version version = null;
                Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType = null;
                Cylarel.Licensing.DataServiceClient.DataEntities.EMailConfig emailConfig = null;
                Cylarel.Licensing.DataServiceClient.DataEntities.UserName userName = null;
                string typeName = selection.GetType().Name;
                string kind = "";
                string name = "";
                bool known = true;
                if ((typeName == global::ObfuscatedStringTable.dkr)) {
                    kind = global::ObfuscatedStringTable.dkw;
                    product = (selection as Cylarel.Licensing.DataServiceClient.DataEntities.Product);
                    name = product.Name;
                }
                else if ((typeName == global::ObfuscatedStringTable.dks)) {
                    kind = global::ObfuscatedStringTable.dkx;
                    version = (selection as Cylarel.Licensing.DataServiceClient.DataEntities.Version);
                    name = string.Format(global::ObfuscatedStringTable.dky, version.Major, version.Minor, version.Build, version.Revision);
                }
                else if ((typeName == global::ObfuscatedStringTable.dkt)) {
                    kind = global::ObfuscatedStringTable.dkz;
                    licenseType = (selection as Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType);
                    name = licenseType.Name;
                }
                else if ((typeName == global::ObfuscatedStringTable.dku)) {
                    kind = global::ObfuscatedStringTable.dla;
                    emailConfig = (selection as Cylarel.Licensing.DataServiceClient.DataEntities.EMailConfig);
                    name = emailConfig.Name;
                }
                else if ((typeName == global::ObfuscatedStringTable.dkv)) {
                    kind = global::ObfuscatedStringTable.dlb;
                    userName = (selection as Cylarel.Licensing.DataServiceClient.DataEntities.UserName);
                    name = userName.Name;
                }
                else {
                    known = false;
                }
                if (known) {
                    string message = string.Format(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText11, kind, name);
                    if ((System.Windows.MessageBox.Show(message, Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText48, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)) {
                        object nextItem = null;
                        // Products and versions go through the adapter's delete methods. The other
                        // kinds are removed from their parent list and then deleted. Afterwards
                        // the item now at the old index is shown, or the one before it. For
                        // versions and license types, the parent is shown when none remain.
                        if ((product != null)) {
                            // With products A, B and C, deleting C gives index 2, which equals the
                            // new count of 2, so B is shown.
                            int index = MainWindow.RemoteData.Products.IndexOf(product);
                            MainWindow.RemoteData.DeleteProduct(product);
                            if ((index >= MainWindow.RemoteData.Products.Count)) {
                                index--;
                            }
                            if ((index >= 0)) {
                                nextItem = MainWindow.RemoteData.Products[index];
                            }
                        }
                        else if ((version != null)) {
                            product = version.Product;
                            int index = product.Version.IndexOf(version);
                            MainWindow.RemoteData.DeleteVersion(product, version, true);
                            if ((index >= product.Version.Count)) {
                                index--;
                            }
                            if ((index >= 0)) {
                                nextItem = product.Version[index];
                            }
                            else {
                                nextItem = product;
                            }
                        }
                        else if ((licenseType != null)) {
                            version = licenseType.Version;
                            int index = version.LicenseType.IndexOf(licenseType);
                            version.LicenseType.Remove(licenseType);
                            MainWindow.RemoteData.DeleteObject(selection);
                            if ((index >= version.LicenseType.Count)) {
                                index--;
                            }
                            if ((index >= 0)) {
                                nextItem = version.LicenseType[index];
                            }
                            else {
                                nextItem = version;
                            }
                        }
                        else if ((emailConfig != null)) {
                            int index = MainWindow.RemoteData.EmailList.IndexOf(emailConfig);
                            MainWindow.RemoteData.EmailList.Remove(emailConfig);
                            MainWindow.RemoteData.DeleteObject(emailConfig);
                            if ((index >= MainWindow.RemoteData.EmailList.Count)) {
                                index--;
                            }
                            if ((index >= 0)) {
                                nextItem = MainWindow.RemoteData.EmailList[index];
                            }
                        }
                        else if ((userName != null)) {
                            int index = MainWindow.RemoteData.UserList.IndexOf(userName);
                            MainWindow.RemoteData.UserList.Remove(userName);
                            MainWindow.RemoteData.DeleteObject(userName);
                            if ((index >= MainWindow.RemoteData.UserList.Count)) {
                                index--;
                            }
                            if ((index >= 0)) {
                                nextItem = MainWindow.RemoteData.UserList[index];
                            }
                        }
                        // The neighbour is shown before saving. A failed save is reported, and the
                        // tree keeps the new selection.
                        this.ShowItem(nextItem);
                        try {
                            MainWindow.RemoteData.SaveChanges();
                        }
                        catch (System.Exception exc) {
                            MainWindow.HandleException(global::ObfuscatedStringTable.dlc, exc);
                        }
                    }
                }
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TogglePrefixExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            // Read first, so a missing setting is created before the lookup below. The stored
            // value becomes the opposite of what was read.
            bool appendPrefix = this.IsPrefixAppendedToEmailAlias;
            Cylarel.Licensing.DataServiceClient.DataEntities.DynamicAWSSettings setting = MainWindow.RemoteData.DynamicAWSSettings.Where(s => (s.SettingName == "AppendPrefixToEMailAlias")).FirstOrDefault();
            setting.SettingValue = (!appendPrefix).ToString();
            MainWindow.RemoteData.UpdateObject(setting);
            try {
                MainWindow.RemoteData.SaveChanges();
            }
            catch (System.Exception exc) {
                MainWindow.HandleException("Update AppendPrefixToEMailAlias", exc);
            }
            this.UpdatePrefixButton();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TogglePrefixCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            e.CanExecute = (this.IsRemoteServiceAvailable && this.IsRemoteLoaded);
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyToLocalExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            // Only a Yes from ConfirmSaveChanges proceeds. The remote tree's selection is written
            // into local data, then IDs are synchronised and the local context reloaded.
            MessageBoxResult answer = this.MainWindow.ConfirmSaveChanges(false);
            if ((answer == MessageBoxResult.Yes)) {
                global::LicenseControlFactory.ShowWaitCursor(MainWindow);
                this.TransferObject(MainWindow.RemoteData, MainWindow.LocalData, this.TreeView, this.CurrentSelection);
                global::ServiceHelpers.SynchronizeLastID(MainWindow.LocalData, MainWindow.RemoteData, MainWindow);
                this.ReloadLocalContext();
                global::LicenseControlFactory.HideWaitCursor(MainWindow);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyToLocalCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            object selection = this.CurrentSelection;
            e.CanExecute = ((selection != null) 
                        && (this.IsRemoteServiceAvailable && this.IsRemoteLoaded));
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyToRemoteExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            MessageBoxResult answer = this.MainWindow.ConfirmSaveChanges(false);
            if ((answer == MessageBoxResult.Yes)) {
                global::LicenseControlFactory.ShowWaitCursor(MainWindow);
                // The reverse of copy to local: the selected item of the local tab is written to
                // remote data.
                this.TransferObject(MainWindow.LocalData, MainWindow.RemoteData, this.CurrentTree, this.CurrentItem);
                global::ServiceHelpers.SynchronizeLastID(MainWindow.LocalData, MainWindow.RemoteData, MainWindow);
                this.ReloadRemoteContext();
                global::LicenseControlFactory.HideWaitCursor(MainWindow);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyToRemoteCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            object item = this.CurrentItem;
            e.CanExecute = ((item != null) 
                        && (this.IsRemoteServiceAvailable && this.IsRemoteLoaded));
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="Silverlight related")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="Silverlight related")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynchronizePurchasesExecuted(object sender, System.Windows.Input.ExecutedRoutedEventArgs e) {
            // Both contexts must exist. The collection runs on a thread-pool thread through
            // BeginInvoke. The parameters are passed both as an argument and as the async state
            // the completion callback reads.
            Cylarel.Licensing.LicenseManager.DataSync.SyncParameters parameters = new Cylarel.Licensing.LicenseManager.DataSync.SyncParameters {
                LocalContext = this.MainWindow.LocalData,
                RemoteContext = this.MainWindow.RemoteData
            };
            if (((parameters.LocalContext != null) 
                        && (parameters.RemoteContext != null))) {
                global::LicenseControlFactory.ShowWaitCursor(MainWindow);
                // A selection that is not a license type passes null here. The can-execute check
                // only enables the command for a license type.
                Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType = this.CurrentItem as Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType;
                System.Action<Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType, System.Nullable<System.DateTime>, System.Nullable<System.DateTime>, Cylarel.Licensing.LicenseManager.DataSync.SyncParameters> collect = new System.Action<Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType, System.Nullable<System.DateTime>, System.Nullable<System.DateTime>, Cylarel.Licensing.LicenseManager.DataSync.SyncParameters>(this.CollectPurchases);
                collect.BeginInvoke(licenseType, this.StartDatePicker.SelectedDate, this.EndDatePicker.SelectedDate, parameters, new System.AsyncCallback(this.OnCollectPurchasesCompleted), parameters);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CollectCustomerPurchases(Cylarel.Licensing.DataServiceClient.DataEntities.CylarelLicensingEntities context, Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Collections.Generic.List<Cylarel.Licensing.DataServiceClient.DataEntities.Customer> customers) {
            Cylarel.Licensing.Common.CustomerSearchCondition condition = new Cylarel.Licensing.Common.CustomerSearchCondition(Cylarel.Licensing.LicenseManager.Properties.Settings.Default.SearchCustomers) {
                LicenseID = new System.Nullable<int>(licenseType.LicenseID)
            };
            // Start moves to midnight and end to 23:59:59.999 of their days, so whole days count.
            // An end picked at 14:20 still covers purchases later that day.
            if (startDate.HasValue) {
                startDate = new System.Nullable<System.DateTime>( new System.DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, 0, 0, 0));
            }
            condition.StartDate = startDate;
            if (endDate.HasValue) {
                endDate = new System.Nullable<System.DateTime>( new System.DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, 23, 59, 59, 999));
            }
            condition.EndDate = endDate;
            // Each customer found gets a copy. Copies of its purchases for this license type
            // within the range are attached to it.
            System.Collections.ObjectModel.ObservableCollection<Cylarel.Licensing.DataServiceClient.DataEntities.Customer> found = context.GetCustomerList(condition, -1);
            foreach (Cylarel.Licensing.DataServiceClient.DataEntities.Customer customer in found) {
                Cylarel.Licensing.DataServiceClient.DataEntities.Customer customerCopy = customer.Clone();
                System.Linq.IQueryable<Cylarel.Licensing.DataServiceClient.DataEntities.Purchase> purchases = context.Purchase.Where(p => (((p.CustomerID == ((int?)(customer.CustomerID))) 
                                && ((p.LicenseID == ((int?)(licenseType.LicenseID))) 
                                    && ((p.PurchaseDate >= ((System.DateTime)(startDate.Value))) 
                                        && (p.PurchaseDate <= ((System.DateTime)(endDate.Value))))))));
                foreach (Cylarel.Licensing.DataServiceClient.DataEntities.Purchase purchase in purchases) {
                    purchase.LicenseType = licenseType;
                    // The status is updated before cloning, so the copy carries the updated
                    // status.
                    MainWindow.Processor2.UpdatePurchaseStatus(context, purchase, true);
                    Cylarel.Licensing.DataServiceClient.DataEntities.Purchase purchaseCopy = purchase.Clone();
                    customerCopy.Purchase.Add(purchaseCopy);
                }
                customers.Add(customerCopy);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CollectPurchases(Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, Cylarel.Licensing.LicenseManager.DataSync.SyncParameters parameters) {
            try {
                // Local is collected first, then remote. An exception in either sets Error and
                // keeps the exception, so nothing is thrown on the worker thread.
                this.CollectCustomerPurchases(parameters.LocalContext, licenseType, startDate, endDate, parameters.LocalList);
                this.CollectCustomerPurchases(parameters.RemoteContext, licenseType, startDate, endDate, parameters.RemoteList);
                parameters.Result.Code = Cylarel.Licensing.Common.OperationProcessingCode.Success;
            }
            catch (System.Exception exc) {
                parameters.Result.Code = Cylarel.Licensing.Common.OperationProcessingCode.Error;
                parameters.Result.Exception = exc;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="UI")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="UI")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCollectPurchasesCompleted(System.IAsyncResult result) {
            // Runs on the worker thread. Dispatcher.Invoke moves the result display to the UI
            // thread, which owns the window and the cursor.
            Cylarel.Licensing.LicenseManager.DataSync.SyncParameters parameters = (result as System.Runtime.Remoting.Messaging.AsyncResult).AsyncState as Cylarel.Licensing.LicenseManager.DataSync.SyncParameters;
            this.Dispatcher.Invoke(new System.Action<Cylarel.Licensing.LicenseManager.DataSync.SyncParameters>(this.ShowSynchronizeResult), parameters);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowSynchronizeResult(Cylarel.Licensing.LicenseManager.DataSync.SyncParameters parameters) {
            // The wait cursor shown when the sync started is hidden here in both outcomes.
            global::LicenseControlFactory.HideWaitCursor(MainWindow);
            if ((parameters.Result.Code == Cylarel.Licensing.Common.OperationProcessingCode.Success)) {
                Cylarel.Licensing.LicenseManager.Windows.SynchronizePurchaseWindow window = new Cylarel.Licensing.LicenseManager.Windows.SynchronizePurchaseWindow(parameters) {
                    Owner = MainWindow,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner
                };
                window.ShowDialog();
            }
            else {
                this.MainWindow.HandleException("SynchronizePurchase", parameters.Result.Exception);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SynchronizePurchasesCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e) {
            // Enabled only when a license type is selected in the local tree and the remote side
            // is connected and loaded.
            Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType licenseType = this.CurrentItem as Cylarel.Licensing.DataServiceClient.DataEntities.LicenseType;
            e.CanExecute = ((licenseType != null) 
                        && (this.IsRemoteServiceAvailable && this.IsRemoteLoaded));
        }
    }
}
