/*
 * Manages the editor's map layers and the on-map handles used to edit shapes. It creates, selects,
 * resets and hides layers, and it imports shapefile or KML data into a layer. It runs shape
 * recognition and printing from dialogs, and it offers export-settings dialogs. Most actions come
 * in pairs: a Can… handler decides whether a routed command is enabled, and a matching handler
 * runs it with the target LayerInfo passed as the command parameter. Import is asynchronous:
 * ImportFile starts a read with the layer as user state, and the two completion handlers later
 * copy property definitions into that layer and report any errors.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Win32;
using Telerik.Windows;
using Cylarel.Licensing;
using Cylarel.MapShapeData.Load;
using Cylarel.MapShapeData.Save;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Cylarel.ShapeFileEditor.Resources;
using Cylarel.MapShapeData;
using Cylarel.Logger;

namespace Cylarel.ShapeFileEditor
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider
    {

        #region Methods

        /// <summary>
        /// Removes the editing handles of one shape from VisualizationLayer, matched by reference
        /// to the shape's provider. When keepShapeHandles is true, the location, size, rotate and
        /// center handles stay in place. The ShapeDataControlPoint items are removed in either
        /// case.
        /// </summary>
        private void UpdateShapeControls(ExtendedDataProvider e, bool keepShapeHandles = false)
        {
            if (!keepShapeHandles)
            {
                var shapeControlPoint = VisualizationLayer.Items.FirstOrDefault(a => a is MapShapeControlPoint && ReferenceEquals(((MapShapeControlPoint)a).MapObject, e)) as MapShapeControlPoint;
                if (shapeControlPoint != null)
                {
                    this.RemoveControlPoint(shapeControlPoint);
                }

                SyncShapeSizeHandle(e);
                SyncShapeCenterAndRotate(e);
            }

            // ToArray finishes the query over Items before any control point is removed.
            var items = VisualizationLayer.Items.Where(a => a is ShapeDataControlPoint && ReferenceEquals(((ShapeDataControlPoint)a).MapObject, e)).Select(a => a as ShapeDataControlPoint).ToArray();

            for (var index = 0; index < items.Length; index++)
            {
                this.RemoveControlPoint(items[index]);
            }
        }

        /// <summary>
        /// Undoes ShowGroupHandles. It does nothing when LocationHandle is not on the layer, so
        /// calling it twice is harmless.
        /// </summary>
        private void RemoveGroupHandles()
        {
            if (!VisualizationLayer.Items.Contains(LocationHandle))
            {
                return;
            }

            this.UnsubscribeControlPoint(LocationHandle);
            VisualizationLayer.Items.Remove(LocationHandle);

            // Relies on LocationHandle.Mode still matching the mode used when ShowGroupHandles
            // ran, because the mode decides whether the size handle or the rotate and center pair
            // is taken out.
            if (LocationHandle.Mode == MapObjectControlMode.Size)
            {
                this.UnsubscribeControlPoint(SizeHandle);
                VisualizationLayer.Items.Remove(SizeHandle);
            }
            else
            {
                this.UnsubscribeControlPoint(RotateHandle);
                VisualizationLayer.Items.Remove(RotateHandle);
                this.UnsubscribeControlPoint(CenterHandle);
                VisualizationLayer.Items.Remove(CenterHandle);
            }
        }

        /// <summary>
        /// Removes at most one rotate handle and one center handle belonging to the shape, since
        /// FirstOrDefault stops at the first match of each type.
        /// </summary>
        private void SyncShapeCenterAndRotate(ExtendedDataProvider e)
        {
            var rotateControlPoint = VisualizationLayer.Items.FirstOrDefault(a => a is ShapeRotateControlPoint && ReferenceEquals(((ShapeRotateControlPoint)a).MapObject, e)) as ShapeRotateControlPoint;
            if (rotateControlPoint != null)
            {
                this.RemoveControlPoint(rotateControlPoint);
            }

            var centerControlPoint = VisualizationLayer.Items.FirstOrDefault(a => a is ShapeCenterControlPoint && ReferenceEquals(((ShapeCenterControlPoint)a).MapObject, e)) as ShapeCenterControlPoint;
            if (centerControlPoint != null)
            {
                this.RemoveControlPoint(centerControlPoint);
            }
        }

        /// <summary>
        /// Removes the first size handle found for the shape, if there is one.
        /// </summary>
        private void SyncShapeSizeHandle(ExtendedDataProvider e)
        {
            var sizeControlPoint = VisualizationLayer.Items.FirstOrDefault(a => a is ShapeSizeControlPoint && ReferenceEquals(((ShapeSizeControlPoint)a).MapObject, e)) as ShapeSizeControlPoint;
            if (sizeControlPoint != null)
            {
                this.RemoveControlPoint(sizeControlPoint);
            }
        }
        
        /// <summary>
        /// Builds the shape's control points through ControlPointBuilder and adds each one to the
        /// layer before subscribing it. The two flags are passed through and choose whether
        /// positions and content come from the shape's stored properties.
        /// </summary>
        private void AddControlPoints(ExtendedDataProvider e, bool loadPositionFromProperties, bool loadContentFromProperties = false)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            var items = ControlPointBuilder.EnumerateShapeControlPoints(e,
                    loadPositionFromProperties,
                    loadContentFromProperties);

            foreach (ControlPointInfo item in items)
            {
                VisualizationLayer.Items.Add(item);
                SubscribeControlPoint(item);
            }
        }

        /// <summary>
        /// Adds the group handles: LocationHandle always, and then either SizeHandle or the
        /// RotateHandle and CenterHandle pair, depending on LocationHandle.Mode. It returns early
        /// if LocationHandle is already present, so handles are never added twice.
        /// </summary>
        private void ShowGroupHandles()
        {
            if (VisualizationLayer.Items.Contains(LocationHandle))
            {
                return;
            }

            VisualizationLayer.Items.Add(LocationHandle);
            SubscribeControlPoint(LocationHandle);

            if (LocationHandle.Mode == MapObjectControlMode.Size)
            {
                // UpdateLocation runs before each handle is added, so the handle first appears at
                // its current position.
                SizeHandle.UpdateLocation();
                VisualizationLayer.Items.Add(SizeHandle);
                SubscribeControlPoint(SizeHandle);
            }
            else
            {
                RotateHandle.UpdateLocation();
                CenterHandle.UpdateLocation();
                VisualizationLayer.Items.Add(RotateHandle);
                SubscribeControlPoint(RotateHandle);
                VisualizationLayer.Items.Add(CenterHandle);
                SubscribeControlPoint(CenterHandle);
            }

            // The cast to object makes this a reference comparison. TransformEditor is only
            // reassigned when it shows a different group.
            if (TransformEditor.Data != (object)LocationHandle.Group)
            {
                TransformEditor.Data = LocationHandle.Group;
            }
        }

        /// <summary>
        /// Asks the layer to rebuild its property set and shows the messages it returns. If there
        /// are any, they replace the project's error list and the info pane is pinned open. If
        /// there are none, the pane is unpinned and the old errors are left in the list.
        /// </summary>
        private void ApplyLayerProperties(LayerInfo layerInfo)
        {
            var messages = layerInfo.UpdatePropertySet();
            if (messages.Count > 0)
            {
                CurrentProject.Errors.Clear();
                foreach (var item in messages)
                {
                    CurrentProject.Errors.Add(item);
                }
                PinInfoPane();
            }
            else
            {
                UnpinInfoPane();
                if (!InitFlags.IsInitialized)
                {
                    InitFlags.Touch();
                }
            }
        }

        /// <summary>
        /// Enabled only when the parameter is a LayerInfo that is not already active. A null or
        /// wrong-typed parameter disables the command.
        /// </summary>
        private void CanSelectLayer(object sender, CanExecuteRoutedEventArgs e)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            var layerInfo = e.Parameter as LayerInfo;
            e.CanExecute = !(layerInfo == null || layerInfo.IsActive);
        }

        private void SelectLayer(object sender, ExecutedRoutedEventArgs e)
        {
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo != null)
            {
                // Both the project's active layer and the tree selection are set, so the tree
                // shows the layer that is now active.
                CurrentProject.ActiveLayer = layerInfo;
                LayerTree2.SelectedItem = layerInfo;
            }            
        }

        private void CanCreateLayer(object sender, CanExecuteRoutedEventArgs e)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// The new layer exists only in memory until its property dialog is confirmed. Cancelling
        /// throws it away, and the project is left unchanged.
        /// </summary>
        private void CreateLayer(object sender, ExecutedRoutedEventArgs e)
        {
            // The number in the name is one more than the current layer count. For example, with 2
            // layers the format receives 3. Deleting layers can therefore repeat a number that is
            // still in use.
            LayerInfo layerInfo = new LayerInfo() { Name = string.Format(ResourceKeys.NewLayerName, CurrentProject.Layers.Count + 1), ItemsSource = new MapShapeDataVirtualizationSource() { Resolution = -1 } };
            LayerStyler.ApplyRandomFills(layerInfo);

            PropertyGridWindow window = new PropertyGridWindow()
            {
                Title = LayerInfoProperties.LocalizedText20,
                DataContext = layerInfo,
                Owner = this
            };

            // Copying the main window's bindings lets commands raised inside the dialog be handled
            // by this window's handlers.
            window.CommandBindings.AddRange(this.CommandBindings);
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            bool? dialogResult = window.ShowDialog();

            if (dialogResult == true )
            {
                CurrentProject.Layers.Add(layerInfo);
                CurrentProject.ActiveLayer = layerInfo;
                // Expands the project node so the layer just added is visible in the tree.
                LayerController.ExpandItem(CurrentProject);
            }            
        }

        private void CanToggleLayerVisibility(object sender, CanExecuteRoutedEventArgs e)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            e.CanExecute = true;
        }

        private void ToggleLayerVisibility(object sender, ExecutedRoutedEventArgs e)
        {
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo != null)
            {
                // Flips the flag on the LayerInfo. A parameter that is not a LayerInfo does
                // nothing.
                layerInfo.IsVisible = !layerInfo.IsVisible;
            }            
        }

        private void CanResetLayer(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            if (!InitFlags.IsInitialized)
            {
                InitFlags.Touch();
            }
        }

        /// <summary>
        /// Clears every shape from the layer's source, drops its property set and then selects the
        /// layer in the tree.
        /// </summary>
        private void ResetLayer(object sender, ExecutedRoutedEventArgs e)
        {
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo != null)
            {
                layerInfo.ItemsSource.Clear();
                layerInfo.PropertySet = null;
                LayerTree2.SelectedItem = layerInfo;
            }
        }

        private void CanEditLayerProperties(object sender, CanExecuteRoutedEventArgs e)
        {
            if (!InitFlags.IsInitialized)
            {
                InitFlags.Touch();
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Edits a copy of the layer's property definitions in a modal window. Nothing changes on
        /// the layer unless the window returns true.
        /// </summary>
        private void EditLayerProperties(object sender, ExecutedRoutedEventArgs e)
        {
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo != null)
            {
                PropertySetEditorWindow window = new PropertySetEditorWindow();
                window.PropertySet = layerInfo.PropertySet;

                window.Owner = this;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                if (window.ShowDialog() == true)
                {
                    // The property set is cleared before ExtendPropertySet runs with true, so the
                    // edited set is added to an empty one instead of being merged with the old
                    // definitions.
                    layerInfo.PropertySet = null;
                    layerInfo.ExtendPropertySet(window.PropertySet, true);

                    // Rebuilds the layer's properties, which may report errors, and then refreshes
                    // the grid so it shows the new properties of whatever item is selected.
                    ApplyLayerProperties(layerInfo);
                    RefreshPropertyGrid(LayerTree2.SelectedItem);
                }
            }
        }


        [Cylarel.Licensing.DisallowedInEditionAttribute("EE")]
        private void CanLoadLayerData(object sender, CanExecuteRoutedEventArgs e)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            var layerInfo = e.Parameter as LayerInfo;
            // Requires a LayerInfo parameter and a license state that is either an evaluation or
            // permits this method. With no license state, the command stays disabled.
            e.CanExecute = (layerInfo != null) && (licenseState != null) && (licenseState.IsEvaluation || licenseState.IsMethodAllowed);
        }

        /// <summary>
        /// Opens the shapefile export settings dialog, prefilled from AppSettings. It returns the
        /// settings object when the dialog is confirmed and null when it is cancelled or closed.
        /// </summary>
        private MapControlProxy ShowShapeExportSettings()
        {
            var settings = new DbfFileWrapper() { StorageType = StorageType.Esri, ZoomLevel = AppSettings.ExportZoomLevel, MaxPoints = AppSettings.ExportMaxPoints };

            var dialogResult = new ShapeFileExportSettingsWindow()
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                DataContext = settings
            }.ShowDialog();

            if (dialogResult != true)
            {
                settings = null;
            }

            return settings;
        }

        /// <summary>
        /// Works like ShowShapeExportSettings, but the settings use KML storage and the KML
        /// settings window. It also returns null when the dialog is cancelled.
        /// </summary>
        private MapControlProxy ShowKmlExportSettings()
        {
            var settings = new ReflectiveDataProxy() { StorageType = StorageType.Kml, ZoomLevel = AppSettings.ExportZoomLevel, MaxPoints = AppSettings.ExportMaxPoints };

            var dialogResult = new KmlExportSettingsWindow()
            {
                Owner = this,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                DataContext = settings
            }.ShowDialog();

            if (dialogResult != true)
            {
                settings = null;
            }

            return settings;
        }

        private void CanImportFile(object sender, CanExecuteRoutedEventArgs e)
        {
            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Lets the user pick a file and starts an asynchronous read into the layer. The lowercased
        /// extension picks the reader, so upper-case extensions still match.
        /// </summary>
        private void ImportFile(object sender, ExecutedRoutedEventArgs e)
        {
            var layerInfo = e.Parameter as LayerInfo;
            if (layerInfo == null)
            {
                return;
            }

            AsyncReaderBase reader = null;
            var dialog = new OpenFileDialog() { Filter = ResourceKeys.ShapeSourceOpenFileFilters };
            var dialogResult = dialog.ShowDialog();
            if (dialogResult == true)
            {
                var fileInfo = new FileInfo(dialog.FileName);
                var extension = fileInfo.Extension.ToLower();

                if (extension == ResourceKeys.ShapeFileExtension)
                {
                    reader = new AsyncShapeFileReader() { Source = new Uri(dialog.FileName) };
                }
                else if (extension == ResourceKeys.KmlFileExtension)
                {
                    reader = new AsyncKmlReader() { Source = new Uri(dialog.FileName) };
                }
            }

            if (reader != null)
            {
                layerInfo.ItemsSource.BusyIndicator = BusyIndicator;
                // ClearCache is false, so the read keeps what the layer's source already holds.
                layerInfo.ItemsSource.ClearCache = false;
                layerInfo.ItemsSource.Reader = reader;
                // The layer is passed as user state. The completion handlers below cast UserState
                // back to LayerInfo to know which layer the read belonged to.
                layerInfo.ItemsSource.ReadAsync(layerInfo);
            }
        }

        /// <summary>
        /// Runs when the first items of a read are available. It adds the property definitions from
        /// the first item's extended data to the layer, passing false. Errors, empty results and
        /// missing extended data are skipped without comment.
        /// </summary>
        private void OnPreviewReadShapeDataCompleted(object sender, PreviewReadShapeDataCompletedEventArgs pg)
        {
            if (pg.Error == null && pg.Items != null && pg.Items.Count > 0)
            {
                var layerInfo = pg.UserState as LayerInfo;
                var shapeData = pg.Items[0];
                if (layerInfo != null && shapeData != null && shapeData.ExtendedData != null)
                {
                    layerInfo.ExtendPropertySet(shapeData.ExtendedData.PropertySet, false);
                }
            }
        }

        /// <summary>
        /// Runs when the read ends. An error replaces the project's error list with that single
        /// error and pins the info pane. On success, the layer's properties are rebuilt through
        /// ApplyLayerProperties, which may pin the pane again if it reports messages.
        /// </summary>
        private void OnReadShapeDataCompleted(object sender, ReadShapeDataCompletedEventArgs g)
        {
            if (g.Error != null)
            {
                CurrentProject.Errors.Clear();
                CurrentProject.Errors.Add(g.Error);
                PinInfoPane();
            }
            else
            {
                UnpinInfoPane();

                var linfo = g.UserState as LayerInfo;
                if (linfo != null)
                {
                    ApplyLayerProperties(linfo);
                    RefreshPropertyGrid(LayerTree2.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Falls back to the active layer when no LayerInfo is passed. It also needs the same
        /// license condition as loading layer data.
        /// </summary>
        [Cylarel.Licensing.DisallowedInEditionAttribute("EE")]
        private void CanRecognizeShapes(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            if (CurrentProject == null)
            {
                return;
            }

            LayerInfo layerInfo = e.Parameter as LayerInfo;

            if (layerInfo == null && CurrentProject != null)
            {
                layerInfo = CurrentProject.ActiveLayer;
            }

            e.CanExecute = (layerInfo != null) && (licenseState != null) && (licenseState.IsEvaluation || licenseState.IsMethodAllowed);

        }

        /// <summary>
        /// Opens the recognition dialog for the passed or active layer. It gives the dialog the
        /// map's center, the visible area's size in kilometres and the layer's property set.
        /// </summary>
        private void RecognizeShapes(object sender, ExecutedRoutedEventArgs e)
        {
            LayerInfo layerInfo = e.Parameter as LayerInfo;

            if (layerInfo == null && CurrentProject != null)
            {
                layerInfo = CurrentProject.ActiveLayer;
            }

            if (layerInfo != null)
            {
                var dialog = new RecognitionWindow();
                dialog.Owner = this;
                dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                dialog.MapCenter = Map2.Center;
                var bounds = Map2.LocationRect;
                // The bounds need the map control set before their GeoSize is converted to
                // kilometres around the map center.
                bounds.MapControl = Map2;
                dialog.MapGeoSize = Map2.SpatialReference.GetSizeInKilometers(Map2.Center, bounds.GeoSize);

                dialog.PropertySet = layerInfo.PropertySet;

                var dialogResult = dialog.ShowDialog();
                if (dialogResult == true && dialog.ResultProviders != null)
                {
                    // Recognized shapes are appended to the layer's source. Then the
                    // VisualizationLayer whose Tag is this LayerInfo is located so the map can
                    // move to the new shapes.
                    layerInfo.ItemsSource.AddRange(dialog.ResultProviders);
                    var visualLayer = Map.Items.Cast<FrameworkElement>().Where(a => a is VisualizationLayer && a.Tag == layerInfo).FirstOrDefault() as VisualizationLayer;
                    if (visualLayer != null && dialog.ResultProviders.Count > 0)
                    {
                        var tmp = dialog.ResultProviders.Where(a => a is MapShapeData).FirstOrDefault() as MapShapeData;
                        // The size of the first MapShapeData result sizes the best view. If no
                        // result is a MapShapeData, a default size of 0.2 by 0.2 is used.
                        var view = visualLayer.GetBestView(dialog.ResultProviders, tmp != null ? tmp.GeoSize : new Size(.2, .2));

                        try
                        {
                            // Any exception from SetView is swallowed, so a view that cannot be
                            // applied leaves the map where it was while the shapes stay added.
                            Map.SetView(view);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            if (InitFlags.TraceEnabled)
            {
                InitFlags.Touch();
            }
        }

        /// <summary>
        /// Enabled only with a current project, a passed or active layer, and the same license
        /// condition used by the other licensed commands.
        /// </summary>
        [Cylarel.Licensing.AllowedInEdtionAttribute("PE")]
        private void CanPrintMap(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            if (CurrentProject == null)
            {
                return;
            }

            LayerInfo layerInfo = e.Parameter as LayerInfo;

            if (layerInfo == null && CurrentProject != null)
            {
                layerInfo = CurrentProject.ActiveLayer;
            }

            e.CanExecute = (layerInfo != null) && (licenseState != null) && (licenseState.IsEvaluation || licenseState.IsMethodAllowed);
        }

        /// <summary>
        /// Runs the print options dialog. If it is confirmed, the document is printed, with print
        /// set to true whenever the chosen mode is not the first entry in PrintModes.
        /// </summary>
        private void PrintMap(object sender, ExecutedRoutedEventArgs e)
        {
            var dialog = new PrintMapWindow();
            dialog.Owner = this;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowDialog();

            if (dialog.DialogResult == true)
            {
                PrintMapDocument(dialog, dialog.PrintMode != dialog.PrintModes[0]);
            }
        }

        /// <summary>
        /// Shows the system print dialog. If it is confirmed, it passes the dialog, the print flag
        /// and the window's fit-to-page and keep-proportions choices to the four-argument PrintMap
        /// overload.
        /// </summary>
        private void PrintMapDocument(PrintMapWindow window, bool print)
        {
            if (!InitFlags.IsInitialized)
            {
                InitFlags.Touch();
            }

            PrintDialog dialog = new PrintDialog();

            if (dialog.ShowDialog() == true)
            {
                PrintMap(dialog, print, window.FitToPage, window.KeepProportions);
            }
        }
        #endregion

    }
}
