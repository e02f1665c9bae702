using Cylarel.Licensing;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Properties;
using Cylarel.ShapeFileEditor.Resources;
using Cylarel.MapShapeData.Common;
using Cylarel.MapShapeData.Load;
using Cylarel.MapShapeData.Save;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Data.PropertyGrid;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider
    {
        /// <summary>
        /// Saves the current project.
        /// </summary>
        /// <param name="saveAs">Indicates if a Save As operation is performed.</param>
        /// <param name="continueWithUnbind">Indicates if data unbinding is performed immediately after the save process.</param>
        private async Task SaveAsync(bool saveAs, bool continueWithUnbind)
        {
            // Without a loaded project there is nothing to save, so no dialog, license check or
            // busy indicator is shown.
            if (CurrentProject == null)
            {
                return;
            }

            bool cancel = false;

            // A missing or relative location cannot be written to directly, so the user must pick
            // one; Save As always asks.
            if (CurrentProject.Uri == null || !CurrentProject.Uri.IsAbsoluteUri || saveAs)
            {
                // Closing the save dialog without a location cancels the whole save, including the
                // unbind step.
                cancel = !PromptSaveLocation();
            }

            //evaluation license check
            if (this.LicenseState.IsEvaluation)
            {
                // An expired evaluation cancels the save; a cancel from the dialog stays in force.
                cancel = cancel || this.LicenseState.IsEvaluationExpired;

                if (!cancel)
                {
                    // The evaluation warning appears only when the save will really go ahead.
                    MessageBox.Show(Messages.LocalizedString06, Messages.LocalizedString07, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            if (!cancel)
            {
                // Runs before the awaited export so the window shows progress while the export
                // runs on the dispatcher.
                this.BusyIndicator.IsIndeterminate = true;

                this.BusyIndicator.IsBusy = true;
                this.BusyIndicator.BusyContent = Messages.LocalizedString22;

                // Focus and gauge markers are settled before the export so pending edits are part
                // of the saved data.
                ResetEditorFocus();
                SyncGaugeMarkers();

                ProcessingResult result = await ShapeExporter.Save(this.license, CurrentProject, StorageType.Project, this.Dispatcher);

                // A failed save is reported and stops here; change flags stay set and no unbind
                // follows.
                if (result.Error != null)
                {
                    HandleLoadError(ExceptionSource.PROJECT_SAVE, result.Error);
                    this.BusyIndicator.IsBusy = false;
                    return;
                }
                
                // Every layer flag and the project flag are cleared so the title and later
                // unsaved-change checks see a clean project.
                foreach (LayerInfo layer in this.CurrentProject.Layers)
                {
                    layer.HasChanges = false;
                }

                this.CurrentProject.HasChanges = false;
                UpdateWindowTitle();

                // Closing happens only after flags are cleared, so the close does not see the
                // project as changed.
                if (continueWithUnbind)
                {
                    CloseProject();
                }

                // Stays busy until any unbind has finished, covering the close as well.
                this.BusyIndicator.IsBusy = false;
            }
        }

        /// <summary>
        /// Saves a shape template library.
        /// </summary>
        /// <param name="library"><see cref="ShapeTemplateLibrary"/> instance.</param>
        /// <param name="saveAs">Indicates if a Save As operation is performed.</param>
        /// <returns></returns>
        private async Task SaveShapeTemplateLibraryAsync(ShapeTemplateLibrary library, bool saveAs)
        {
            try
            {
                // Only a library without a location opens a dialog; an existing location is reused
                // even for Save As.
                if (library.Uri == null)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = Messages.XML_FILES_FILTER;

                    bool? showDialog = sfd.ShowDialog();
                    if (showDialog == true)
                    {
                        // A dialog confirmed with an empty file name saves nothing and reports no
                        // error.
                        if (!String.IsNullOrEmpty(sfd.FileName))
                        {
                            // RelativeOrAbsolute accepts the dialog path without throwing on its
                            // form.
                            Uri libraryFileUri = new Uri(sfd.FileName, UriKind.RelativeOrAbsolute);
                            await library.SaveToAsync(this.license, libraryFileUri);
                        }
                    }
                }
                else
                {
                    // perform Save also if it is a Save As operation
                    await library.SaveAsync(this.license);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from either save path ends up here, so it does
                // not escape the async call.
                HandleLoadError(ExceptionSource.SHAPEFILE_TEMPLATE_SAVE, ex);
            }
        }
    }
}
