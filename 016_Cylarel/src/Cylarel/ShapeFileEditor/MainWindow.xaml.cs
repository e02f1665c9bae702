/*
 * Manages the control points that a map shape editor draws over shapes on its visualization layer.
 * Commands choose a shape's handle mode, lock or unlock a shape, and mirror changes to a shape's
 * point list into the layer, keeping the indexes within each shape part contiguous. Each control
 * point added to the layer is subscribed to property and mouse events, and is unsubscribed while
 * it is still in the layer, before it is removed. A drag runs as mouse-down capture, then mouse
 * moves that snap and move the pressed point, then mouse-up release, with isPointerDown and
 * pressedControlPoint carrying the state between handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using Cylarel.Logger;
using Microsoft.Win32;
using Cylarel.Licensing;
using Cylarel.ShapeFileEditor.Models;

using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;
using Cylarel.ShapeFileEditor.Controls;
using ProjectInfo = Cylarel.MapShapeData.Load.ProjectInfo;


namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider
    {
        public const string LOGGER_NAME = "ShapeFileEditor";
        private static readonly string StartupTitle;
        private Licensing.License license;
        private ILicenseState licenseState;
        private ILicenseProperties licenseProperties;
        private AwsHelper awsClient;
        private SimpleLogger logger;
        private DataFolders dataFolders;
        private TreeViewItemLocator LayerController;
        private bool isInitialized;
        private GeometryTemplateSelector geometryTemplateSelector;
        private VisualizationLayer VisualizationLayer;
        /// <summary>
        /// Set on a control point's mouse-down and cleared on mouse-up; while false, OnMapMouseMove
        /// ignores every move.
        /// </summary>
        private bool isPointerDown;
        /// <summary>
        /// The point whose container received the mouse-down; OnMapMouseMove moves a point only
        /// when the moving element's point is this one.
        /// </summary>
        private ControlPointInfo pressedControlPoint;
        private ObservableCollection<ShapeTemplateLibrary> libraries;
        private LocationCollection outlineLocations;
        private LineData RouteLine;
        private ExtendedDataProvider activeProvider;
        private bool isEditing;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Group handle whose Group.Children hold the grouped shapes; the group helpers below add,
        /// remove and clear shapes through it.
        /// </summary>
        private GroupLocationControlPoint LocationHandle;
        private GroupSizeControlPoint SizeHandle;
        private GroupRotateControlPoint RotateHandle;
        private GroupCenterControlPoint CenterHandle;
        /// <summary>
        /// Set by OnPreviewKeyDown on LeftCtrl and cleared by OnKeyDownNudge on LeftCtrl; it gates
        /// both the arrow-key suppression and the ruler snapping.
        /// </summary>
        private bool isCtrlPressed;
        private ExtendedDataProvider secondaryDataProvider;
        private object pendingItem;

        #region AutoSave
        private ProjectInfo projectInfo;
        private string locationsPropertyName;
        #endregion

        #region COMMANDS IMPLEMENTATION

        #region Lock Unlock

        /// <summary>
        /// Sets CanExecute to true with no check, so licensed commands stay enabled whatever the
        /// license fields hold.
        /// </summary>
        private void CanExecuteLicensedCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion

        #endregion

        #region ControlPoints

        /// <summary>
        /// A command parameter may be either a shape's control point, whose MapObject is the shape,
        /// or the shape itself; any other parameter, including null, yields null.
        /// </summary>
        private static ExtendedDataProvider GetDataProviderFromParameter(ExecutedRoutedEventArgs e)
        {
            ExtendedDataProvider point;
            if (e.Parameter is MapShapeControlPoint cp)
                point = cp.MapObject;
            else
                point = e.Parameter as ExtendedDataProvider;

            return point;
        }

        private MapShapeControlPoint FindControlPointForProvider(ExtendedDataProvider shapeObject)
        {
            // Returns the first MapShapeControlPoint on the layer whose MapObject is the given
            // shape under ==, or null when the shape has no such point.
            var mapShapeControlPoint = VisualizationLayer.Items
                .Where(item => item is MapShapeControlPoint point && point.MapObject == shapeObject)
                .Select(item => item as MapShapeControlPoint)
                .FirstOrDefault();

            return mapShapeControlPoint;
        }

        private ShapeDataControlPoint FindShapeDataPoint(ShapeDataControlPoint shapeDataPoint)
        {
            // Returns the layer item that equals the given point, so the result is either that
            // same point or null when the point is not on the layer.
            var shapeDataControlPoint = VisualizationLayer.Items
                .Where(item => item is ShapeDataControlPoint)
                .Select(item => item as ShapeDataControlPoint)
                .FirstOrDefault(point => point == shapeDataPoint);

            return shapeDataControlPoint;
        }

        /// <summary>
        /// Point types other than MapShapeControlPoint and GroupLocationControlPoint are ignored.
        /// </summary>
        private void ApplyControlPointMode(IControlPointMode point)
        {
            if (point is MapShapeControlPoint shapeControlPoint)
            {
                SetupShapeHandles(shapeControlPoint);
            }
            else if (point is GroupLocationControlPoint groupLocationControlPoint)
            {
                ToggleGroupMode(groupLocationControlPoint);
            }
        }

        private void SetupShapeHandles(MapShapeControlPoint shapeControlPoint)
        {
            // Mode cycles per call: any mode other than Size adds a size handle and switches to
            // Size; from Size, a shape other than an ellipse or rectangle gets rotate and center
            // handles and switches to Rotate. Ellipses and rectangles therefore stay in Size.
            if (shapeControlPoint.Mode != MapObjectControlMode.Size)
            {
                SyncShapeCenterAndRotate(shapeControlPoint.MapObject);
                var controlPoint = new ShapeSizeControlPoint(shapeControlPoint.MapObject,
                    new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                    new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor))
                {
                    IsSelected = shapeControlPoint.IsSelected
                };
                // The handle is added to the layer before SubscribeControlPoint, which needs the
                // layer's container for the item to attach the mouse handlers.
                this.VisualizationLayer.Items.Add(controlPoint);
                SubscribeControlPoint(controlPoint);
                shapeControlPoint.Mode = MapObjectControlMode.Size;
                return;
            }

            // Returns without changing the mode, so a repeated command on an ellipse or rectangle
            // does nothing.
            if (shapeControlPoint.MapObject is EllipseData || shapeControlPoint.MapObject is RectangleData)
                return;

            SyncShapeSizeHandle(shapeControlPoint.MapObject);
            var rotateControlPoint = new ShapeRotateControlPoint(shapeControlPoint.MapObject,
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor))
            {
                IsSelected = shapeControlPoint.IsSelected
            };

            this.VisualizationLayer.Items.Add(rotateControlPoint);
            SubscribeControlPoint(rotateControlPoint);


            var centerControlPoint = new ShapeCenterControlPoint(shapeControlPoint.MapObject,
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor))
            {
                IsSelected = shapeControlPoint.IsSelected
            };
            this.VisualizationLayer.Items.Add(centerControlPoint);
            SubscribeControlPoint(centerControlPoint);


            // From Rotate the next call takes the first branch again, giving the cycle Size,
            // Rotate, Size for free-form shapes.
            shapeControlPoint.Mode = MapObjectControlMode.Rotate;
        }

        private void ToggleGroupMode(GroupLocationControlPoint point)
        {
            // remove view of the control points of the shape
            RemoveGroupHandles();

            // Flips Size to Location; Location or any other mode becomes Size.
            point.Mode = point.Mode == MapObjectControlMode.Size ? MapObjectControlMode.Location : MapObjectControlMode.Size;

            ShowGroupHandles();
        }

        private void OnToggleMapObjectLock(object sender, ExecutedRoutedEventArgs e)
        {
            var shape = GetDataProviderFromParameter(e);
            if (shape == null)
                return;

            MapShapeControlPoint item = null;
            item = FindControlPointForProvider(shape);
            if (item == null)
                return;

            // IsDragging is read before it is flipped, so a shape not yet dragging gets
            // AddControlPoints and a dragging one gets UpdateShapeControls, and then the flag is
            // inverted.
            if (item.IsDragging)
                UpdateShapeControls(shape, true);
            else
                AddControlPoints(shape, true, true);

            item.IsDragging = !item.IsDragging;
        }

        private void CanExecuteAlways(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnApplyControlPointMode(object sender, ExecutedRoutedEventArgs e)
        {
            IControlPointMode point;
            if (e.Parameter is IControlPointMode mode)
                point = mode;
            else
                return;


            ApplyControlPointMode(point);
        }

        /// <summary>
        /// Like the other two can-execute handlers here, this enables its commands unconditionally.
        /// </summary>
        private void CanExecuteWhenMapReady(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }


        /// <summary>
        /// Mirrors one change to a shape's point list, passed as a CollectionChangeRecord, onto the
        /// control points on the layer; parameters of any other type are ignored.
        /// </summary>
        private void OnControlPointsCollectionChanged(object sender, ExecutedRoutedEventArgs e)
        {
            if (!(e.Parameter is CollectionChangeRecord param))
                return;

            switch (param.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {

                        // Shift the indexes of sibling control points at or after the insertion
                        // index up by one before the new point joins, so that indexes stay
                        // contiguous. Example: inserting at 2 among 0,1,2,3 turns 2,3 into 3,4.
                        // Siblings are the points of the same shape part, not of other shapes of
                        // its kind.
                        var items = VisualizationLayer.Items.Where(shO => shO is ShapeDataControlPoint ci && ci.MapObjectPart == param.Point.MapObjectPart)
                                .Select(shO => shO as ShapeDataControlPoint).ToArray();
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].Index >= param.Point.Index)
                            {
                                items[i].Index++;
                            }
                        }

                        // The point is added to the layer before it is subscribed, and its
                        // selection is copied only after the subscription exists.
                        VisualizationLayer.Items.Add(param.Point);
                        SubscribeControlPoint(param.Point);
                        param.Point.IsSelected = param.IsSelected;
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        ShapeDataControlPoint shapeDataPoint = FindShapeDataPoint(param.Point);
                        // Indexes above the removed one drop by one, so removing 1 among 0,1,2,3
                        // turns 2,3 into 1,2 and leaves 0,1 unchanged. The shift happens even when
                        // the point is not found on the layer.
                        var items = VisualizationLayer.Items.Where(shO => shO is ShapeDataControlPoint ci && ci.MapObjectPart == param.Point.MapObjectPart)
                                .Select(shO => shO as ShapeDataControlPoint).ToArray();
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].Index > param.Point.Index)
                            {
                                items[i].Index--;
                            }
                        }

                        if (shapeDataPoint == null)
                            break;
                        // Unsubscribing comes before the removal from the layer, because it looks
                        // up the item's container, which exists only while the item is on the
                        // layer.
                        UnsubscribeControlPoint(shapeDataPoint);
                        shapeDataPoint.Release();
                        VisualizationLayer.Items.Remove(shapeDataPoint);
                        break;
                    }
                case NotifyCollectionChangedAction.Replace:
                    {
                        ShapeDataControlPoint shapeDataPoint = FindShapeDataPoint(param.Point);
                        if (shapeDataPoint == null)
                            return;
                        // Location is written only when it differs, which avoids a PropertyChanged
                        // and a re-arrange for an unchanged point; selection is always copied.
                        if (shapeDataPoint.Location != param.Point.Location)
                            shapeDataPoint.Location = param.Point.Location;
                        shapeDataPoint.IsSelected = param.IsSelected;
                        return;
                    }
                // Reset and Move make no change to the layer.
                case NotifyCollectionChangedAction.Reset:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Add shape to the group
        /// </summary>
        /// <param name="shape"></param>
        private void AddToLocationGroup(ExtendedDataProvider shape)
        {
            LocationHandle.AddItem(shape);

            // update group
            ShowGroupHandles();
        }

        /// <summary>
        /// Add shapes to the group
        /// </summary>
        /// <param name="shapes"></param>
        private void AddRangeToLocationGroup(IEnumerable<ExtendedDataProvider> shapes)
        {
            LocationHandle.AddItems(shapes);
            ShowGroupHandles();
        }

        /// <summary>
        /// Clear the group and unselect its shapes
        /// </summary>
        private void RebuildGroupFromSelection()
        {
            // The children are copied to an array first because ClearItems empties the collection
            // they come from.
            var arrShapes = LocationHandle.Group.Children.Cast<ExtendedDataProvider>().ToArray();
            LocationHandle.ClearItems();
            // remove view of the control points of the shape
            RemoveGroupHandles();
            // The group's mode returns to Size, so the next group toggle starts from Location.
            LocationHandle.Mode = MapObjectControlMode.Size;

            foreach (var item in arrShapes)
            {
                // Shapes with no Layer are skipped when unselecting.
                if (item.Layer != null)
                {
                    item.Layer.Unselect(item);
                }
            }
        }

        /// <summary>
        /// Remove shape from the group
        /// </summary>
        /// <param name="removedShapeSel"></param>
        private void RemoveFromGroup(ExtendedDataProvider removedShapeSel)
        {
            LocationHandle.RemoveItem(removedShapeSel);
            // Handles are taken off the map only when the last shape leaves; otherwise they stay
            // as they are.
            if (LocationHandle.Group.Children.Count == 0)
            {
                RemoveGroupHandles();
            }
        }

        private void RemoveRangeFromGroup(IEnumerable<ExtendedDataProvider> removedShapes)
        {
            LocationHandle.RemoveItems(removedShapes);
            if (LocationHandle.Group.Children.Count == 0)
            {

                RemoveGroupHandles();
            }
        }


        /// <summary>
        /// Subscribe on control points events 
        /// </summary>
        /// <param name="controlPointInfo"></param>
        private void SubscribeControlPoint(ControlPointInfo controlPointInfo)
        {
            // Callers must add the point to VisualizationLayer.Items first, since the mouse
            // handlers go on the container the layer created for it.
            controlPointInfo.PropertyChanged += OnControlPointPropertyChanged;
            var visualisation = VisualizationLayer.GetContainerFromItem((object)controlPointInfo);

            visualisation.MouseLeftButtonDown += OnControlPointMouseDown;
            visualisation.MouseLeftButtonUp += OnControlPointMouseUp;
            // Mouse moves arrive on the point's own container, and after mouse capture they keep
            // arriving there while the pointer is outside it.
            visualisation.MouseMove += OnMapMouseMove;
        }

        private void OnControlPointPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ControlPointInfo.Location))
            {
                // Re-arranges the item so its container on the layer follows the point's new
                // location.
                VisualizationLayer.ArrangeItem(sender);
            }
        }

        /// <summary>
        /// Unsubscribe on control points events 
        /// </summary>
        /// <param name="controlPointInfo"></param>
        private void UnsubscribeControlPoint(ControlPointInfo controlPointInfo)
        {
            
            // Must run while the point is still on the layer, so that GetContainerFromItem finds
            // the container whose handlers are detached.
            controlPointInfo.PropertyChanged -= OnControlPointPropertyChanged;
            var visualisation = VisualizationLayer.GetContainerFromItem((object)controlPointInfo);
            visualisation.MouseLeftButtonDown -= OnControlPointMouseDown;
            visualisation.MouseLeftButtonUp -= OnControlPointMouseUp;
            visualisation.MouseMove -= OnMapMouseMove;
        }

        #endregion
        
        #region DragAndDropControlPoint

        /// <summary>
        /// Capturing the mouse keeps the move and up events on this element during a fast drag that
        /// leaves it, so a drag always ends in OnControlPointMouseUp.
        /// </summary>
        private void OnControlPointMouseDown(object sender, MouseButtonEventArgs e)
        {
            (sender as UIElement).CaptureMouse();
            isPointerDown = true;

            if (sender is FrameworkElement element)
            {
                pressedControlPoint = element.DataContext as ControlPointInfo;
                if (element.DataContext is MapObjectPropertyChangedPoint item)
                {
                    // For a point tied to a shape, UpdateShapeControls runs for that shape at the
                    // start of each press.
                    UpdateShapeControls(item.MapObject, true);
                }
            }
            
            // Marking the press handled keeps it from bubbling on to parent elements such as the
            // map.
            e.Handled = true;
        }

        private void OnControlPointMouseUp(object sender, MouseButtonEventArgs e)
        {

            (sender as UIElement).ReleaseMouseCapture();
            // Shape point handles are excluded; for other shape-bound points, the shape's control
            // points are rebuilt with AddControlPoints only while its MapShapeControlPoint is
            // dragging.
            if (sender is FrameworkElement element && element.DataContext is MapObjectPropertyChangedPoint item
                && !(element.DataContext is ShapeDataControlPoint))
            {
                var controlPointInfo = FindControlPointForProvider(item.MapObject);
                if (controlPointInfo != null && controlPointInfo.IsDragging)
                {
                    AddControlPoints(item.MapObject, true, true);
                }
            }

            // Both drag fields are cleared on every release, so the next move with no pressed
            // point is ignored.
            pressedControlPoint = null;
            isPointerDown = false;
            e.Handled = true;
        }

        private void OnMapMouseMove(object sender, MouseEventArgs e)
        {

            if (!isPointerDown)
                return;

            // The pointer position is taken relative to Map and turned into a geographic location
            // before snapping.
            var location = Location.GetCoordinates(Map, e.GetPosition(Map));

            var element = sender as FrameworkElement;
            if (element == null)
                return;

            if (!(element.DataContext is ControlPointInfo point))
                return;

            if (pressedControlPoint == point)
            {
                // The location is snapped by GaugeRulers before the move, so a dragged point lands
                // on the snapped location, and SetRouteEndPoint then runs after each move.
                location = GaugeRulers.SnapLocation(location);

                point.Move(location);
                SetRouteEndPoint();
            }

        }

        /// <summary>
        /// Removes every control point on the layer except GroupControlPoint instances, which stay
        /// in place.
        /// </summary>
        private void DisposeStaleControlPoints()
        {
            // The items are copied to an array because RemoveControlPoint changes
            // VisualizationLayer.Items while the loop runs.
            var points = VisualizationLayer.Items
                .Where(item => item is ControlPointInfo && !(item is GroupControlPoint))
                .Select(item => item as ControlPointInfo)
                .ToArray();

            foreach (var point in points)
            {
                RemoveControlPoint(point);
            }
        }

        #endregion

        #region Keyboard

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl)
            {
                isCtrlPressed = true;
                return;
            }

            // While the flag is set, arrow keys are marked handled in the preview phase, which
            // keeps elements and later handlers that don't listen for handled events from acting
            // on them.
            if (isCtrlPressed &&
                (e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Up || e.Key == Key.Down))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A LeftCtrl event here clears the flag; otherwise, with the flag set and an
        /// ExtendedDataProvider in the property grid, each arrow key snaps that shape to the
        /// rulers.
        /// </summary>
        private void OnKeyDownNudge(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl)
            {
                isCtrlPressed = false;
                return;
            }

            if (!isCtrlPressed || ShapePropertyGrid.Item == null)
                return;

            var provider = ShapePropertyGrid.Item as ExtendedDataProvider;
            if (provider == null)
                return;

            // Left and Up snap longitude or latitude to a ruler, while Right and Down use the
            // ruler edge variants; other keys do nothing.
            switch (e.Key)
            {
                case Key.Left:
                    GaugeRulers.SnapLongitudeToRuler(provider);
                    break;
                case Key.Up:
                    GaugeRulers.SnapLatitudeToRuler(provider);
                    break;
                case Key.Right:
                    GaugeRulers.SnapLongitudeToRulerEdge(provider);
                    break;
                case Key.Down:
                    GaugeRulers.SnapLatitudeToRulerEdge(provider);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Order matters: unsubscribe needs the container that exists only while the item is on the
        /// layer, so it runs before Dispose and the removal.
        /// </summary>
        private void RemoveControlPoint(ControlPointInfo controlPoint)
        {
            UnsubscribeControlPoint(controlPoint);
            controlPoint.Dispose();
            VisualizationLayer.Items.Remove(controlPoint);
        }
    }
}
