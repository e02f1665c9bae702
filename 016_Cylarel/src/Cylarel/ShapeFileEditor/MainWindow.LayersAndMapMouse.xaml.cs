/*
 * Handles the map side of the editor: building and tearing down project layers, reacting to layer
 * selection, mouse-driven point entry and error reporting. Layers are created from the current
 * project with WireLayerEvents as the hook-up callback, and RemoveLayer detaches those same
 * handlers. Point entry runs while Locations is non-null: each mouse-up appends a point (plus
 * Bézier handles where needed) and restarts the RouteLine rubber band, mouse-move drags its end,
 * and mouse-down appends a last point and clears the entry state. The isInitialized flag makes
 * OnLayerSelectionChanged ignore the selection that ApplyActiveProvider sets in code. Exceptions
 * are flattened into a short message and a detailed text, then logged and shown together.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using Cylarel.Logger;
using System.Windows.Data;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

using Cylarel.Licensing;
using Cylarel.MapShapeData.Load;
using Cylarel.ShapeFileEditor.Models;
using Cylarel.ShapeFileEditor.Resources;
using Cylarel.ShapeFileEditor.Views;

namespace Cylarel.ShapeFileEditor
{
    using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

    /// <summary>
    /// Provides access to the UI for managing Shape Files and associated data.
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider
    {
        #region Methods

        /// <summary>
        /// Returns the first map item the DelegateCache predicate reports as active, cast to
        /// VisualizationLayer; the result is null if nothing matches or if that first match is not
        /// a VisualizationLayer, even when a later item is.
        /// </summary>
        internal VisualizationLayer GetMapLayer()
        {
            var visibleLayer = Map.Items.Cast<FrameworkElement>().Where(DelegateCache.Instance.IsLayerActive).FirstOrDefault() as VisualizationLayer;

            return visibleLayer;
        }

        /// <summary>
        /// Picks the message format from desc: the read-error and load-error keys get their own
        /// formats, and null or any other key falls back to LocalizedString08. The short text is
        /// logged and shown, with the full details beside it in the dialog. The result is always
        /// false, so a caller can return it directly as a failure flag.
        /// </summary>
        internal bool HandleLoadError(string desc, Exception ex)
        {
            string exceptionMessage;

            if (desc == null)
            {
                exceptionMessage = string.Format(Messages.LocalizedString08, BuildExceptionMessage(ex));
            }
            else if (desc == ResourceKeys.ReadErrorKey)
            {
                exceptionMessage = string.Format(Messages.LocalizedString01, BuildExceptionMessage(ex));
            }
            else if (desc == ResourceKeys.LoadErrorKey)
            {
                exceptionMessage = string.Format(Messages.LocalizedString24, BuildExceptionMessage(ex));
            }
            else
            {
                exceptionMessage = string.Format(Messages.LocalizedString08, BuildExceptionMessage(ex));
            }

            string exceptionInfo = BuildExceptionDetails(ex);
            WriteLog(LogLevel.Error, exceptionMessage);
            ShowErrorDialog(exceptionMessage, exceptionInfo);

            return false;
        }

        /// <summary>
        /// Builds the control point for the changed property and sends it with the action and
        /// selection flag through UpdateControlPointsCommand, with this window as the command
        /// target.
        /// </summary>
        internal void RaiseControlPointUpdate(NotifyCollectionChangedAction action, int itemIndex, bool isSelected, ExtendedDataProvider dataProvider, INotifyPropertyChanged sender, string propertyName)
        {
            ShapeDataControlPoint controlPoint = ControlPointBuilder.CreatePoint(dataProvider, sender, propertyName, itemIndex);

            CollectionChangeRecord data = new CollectionChangeRecord() { Action = action, IsSelected = isSelected, Point = controlPoint };
            MainCommands.UpdateControlPointsCommand.Execute(data, this);
        }

        /// <summary>
        /// Logs at Info level first, then shows a modal exclamation box, so the call blocks until
        /// the user closes it.
        /// </summary>
        public void Message(string message)
        {
            WriteLog(LogLevel.Info, message);
            MessageBox.Show(message, Messages.LocalizedString03, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// A failing logger never throws out of here; the failure text replaces the message and is
        /// shown in an error box, so the original entry is not written anywhere.
        /// </summary>
        internal void WriteLog(LogLevel logLevel, string message)
        {
            try
            {
                logger.Write(ResourceKeys.CommonLoggerCategory, logLevel, message);
            }
            catch (Exception e)
            {
                message = string.Format(Messages.LocalizedString05, e.Message);
                MessageBox.Show(message, Messages.LocalizedString03, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Builds the detailed text recursively. An AggregateException contributes each inner
        /// exception's details, with AggregateDetailsSeparator placed only once text has
        /// accumulated, so no separator appears in front of the first entry. An AwsException uses
        /// its Info type name, message and call stack and its inner chain is not walked. Any other
        /// exception gives ToString() followed by each inner exception's ToString(), each after
        /// InnerExceptionSeparator.
        /// </summary>
        private static string BuildExceptionDetails(Exception e)
        {
            string exceptionMessage = string.Empty;

            if ((e as AggregateException) != null)
            {
                foreach (Exception ex in ((AggregateException)e).InnerExceptions)
                {
                    if (!string.IsNullOrEmpty(exceptionMessage))
                    {
                        exceptionMessage += ResourceKeys.AggregateDetailsSeparator;
                    }
                    exceptionMessage += BuildExceptionDetails(ex);
                }
            }
            else
            {
                if ((e as global::Cylarel.Licensing.AwsException) != null)
                {
                    exceptionMessage = ((global::Cylarel.Licensing.AwsException)e).Info.TypeName + ResourceKeys.TypeNameSeparator + ((global::Cylarel.Licensing.AwsException)e).Info.Message + ResourceKeys.CallStackSeparator + ((global::Cylarel.Licensing.AwsException)e).Info.CallStack;
                }
                else
                {
                    exceptionMessage = e.ToString();
                    Exception exInner = e.InnerException;
                    while (exInner != null)
                    {
                        exceptionMessage += (ResourceKeys.InnerExceptionSeparator + exInner.ToString());
                        exInner = exInner.InnerException;
                    }
                }
            }

            return exceptionMessage;
        }

        /// <summary>
        /// Same recursion as BuildExceptionDetails but using only messages. Example: an exception
        /// "X" whose inner is "Y", whose inner is "Z", gives "X" + InnerMessageSeparator + "Y" +
        /// InnerMessageSeparator + "Z"; an aggregate of two such exceptions joins both results with
        /// AggregateMessageSeparator.
        /// </summary>
        private static string BuildExceptionMessage(Exception e)
        {
            string exceptionMessage = string.Empty;

            if ((e as AggregateException) != null)
            {
                foreach (Exception ex in ((AggregateException)e).InnerExceptions)
                {
                    if (!string.IsNullOrEmpty(exceptionMessage))
                    {
                        exceptionMessage += ResourceKeys.AggregateMessageSeparator;
                    }

                    exceptionMessage += BuildExceptionMessage(ex);
                }
            }
            else
            {
                if ((e as global::Cylarel.Licensing.AwsException) != null)
                {
                    exceptionMessage = ((global::Cylarel.Licensing.AwsException)e).Info.Message;
                }
                else
                {
                    exceptionMessage = e.Message;
                    Exception exInner = e.InnerException;
                    while (exInner != null)
                    {
                        exceptionMessage += (ResourceKeys.InnerMessageSeparator + exInner.Message);
                        exInner = exInner.InnerException;
                    }
                }
            }

            return exceptionMessage;
        }

        /// <summary>
        /// Adds the clicked location to Locations, and for Bézier segment types first adds control
        /// handles derived from the current RouteLine. When the selected provider is a
        /// MapShapeData, the additions are bracketed by BeginInit/EndInit so they are applied as
        /// one batch.
        /// </summary>
        private void AppendSegmentPoints(Location location)
        {
            MapShapeData shapeData = SelectedDataProvider as MapShapeData;

            if (shapeData != null)
            {
                shapeData.BeginInit();
            }

            if ((CurrentItem is PolyBezierSegmentData) || (CurrentItem is PolyQuadraticBezierSegmentData))
            {
                // The offset is half the segment vector turned a quarter turn. Example: Point1
                // (0,0) and Point2 (2,0) give delta (2,0), middle (1,0) and offset (0,-1), so the
                // handles land at (1,-1) and (1,1), on either side of the midpoint.
                Vector delta = (Point)RouteLine.Point2 - (Point)RouteLine.Point1;
                Point middle = (Point)RouteLine.Point1 + delta / 2d;
                Vector offset = new Vector(delta.Y, -delta.X) / 2d;

                Point firstHandle = middle + offset;
                // The Point's Y and X go back into Location in latitude, longitude order,
                // mirroring the cast from Location to Point above.
                Locations.Add(new Location(firstHandle.Y, firstHandle.X));

                if (CurrentItem is PolyBezierSegmentData)
                {
                    Point secondHandle = middle - offset;
                    Locations.Add(new Location(secondHandle.Y, secondHandle.X));
                }
            }

            Locations.Add(location);

            if (shapeData != null)
            {
                shapeData.EndInit(true);
            }

            // Only the handle indices are announced here; the caller raises the final point at
            // Count - 1. Example: with 5 locations, a cubic segment adds three items for a count
            // of 8, so indices 5 and 6 are raised here and index 7 by the caller. A quadratic
            // segment adds two items, and Count - 2 is its single handle.
            if ((CurrentItem is PolyBezierSegmentData) || (CurrentItem is PolyQuadraticBezierSegmentData))
            {
                if (CurrentItem is PolyBezierSegmentData)
                {
                    RaiseItemsChanged(NotifyCollectionChangedAction.Add, Locations.Count - 3, false);
                }

                RaiseItemsChanged(NotifyCollectionChangedAction.Add, Locations.Count - 2, false);
            }
        }

        /// <summary>
        /// Passed as a callback into ProjectReader.CreateLayers; RemoveLayer unsubscribes these
        /// same three handlers, so the two must be changed together.
        /// </summary>
        private void WireLayerEvents(LayerInfo layerInfo, VisualizationLayer layer)
        {
            layer.SelectionChanged += OnLayerSelectionChanged;
            layerInfo.ItemsSource.PreviewReadShapeDataCompleted += OnPreviewReadShapeDataCompleted;
            layerInfo.ItemsSource.ReadShapeDataCompleted += OnReadShapeDataCompleted;
        }

        private void CreateProjectLayers()
        {
            ObservableCollection<ProjectInfo> itemsSource;

            // Layers are created and wired before the project's Layers collection is observed, so
            // the initial layers do not go through OnLayersChanged.
            ProjectReader.CreateLayers(Map, CurrentProject, Resources[ResourceKeys.MenuHeaderTemplateKey] as DataTemplate, WireLayerEvents);
            CurrentProject.Layers.CollectionChanged += OnLayersChanged;

            Map.DataContext = CurrentProject;

            // The tree is given a one-item collection so the project itself shows as the single
            // root node that is then expanded.
            itemsSource = new ObservableCollection<ProjectInfo>();
            itemsSource.Add(CurrentProject);
            LayerTree2.ItemsSource = itemsSource;
            LayerController.ExpandItem(CurrentProject);
        }

        /// <summary>
        /// Moves focus inside both property grids and commits the grid edit of every document pane
        /// that hosts an ExtendedDataEditor. Each pane group item is cast directly to
        /// RadDocumentPane, so any other item type throws here.
        /// </summary>
        private void ResetEditorFocus()
        {
            ShapePropertyGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            ControlPointPropertyGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));

            foreach (var item in PaneGroup.Items)
            {
                ExtendedDataEditor editor = ((RadDocumentPane)item).Content as ExtendedDataEditor;
                if (editor != null)
                {
                    editor.CommitGridEdit();
                }
            }
        }

        /// <summary>
        /// Returns null for anything that is not an ExtendedDataProvider. Otherwise the provider's
        /// own Layer is used when set; if not, the project layer whose cache holds the provider is
        /// found, and the map item whose context matches that layer info is returned.
        /// </summary>
        private VisualizationLayer FindLayerForProvider(object dataProvider)
        {
            VisualizationLayer result = null;
            DataProviderCacheFilter providerFilter = new DataProviderCacheFilter();
            providerFilter.dataProvider = dataProvider as ExtendedDataProvider;

            if (providerFilter.dataProvider == null)
            {
                return result;
            }

            result = providerFilter.dataProvider.Layer;

            if (result != null)
            {
                return result;
            }

            LayerContextFilter layerFilter = new LayerContextFilter();
            layerFilter.layerInfo = CurrentProject.Layers.Where(providerFilter.CacheContainsProvider).FirstOrDefault();

            result = Map.Items.Cast<FrameworkElement>().Where(layerFilter.MatchesLayerContext).FirstOrDefault() as VisualizationLayer;

            return result;
        }

        /// <summary>
        /// Tear-down order: clear the layer selection and refresh shape controls for each
        /// deselected provider, close the layer's document pane, clear the layer's bindings, unhook
        /// selection, remove it from the map and dispose it. The items source is cleared and its
        /// read events detached even when no map layer matched the info.
        /// </summary>
        private void RemoveLayer(LayerInfo layerInfo)
        {
            LayerInfoFilter infoFilter = new LayerInfoFilter();
            infoFilter.info = layerInfo;

            VisualizationLayer rmiLayer = Map.Items.Cast<object>().Where(infoFilter.MatchesLayerVisualInfo).FirstOrDefault() as VisualizationLayer;

            if (rmiLayer != null)
            {
                ExtendedDataProvider edp;

                foreach (var i in rmiLayer.ClearSelection(true))
                {
                    edp = i as ExtendedDataProvider;
                    if (edp != null)
                    {
                        UpdateShapeControls(edp, false);
                    }
                }

                RadDocumentPane item = PaneGroup.Items.Cast<RadDocumentPane>().Where(infoFilter.MatchesDocumentPaneInfo).FirstOrDefault();

                if (item != null)
                {
                    PaneGroup.Items.Remove(item);
                }

                BindingOperations.ClearBinding(rmiLayer, VisualizationLayer.ShapeFillProperty);
                BindingOperations.ClearBinding(rmiLayer, VisualizationLayer.HighlightFillProperty);
                BindingOperations.ClearBinding(rmiLayer, VisualizationLayer.SelectedFillProperty);
                BindingOperations.ClearBinding(rmiLayer, VisualizationLayer.ItemsSourceProperty);
                BindingOperations.ClearBinding(rmiLayer, Panel.ZIndexProperty);
                BindingOperations.ClearBinding(rmiLayer, UIElement.VisibilityProperty);
                rmiLayer.SelectionChanged -= OnLayerSelectionChanged;
                Map.Items.Remove(rmiLayer);
                rmiLayer.Dispose();
            }

            infoFilter.info.ItemsSource.Clear();
            infoFilter.info.ItemsSource.PreviewReadShapeDataCompleted -= OnPreviewReadShapeDataCompleted;
            infoFilter.info.ItemsSource.ReadShapeDataCompleted -= OnReadShapeDataCompleted;
        }

        /// <summary>
        /// isInitialized stays true across the programmatic Select, so OnLayerSelectionChanged
        /// returns early. Control points and the transform editor are therefore set here directly.
        /// activeProvider is consumed, so a later call does nothing until it is set again.
        /// </summary>
        private void ApplyActiveProvider()
        {
            isInitialized = true;

            VisualizationLayer layer = FindLayerForProvider(activeProvider);
            if (layer != null)
            {
                layer.Select(activeProvider, true);
            }

            AddControlPoints(activeProvider, true, false);
            TransformEditor.Data = activeProvider;
            activeProvider = null;

            isInitialized = false;
        }

        #region EventHandlers
        /// <summary>
        /// Removals are handled before additions. A single removed provider leaves the location
        /// group when LocationHandle is on the layer; otherwise only its shape controls are
        /// refreshed. Several removed items leave the group as a range.
        /// </summary>
        private void OnLayerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isInitialized)
            {
                return;
            }

            if (!(sender is VisualizationLayer))
            {
                return;
            }

            if ((e.RemovedItems != null) && (e.RemovedItems.Count > 0))
            {
                if (e.RemovedItems.Count == 1)
                {
                    ExtendedDataProvider layerContainedItemRemoved = e.RemovedItems[0] as ExtendedDataProvider;
                    if (layerContainedItemRemoved != null)
                    {
                        if (VisualizationLayer.Items.Contains(LocationHandle))
                        {
                            RemoveFromGroup(layerContainedItemRemoved);
                        }
                        else
                        {
                            UpdateShapeControls(layerContainedItemRemoved, false);
                        }
                    }
                }
                else
                {
                    RemoveRangeFromGroup(e.RemovedItems.OfType<ExtendedDataProvider>());
                }
            }

            if ((e.AddedItems == null) || (e.AddedItems.Count <= 0))
            {
                return;
            }

            // A multi-item addition replaces the stale control points with the whole added range
            // and leaves the tree untouched.
            if (e.AddedItems.Count != 1)
            {
                DisposeStaleControlPoints();
                AddRangeToLocationGroup(e.AddedItems.OfType<ExtendedDataProvider>());
                return;
            }

            // Only the left Ctrl key extends the group; the tree selection is cleared because more
            // than one shape is now selected.
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                DisposeStaleControlPoints();

                ExtendedDataProvider tempDataProvider = e.AddedItems[0] as ExtendedDataProvider;
                if (tempDataProvider != null)
                {
                    AddToLocationGroup(tempDataProvider);
                }

                LayerTree2.SelectedItem = null;

                return;
            }

            RebuildGroupFromSelection();
            CollapseTree(e.AddedItems[0]);
            LayerController.ExpandItem(e.AddedItems[0]);

            // When the tree already holds this item, assigning it again changes nothing, so its
            // control points are added directly instead.
            if (LayerTree2.SelectedItem != e.AddedItems[0])
            {
                LayerTree2.SelectedItem = e.AddedItems[0];
            }
            else
            {
                ExtendedDataProvider selectedDataProvider = e.AddedItems[0] as ExtendedDataProvider;
                if (selectedDataProvider != null)
                {
                    AddControlPoints(selectedDataProvider, true, false);
                }
            }

            ExpandTree(e.AddedItems[0]);
        }

        /// <summary>
        /// A null Locations means no point entry is in progress, so clicks pass through untouched.
        /// </summary>
        private void OnMapMouseUp(object sender, MapMouseRoutedEventArgs e)
        {
            if (Locations == null)
            {
                return;
            }

            AppendSegmentPoints(e.Location);
            RaiseItemsChanged(NotifyCollectionChangedAction.Add, Locations.Count - 1, false);

            // RouteLine restarts at the newly added point. Its far end is offset by the geographic
            // size Map.GetGeoSize reports for a 1×1 size there, so the line starts short but not
            // zero-length.
            RouteLine.BeginInit();
            RouteLine.Point1 = Locations[Locations.Count - 1];
            Size geoSize = Map.GetGeoSize(RouteLine.Point1, new Size(1d, 1d));
            RouteLine.Point2 = ShapeTransforms.TransformLocation(new TranslateTransform(geoSize.Width, geoSize.Height), RouteLine.Point1);
            RouteLine.EndInit(true);

            VisualizationLayer layer = GetMapLayer();
            // The tree selection is pushed back to the map only when the active layer exists and
            // has no selected items.
            if ((layer == null) || (layer.SelectedItems.Count != 0))
            {
                return;
            }

            if (LayerTree2.SelectedContainer == null)
            {
                return;
            }

            SyncMapSelection(LayerTree2.SelectedContainer.Item, null);
        }

        /// <summary>
        /// Appends the final point, raised with isSelected true, and then ends entry; with
        /// Locations null, the mouse-up and mouse-move handlers return at their first check until a
        /// new entry starts.
        /// </summary>
        private void OnMapMouseDown(object sender, MapMouseRoutedEventArgs e)
        {
            if (Locations == null)
            {
                return;
            }

            AppendSegmentPoints(e.Location);
            RaiseItemsChanged(NotifyCollectionChangedAction.Add, Locations.Count - 1, true);

            Locations = null;
            LocationsPropertyName = null;
            SelectedDataProvider = null;
            CurrentItem = null;
        }

        /// <summary>
        /// Only moves the rubber-band end to the cursor's map coordinates; nothing is added to
        /// Locations.
        /// </summary>
        private void OnMapMouseMove2(object sender, MouseEventArgs e)
        {
            if (Locations == null)
            {
                return;
            }

            Location location = Location.GetCoordinates(Map, e.GetPosition(Map));
            RouteLine.Point2 = location;
        }

        /// <summary>
        /// A provider stored in activeProvider is applied once the map reports it is ready.
        /// </summary>
        private void OnMapReady(object sender, RoutedEventArgs e)
        {
            if (activeProvider != null)
            {
                ApplyActiveProvider();
            }
        }
        #endregion
        #endregion
    }
}
