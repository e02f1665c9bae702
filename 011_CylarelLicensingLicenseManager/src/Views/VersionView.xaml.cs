/*
 * Edits a Version entity held in DataContext and keeps its VersionLetter children in step with
 * MainWindow.LocalData. When the DataContext becomes a saved version, the product and related
 * objects are loaded and a PropertyChanged handler is attached to each letter. Any letter change
 * sets a flag that makes ApplyChanges mark every letter of the version as updated, and the add and
 * delete commands change both the collection and LocalData. File dialogs read a chosen assembly's
 * public key and either store it on the version as hex or format it as C#, C++ or VB array text
 * shown in a window. A change to CloudLicensing runs a licence count check through Processor2.
 */
#region Using

using System;
using System.Data.Services.Client;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Windows;
using Cylarel.Licensing.Validation;

using Microsoft.Win32;

using Telerik.Windows;
using Telerik.Windows.Controls;

using Version = Cylarel.Licensing.DataServiceClient.DataEntities.Version;

#endregion

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class VersionView : DataViewBase
    {
        #region Fields

        /// <summary>
        /// Set by vl_PropertyChanged whenever any tracked letter changes; ApplyChanges reads it to
        /// decide whether the letters must be pushed to LocalData.
        /// </summary>
        bool _reloadLetters = false;
        /// <summary>
        /// Suppresses the confirmation prompt for one SelectionChanged, the one raised when
        /// cbIs_SelectionChanged puts the previous item back.
        /// </summary>
        bool _bLastSelection = false;

        #endregion

        #region Public methods

        public override void ApplyChanges(bool modifyState = true)
        {
            // The base changes are applied first; the letters are then marked as updated on top of
            // them.
            base.ApplyChanges(modifyState);

            try
            {
                if (this._reloadLetters)
                {
                    Version version = this.DataContext as Version;
                    // Every letter is marked, not only the one that changed, because the flag does
                    // not record which letter raised it.
                    foreach (VersionLetter vl in version.VersionLetter)
                    {
                        MainWindow.LocalData.UpdateObject(vl);
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.HandleException(Messages.Error_VersionLetter, ex);
            }
        }

        #endregion

        #region Protected methods

        protected override void DataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.DataPropertyChanged(sender, e);

            // Only CloudLicensing needs extra work here; every other property is handled by the
            // base call alone.
            switch (e.PropertyName)
            {
                case "CloudLicensing":
                    this.CheckAvailableLicenses();
                    break;
            }
        }

        #endregion

        #region Private methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckAvailableLicenses()
        {
            Version version = this.DataContext as Version;

            //take care of remaining licenses
            if (version != null)
            {
                try
                {
                    int usedLicences;
                    // The return value is what the message reports as the limit, and usedLicences
                    // is filled through the out parameter; any value of -1 or less means there is
                    // nothing to report.
                    int nonOveruseLimiDefinition = MainWindow.Processor2.GetVersionCode(version, out usedLicences);

                    if (nonOveruseLimiDefinition > -1)
                    {
                        // ResourceText27 receives the limit as {0} and the used count as {1}.
                        var message = string.Format(Messages.ResourceText27, nonOveruseLimiDefinition, usedLicences);

                        MainWindow.Message(message);
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HandleException(Messages.Error_Count_Overuse, ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void vc_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Version version = this.DataContext as Version;
            if (version != null)
            {
                try
                {
                    // A version that is still new has nothing stored to load, so loading is
                    // skipped for it.
                    if (!MainWindow.LocalData.IsNew(version))
                    {
                        // IsLoading is true while the related objects are fetched and is set back
                        // to false once the handlers are attached.
                        this.IsLoading = true;
                        if (version.Product == null)
                        {
                            MainWindow.LocalData.LoadProperty(version, "Product");
                        }

                        MainWindow.LocalData.LoadContextObjectList(version);

                        foreach (VersionLetter vl in version.VersionLetter)
                        {
                            // Removing the handler before adding it keeps a letter from getting
                            // two subscriptions when the same version becomes the DataContext
                            // again.
                            vl.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.vl_PropertyChanged);
                            vl.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.vl_PropertyChanged);
                        }

                        this.IsLoading = false;
                    }
                }
                catch(Exception ex)
                {
                    MainWindow.HandleException(Messages.Error_LoadObject, ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbIs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // RemovedItems is empty on the first assignment of a selection, so the prompt appears
            // only when an existing choice is replaced.
            if (this.DataContext != null && e.RemovedItems.Count > 0)
            {
                if (! this._bLastSelection)
                {
                    MessageBoxResult result = MessageBox.Show(Messages.ResourceText17, Messages.ResourceText48, MessageBoxButton.YesNo, MessageBoxImage.Question);

                    if (result == MessageBoxResult.Yes)
                    {
                        // Yes keeps the new selection and runs the key generation command against
                        // the main window.
                        MainCommands.GenerateCryptoKeysCommand.Execute(null, MainWindow);
                    }
                    else
                    {
                        // Putting the removed item back raises SelectionChanged again; the flag
                        // makes that second call skip the prompt and clear itself.
                        this._bLastSelection = true;
                        this.emailConfigComboBox.SelectedItem = e.RemovedItems[0];
                    }
                }
                else
                {
                    this._bLastSelection = false;
                }

                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void vl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var vl = sender as VersionLetter;

            // The branch runs only once per letter and configuration: after the Add, Contains is
            // true, so a further EMailID notification caused by the assignment below does not
            // enter it again.
            if (e.PropertyName == "EMailID" && vl != null && vl.EMailConfig != null && !vl.EMailConfig.VersionLetter.Contains(vl))
            {
                vl.EMailConfig.VersionLetter.Add(vl);
                vl.EMailID = vl.EMailConfig.EMailID;
                // Records the letter-to-configuration link in LocalData so the change is tracked
                // there as well as in the object graph.
                MainWindow.LocalData.SetLink(vl, "EMailConfig", vl.EMailConfig);
            }

            // Set for every property change, not only EMailID.
            this._reloadLetters = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog();
            
            dlg.Filter = "Exe Files (*.exe, *.dll)|*.exe;*.dll";
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                try
                {
                    // Reads the assembly's identity from the file; a file that is not a .NET
                    // assembly throws, and that case is reported through the Error_DecodeFile
                    // handler below.
                    var assembly = AssemblyName.GetAssemblyName(dlg.FileName);
                    byte[] publicKey = assembly.GetPublicKey();
                    // A null or empty key means the assembly carries no public key, and the user
                    // is told so instead.
                    if (publicKey != null && publicKey.Length > 0)
                    {
                        this.publicKeyTextBox.Text = assembly.FullName;
                        string pub = string.Empty;
                        foreach (byte val in publicKey)
                        {
                            // Each byte becomes two uppercase hex digits, so the bytes 0x00, 0x24
                            // give "0024".
                            pub += val.ToString("X2");
                        }

                        Version version = this.DataContext as Version;

                        version.AssemblyPublicKey = pub;
                    }
                    else
                    {
                        MainWindow.Message(Messages.ResourceText57);
                    }
                }
                catch (Exception ex)
                {
                    MainWindow.HandleException(Messages.Error_DecodeFile, ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbIs_Loaded(object sender, RoutedEventArgs e)
        {
            Control c = sender as Control;
            if (c != null)
            {
                c.Focus();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbLetter_Loaded(object sender, RoutedEventArgs e)
        {
            RadComboBox cb = sender as RadComboBox;
            if (cb != null)
            {
                // The letter combo box takes its items from LocalData.EmailList each time it is
                // loaded, before it gets focus.
                cb.ItemsSource = MainWindow.LocalData.EmailList;
            }

            this.cbIs_Loaded(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddVersionLetter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Version version = this.DataContext as Version;
            try
            {
                VersionLetter versionLetter = new VersionLetter();
                // The ID comes from LocalData keyed by the type name "VersionLetter", not from the
                // server.
                int ID = MainWindow.LocalData.GetNextID(versionLetter.GetType().Name);

                versionLetter.LetterID = ID;
                versionLetter.Version = version;
                versionLetter.LetterEvent = 0;
                // Subscribed here because a new letter is not among those wired up in
                // vc_DataContextChanged.
                versionLetter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.vl_PropertyChanged);

                version.VersionLetter.Add(versionLetter);

                // The letter is added to the version's collection first and then registered in
                // LocalData, after which the version is marked as modified.
                MainWindow.LocalData.AddVersionLetterToContext(version, versionLetter);

                MainWindow.LocalData.UpdateObject(version);
            }
            catch (Exception ex)
            {
                MainWindow.HandleException(Messages.Error_VersionLetter, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddVersionLetter_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EditILKPSettings_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MainCommands.EditILKPSettingsCommand.Execute(null, MainWindow);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EditILKPSettings_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DelVersionLetter_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Version version = this.DataContext as Version;
                VersionLetter versionLetter = this.versionLettersGrid.SelectedItem as VersionLetter;

                version.VersionLetter.Remove(versionLetter);

                // The link descriptor is fetched after the letter has left the collection; its
                // state shows whether the relation exists beyond this session.
                var link = MainWindow.LocalData.GetLinkDescriptor(version, "VersionLetter", versionLetter);
                // A link still in the Added state has never been saved, so only an older link gets
                // an explicit link deletion before the object is deleted.
                if (link.State != EntityStates.Added)
                {
                    MainWindow.LocalData.DeleteLink(version, "Product", versionLetter);
                }

                MainWindow.LocalData.DeleteObject(versionLetter);

                MainWindow.LocalData.UpdateObject(version);
            }
            catch (Exception ex)
            {
                MainWindow.HandleException(Messages.Error_VersionLetterDelete, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DelVersionLetter_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.versionLettersGrid != null)
            {
                VersionLetter item = this.versionLettersGrid.SelectedItem as VersionLetter;
                // Deleting is allowed only while the grid has a VersionLetter selected.
                e.CanExecute = item != null;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FormatByteHex(byte[] bytes, CodeLanguage lang)
        {
            string text = string.Empty;
            int nLines = 1;
            bool newLine = false;

            foreach (var b in bytes)
            {
                // newLine is true only right after a marker was added, so that byte follows the
                // marker without its own ", ".
                if (text.Length > 0 && !newLine)
                {
                    text += ", ";
                }

                if (newLine)
                {
                    newLine = false;
                }

                switch (lang)
                {
                    case CodeLanguage.CSharp:
                    case CodeLanguage.CPP:
                        text += " 0x" + b.ToString("X2");
                        break;
                    case CodeLanguage.VisualBasic:
                        text += " &H" + b.ToString("X2");
                        break;
                }

                // Worked example for C#: each entry is 5 characters and each later one adds 7 with
                // its separator, giving lengths 5, 12, 19, 26, 33, 40. The sixth byte reaches 40,
                // so a "," is added (41), and the seventh byte is appended without ", " (46). The
                // next threshold is then 80.
                if (text.Length >= (nLines * 40))
                {
                    switch (lang)
                    {
                        case CodeLanguage.CSharp:
                        case CodeLanguage.CPP:
                            text += ",";
                            break;
                        case CodeLanguage.VisualBasic:
                            text += " _";
                            break;
                    }

                    newLine = true;
                    nLines++;
                }
            }

            // An empty byte array gives "{ };" for C# and C++ and "{  }" for VB. A language
            // outside these three matches no case anywhere, so the result is an empty string.
            switch (lang)
            {
                case CodeLanguage.CSharp:
                case CodeLanguage.CPP:
                    text = "{" + text + " };";
                    break;
                case CodeLanguage.VisualBasic:
                    text = "{ " + text + " }";
                    break;
            }

            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string FormatByteHex(byte[] bytes)
        {
            // Plain uppercase hex with no separators, the same form btnSelectFile_Click stores in
            // AssemblyPublicKey.
            string text = string.Empty;

            foreach (var b in bytes)
            {
                text += b.ToString("X2");
            }

            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportPublicKey(CodeLanguage? language)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Exe Files (*.exe, *.dll)|*.exe;*.dll";
            bool? result = dlg.ShowDialog();
            
            if (result == true)
            {
                try
                {
                    var assembly = AssemblyName.GetAssemblyName(dlg.FileName);
                    byte[] publicKey = assembly.GetPublicKey();

                    // A null language selects the plain hex form; any value selects the
                    // array-initialiser form for that language.
                    string text = language != null ? this.FormatByteHex(publicKey, language.Value) : this.FormatByteHex(publicKey);

                    // The text is shown in a modal window centred on the main window, and nothing
                    // is written to the Version.
                    ShowTextWindow exportWindow = new ShowTextWindow();
                    exportWindow.Title = Messages.ResourceText59;
                    exportWindow.Owner = this.MainWindow;
                    exportWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    exportWindow.TextToShow = text;
                    exportWindow.ShowDialog();
                }
                catch (Exception ex)
                {
                    MainWindow.HandleException(Messages.Error_DecodeFile, ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExportPublicKey_Click(object sender, RadRoutedEventArgs e)
        {
            // The drop-down is closed before the modal file dialog opens; each of the three export
            // buttons does the same and differs only in the language it passes.
            this.generateKeyDropDown.IsOpen = false;
            this.ExportPublicKey(CodeLanguage.CSharp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExportPublicKeyVB_Click(object sender, RadRoutedEventArgs e)
        {
            this.generateKeyDropDown.IsOpen = false;
            this.ExportPublicKey(CodeLanguage.VisualBasic);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnExportPublicKeyHex_Click(object sender, RadRoutedEventArgs e)
        {
            this.generateKeyDropDown.IsOpen = false;
            this.ExportPublicKey(null);
        }

        #endregion
    }
}
