/*
 * Lets a RadMap accept shapes dragged from a shape library. Setting the attached IsEnabled
 * property on a map finds or creates the one behavior instance kept for that map in a static
 * dictionary, and either hooks or unhooks its drag-over, give-feedback and drop handlers. During
 * drag-over the pointer position is converted to a map location, and dropping is allowed only
 * where MainWindow.IsLocationInBounds accepts it. On drop, the "shapeData" payload is copied onto
 * the map, given default extended data from the active layer's property set, moved to the drop
 * location, added to that layer and selected. Polylines can then be handed to the main window for
 * editing their points.
 */
namespace Cylarel.ShapeFileEditor.Behaviors
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Input;

    using Cylarel.MapShapeData.Load;
    using Cylarel.ShapeFileEditor.Models;

    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;
    using Telerik.Windows.DragDrop;

    using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
    using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;

    /// <summary>
    /// The map drag drop behavior.
    /// </summary>
    public class MapDragDropBehavior
    {
        /// <summary>
        /// The is enabled property.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(MapDragDropBehavior), new PropertyMetadata(new PropertyChangedCallback(OnIsEnabledPropertyChanged)));
        
        /// <summary>
        /// The associations.
        /// </summary>
        private static readonly Dictionary<RadMap, MapDragDropBehavior> associations = new Dictionary<RadMap, MapDragDropBehavior>();
        
        /// <summary>
        /// The associated object.
        /// </summary>
        private RadMap associatedObject;

        /// <summary>
        /// Gets or sets the associated object.
        /// </summary>
        public RadMap AssociatedObject
        {
            get
            {
                return this.associatedObject;
            }

            set
            {
                this.associatedObject = value;
            }
        }

        /// <summary>
        /// The get is enabled.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        /// <summary>
        /// The set is enabled.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            var radMapInstance = obj as RadMap;
            // Returns the instance kept for this map, creating it on first use, so setting the
            // property again reuses the same object and its handlers.
            var dragBehavior = GetRadDragDropBehavior(radMapInstance);

            if (radMapInstance != null)
            {
                dragBehavior.AssociatedObject = (RadMap)obj;
            }

            if (value)
            {
                dragBehavior.Initialize();
            }
            else
            {
                dragBehavior.CleanUp();
            }

            // Writing the value fires OnIsEnabledPropertyChanged only if it differs from the
            // stored one. That callback calls SetIsEnabled again, whose own SetValue then stores
            // the same value and stops the recursion. For example, false to true runs Initialize
            // twice, leaving one set of handlers.
            obj.SetValue(IsEnabledProperty, value);
        }

        /// <summary>
        /// The on is enabled property changed.
        /// </summary>
        /// <param name="d">
        /// The d.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public static void OnIsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // XAML and bindings set the value without calling SetIsEnabled, so this callback sends
            // every change through it to attach or detach the handlers.
            SetIsEnabled(d, (bool)e.NewValue);
        }

        /// <summary>
        /// The get drag drop behavior.
        /// </summary>
        /// <param name="targetObject">
        /// The target object.
        /// </param>
        /// <returns>
        /// The Cylarel.ShapeFileEditor.Behaviors.MapDragDropBehavior.
        /// </returns>
        private static MapDragDropBehavior GetRadDragDropBehavior(RadMap targetObject)
        {
            // Keyed by map instance, so each map gets exactly one behavior. A null map throws
            // ArgumentNullException from the dictionary, so the property is only usable on a
            // RadMap.
            if (!associations.ContainsKey(targetObject))
            {
                associations[targetObject] = new MapDragDropBehavior();
            }

            associations[targetObject].AssociatedObject = targetObject;

            return associations[targetObject];
        }

        /// <summary>
        /// The initialize.
        /// </summary>
        protected virtual void Initialize()
        {
            // Removing first keeps handlers from being attached twice when IsEnabled is set to
            // true more than once.
            this.UnSubscribeEvents();

            this.RegisterEventHandlers();
        }
        
        /// <summary>
        /// The clean up.
        /// </summary>
        protected virtual void CleanUp()
        {
            this.UnSubscribeEvents();
        }

        /// <summary>
        /// The subscribe events.
        /// </summary>
        private void RegisterEventHandlers()
        {
            DragDropManager.AddDragOverHandler(this.AssociatedObject, this.OnDragOver);

            DragDropManager.AddGiveFeedbackHandler(this.AssociatedObject, this.OnGiveFeedback);

            DragDropManager.AddDropHandler(this.AssociatedObject, this.OnDrop);
        }

        /// <summary>
        /// The un subscribe events.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // In WPF, removing a handler that was never added has no effect, so CleanUp can run on
            // an instance that was never initialized.
            DragDropManager.RemoveGiveFeedbackHandler(this.AssociatedObject, this.OnGiveFeedback);
            DragDropManager.RemoveDropHandler(this.AssociatedObject, this.OnDrop);
            DragDropManager.RemoveDragOverHandler(this.AssociatedObject, this.OnDragOver);
        }

        /// <summary>
        /// The on give feedback.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Marking the event handled with an arrow cursor keeps the default drag cursors from
            // showing over the map.
            e.Handled = true;
            e.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// The on drop.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnDrop(object sender, DragEventArgs e)
        {
            var shapeMenuItem = Telerik.Windows.DragDrop.DragDropPayloadManager.GetDataFromObject(
                                                                            e.Data,
                                                                            "shapeData") as ShapeLibraryItem;

            var dropIndicationDetails = Telerik.Windows.DragDrop.DragDropPayloadManager.GetDataFromObject(
                                                                                e.Data,
                                                                                "DropIndicationDetails") as DropIndicationDetails;

            // Both payload entries must be present with the expected types. A drag lacking either
            // returns without setting Handled, so other handlers can still process it.
            if (dropIndicationDetails == null)
            {
                return;
            }

            if (shapeMenuItem == null)
            {
                return;
            }

            var dragVisual = Telerik.Windows.DragDrop.DragDropPayloadManager.GetDataFromObject(e.Data, "visual") as DragVisual;

            if (dragVisual != null)
            {
                dragVisual.Visibility = Visibility.Hidden;
            }

            // Needed both for selection and for the edit-after-drop step. It is null when the
            // map's parent window is not a MainWindow.
            var mainWindow = MainWindow.FindParentWindow(this.AssociatedObject) as MainWindow;

            object shape = ShapeGeometryHelper.CopyShapeToMap(this.AssociatedObject, shapeMenuItem.Data);

            // A failed copy ends the drop as handled, with nothing added to any layer.
            if (shape == null)
            {
                e.Handled = true;
                return;
            }
            
            ExtendedDataProvider shapeDataProvider = shape as ExtendedDataProvider;

            // Only ExtendedDataProvider shapes get data, placement and selection; other shapes go
            // straight to the edit step.
            if (shapeDataProvider != null)
            {
                Location mapLocation = Location.GetCoordinates(
                    this.AssociatedObject,
                    e.GetPosition(this.AssociatedObject));

                var projectInfo = ((FrameworkElement)this.AssociatedObject).DataContext as ProjectInfo;

                // An empty location, or a map whose DataContext is not a ProjectInfo, leaves the
                // shape unplaced and not added, though the main window still selects it below.
                if (!mapLocation.IsEmpty && projectInfo != null)
                {
                    var activeLayer = projectInfo.ActiveLayer;

                    if (activeLayer != null)
                    {
                        // The extended data is rebuilt from the active layer's property set and
                        // filled with defaults before the shape is added, so the new item carries
                        // that layer's fields.
                        shapeDataProvider.ExtendedData = new ExtendedData(activeLayer.PropertySet);
                        shapeDataProvider.ExtendedData.SetDefaults();

                        ShapeTransforms.TranslateToLocation(shapeDataProvider, mapLocation);

                        activeLayer.ItemsSource.Add(shapeDataProvider);

                        // Finds the map item whose DataContext is the active layer so the new
                        // shape can be selected there. With no match, the shape is added but stays
                        // unselected.
                        var activeLayerInfo = this.AssociatedObject.Items
                            .Cast<FrameworkElement>()
                            .Where(element => element.DataContext == (object)activeLayer)
                            .FirstOrDefault() as VisualizationLayer;

                        if (activeLayerInfo != null)
                        {
                            activeLayerInfo.Select(shape, true);
                        }
                    }
                }

                // A map with no MainWindow parent has no selected provider to set.
                if (mainWindow != null)
                {
                    mainWindow.SelectedDataProvider = shapeDataProvider;
                }
            }

            // Only PolylineData gets a property name, so only polylines can enter location editing
            // after a drop.
            string shapeProperty = null;

            if (shape is PolylineData)
            {
                shapeProperty = "Path";
            }

            if (mainWindow != null && shapeMenuItem.EditAfterDrop && !string.IsNullOrEmpty(shapeProperty))
            {
                // The property is read by reflection. If the shape type has no such property,
                // editing is skipped.
                PropertyInfo propertyInformation = shape.GetType().GetProperty(shapeProperty);

                if (propertyInformation != null)
                {
                    mainWindow.LocationsPropertyName = shapeProperty;
                    // Locations becomes null when the property's value is not a
                    // LocationCollection.
                    mainWindow.Locations = propertyInformation.GetValue(shape) as LocationCollection;
                }
            }
            
            e.Handled = true;
        }
        
        /// <summary>
        /// The on drag over.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Without an associated map, the effects stay as the drag source set them, but the
            // event is still marked handled.
            if (this.AssociatedObject != null)
            {
                Location mapLocation = Location.GetCoordinates(this.AssociatedObject, e.GetPosition(this.AssociatedObject));

                // Positions outside the bounds MainWindow checks get DragDropEffects.None, which
                // refuses the drop there.
                if (MainWindow.IsLocationInBounds(this.AssociatedObject, mapLocation))
                {
                    e.Effects = System.Windows.DragDropEffects.All;
                }
                else
                {
                    e.Effects = System.Windows.DragDropEffects.None;
                }
            }

            e.Handled = true;
        }
    }
}
