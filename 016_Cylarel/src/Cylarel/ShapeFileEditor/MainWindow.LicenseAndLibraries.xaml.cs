/*
 * Connects the main window to the licensing library and handles its project, print, pane, shape
 * library and licence commands. The ILicenseKeyProvider properties return fixed settings, and the
 * licence name, key and parameters come from ResourceKeys. Most CanExecute handlers check the
 * cached licenseState, which ValidateLicense and EnsureLicensed update. PrintMap takes the Map out
 * of the window and puts it into an off-screen canvas, then hands the rest of the job to a
 * PrintSetup timer. The shape library commands work on the shared libraries collection, and
 * embedded libraries are skipped throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Cylarel.Licensing;
using Cylarel.Logger;
using Cylarel.MapShapeData.Common;
using Cylarel.MapShapeData.Load;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Resources;

using LayerInfo = Cylarel.MapShapeData.Load.LayerInfo;
using Cylarel.ShapeFileEditor.Views;
using Cylarel.ShapeFileEditor.Windows;
using Microsoft.Win32;

// ReSharper disable SuggestUseVarKeywordEvident
// ReSharper disable BitwiseOperatorOnEnumWithoutFlags

namespace Cylarel.ShapeFileEditor
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : ILicenseKeyProvider
    {
        #region Fields

        /// <summary>
        /// The ILicenseKeyProvider members below each return a fixed value and keep no state, so
        /// the licensing library gets the same settings every time it reads them.
        /// </summary>
        public string BaseContainerName
        {
            get
            {
                return "";
            }
        }

        public bool BypassExpirationCheck
        {
            get
            {
                return true;
            }
        }

        public bool BypassSignatureForEmbedded
        {
            get
            {
                return false;
            }
        }

        public bool DoLoadLicense
        {
            get
            {
                return true;
            }
        }

        public Assembly EmbeddedLicenseAssembly
        {
            get
            {
                return null;
            }
        }

        public bool EmbeddedOnly
        {
            get
            {
                return false;
            }
        }

        public string LicenseFileName
        {
            get
            {
                // The licence file name, key and parameters are read from ResourceKeys and are not
                // stored in this class.
                return ResourceKeys.LicenseFileName;
            }
        }

        public string LicenseKey
        {
            get
            {
                return ResourceKeys.LicenseKey;
            }
        }

        public string LicenseParameters
        {
            get
            {
                return ResourceKeys.LicenseParameters;
            }
        }

        public int MaxContainersNumber
        {
            get
            {
                return 20;
            }
        }

        public int ServiceIndex
        {
            get
            {
                return 2;
            }
        }

        public bool UseMachineKeyStore
        {
            get
            {
                return false;
            }
        }public int ProtectedStorage
        {
            get
            {
                return 2;
            }
        }

        public bool UseMachineProtectedStorage
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Methods

        private void CreateNewProject()
        {
            // Default project: centred at (0,0), zoom 1, an OpenStreetMap provider, and a Uri in
            // the Projects folder under dataFolders.Root; the dialog gets this object and may
            // change it.
            var projectInfo = new ProjectInfo();
            projectInfo.Center = new Location(0, 0);
            projectInfo.ZoomLevel = 1;
            projectInfo.Provider = new OpenStreetMapProvider();
            projectInfo.Uri = new Uri(Path.Combine(dataFolders.Root, ResourceKeys.ProjectsDirectory, ResourceKeys.ProjectInfoFile));

            bool? dialogResult = new NewProjectWindow() {Owner = this, WindowStartupLocation = WindowStartupLocation.CenterOwner, Project = projectInfo}.ShowDialog();
            // The project loads only if the dialog returns true and the dialog left a Uri in
            // place. LoadProject runs before InitRulers, so the rulers are built for the project
            // just loaded.
            if (dialogResult.GetValueOrDefault() && projectInfo.Uri != null)
            {
                this.LoadProject(projectInfo);
                this.InitRulers(projectInfo);
            }
        }

        private void PrintMap(PrintDialog dlg, bool askForResize, bool preserveAspectRatio, bool keepCentered)
        {
            // ctx keeps the dialog, the host source, the canvas, the timer and the values saved
            // before they are changed here (ruler visibility, view rect, background); its
            // OnTimerTick handler takes over after this method returns.
            var ctx = new PrintSetup();

            ctx.Owner = this;
            ctx.printDialog = dlg;

            double margins = 0000;

            // margins is zero, so the page size is the printable area of the dialog.
            Size thePageSize =
                new Size(ctx.printDialog.PrintableAreaWidth - margins * 2,
                         ctx.printDialog.PrintableAreaHeight - margins * 2);

            ctx.rullersVisibility = GaugeRulers.Visibility;
            // Rulers and all map overlays are hidden, and the background is set to white, so that
            // only the map content is printed.
            GaugeRulers.Visibility = Visibility.Collapsed;
            Map.ScaleVisibility = Visibility.Collapsed;
            Map.MouseLocationIndicatorVisibility = Visibility.Collapsed;
            Map.NavigationVisibility = Visibility.Collapsed;
            Map.CommandBarVisibility = Visibility.Collapsed;
            Map.ZoomBarVisibility = Visibility.Collapsed;
            Map.MiniMapExpanderVisibility = Visibility.Collapsed;

            Map.UseDefaultLayout = false;
            Map.UseSpringAnimations = false;

            ctx.oldView = Map.LocationRect;


            ctx.background = Map.Background;
            Map.Background = Brushes.White;

            //Save the old dimensions of the map
            Size oldMapSize = Map.RenderSize;

            // The Map is added to ctx.canvas below, and a WPF element can have only one parent, so
            // the grid that holds it is cleared first.
            ContentGrid.Children.RemoveAll();

            ScaleTransform transform = null;

            // Two ways to fit the page: askForResize resizes the map itself to the page. Otherwise
            // the map keeps its size and a ScaleTransform is applied to the canvas.
            if (askForResize)
            {
                Map.Width = thePageSize.Width;
                Map.Height = thePageSize.Height;
            }
            else
            {
                transform = new ScaleTransform();

                // Example: page 800x1000 with map 400x400 gives ScaleX 2 and ScaleY 2.5.
                // keepCentered makes both 2, so the map is not distorted. Without
                // preserveAspectRatio the transform keeps its default scale of 1.
                if (preserveAspectRatio)
                {
                    // resize map to fit the canvas keeping aspect ratio in mind

                    transform.ScaleX = thePageSize.Width / oldMapSize.Width;
                    transform.ScaleY = thePageSize.Height / oldMapSize.Height;

                    if (keepCentered)
                    {
                        transform.ScaleX = transform.ScaleY = Math.Min(transform.ScaleX, transform.ScaleY);
                    }
                }

                Map.Width = oldMapSize.Width;
                Map.Height = oldMapSize.Height;
            }


            // prepare container for print
            ctx.source = new HwndSource(new HwndSourceParameters());

            Grid g = new Grid();
            g.Width = ctx.printDialog.PrintableAreaWidth;
            g.Height = ctx.printDialog.PrintableAreaHeight;

            ctx.canvas = new Canvas();
            ctx.canvas.Margin = new Thickness(margins);

            g.Width = thePageSize.Width;
            g.Height = thePageSize.Height;

            ctx.canvas.Children.Add(Map);

            ctx.canvas.RenderTransform = transform;

            g.Children.Add(ctx.canvas);

            ctx.source.RootVisual = g;

            // Measure and Arrange are called here because the map must have a real layout at the
            // page size before it can be printed.
            g.Measure(new Size(ctx.printDialog.PrintableAreaWidth, ctx.printDialog.PrintableAreaHeight));

            

           g.Arrange(new Rect(0, 0, ctx.printDialog.PrintableAreaWidth,
                ctx.printDialog.PrintableAreaHeight));

            
            if(askForResize)
            {
                List<ExtendedDataProvider> templates = new List<ExtendedDataProvider>();

                // The best view is computed over the items of every layer in the project.
                // Map.Items[1] must be a VisualizationLayer, or the cast throws.
                foreach (LayerInfo v in CurrentProject.Layers)
                {
                    templates.AddRange(v.ItemsSource.Items);
                }
                var target=(VisualizationLayer)Map.Items[1];
                var locRect =target.GetBestView(templates, new Size(0.5,0.5));
               
                Map.SetView(locRect);
            }
            
            Map.InvalidateVisual();
            // The method returns here. A one-second timer then gives the map time to render before
            // ctx.OnTimerTick runs.
            ctx.timer = new DispatcherTimer();
            ctx.timer.Interval = TimeSpan.FromSeconds(1);
            ctx.complete = false;
            ctx.timer.Tick += ctx.OnTimerTick;

            ctx.timer.Start();
        }

        private void CanOpenExtendedDataPane(object sender, CanExecuteRoutedEventArgs e)
        {
            LayerInfo item = e.Parameter as LayerInfo;
            switch (item)
            {
                case null:
                    e.CanExecute = false;
                    break;
                default:
                    // The command is disabled while a pane is already bound to this layer, so each
                    // layer gets at most one extended data pane. The Cast throws if PaneGroup
                    // holds anything that is not a RadDocumentPane.
                    RadDocumentPane documentPane = PaneGroup.Items.Cast<RadDocumentPane>()
                        .Where(c => c.DataContext == item).FirstOrDefault();
                    e.CanExecute = documentPane == null;
                    break;
            }
        }

        private void OpenExtendedDataPane(object sender, ExecutedRoutedEventArgs e)
        {
            LayerInfo layerInfo = e.Parameter as LayerInfo;
            switch (layerInfo)
            {
                case null:
                    break;
                default:
                    // DataContext is set to the layer, which is what CanOpenExtendedDataPane looks
                    // for when it finds an open pane.
                    RadDocumentPane obj = new RadDocumentPane(){ CanFloat = false, Header =  layerInfo.Name, DataContext = layerInfo, Title = layerInfo.Name};
                    obj.Content=new ExtendedDataEditor();
                    PaneGroup.Items.Add(obj);
                    break;
            }
        }

        [AllowedInEdtion("PE")]
        private void CanEditMapShape(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            // Editing needs a licence state that is either an evaluation or allows the method.
            // When licenseState is null, the command stays disabled.
            if (licenseState == null || !(licenseState.IsEvaluation || licenseState.IsMethodAllowed))
                return;

            MapShapeData target = null;

            // A control point is resolved to the shape it belongs to. Any other parameter must be
            // a shape itself.
            if (e.Parameter is MapShapeControlPoint shapeControlPoint)
            {
                target = shapeControlPoint.MapObject as MapShapeData;
            }
            else
            {
                target = e.Parameter as MapShapeData;
            }

            e.CanExecute = target != null;
        }

        private void SaveShapeToLibrary(object sender, ExecutedRoutedEventArgs e)
        {
            MapShapeData s = GetDataProviderFromParameter(e) as MapShapeData;

            if (s != null)
            {
                // Only libraries that are not embedded resources can receive items. If there are
                // none, the command does nothing and shows no dialog.
                var libs = libraries.Where(l => !l.IsEmbeddedResource);
                if (libs.Count() > 0)
                {    
                var window = new SetupLibraryItemWindow();
                window.Owner = this;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.ItemName = ResourceKeys.MenuItemsText;
                window.Libraries =libs;
                var result = window.ShowDialog();
                if (result == true && !string.IsNullOrEmpty(window.ItemName) && window.SelectedLibrary != null)
                {
                    // The steps below work on the value returned by CloneShape, not on the shape
                    // from the parameter. The shape is resized to 1x1 at its own location and
                    // moved to (0,0) before it is exported.
                    s = ShapeGeometryHelper.CloneShape(s) as MapShapeData;
                    if(s != null)
                    {
                    ShapeGeometryHelper.ResizeShape(s, s.Location, new Size(1, 1));
                    ShapeTransforms.TranslateToLocation(s, new Location(0, 0));

                            var exported = ShapeExporter.ExportAsShape(license, s);
                            var data = new XElement(ResourceKeys.ShapeElem);
                            data.Add(exported);
                            var shapeElement = new XElement(ResourceKeys.ShapeElement);
                            shapeElement.Add(data);
                           
                           var lib=  window.SelectedLibrary;
                           // The new item keeps both the shape object and its exported XML.
                           var item=new ShapeLibraryItem {Data = s, EditAfterDrop = false, Header = window.ItemName, XmlContent = exported};
                             lib.Items.Add(item);
                        }
                }
                }

            }
        }

        [AllowedInEdtion("PE")]
        private void CanUseLicensedFeature(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = licenseState != null && (licenseState.IsMethodAllowed || licenseState.IsEvaluation);
        }

        private void AddLibrary(object sender, ExecutedRoutedEventArgs e)
        {    var requestData = new RequestTextWindow();
            requestData.Title = Messages.LocalizedString14;

            requestData.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            requestData.Owner = this;
            requestData.Label = LayerInfoProperties.LocalizedText23;

            var lib = new ShapeTemplateLibrary(license);
            lib.IsImporting = true;
            // The default name is numbered one past the current count, so with 3 libraries the
            // format gets 4.
            lib.Name = String.Format(ResourceKeys.NewFormat, libraries.Count + 1);
            requestData.EnteredText = lib.Name;
            requestData.Height = 120;

            bool? result = requestData.ShowDialog();

            // The library is added only if the user confirms and the name is not empty.
            // RenderDispatcher is set to this window's dispatcher before the library joins the
            // shared collection.
            if (result == true && !string.IsNullOrEmpty(requestData.EnteredText))
            {
                lib.Name=requestData.EnteredText;
                lib.RenderDispatcher = Dispatcher;
                libraries.Add(lib);
            }
        }

        [AllowedInEdtion("PE")]
        private void CanExecuteLibraryItem(object sender, CanExecuteRoutedEventArgs e)
        {
            ShapeLibraryItem shapeObject;

            shapeObject = e.Parameter as ShapeLibraryItem;

            // An item can be used only if it belongs to a library that is not embedded, and the
            // licence allows it.
            e.CanExecute = shapeObject != null && shapeObject.Library != null && !shapeObject.Library.IsEmbeddedResource && licenseState != null && (licenseState.IsMethodAllowed || licenseState.IsEvaluation);
        }

        private void RemoveLibraryItem(object sender, ExecutedRoutedEventArgs e)
        {
            ShapeLibraryItem shapeObject;

            shapeObject = e.Parameter as ShapeLibraryItem;

            // This relies on CanExecuteLibraryItem having already checked that the parameter and
            // its Library are not null.
            shapeObject.Library.Items.Remove(shapeObject);
        }

        [DisallowedInEdition("EE")]
        private void CanRemoveLibrary(object sender, CanExecuteRoutedEventArgs e)
        {
            ShapeTemplateLibrary lib = e.Parameter as ShapeTemplateLibrary;
            // When the parameter is not a library, CanExecute keeps its default, which is false.
            if (lib != null)
            e.CanExecute = (!lib.IsEmbeddedResource) && licenseState != null
                           && (licenseState.IsMethodAllowed || licenseState.IsEvaluation);
        }

        private void RemoveLibrary(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is ShapeTemplateLibrary library)
            {
                // Embedded libraries are checked again here, so even a direct call cannot remove
                // them.
                if (library.IsEmbeddedResource)
                    return;

                libraries.Remove(library);
            }
        }

        [DisallowedInEdition("EE")]
        private void CanExecuteWhenEvaluated(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = licenseState != null && (licenseState.IsMethodAllowed || licenseState.IsEvaluation);
        }

        [AllowedInEdtion("PE")]
        private void CanRemoveTemplate(object sender, CanExecuteRoutedEventArgs e)
        {
            ShapeTemplateLibrary lib = e.Parameter as ShapeTemplateLibrary;
            if (lib != null)
            {
                e.CanExecute = !lib.IsEmbeddedResource && licenseState != null && (licenseState.IsMethodAllowed || licenseState.IsEvaluation);
            }
        }

        private async void ImportProjectAsync(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Parameter is ShapeTemplateLibrary library)
            {
                if (library.IsEmbeddedResource)
                    return;

                var fd = new OpenFileDialog();
                // The filter accepts .silx and .silx19 files under one entry, and .xml files under
                // another.
                fd.Filter = "SILX|*.silx;*.silx19|XML|*.xml";
                var b = fd.ShowDialog();
                if (b.GetValueOrDefault())
                {
                    var silxFileName = fd.FileName;
                    // ConfigureAwait(true) makes the code after the await run on the UI thread.
                    // Since this is an async void handler, an exception from the import is not
                    // returned to whoever called it.
                    await ShapeLibraryImporter.ImportTask(license, Dispatcher, silxFileName, library, libraries).ConfigureAwait(true);
                }

            }
        }

        private bool ConfirmAction()
        {
            // Returns true only when the user clicks Yes. Closing the box counts as No.
            return MessageBox.Show(Messages.LocalizedString04,
                                   Messages.LocalizedString03,
                                   MessageBoxButton.YesNo,
                                   MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        private void ValidateLicense()
        {
            // A full licence that is valid skips the dialog. Every other case clears the stored
            // unlock keys and shows the evaluation window.
            if (!licenseState.IsEvaluation && licenseState.IsValid)
                return;

            license.ClearUnlockKeys();

            EvaluationWindow window = new EvaluationWindow(license);
            window.Owner = this;
            bool? result = window.ShowDialog();

            // The keys count only if the dialog returned true and both keys are non-blank after
            // trimming.
            var evalSettingsValid = 
                result == true &&
                window.UnlockKey.Trim() != string.Empty &&
                window.ActivationKey.Trim() != string.Empty;
            if (evalSettingsValid)
            {
                // When validation is forced and the window did not call the service, the keys are
                // not stored and the user is told why.
                if (!window.IsAwsCalled && licenseProperties.DoForceValidation)
                {
                    this.Message(Messages.LocalizedString19);
                    return;
                }

                license.UnlockKey = window.UnlockKey;
                license.ActivationKey = window.ActivationKey;
                return;
            }

            // An expired evaluation refreshes the state, then shuts the application down. If the
            // evaluation is still running and the user cancelled, neither branch runs, so the app
            // goes on in evaluation mode.
            if (licenseState.IsEvaluationExpired)
            {
                EnsureLicensed();
                Application.Current.Shutdown();
                return;
            }

            // An invalid licence is logged and shown with the name of the validator that failed,
            // and then the application shuts down.
            if (!licenseState.IsValid)
            {
                EnsureLicensed();
                WriteLog(LogLevel.Warning, Messages.LocalizedString11 + ResourceKeys.NewLine +
                                           licenseState.InvalidValidator);

                MessageBox.Show(
                    Messages.LocalizedString11 + ResourceKeys.CrLf +
                    licenseState.InvalidValidator,
                    Messages.LocalizedString03, MessageBoxButton.OK,
                    MessageBoxImage.Error);

                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Reads the licence state and properties again, so the refusal that follows reports the
        /// current state.
        /// </summary>
        private void EnsureLicensed()
        {
            licenseProperties = license.GetLicenseProperties();
            licenseState = license.GetLicenseState(true);
        }

        private void CanExecuteAlways2(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExpandTree(object item)
        {
            // The operation stack is popped in consecutive pairs. If the pops give A, B, C, then
            // BringItemIntoView is called with (A,B) and then (B,C). A stack with fewer than two
            // entries does nothing.
            Stack stack = BuildOperationStack(item);
            LayerController.ClearPending();

            if (stack.Count > 1)
            {
                object parent = stack.Pop();
                object child = stack.Pop();
                while (true)
                {
                    LayerController.BringItemIntoView(parent, child);
                    if (stack.Count == 0)
                        break;

                    parent = child;
                    child = stack.Pop();
                }
            }
        }

        private void CollapseTree(object item)
        {
            Stack stack = BuildOperationStack(item);
            LayerController.ClearPending();

            // Every entry except the last one popped is passed to ExpandItem. If the pops give A,
            // B, C, then A and B are expanded and C is only removed.
            while (stack.Count > 0)
            {
                object current = stack.Pop();
                if (stack.Count > 0)
                {
                    LayerController.ExpandItem(current);
                }
            }
        }
#endregion
    }
}
