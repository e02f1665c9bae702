/*
 * Handles the main window's file commands and its license check, and defines small helper classes.
 * Export asks for a file name whose filter depends on the license state and edition, then chooses
 * shape or KML settings by extension. It fills the returned MapControlProxy with the target URI,
 * layer and dispatcher and awaits ShapeExporter.Export while the busy indicator is shown. Opening
 * a library loads a ShapeTemplateLibrary and adds it to libraries only after the load succeeds.
 * VerifyActiveLocalStoreAsync validates an activated license through AwsClient, and the nested
 * classes each hold one captured value and test candidate objects against it, while PrintSetup
 * finishes a print run and restores the map.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Cylarel.Licensing;
using Cylarel.MapShapeData.Load;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Resources;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider {
        #region Private Methods
        #region File Handling Methods
        /// <summary>
        /// Exports the layer passed as command parameter to a shape or KML file
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event args</param>
        private async void NewShapeCommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e) {
            // Any parameter that is not a LayerInfo, including null, ends the command without a
            // dialog.
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo == null)
                return;

            // An evaluation that has not expired only gets a warning and export continues; the
            // check does not stop expired evaluations here.
            if (LicenseState.IsEvaluation && !LicenseState.IsEvaluationExpired)
                MessageBox.Show(Messages.LocalizedString06, Messages.LocalizedString07, MessageBoxButton.OK,
                    MessageBoxImage.Warning);

            // The filter offered depends on the edition: evaluation or personal gets the
            // single-type filter, and professional gets the multi-type filter. Any other edition
            // throws before the dialog opens.
            var sfd = new SaveFileDialog();
            if (licenseState.IsEvaluation || licenseProperties.ProductEdition == ResourceKeys.PersonalEdition)
                sfd.Filter = ResourceKeys.SingleShapeFileFilter;
            else if (licenseProperties.ProductEdition == ResourceKeys.ProfessionalEdition)
                sfd.Filter = ResourceKeys.MultiShapeFileFilter;
            else
                throw new Exception(ResourceKeys.UnsupportedEditionError);

            // ShowDialog returns a nullable bool, so cancel (false) and no result (null) both skip
            // the export.
            var result = sfd.ShowDialog();
            if (result == true) {

                // Create exporter parameters
                var fileInfo = new FileInfo(sfd.FileName);
                // Lowercasing lets an extension such as ".SHP" match the lowercase constant it is
                // compared with.
                var fileExtension = fileInfo.Extension.ToLower();
                // Each branch either assigns parameters or leaves the method, so parameters is
                // always set when the export starts.
                MapControlProxy parameters;
                if (fileExtension == ResourceKeys.ShapeFileExtension) {
                    // A null result means the settings dialog was dismissed, and nothing is
                    // exported.
                    parameters = ShowShapeExportSettings();
                    if (parameters == null)
                        return;
                } else if (fileExtension == ResourceKeys.KmlFileExtension) {
                    // KML export needs the edition named by KmlExportEdition; any other edition
                    // throws even though the file name was already chosen.
                    if (licenseProperties.ProductEdition == ResourceKeys.KmlExportEdition) {
                        // As with shape export, null settings cancel quietly.
                        parameters = ShowKmlExportSettings();
                        if (parameters == null)
                            return;
                    } else
                        throw new Exception(ResourceKeys.KmlExportNotAllowedError);
                } else
                    return;

                // Start process
                BusyIndicator.IsIndeterminate = true;
                // The busy indicator is raised only after the settings dialog closes, so it never
                // covers a dialog.
                BusyIndicator.IsBusy = true;
                // For example, a layer named "Roads" is inserted into the LocalizedString21 format
                // as its {0} argument.
                BusyIndicator.BusyContent = string.Format(Messages.LocalizedString21, layerInfo.Name);

                // Build parameter object
                parameters.Uri = new Uri(fileInfo.FullName, UriKind.Absolute);
                // Target URI, layer and dispatcher are written into the object from the settings
                // dialog, so values chosen in the dialog and these three travel to the exporter
                // together.
                parameters.Layer = layerInfo;
                parameters.Dispatcher = Dispatcher;

                // Save shape template
                var subResult = await ShapeExporter.Export(License, parameters);

                // If error occurred display it 
                CurrentProject.Errors.Clear();
                // Errors are cleared before this check, so after each export the list holds at
                // most this export's error.
                if (subResult.Error != null) {
                    CurrentProject.Errors.Add(subResult.Error);
                    // Pinning the info pane puts the new error in view.
                    PinInfoPane();
                }

                // End process
                BusyIndicator.IsBusy = false;
            }
        }

        /// <summary>
        /// Open library command on command binding
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event arguments</param>
        private async void OpenFileCommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e) {
            // Only files matching the XML filter are offered; any chosen file goes to
            // LoadLibraryAsync.
            var ofd = new OpenFileDialog { Filter = Messages.XML_FILES_FILTER };

            var result = ofd.ShowDialog();
            if (result == true) {
                // The dialog returns a full path, so the Uri is absolute.
                var uri = new Uri(ofd.FileName);
                await LoadLibraryAsync(uri);
            }
        }

        /// <summary>
        /// Applies the template library passed as command parameter
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event arguments</param>
        private async void OpenShapeTemplateLibraryCommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e) {
            // The pattern match rejects null and non-library parameters, and embedded-resource
            // libraries are skipped too.
            if (!(e.Parameter is ShapeTemplateLibrary shapeTemplateLibrary) || shapeTemplateLibrary.IsEmbeddedResource)
                return;

            // The flag passed as false is interpreted by SaveShapeTemplateLibraryAsync.
            await SaveShapeTemplateLibraryAsync(shapeTemplateLibrary, false);
        }

        /// <summary>
        /// Creates a new project once the current one may be closed
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Arguments</param>
        private async void NewProjectCommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e) {
            // A new project is created only when ConfirmCloseAsync reports that the current one
            // may be closed.
            if (await ConfirmCloseAsync(false))
                CreateNewProject();
        }

        /// <summary>
        /// Loads a template library from the given location and adds it to the open libraries
        /// </summary>
        /// <param name="libraryUri">Location of the library</param>
        private async Task LoadLibraryAsync(Uri libraryUri) {
            // Each call builds a fresh library bound to the current license.
            var library = new ShapeTemplateLibrary(license);
            // The dispatcher is set before loading so the library has it while the load runs.
            library.RenderDispatcher = Dispatcher;
            try {
                await library.LoadFromUriAsync(libraryUri);
                // Adding only after a successful load keeps a half-loaded library out of
                // libraries.
                libraries.Add(library);
            } catch (Exception ex) {
                // Load failures are reported through HandleLoadError instead of propagating out of
                // the async command handler.
                HandleLoadError(ResourceKeys.LoadLibrariesErrorTitle, ex);
            }
        }
        #endregion

        #region Licensing Methods
        /// <summary>
        /// Returns true when no activation key is set, since there is nothing to validate.
        /// Otherwise it returns the validation outcome, and false on any exception.
        /// </summary>
        public async Task<bool> VerifyActiveLocalStoreAsync() {
            if (!String.IsNullOrEmpty(license.ActivationKey)) {
                // Validation runs daily, repeats twice, tolerates four failures and then switches
                // to suspended mode.
                var parameters = new ValidationParameters {
                    ValidationIntervalType = ValidationIntervalType.Daily,
                    RepeatCount = 2,
                    NumberOfFailureAllowed = 4,
                    FailureAction = FailureAction.SuspendedMode,
                    ExpirationRule = ResourceKeys.ValidationExpirationRule,
                    ExpirationValue = ResourceKeys.ValidationExpirationValue
                };

                BusyIndicator.BusyContent = Messages.LocalizedString23;

                // Every exit from the try block below lowers the indicator and resets its text to
                // LocalizedString12.
                BusyIndicator.IsBusy = true;
                try {
                    AwsValidateProductEventArgs result = await AwsClient.ValidateProductAsync(ConfirmAction, parameters);
                    // A suspended account is reported in place of any result exception; either way
                    // the IsValid check still decides the return value.
                    if (licenseState.IsSuspended) {
                        MessageBox.Show(ResourceKeys.AccountSuspendedMessage);
                    } else if (result.Exception != null) {
                        HandleLoadError(ResourceKeys.ActivationErrorMessage, result.Exception);
                    }

                    if (result.IsValid) {
                        // Customer info is fetched only when none is stored yet, and it is stored
                        // only when the fetch returns a non-empty value.
                        var customerInfo = license.GetCustomValue(Constants.CUSTOMER_INFO);
                        if (String.IsNullOrEmpty(customerInfo)) {
                            // If no customer info was set then try to retrieve it
                            customerInfo = await AwsClient.GetCustomerInfoAsync();
                            if (!String.IsNullOrEmpty(customerInfo)) {
                                license.SetCustomValue(Constants.CUSTOMER_INFO, customerInfo);
                            }
                        }
                        BusyIndicator.IsBusy = false;
                        BusyIndicator.BusyContent = Messages.LocalizedString12;
                        return true;
                    } else {
                        BusyIndicator.IsBusy = false;
                        BusyIndicator.BusyContent = Messages.LocalizedString12;
                        return false;
                    }
                } catch (Exception e) {
                    BusyIndicator.IsBusy = false;
                    BusyIndicator.BusyContent = Messages.LocalizedString12;

                    // Any exception, from validation or the customer-info fetch, is shown and
                    // treated as a failed validation.
                    HandleLoadError(ResourceKeys.ValidationErrorMessage, e);
                    return false;
                }
            } else {
                return true;
            }
        }
        #endregion
        #endregion

        #region Helper types
        private sealed partial class CommandContext {
            /// <summary>
            /// Holds the reference point both index predicates compare against.
            /// </summary>
            public CollectionChangeRecord commandParam;

            /// <summary>
            /// True for points in the same map object part at or after the reference index; with
            /// reference index 3, indexes 3, 4, 5 match and 2 does not.
            /// </summary>
            internal bool MatchesPointIndexFrom(object e) {
                var point = e as ShapeDataControlPoint;
                if (point == null || point.MapObjectPart != commandParam.Point.MapObjectPart)
                    return false;
                return point.Index >= commandParam.Point.Index;
            }

            /// <summary>
            /// Like MatchesPointIndexFrom but strict, so with reference index 3 only indexes 4 and
            /// up match.
            /// </summary>
            internal bool MatchesPointIndexAfter(object e) {
                var point = e as ShapeDataControlPoint;
                if (point == null || point.MapObjectPart != commandParam.Point.MapObjectPart)
                    return false;
                return point.Index > commandParam.Point.Index;
            }
        }

        /// <summary>
        /// Both predicates match only control points of the given type whose MapObject is the
        /// captured provider, compared by reference.
        /// </summary>
        private sealed class ShapeDataPointFilter {
            public ExtendedDataProvider shapeData;

            internal bool MatchesMapShapeControlPoint(object e) {
                var point = e as MapShapeControlPoint;
                return point != null && point.MapObject == shapeData;
            }

            internal bool MatchesShapeDataControlPoint(object e) {
                var point = e as ShapeDataControlPoint;
                return point != null && point.MapObject == shapeData;
            }
        }

        private sealed class CenterScope {
            public ExtendedDataProvider shapeData;

            /// <summary>
            /// Rotate and center handles of one shape are tested by separate predicates so each
            /// kind can be picked out alone.
            /// </summary>
            internal bool MatchesRotateControlPoint(object e) {
                var point = e as ShapeRotateControlPoint;
                return point != null && point.MapObject == shapeData;
            }

            internal bool MatchesCenterControlPoint(object e) {
                var point = e as ShapeCenterControlPoint;
                return point != null && point.MapObject == shapeData;
            }
        }

        private sealed class ShapeSizePointFilter {
            public ExtendedDataProvider shapeData;

            internal bool MatchesSizeControlPoint(object e) {
                var point = e as ShapeSizeControlPoint;
                return point != null && point.MapObject == shapeData;
            }
        }

        private sealed class LayerVisualFilter {
            public LayerInfo layerInfo;

            /// <summary>
            /// Both the element type and the DataContext must match, so other elements bound to the
            /// same layer are rejected.
            /// </summary>
            internal bool MatchesLayerVisual(FrameworkElement e) {
                return e is VisualizationLayer && e.DataContext == layerInfo;
            }
        }

        private sealed class PrintSetup {
            /// <summary>
            /// Fields carry state from the print setup into the timer callback.
            /// </summary>
            public DispatcherTimer timer;
            public bool complete;
            public PrintDialog printDialog;
            public HwndSource source;
            public Canvas canvas;
            public Brush background;
            public LocationRect oldView;
            public Visibility rullersVisibility;
            public MainWindow Owner;

            internal void OnTimerTick(object sender, EventArgs e) {
                // Stopping first keeps the tick from repeating.
                timer.Stop();

                // Wait for the map to render
                Owner.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(ApplyPrintLayout));
            }

            /// <summary>
            /// The complete flag makes the method run its work only once, even if it is queued more
            /// than once.
            /// </summary>
            internal void ApplyPrintLayout() {
                if (complete)
                    return;
                complete = true;

                // Prints the HwndSource's root visual, then tears down the canvas and source used
                // for printing.
                printDialog.PrintVisual(source.RootVisual, ResourceKeys.PrintDocumentTitle);
                // The canvas is cleared before Map is added back to ContentGrid; a WPF element can
                // have only one visual parent, so if Map is still a canvas child the Add would
                // fail.
                canvas.Children.RemoveAll();
                source.Dispose();

                // Restore changes applied for the printing process
                Owner.Map.Width = double.NaN;
                // NaN width and height return the map to automatic sizing inside ContentGrid.
                Owner.Map.Height = double.NaN;
                Owner.ContentGrid.Children.Add(Owner.Map);
                Owner.Map.Background = background;
                // Restores the view saved before printing, followed by the rulers and the map's
                // navigation and overlay controls.
                Owner.Map.SetView(oldView);
                Owner.GaugeRulers.Visibility = rullersVisibility;
                Owner.Map.UseSpringAnimations = true;
                Owner.Map.UseDefaultLayout = true;
                Owner.Map.ScaleVisibility = Visibility.Visible;
                Owner.Map.MouseLocationIndicatorVisibility = Visibility.Visible;
                Owner.Map.NavigationVisibility = Visibility.Visible;
                Owner.Map.CommandBarVisibility = Visibility.Visible;
                Owner.Map.ZoomBarVisibility = Visibility.Visible;
                Owner.Map.MiniMapExpanderVisibility = Visibility.Visible;
            }
        }

        private sealed class LayerDocumentFilter {
            public LayerInfo layerInfo;

            internal bool MatchesLayerDocumentPane(RadDocumentPane e) {
                // Matches by DataContext reference, without checking pane type further.
                return e.DataContext == layerInfo;
            }
        }

        private sealed class OperationStackFilter {
            public Stack operationStack;

            internal bool ContainsOperation(LayerInfo e) {
                // Only the top of the stack is checked; Peek throws on an empty stack.
                return e.ItemsSource.Items.Contains<object>(operationStack.Peek());
            }
        }

        private sealed class DataProviderCacheFilter {
            public ExtendedDataProvider dataProvider;

            internal bool CacheContainsProvider(LayerInfo e) {
                // True when the layer's items source caches this provider.
                return e.ItemsSource.InternalCache.Contains(dataProvider);
            }
        }

        private sealed class LayerContextFilter {
            public LayerInfo layerInfo;

            internal bool MatchesLayerContext(FrameworkElement e) {
                // Any element bound to the layer matches, unlike LayerVisualFilter, which also
                // requires a VisualizationLayer.
                return e.DataContext == layerInfo;
            }
        }

        private sealed class LayerInfoFilter {
            public LayerInfo info;

            internal bool MatchesLayerVisualInfo(object e) {
                // Non-layer objects and null yield false rather than an exception.
                var layer = e as VisualizationLayer;
                return layer != null && layer.DataContext == info;
            }

            internal bool MatchesDocumentPaneInfo(RadDocumentPane e) {
                return e.DataContext == info;
            }
        }
        #endregion
    }
}
