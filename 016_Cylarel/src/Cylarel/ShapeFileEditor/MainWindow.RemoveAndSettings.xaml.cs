/*
 * Handlers for the main window's remove, geometry-group edit, settings and properties-pane
 * commands. OnRemoveSelectedLayer looks at the command parameter's type to decide what to delete.
 * When there is no parameter, it falls back to the current group handle and then to the layer-tree
 * selection. RemoveGroupLayers and RemoveProviderFromLayer find the owning layer through
 * FindLayerForProvider and take the item out of that layer's LayerInfo.ItemsSource. The
 * geometry-group commands open a modal editor on a cloned geometry and write it back only when the
 * dialog is confirmed.
 */
namespace Cylarel.ShapeFileEditor
{
    using Cylarel.Licensing;
    using Cylarel.MapShapeData.Load;
    using Cylarel.ShapeFileEditor.Models;
    using Cylarel.ShapeFileEditor.Windows;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Docking;
    using Telerik.Windows.Controls.Map;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Markup;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider, IComponentConnector
    {
        private void OnRemoveSelectedLayer(object sender, ExecutedRoutedEventArgs e)
        {
            // The branches are tried in a fixed order: a shape control point, then a group control
            // point, then a LayerInfo or provider. If the parameter matches none of these, the
            // group handle and then the tree selection are used, and only the first match is acted
            // on.
            var mapShapeControlPoint = e.Parameter as MapShapeControlPoint;
            if (mapShapeControlPoint != null)
            {
                var extendedDataProvider2 = mapShapeControlPoint.MapObject;
                if (extendedDataProvider2 != null && extendedDataProvider2.Layer != null)
                {
                    // The LayerInfo is taken from the layer's DataContext; if the DataContext is
                    // something else, the command silently does nothing.
                    var layerInfo = ((FrameworkElement)extendedDataProvider2.Layer).DataContext as LayerInfo;
                    if (layerInfo != null)
                    {
                        layerInfo.ItemsSource.Remove(extendedDataProvider2);
                        this.UpdateShapeControls(extendedDataProvider2, false);
                    }
                }
            }
            else
            {
                var providerControlPoint = e.Parameter as GroupLocationControlPoint;
                if (providerControlPoint != null)
                {
                    this.RemoveGroupLayers(providerControlPoint);
                }
                else
                {
                    var layer = e.Parameter as LayerInfo;
                    var extendedDataProvider = e.Parameter as ExtendedDataProvider;
                    if (layer != null)
                    {
                        // A LayerInfo parameter removes the whole layer from the project, not just
                        // its items.
                        this.CurrentProject.Layers.Remove(layer);
                    }
                    else if (extendedDataProvider != null)
                    {
                        this.RemoveProviderFromLayer(extendedDataProvider);
                    }
                    else if (this.LocationHandle.Group.Children.Count > 0)
                    {
                        this.RemoveGroupLayers(this.LocationHandle);
                    }
                    else if (this.LayerTree2.SelectedItem != null)
                    {
                        var extendedDataProvider1 = ShapeDataLookup.UnwrapExtendedDataProvider(this.LayerTree2.SelectedItem);
                        if (extendedDataProvider1 != null)
                        {
                            this.RemoveProviderFromLayer(extendedDataProvider1);
                        }
                    }
                }
            }
        }

        private void RemoveGroupLayers(GroupLocationControlPoint controlPoint)
        {
            // The cast in this foreach requires every group child to be an ExtendedDataProvider.
            // Items are removed from the layers' ItemsSource, not from Group.Children, so the
            // collection being enumerated is not changed inside the loop.
            foreach (ExtendedDataProvider item in controlPoint.Group.Children)
            {
                var convertVisualizationLayer = this.FindLayerForProvider(item);

                if (convertVisualizationLayer != null)
                {
                    LayerInfo layer = ((FrameworkElement)convertVisualizationLayer).DataContext as LayerInfo;

                    if (layer != null)
                    {
                        layer.ItemsSource.Remove(item);
                    }
                }
            }

            // The group is rebuilt once, after all its members have left their layers.
            this.RebuildGroupFromSelection();
        }

        private void RemoveProviderFromLayer(ExtendedDataProvider extendedDataProvider)
        {
            // A provider with no layer found, or whose layer's DataContext is not a LayerInfo, is
            // left untouched.
            var convertVisualizationLayer = this.FindLayerForProvider(extendedDataProvider);

            if (convertVisualizationLayer != null)
            {
                LayerInfo layer = ((FrameworkElement)convertVisualizationLayer).DataContext as LayerInfo;

                if (layer != null)
                {
                    layer.ItemsSource.Remove(extendedDataProvider);
                    this.UpdateShapeControls(extendedDataProvider, false);
                }
            }
        }

        private void OnCanEditGeometryGroup(object sender, CanExecuteRoutedEventArgs e)
        {
            // Starts disabled, so any parameter other than a control point whose PathData holds
            // GeometryGroupData keeps the command off; this mirrors the check in
            // OnEditGeometryGroup.
            e.CanExecute = false;
            var mapShapeControlPoint = e.Parameter as GeometryGroupControlPoint;
            if (mapShapeControlPoint != null)
            {
                var pathData = mapShapeControlPoint.MapObject as PathData;
                e.CanExecute = pathData != null && pathData.Data != null && pathData.Data is GeometryGroupData;
            }
        }

        private void OnEditGeometryGroup(object sender, ExecutedRoutedEventArgs e)
        {
            var mapShapeControlPoint = e.Parameter as GeometryGroupControlPoint;
            if (mapShapeControlPoint != null)
            {
                var pathData = mapShapeControlPoint.MapObject as PathData;
                if (pathData != null && pathData.Data != null && pathData.Data is GeometryGroupData)
                {
                    var geometryGroupWindow = new EditGeometryGroupWindow { Owner = this, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                    geometryGroupWindow.TargetLocation = pathData.Location;

                    // The dialog edits a clone, so a cancelled dialog leaves pathData.Data as it
                    // was.
                    geometryGroupWindow.DataContext = ShapeGeometryHelper.CloneGeometry(pathData.Data);

                    var dialogResult = geometryGroupWindow.ShowDialog();

                    var isOk = true;
                    // This is true only when the dialog returned true. For a null result,
                    // GetValueOrDefault gives true but HasValue is false; for false, the first
                    // test fails.
                    if (dialogResult.GetValueOrDefault(isOk) == isOk && dialogResult.HasValue)
                    {
                        // Shape controls are updated with true before the new geometry is
                        // assigned, and control points are added again at the end for the changed
                        // shape.
                        this.UpdateShapeControls(mapShapeControlPoint.MapObject, true);

                        pathData.Data = geometryGroupWindow.DataContext as GeometryData;
                        var treeViewItem = this.LayerController.FindContainer(pathData);

                        if (treeViewItem != null)
                        {
                            // The tree node's children are replaced with the new geometry object
                            // so the layer tree shows the edited data rather than the old one.
                            treeViewItem.Items.Clear();
                            treeViewItem.Items.Add(pathData.Data);
                        }

                        this.AddControlPoints(mapShapeControlPoint.MapObject, true, false);
                    }
                }
            }
        }

        private void OnCanExecuteStartup(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnOpenSettings(object sender, ExecutedRoutedEventArgs e)
        {
            var settingsWindow = new SettingsWindow { Owner = this, WindowStartupLocation = WindowStartupLocation.CenterOwner };

            settingsWindow.ShowDialog();
        }

        private void OnCanOpenSettings(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnShowPropertiesPane(object sender, ExecutedRoutedEventArgs e)
        {
            var mapShapeControlPoint = e.Parameter as MapShapeControlPoint;

            var groupLocationControlPoint = e.Parameter as GroupLocationControlPoint;
            if (mapShapeControlPoint == null && groupLocationControlPoint == null)
            {
                return;
            }

            // Moves the floating tool window holding the explorer pane so its right edge lines up
            // with the map's right edge at the map's top, in screen coordinates. For example, a
            // map at screen (100, 50), 800 wide, with a floating width of 300 gives (600, 50).
            var point1 = this.Map.PointToScreen(new Point(0, 0));

            var windowSize = RadDocking.GetFloatingSize(this.SplitContainer);

            var point = new Point(point1.X + this.Map.ActualWidth - windowSize.Width, point1.Y);

            var toolWindow = DockingLogicalTreeHelper.GetParentToolWindow(this.ExplorerPane);

            // With no parent tool window, the pane is only unhidden and keeps its position.
            if (toolWindow != null)
            {
                toolWindow.Left = point.X;
                toolWindow.Top = point.Y;
            }

            this.ExplorerPane.IsHidden = false;
        }
    }
}
