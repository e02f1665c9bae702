/*
 * Runs the main window's life cycle. On load it reads and checks the license, builds the AWS
 * helper, registers licensed types and loads shape libraries, and shuts the application down if
 * the license or local store check fails. Opening a project and closing the window both go through
 * ConfirmCloseAsync, which offers to save unsaved changes and then closes the current project. The
 * Closing handler cancels the first close attempt, stores library paths and window bounds, then
 * queues CloseMainWindow. The isEditing field carries the confirmed result into that second close
 * so it goes through.
 */
using Cylarel.CommonUI;
using Cylarel.Licensing;
using Cylarel.Logger;
using Cylarel.MapShapeData.Load;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Properties;
using Cylarel.ShapeFileEditor.Resources;
using Microsoft.Win32;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Cylarel.ShapeFileEditor
{
  public partial class MainWindow : Window, ILicenseKeyProvider
  {
    #region private methods

    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // The license is loaded and bound to the assemblies before its properties and state are read
      // below.
      await license.LoadAsync();
      license.LicensedAssembly = GetType().Assembly;
      license.SetCallingAssembly(
        Assembly.GetExecutingAssembly(),
        new byte[]
        {0x00 /* public key placeholder */});

      licenseProperties = license.GetLicenseProperties();

      licenseState = license.GetLicenseState(true);

      // ResponseTimeRange spans offsets from minus five minutes to plus one day.
      awsClient = new AwsHelper(license, StartupTitle)
      {
        ResponseTimeRange = new TimeRange {Start = TimeSpan.FromMinutes(-5), End = TimeSpan.FromDays(1)}
      };

      LicensedTypeRegistry.RegisterTypes(license);
      LicensedTypeIndex.LoadTypes(license);

      ValidateLicense();

      // An invalid license ends startup: the InvalidValidator text is logged and shown, the
      // application shuts down, and the return skips all library loading.
      if (false == licenseState.IsValid)
      {
        EnsureLicensed();

        WriteLog(LogLevel.Error, Messages.LocalizedString11 + ResourceKeys.LogSeparator + licenseState.InvalidValidator);

        MessageBox.Show(Messages.LocalizedString11 + ResourceKeys.MessageSeparator + licenseState.InvalidValidator,
          Messages.LocalizedString03,
          MessageBoxButton.OK, MessageBoxImage.Hand);

        Application.Current.Shutdown();

        return;
      }

      // A failed local store check also shuts down before any library loads.
      if (false == await VerifyActiveLocalStoreAsync())
      {
        Application.Current.Shutdown();

        return;
      }

      // All loads share one try block, so the first library that fails skips every later one and
      // is reported through HandleLoadError.
      try
      {
        await LoadLibraryAsync(new Uri(ResourceKeys.ShapeEditorLibraryPath, UriKind.RelativeOrAbsolute));
        await LoadLibraryAsync(new Uri(ResourceKeys.CommonLibraryPath, UriKind.RelativeOrAbsolute));

        // Library paths saved at the last close are loaded only for evaluation licenses or
        // editions other than standard; the two built-in libraries load in every edition.
        if (licenseState.IsEvaluation || licenseProperties.ProductEdition != ResourceKeys.StandardEdition)
        {
          foreach (string library in AppSettings.Libraries)
          {
            await LoadLibraryAsync(new Uri(library, UriKind.RelativeOrAbsolute));
          }
        }
      }
      catch (Exception exception)
      {
        HandleLoadError(ResourceKeys.LoadLibrariesErrorTitle, exception);
      }
    }

    private async void LoadProject()
    {
      // With no Cancel button here, only a failed save stops the dialog from opening; choosing No
      // discards the changes.
      if (await ConfirmCloseAsync(false))
      {
        // The dialog is created once and kept in the field, so later opens reuse the same
        // instance.
        if (openFileDialog == null)
        {
          openFileDialog = new OpenFileDialog
          {
            Filter = ResourceKeys.ProjectFileFilter,
            Multiselect = false
          };
        }

        bool? result = openFileDialog.ShowDialog();
        // ShowDialog returns a nullable bool, and comparing with true treats null as not
        // confirmed.
        if (true == result && openFileDialog.FileName != string.Empty)
        {
          OpenFromUri(new Uri(openFileDialog.FileName, UriKind.RelativeOrAbsolute));
        }
      }
    }

    /// <summary>
    /// Returns false when the user picks Cancel or the chosen save does not go through. With no
    /// project or no unsaved changes, the result stays Yes, the project is closed without a
    /// prompt, and the method returns true.
    /// </summary>
    private async Task<bool> ConfirmCloseAsync(bool showCancel = false)
    {
      var result = MessageBoxResult.Yes;
      if (CurrentProject != null && CurrentProject.HasChanges)
      {
        MessageBoxButton buttons = MessageBoxButton.YesNo;

        if (showCancel)
        {
          buttons = MessageBoxButton.YesNoCancel;
        }

        result = MessageBox.Show(Messages.LocalizedString18,
          Messages.LocalizedString03, buttons,
          MessageBoxImage.Question);

        if (result == MessageBoxResult.Yes)
        {
          await SaveAsync(false, true);

          // A save that did not go through leaves the project open with its changes.
          if (CurrentProject != null)
          {
            result = MessageBoxResult.Cancel;
          }
        }

        // Yes with a successful save and No both close the project; only Cancel keeps it open.
        if (result != MessageBoxResult.Cancel)
        {
          CloseProject();
        }
      }
      else
      {
        CloseProject();
      }

      return result != MessageBoxResult.Cancel;
    }

    /// <summary>
    /// Asks the user to confirm closing. Once close is confirmed, the Closing handler queues
    /// CloseMainWindow on the dispatcher after saving settings, so it does not re-enter the handler.
    /// </summary>
    private async Task<bool> ConfirmCloseAsync()
    {
      isEditing = await ConfirmCloseAsync(true);

      return isEditing;
    }

    private async void Window_Closing(object sender, CancelEventArgs e)
    {
      // The first close attempt finds isEditing false, so it is cancelled before any await; once
      // the handler yields, the window acts on e.Cancel as it stands at that moment.
      if (false == isEditing)
      {
        e.Cancel = true;

        ResetEditorFocus();

        isEditing = await ConfirmCloseAsync();

        if (isEditing)
        {
          try
          {
            var collection = new StringCollection();
            // Embedded libraries are skipped. Libraries still importing or loading are saved
            // first, and each library with a Uri is recorded so Window_Loaded can reload it.
            foreach (var library in libraries)
            {
              if (library.IsEmbeddedResource)
              {
                continue;
              }

              if (library.IsImporting || library.IsLoading)
              {
                await SaveShapeTemplateLibraryAsync(library, false);
              }

              if (library.Uri != null)
              {
                collection.Add(library.Uri.OriginalString);
              }
            }

            // The setting is replaced only after the loop completes; if an exception occurs, the
            // old list stays.
            AppSettings.Libraries = collection;
          }
          catch (Exception exception)
          {
            HandleLoadError(ResourceKeys.SaveLibrariesErrorTitle, exception);
          }

          // Window bounds are saved even when saving the libraries failed.
          Settings.Default.MainWindowHeight = Height;
          Settings.Default.MainWindowWidth = Width;
          Settings.Default.MainWindowTop = Top;
          Settings.Default.MainWindowLeft = Left;

          Settings.Default.Save();

          // The call is queued rather than made directly, so the close starts after this handler
          // returns and the re-entered Closing sees isEditing true.
          Dispatcher.BeginInvoke(new Action(CloseMainWindow));
        }
      }

      // If the user cancelled, isEditing stays false and the window remains open.
      e.Cancel = false == isEditing;
    }

    private async Task LoadProjectAsync(Uri projectUri)
    {
      // The busy indicator stays up while the project file is read and applied.
      BusyIndicator.IsIndeterminate = true;
      BusyIndicator.IsBusy = true;

      ProjectInfo info = await ProjectReader.Read(projectUri, Dispatcher);

      LoadProject(info);
      InitRulers(info);

      BusyIndicator.IsBusy = false;
    }

    private void OnOpenProject(object sender, ExecutedRoutedEventArgs e)
    {
      LoadProject();
    }

    private void OnCanSaveProject(object sender, CanExecuteRoutedEventArgs e)
    {
      e.CanExecute = CurrentProject != null;
    }

    private void OnSaveProject(object sender, ExecutedRoutedEventArgs e)
    {
      SaveCurrentProject();
    }

    private async void OnSaveProjectAs(object sender, ExecutedRoutedEventArgs e)
    {
      // Save As passes true as the first argument, while a plain save passes false.
      await SaveAsync(true, false);
    }

    private void OnCloseWindow(object sender, ExecutedRoutedEventArgs e)
    {
      CloseMainWindow();
    }

    private async void OpenFromUri(Uri uri)
    {
      await LoadProjectAsync(uri);
    }

    private async void SaveCurrentProject()
    {
      if (CurrentProject != null)
      {
        await SaveAsync(false, false);
      }
    }

    #endregion
  }
}
