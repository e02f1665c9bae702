/*
 * Collects the input, output and loader paths plus encryption options for the selected license
 * type in one shared encryptionSettings object, which also serves as the window's data context.
 * The file-dialog handlers fill the paths. Picking a code language proposes a loader file name
 * when the loader path is still empty. The key button starts an asynchronous "EncryptFile"
 * operation, and its callback moves back to the dispatcher. When a loader is requested, that
 * callback chains "CreateLoaderAndWrapper" with the working directory switched, and completion
 * restores the directory and reports errors. Save and open write or read the settings as a project
 * file, re-expressing the paths against the project's location.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.Validation;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    public partial class EncryptFileWindow
    {
        /// <summary>
        /// Read for its version and custom values when the key lookup runs and when the key element
        /// is built; assigned through License.
        /// </summary>
        private LicenseType licenseType;
        /// <summary>
        /// Shared by every handler, bound as DataContext in WindowLoaded, and passed to both
        /// background operations.
        /// </summary>
        private EncryptionSettings encryptionSettings;
        /// <summary>
        /// Working directory captured in FileEncrypted so EncryptionProcessCompleted can restore it
        /// after the loader step changes it.
        /// </summary>
        private string currency;
        /// <summary>
        /// True while OpenProject reads a project, so the language-change handler keeps the loader
        /// path that was just loaded.
        /// </summary>
        private bool isOpeningProject;

        internal LicenseType License
        {
            get { return licenseType; }
            // Besides storing the type, this pushes both the type and the current settings object
            // into CryptoParameters.
            set
            {
                licenseType = value;
                CryptoParameters.SelectedLicenseType = licenseType;
                CryptoParameters.CryptoSettings = encryptionSettings;
            }
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            CryptoParameters.MainWindow = OwnerMainWindow;
            LanguageComboBox.ItemsSource = Utilities.ConvertEnumForBinding(typeof(CodeLanguage));
            LanguageComboBox.DisplayMemberPath = "Name";
            LanguageComboBox.SelectedValuePath = "Value";
            // Starts with no language, so SaveLoaderClick falls back to the all-types filter until
            // one is chosen.
            LanguageComboBox.SelectedIndex = -1;
            DataContext = encryptionSettings;
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void OpenFileClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var ofd = new OpenFileDialog { Title = MessageResources.msgInputFile, Filter = MessageResources.allTypesFilter };
            bool? result = ofd.ShowDialog();
            // Only a confirmed dialog (true) changes the settings; a cancel leaves them as they
            // were.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                encryptionSettings.FileToEncrypt = ofd.FileName;
                // An existing output path is kept; only an empty one defaults to the input path
                // plus extMlf.
                if (String.IsNullOrEmpty(encryptionSettings.EncryptedFile))
                {
                    encryptionSettings.EncryptedFile = ofd.FileName + MessageResources.extMlf;
                }
            }
        }

        private void SaveFileClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var ofd = new SaveFileDialog { Title = MessageResources.msgOutputFile, Filter = MessageResources.allTypesFilter };
            bool? result = ofd.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                encryptionSettings.EncryptedFile = ofd.FileName;
            }
        }

        private void CodeLanguageComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A loader path is proposed only when all of these hold: no project is opening, the
            // loader path is empty, both the output and input paths are set, and the loader flag
            // is on. Example: input C:\src\app.dll with output D:\out\app.dll plus extMlf gives
            // D:\out\app plus extCtl for C#. A language outside the three cases leaves it empty.
            if (!isOpeningProject)
                if (String.IsNullOrEmpty(encryptionSettings.LoaderFile))
                    if (!String.IsNullOrEmpty(encryptionSettings.EncryptedFile))
                        if (!String.IsNullOrEmpty(encryptionSettings.FileToEncrypt))
                            try
                            {
                                if (e.AddedItems.Count > 0)
                                    if (encryptionSettings.CreateLoaderAndWrapper)
                                    {
                                        var value = (EnumerationValue)e.AddedItems[0];
                                        var language = (CodeLanguage)value.Value;
                                        if (language == CodeLanguage.CSharp)
                                            encryptionSettings.LoaderFile = Path.Combine(Path.GetDirectoryName(encryptionSettings.EncryptedFile), Path.GetFileNameWithoutExtension(encryptionSettings.FileToEncrypt) + MessageResources.extCtl);
                                        else if (language == CodeLanguage.VisualBasic)
                                            encryptionSettings.LoaderFile = Path.Combine(Path.GetDirectoryName(encryptionSettings.EncryptedFile), Path.GetFileNameWithoutExtension(encryptionSettings.FileToEncrypt) + MessageResources.extVtl);
                                        else if (language == CodeLanguage.CPP)
                                            encryptionSettings.LoaderFile = Path.Combine(Path.GetDirectoryName(encryptionSettings.EncryptedFile), Path.GetFileNameWithoutExtension(encryptionSettings.FileToEncrypt) + MessageResources.extCpptl);
                                    }
                            }
                            catch
                            {
                            }
        }

        private void SaveLoaderClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var sfd = new SaveFileDialog { Title = MessageResources.msgToolOutputFile };
            // The filter follows the chosen language; a language with no case below leaves Filter
            // unset.
            if (LanguageComboBox.SelectedValue != null)
            {
                var language = (CodeLanguage)LanguageComboBox.SelectedValue;
                switch (language)
                {
                    case CodeLanguage.CSharp:
                        sfd.Filter = MessageResources.csSource;
                        break;
                    case CodeLanguage.VisualBasic:
                        sfd.Filter = MessageResources.vbSource;
                        break;
                    case CodeLanguage.CPP:
                        sfd.Filter = MessageResources.cppSource;
                        break;
                }
            }
            else
            {
                sfd.Filter = MessageResources.allTypesFilter;
            }
            bool? result = sfd.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                encryptionSettings.LoaderFile = sfd.FileName;
            }
        }

        private void ShowEncryptionKeyClick(object sender, RoutedEventArgs e)
        {
            // Without a key name nothing happens. The input path is resolved against the project
            // file, and a missing file only produces a message.
            if (!string.IsNullOrEmpty(encryptionSettings.CryptoKeyName))
            {
                string filePath = Utilities.GetRootedPath(encryptionSettings.FileToEncrypt, encryptionSettings.ProjectFile);
                if(File.Exists(filePath))
                {
                    // The first custom value whose Name matches the key name. Its value only gates
                    // the operation: nothing starts, and no message is shown, if it is absent or
                    // empty.
                    CustomValues keyData = License.CustomValues.Where(cv => cv.Name == encryptionSettings.CryptoKeyName).FirstOrDefault();

                    string cryptoKey = keyData != null ? keyData.CustomValue : null;
                    if (!string.IsNullOrEmpty(cryptoKey))
                    {
                        encryptionSettings.RsaXmlKey = OwnerMainWindow.Processor2.CreateVersionElement(licenseType.Version, MessageResources.XmlKey).ToString();
                        // Set before the operation starts and cleared only in
                        // EncryptionProcessCompleted, whichever path completion takes.
                        BusyIndicator.IsBusy = true;

                        // Runs asynchronously with Processor2 and the settings as arguments;
                        // EncryptFileCallback receives the result.
                        DomainProcessor.BeginExecuteOperation("EncryptFile", new object[] { OwnerMainWindow.Processor2, encryptionSettings }, EncryptFileCallback);
                    }
                }
                else
                {
                    string msg = string.Format(Cylarel.Licensing.LicenseManager.Resources.Messages.ResourceText38, filePath);
                    OwnerMainWindow.Message(msg);
                }
            }
        }

        private void EncryptFileCallback(OperationProcessingResult result)
        {
            // Dispatcher.Invoke moves the continuation onto the window's thread, where
            // FileEncrypted reads the combo box and the working directory.
            Dispatcher.Invoke(new Action<OperationProcessingResult>(FileEncrypted), result);
        }

        private void FileEncrypted(OperationProcessingResult result)
        {
            // Captured before the branch, so completion restores the same directory whether or not
            // the loader step ran. A failed encryption, or no loader requested, goes straight to
            // completion.
            currency = Environment.CurrentDirectory;
            if (result.Code == OperationProcessingCode.Success && encryptionSettings.CreateLoaderAndWrapper)
            {
                // During the loader operation, any relative path resolved through the working
                // directory uses the input file's folder.
                Environment.CurrentDirectory = Path.GetDirectoryName(Utilities.GetRootedPath(encryptionSettings.FileToEncrypt, encryptionSettings.ProjectFile));

                // Stored as the enum name, the form OpenProject parses back with Enum.Parse.
                if (LanguageComboBox.SelectedValue != null)
                    encryptionSettings.CodeLanguage = LanguageComboBox.SelectedValue.ToString();
                DomainProcessor.BeginExecuteOperation("CreateLoaderAndWrapper", new object[] { encryptionSettings }, CreateLoaderAndWrapperCallback);
            }
            else
                Dispatcher.Invoke(new Action<OperationProcessingResult>(EncryptionProcessCompleted), result);
        }

        private void CreateLoaderAndWrapperCallback(OperationProcessingResult result)
        {
            Dispatcher.Invoke(new Action<OperationProcessingResult>(EncryptionProcessCompleted), result);
        }

        private void EncryptionProcessCompleted(OperationProcessingResult result)
        {
            Environment.CurrentDirectory = currency;
            BusyIndicator.IsBusy = false;

            // An error on the outer result is reported directly. Otherwise a nested result in Data
            // may still carry an error raised inside the operation.
            if (result.Code == OperationProcessingCode.Error)
                OwnerMainWindow.HandleException(Cylarel.Licensing.LicenseManager.Resources.Messages.ShowEncryptionKeyError, result.Exception);
            else
            {
                var resultData = result.Data as OperationProcessingResult;
                if ((resultData != null) && resultData.Code == OperationProcessingCode.Error)
                    OwnerMainWindow.HandleException(Cylarel.Licensing.LicenseManager.Resources.Messages.msgOperationErrorCode, resultData.Exception);
            }
        }

        private void SaveProject(object sender, RoutedEventArgs routedEventArgs)
        {
            // The default name is the input file name without its extension plus extMlw.
            var sfd = new SaveFileDialog
                          {
                              DefaultExt = MessageResources.extMlw,
                              Filter = MessageResources.WrapperPromectsFilter,
                              FileName = Path.GetFileNameWithoutExtension(encryptionSettings.FileToEncrypt) + MessageResources.extMlw,
                              Title = MessageResources.msgProjectFile
                          };
            bool? result = sfd.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                // The paths are rooted against the current ProjectFile before it is replaced, then
                // passed with the new project path to GetFilePath. Assigning ProjectFile first
                // would root them against the wrong folder.
                if (LanguageComboBox.SelectedValue != null)
                    encryptionSettings.CodeLanguage = LanguageComboBox.SelectedValue.ToString();
                encryptionSettings.EncryptedFile = Utilities.GetFilePath(Utilities.GetRootedPath(encryptionSettings.EncryptedFile, encryptionSettings.ProjectFile), sfd.FileName);
                encryptionSettings.FileToEncrypt = Utilities.GetFilePath(Utilities.GetRootedPath(encryptionSettings.FileToEncrypt, encryptionSettings.ProjectFile), sfd.FileName);
                // An empty loader path stays empty instead of being resolved into a path.
                encryptionSettings.LoaderFile = String.IsNullOrWhiteSpace(encryptionSettings.LoaderFile)
                                         ? string.Empty
                                         : Utilities.GetFilePath(Utilities.GetRootedPath(encryptionSettings.LoaderFile, encryptionSettings.ProjectFile), sfd.FileName);
                // A negative provider counts as unset and takes the license version's provider.
                if (encryptionSettings.CryptoProvider < 0)
                    encryptionSettings.CryptoProvider = License.Version.CryptoProvider;
                encryptionSettings.RsaXmlKey = OwnerMainWindow.Processor2.CreateVersionElement(licenseType.Version, MessageResources.XmlKey).ToString();
                encryptionSettings.ProjectFile = sfd.FileName;
                try
                {
                    // On a write failure the error is reported, but the in-memory path and
                    // ProjectFile changes remain.
                    encryptionSettings.Write();
                }
                catch (Exception ex)
                {
                    OwnerMainWindow.HandleException(MessageResources.msgSaveProjectError, ex);
                }
            }
        }

        private void OpenProject(object sender, RoutedEventArgs routedEventArgs)
        {
            var ofd = new OpenFileDialog
                          {
                              DefaultExt = MessageResources.extMlw,
                              Filter = MessageResources.WrapperPromectsFilter,
                              Title = MessageResources.msgProjectFile
                          };

            bool? result = ofd.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                // Stored before Read, so the settings are read with this project path in place.
                encryptionSettings.ProjectFile = ofd.FileName;
                try
                {
                    // Setting SelectedValue below can raise SelectionChanged, and the flag stops
                    // that handler from proposing a loader path. It is cleared on both the success
                    // and failure paths.
                    isOpeningProject = true;
                    encryptionSettings.Read();
                    if (!String.IsNullOrEmpty(encryptionSettings.CodeLanguage))
                        LanguageComboBox.SelectedValue = (CodeLanguage)Enum.Parse(typeof(CodeLanguage), encryptionSettings.CodeLanguage);
                    isOpeningProject = false;
                }
                catch (Exception ex)
                {
                    isOpeningProject = false;
                    OwnerMainWindow.HandleException(MessageResources.msgOpenProjectError, ex);
                }
            }
        }
    }
}
