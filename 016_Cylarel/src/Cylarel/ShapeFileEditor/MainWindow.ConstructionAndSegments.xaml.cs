/*
 * Builds the shape-file editor's main window and handles adding path segments and figures to map
 * shapes. The constructor sets up logging and data folders, fills in missing point settings and
 * loads the XAML. It then wires project-loading events and places an overlay layer with group edit
 * handles on the map. Selection in the layer tree drives both the property grid and the map: the
 * first removed item is deselected, and the first added item is centered, selected and given
 * control points. Every segment command goes through AppendSegment, which anchors the new segment
 * at the figure's end point; the poly segments also bind an empty point list to the dashed route
 * line.
 */
namespace Cylarel.ShapeFileEditor
{
    #region NameSpaces

    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using Cylarel.Logger;
    using Cylarel.Licensing;
    using Cylarel.MapShapeData.Load;
    using Cylarel.ShapeFileEditor.Models;
    using Cylarel.ShapeFileEditor.Properties;
    using Cylarel.ShapeFileEditor.Resources;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;
    using Telerik.Windows.Controls.Data.PropertyGrid;

    #endregion

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, ILicenseKeyProvider, IComponentConnector
    {
        /// <summary>
        /// Order matters here. The route line and overlay layer exist before the XAML loads, and
        /// point settings are repaired before the handles read them. The thread cultures are set
        /// before InitializeComponent, so the window and all it loads are created after the switch.
        /// </summary>
        public MainWindow()
        {
            this.VisualizationLayer = new VisualizationLayer();

            this.libraries = new ObservableCollection<ShapeTemplateLibrary>();

            // The route line uses a 2-pixel black stroke, dashed by the pattern held in
            // ResourceKeys. It is added to the overlay layer when a poly segment's points are
            // bound.
            this.RouteLine = new LineData()
                {
                    ShapeFill = new MapShapeFill()
                        {
                            Stroke = new SolidColorBrush(Colors.Black),
                            StrokeThickness = 2,
                            StrokeDashArray = DoubleCollection.Parse(ResourceKeys.RouteLineDashArray)
                        }
                };

            // Any failure in folder lookup, logger setup or directory creation is shown in an
            // error dialog and construction goes on. Fields assigned after the failing step keep
            // their default values.
            try
            {
                var formatter = new DefaultFormatter(Messages.ResourceManager);
                LogLevel loggerLevel = Settings.Default.LogLevel;

                // build absolute paths
                this.dataFolders = DataFolders.GetFolders(Environment.SpecialFolder.CommonDocuments, ResourceKeys.CompanyFolderWithMapping, ResourceKeys.ProjectFolderWithMapping, Settings.Default.DataDirectory, Settings.Default.LogFilePath);
                // The file publisher writes to the logs folder resolved just above, at the level
                // read from settings. It is then registered under the common category of a new
                // SimpleLogger.
                var logger = new FilePublisher(this.dataFolders.Logs, ResourceKeys.DefaultLoggerFileName, formatter, loggerLevel);

                this.logger = new SimpleLogger();
                this.logger.RegisterPublisher(ResourceKeys.CommonLoggerCategory, logger);

                // Creates the installation folder under the data root only when it does not exist
                // yet.
                string tempDirectory = Path.Combine(dataFolders.Root, ResourceKeys.InstallationDirectory);
                if (!Directory.Exists(tempDirectory))
                {
                    Directory.CreateDirectory(tempDirectory);
                }
            }
            catch (Exception ex)
            {
                string message = string.Format(Messages.LocalizedString05, ex.Message);
                ShowErrorDialog(message, ex.ToString());
            }

            // A null BasePointSettings resets and saves all three point styles. The handles built
            // further down read BasePointSettings, so it must be set before them.
            if (Settings.Default.BasePointSettings == null)
            {
                EnsureDefaultSettings();
            }

            // Missing ruler settings get a fresh default object. Unlike the point settings, it is
            // not saved here.
            if (Settings.Default.RullersSettings == null)
            {
                Settings.Default.RullersSettings = new RullersSettings();
            }

            Thread.CurrentThread.CurrentCulture = new CultureInfo(ResourceKeys.LocalizationCurrentCulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ResourceKeys.LocalizationCurrentUICulture);

            // Resources, LayerTree, LayerTree2, Map and the other named elements used below exist
            // only after this call, so every lookup follows it.
            InitializeComponent();

            this.license = new Licensing.License(this);

            // set item source for the RadTreeView
            this.LayerTree.ItemsSource = this.libraries;

            // The selector taken from resources receives the group data template, so
            // PrepareTreeViewItem can render geometry children through it.
            this.geometryTemplateSelector = this.Resources[ResourceKeys.GeometryTemplateSelectorKey] as GeometryTemplateSelector;

            this.geometryTemplateSelector.GeometryGroupDataTemplate = this.Resources[ResourceKeys.GeometryGroupDataTemplateKey] as DataTemplate;

            PropertyGridBuilder.SharedEditorTemplate = this.Resources[ResourceKeys.TabHeaderDataTemplateKey] as DataTemplate;

            // These handlers are attached to static events of ProjectReader, so the reader keeps a
            // reference to this window through them.
            ProjectReader.StartLayerLoading += this.OnLoadLayerStarted;
            ProjectReader.LayerLoadingFinished += this.OnLayerLoaded;
            ProjectReader.ProgressChanged += this.OnLoadProgressChanged;

            this.LayerController = new TreeViewItemLocator(this.LayerTree2);

            this.VisualizationLayer.PropertyAccessor = new ControlPointPropertyAccessor();
            this.VisualizationLayer.ItemTemplateSelector = this.Resources[ResourceKeys.VisualizationTemplateSelectorKey] as DataTemplateSelector;

            // A ZIndex of 10 draws the overlay layer above map items with a lower ZIndex.
            Panel.SetZIndex(this.VisualizationLayer, 10);
            this.Map.Items.Add(this.VisualizationLayer);

            // The size, center and rotate handles all take the location handle, and the rotate
            // handle also takes the center handle, so these four must be created in this order.
            // Each handle uses the base point colors for its regular and selected state.
            this.LocationHandle = new GroupLocationControlPoint(
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor));
            this.SizeHandle = new GroupSizeControlPoint(
                this.LocationHandle,
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor));
            this.CenterHandle = new GroupCenterControlPoint(
                this.LocationHandle,
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor));
            this.RotateHandle = new GroupRotateControlPoint(
                this.LocationHandle,
                this.CenterHandle,
                new SolidColorBrush(AppSettings.BasePointSettings.RegularColor),
                new SolidColorBrush(AppSettings.BasePointSettings.SelectedColor));

            UpdateWindowTitle();
            // Key down goes to OnPreviewKeyDown and key up goes to OnKeyDownNudge. Both handlers
            // are attached to the map rather than to the window.
            Keyboard.AddKeyDownHandler(this.Map2, this.OnPreviewKeyDown);
            Keyboard.AddKeyUpHandler(this.Map2, this.OnKeyDownNudge);
        }

        #region Properties

        /// <summary>
        /// Returns a new 20 by 20 size on every read. It is the anchor size passed to
        /// ApplyShapeAnchor for new segments and figures.
        /// </summary>
        internal static Size DefaultControlSize
        {
            get
            {
                return new Size(20, 20);
            }
        }

        internal static Settings AppSettings
        {
            get
            {
                return Settings.Default;
            }
        }

        internal AwsHelper AwsClient
        {
            get
            {
                return this.awsClient;
            }
        }

        /// <summary>
        /// Setting the outline locations also redraws the route line at once through ShowRouteLine,
        /// so assigning a new collection is enough to update the map.
        /// </summary>
        internal LocationCollection Locations
        {
            get
            {
                return this.outlineLocations;
            }
            set
            {
                this.outlineLocations = value;
                this.ShowRouteLine();
            }
        }

        internal Licensing.License License
        {
            get
            {
                return this.license;
            }
        }

        internal ILicenseProperties LicenseProperties
        {
            get
            {
                return this.licenseProperties;
            }
        }

        internal ILicenseState LicenseState
        {
            get
            {
                return this.licenseState;
            }
        }

        /// <summary>
        /// Exposes the XAML-named Map element; the constructor registers the keyboard handlers
        /// through it.
        /// </summary>
        internal RadMap Map2
        {
            get
            {
                return this.Map;
            }
        }

        internal ExtendedDataProvider SelectedDataProvider
        {
            get
            {
                return this.secondaryDataProvider;
            }
            set
            {
                this.secondaryDataProvider = value;
            }
        }

        internal object CurrentItem
        {
            get
            {
                return this.pendingItem;
            }
            set
            {
                this.pendingItem = value;
            }
        }

        /// <summary>
        /// Only this class can replace the project. BuildOperationStack reads it and needs it to be
        /// set.
        /// </summary>
        internal ProjectInfo CurrentProject
        {
            get
            {
                return this.projectInfo;
            }
            private set
            {
                this.projectInfo = value;
            }
        }

        internal string LocationsPropertyName
        {
            get
            {
                return this.locationsPropertyName;
            }
            set
            {
                this.locationsPropertyName = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns the element itself when it is a window. Otherwise it returns the nearest Window
        /// ancestor found by Telerik's ParentOfType.
        /// </summary>
        internal static Window FindParentWindow(FrameworkElement element)
        {
            var window = element as Window;
            if (window != null)
            {
                return window;
            }

            return element.ParentOfType<Window>();
        }

        /// <summary>
        /// Builds the provider's valid area from the corner at maximum latitude and minimum
        /// longitude to the corner at minimum latitude and maximum longitude of its spatial
        /// reference, then tests the location against it. With no provider set, every location
        /// counts as out of bounds.
        /// </summary>
        internal static bool IsLocationInBounds(RadMap map, Location location)
        {
            bool result = false;
            if (map.Provider != null)
            {
                ISpatialReference spatialReference = map.Provider.SpatialReference;
                var bounds = new LocationRect(
                    new Location(spatialReference.MaxLatitude, spatialReference.MinLongitude),
                    new Location(spatialReference.MinLatitude, spatialReference.MaxLongitude));
                result = bounds.Contains(location);
            }

            return result;
        }

        /// <summary>
        /// Overwrites the base, figure and shape point styles with built-in values and saves them.
        /// Base points are 16 by 16, figure points 12 by 12 and shape points 8 by 8. Only shape
        /// points get a selected color that differs from their regular one.
        /// </summary>
        internal static void EnsureDefaultSettings()
        {
            AppSettings.BasePointSettings = new ControlPointSettings()
                {
                    RegularColor = Color.FromArgb(255, 255, 0, 0),
                    SelectedColor = Color.FromArgb(255, 255, 0, 0),
                    Width = 16,
                    Height = 16
                };

            AppSettings.FigurePointSettings = new ControlPointSettings()
                {
                    RegularColor = Color.FromArgb(255, 0, 0, 255),
                    SelectedColor = Color.FromArgb(255, 0, 0, 255),
                    Width = 12,
                    Height = 12
                };

            AppSettings.ShapePointSettings = new ControlPointSettings()
                {
                    RegularColor = Color.FromArgb(255, 0, 255, 0),
                    SelectedColor = Colors.BlueViolet,
                    Width = 8,
                    Height = 8
                };

            AppSettings.Save();
        }

        /// <summary>
        /// Each item is pushed and replaced by its resolved delegate target until the lookup yields
        /// null. After that come the first layer whose filter test passes, then the project.
        /// Popping therefore returns the project, the layer and the outer targets before the item
        /// itself. Example: item A resolves to B, and B resolves to null. The pushes are A, B,
        /// layer L and project P, and the pops give P, L, B, A. If no layer matches, the targets
        /// sit directly under the project.
        /// </summary>
        private Stack BuildOperationStack(object item)
        {
            var filter = new OperationStackFilter();
            filter.operationStack = new Stack();

            object current = item;
            while (current != null)
            {
                filter.operationStack.Push(current);
                current = ShapeDataLookup.ResolveDelegateTarget(current);
            }

            LayerInfo layer = this.CurrentProject.Layers.Where(filter.ContainsOperation).FirstOrDefault();
            if (layer != null)
            {
                filter.operationStack.Push(layer);
            }

            filter.operationStack.Push(this.CurrentProject);
            return filter.operationStack;
        }

        private void PrepareTreeViewItem(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            var treeViewItem = e.PreparedItem;
            // Containers without an ItemsSource are emptied first. This keeps the single child
            // added below from piling up when the same item is prepared again.
            if (treeViewItem.ItemsSource == null)
            {
                treeViewItem.Items.Clear();
            }

            var pathData = treeViewItem.Item as PathData;
            if (pathData != null)
            {
                // ItemTemplate is cleared because WPF ignores ItemTemplateSelector while
                // ItemTemplate is set. The path's Data then shows as its only child through the
                // geometry selector.
                treeViewItem.ItemTemplate = null;
                treeViewItem.ItemTemplateSelector = this.geometryTemplateSelector;
                treeViewItem.Items.Add(pathData.Data);
            }
        }

        /// <summary>
        /// Only the first removed item and the first added item are handled. The removed item has
        /// its shape controls updated and the property grid emptied. The added item rebuilds the
        /// group from the selection and fills the grid with definitions built for it.
        /// SyncMapSelection then mirrors both changes on the map.
        /// </summary>
        private void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            object addedItem = null;
            object removedItem = null;

            if (e.RemovedItems != null && e.RemovedItems.Count > 0)
            {
                removedItem = e.RemovedItems[0];
                ExtendedDataProvider removedProvider = ShapeDataLookup.UnwrapExtendedDataProvider(removedItem);
                if (removedProvider != null && removedProvider.Layer != null)
                {
                    // isInitialized is held true only while the programmatic update runs, and is
                    // lowered right after.
                    this.isInitialized = true;
                    this.UpdateShapeControls(removedProvider, false);
                    this.isInitialized = false;
                }

                this.ShapePropertyGrid.PropertyDefinitions.Clear();
                this.ShapePropertyGrid.Item = null;
                this.RefreshPropertyGrid(null);
            }

            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                this.RebuildGroupFromSelection();
                addedItem = e.AddedItems[0];
                PropertyDefinitionCollection definitions = PropertyGridBuilder.GetPropertyDefinitions(addedItem);
                this.ShapePropertyGrid.PropertyDefinitions.Clear();
                this.ShapePropertyGrid.PropertyDefinitions.AddRange(definitions);
                this.ShapePropertyGrid.Item = addedItem;
                this.RefreshPropertyGrid(addedItem);
            }

            this.SyncMapSelection(addedItem, removedItem);
        }

        /// <summary>
        /// The old provider is unselected on its layer, when one is found, and its shape controls
        /// are updated. The new provider is then centered and selected, with isInitialized raised
        /// around each part.
        /// </summary>
        private void SyncMapSelection(object newItem, object oldItem)
        {
            if (oldItem != null)
            {
                ExtendedDataProvider oldProvider = ShapeDataLookup.UnwrapExtendedDataProvider(oldItem);
                if (oldProvider != null)
                {
                    this.isInitialized = true;
                    VisualizationLayer layer = this.FindLayerForProvider(oldProvider);
                    if (layer != null)
                    {
                        layer.Unselect(oldProvider);
                    }

                    this.UpdateShapeControls(oldProvider, false);
                    this.isInitialized = false;
                }
            }

            // Nothing more happens when the selection was only removed or when the new item wraps
            // no data provider.
            if (newItem == null)
            {
                return;
            }

            ExtendedDataProvider newProvider = ShapeDataLookup.UnwrapExtendedDataProvider(newItem);
            if (newProvider == null)
            {
                return;
            }

            this.isInitialized = true;
            Location location = newProvider.Location;
            // An empty location leaves the map where it is instead of centering on it.
            if (!location.IsEmpty)
            {
                this.Map.Center = newProvider.Location;
            }

            // A provider that belongs to a layer is selected there, gets its control points and
            // becomes the transform editor's data. A provider without a layer is only stored in
            // activeProvider.
            if (newProvider.Layer != null)
            {
                this.FindLayerForProvider(newProvider).Select(newProvider, true);
                this.AddControlPoints(newProvider, true, false);
                this.TransformEditor.Data = newProvider;
            }
            else
            {
                this.activeProvider = newProvider;
            }

            this.isInitialized = false;
        }

        /// <summary>
        /// Starts point entry for a poly segment. The route point is set from the figure, and the
        /// segment is appended like any other segment. Its points collection, found by reflection
        /// under the resource-defined property name, becomes Locations, which redraws the route
        /// line. The provider and the segment are then recorded as the current target. If that
        /// property is missing, the segment is still appended and the route line still added, but
        /// Locations and the current item stay unchanged.
        /// </summary>
        private void BindSegmentPoints(FigureStartControlPoint controlPoint, CollectionSegmentData segment)
        {
            this.SetRoutePoint(controlPoint.MapObjectPart as PathFigureData);
            string propertyName = ResourceKeys.PointsPropertyName;
            this.AppendSegment(controlPoint, segment);

            PropertyInfo pointsProperty = segment.GetType().GetProperty(propertyName);
            if (pointsProperty != null)
            {
                this.LocationsPropertyName = propertyName;
                this.Locations = pointsProperty.GetValue(segment) as LocationCollection;
                this.SelectedDataProvider = controlPoint.MapObject;
                this.CurrentItem = segment;
            }

            this.VisualizationLayer.Items.Add(this.RouteLine);
        }

        private void AddSegmentToFigure(ExtendedDataProvider provider, PathFigureData figure, PathSegmentData segment)
        {
            if (figure != null)
            {
                // The new segment is anchored at the figure's current end point, sized by
                // DefaultControlSize, so it continues the outline from there.
                Location endPoint = ShapeGeometryHelper.GetEndPoint(figure);
                ShapeGeometryHelper.ApplyShapeAnchor(this.Map, segment, DefaultControlSize, endPoint);
                figure.Segments.Add(segment);

                // Each control point of the new segment is put on the overlay layer and subscribed
                // in the same way as existing points.
                foreach (ControlPointInfo controlPoint in ControlPointBuilder.EnumerateSegmentControlPoints(provider, segment))
                {
                    this.VisualizationLayer.Items.Add(controlPoint);
                    this.SubscribeControlPoint(controlPoint);
                }

                // The tree is collapsed for the new segment before the segment is selected in
                // LayerTree2.
                this.CollapseTree(segment);
                this.LayerTree2.SelectedItem = segment;
            }
        }

        /// <summary>
        /// Does nothing when the command parameter is not a figure start point or when its part is
        /// not a PathFigureData. Otherwise the segment goes to that figure and its provider.
        /// </summary>
        private void AppendSegment(FigureStartControlPoint controlPoint, PathSegmentData segment)
        {
            if (controlPoint == null)
            {
                return;
            }

            var figure = controlPoint.MapObjectPart as PathFigureData;
            if (figure == null)
            {
                return;
            }

            this.AddSegmentToFigure(controlPoint.MapObject, figure, segment);
        }

        #region Commands

        /// <summary>
        /// Every CanExecute handler here returns true, so the commands are always enabled. The Add
        /// handlers rely on AppendSegment's checks instead.
        /// </summary>
        private void CanAddArcSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddArcSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            this.AppendSegment(controlPoint, new ArcSegmentData());
        }

        private void CanAddBezierSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddBezierSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            this.AppendSegment(controlPoint, new BezierSegmentData());
        }

        private void CanAddFigure(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Adds a new empty figure to the path geometry that owns the clicked figure, anchored at
        /// that figure's start point. It then raises an Add control point update for the Figures
        /// property on the same provider. Nothing happens when the part does not unwrap to a
        /// PathGeometryData.
        /// </summary>
        private void AddFigure(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            var geometry = ShapeDataLookup.UnwrapGeometryData(controlPoint.MapObjectPart) as PathGeometryData;
            if (geometry == null)
            {
                return;
            }

            var currentFigure = controlPoint.MapObjectPart as PathFigureData;
            var newFigure = new PathFigureData();
            ShapeGeometryHelper.ApplyShapeAnchor(this.Map, newFigure, DefaultControlSize, currentFigure.StartPoint);
            geometry.Figures.Add(newFigure);

            this.RaiseControlPointUpdate(NotifyCollectionChangedAction.Add, int.MinValue, true, controlPoint.MapObject, newFigure, ResourceKeys.FiguresPropertyName);
        }

        private void CanAddLineSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddLineSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            this.AppendSegment(controlPoint, new LineSegmentData());
        }

        private void CanAddPolyLineSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddPolyLineSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            // Poly segments start with an empty point list and go through BindSegmentPoints, so
            // that list becomes the route line's Locations. The single segments go straight to
            // AppendSegment.
            var segment = new PolyLineSegmentData()
                {
                    Points = new LocationCollection()
                };
            this.BindSegmentPoints(controlPoint, segment);
        }

        private void CanAddPolyBezierSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddPolyBezierSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            var segment = new PolyBezierSegmentData()
                {
                    Points = new LocationCollection()
                };
            this.BindSegmentPoints(controlPoint, segment);
        }

        private void CanAddPolyQuadraticBezierSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddPolyQuadraticBezierSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            var segment = new PolyQuadraticBezierSegmentData()
                {
                    Points = new LocationCollection()
                };
            this.BindSegmentPoints(controlPoint, segment);
        }

        private void CanAddQuadraticBezierSegment(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AddQuadraticBezierSegment(object sender, ExecutedRoutedEventArgs e)
        {
            var controlPoint = e.Parameter as FigureStartControlPoint;
            this.AppendSegment(controlPoint, new QuadraticBezierSegmentData());
        }

        #endregion
    }
}
