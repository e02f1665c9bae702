/*
 * Loads a map project from an XML project file and its per-layer XML files into a ProjectInfo, and
 * later turns that ProjectInfo into RadMap visualization layers and a background image provider.
 * Read starts GetProjectInfo on a task, which parses the main file and loads each layer through
 * GetLayer. GetLayer first reads the layer's property definitions into the shared
 * extendedPropertySet field, then reads its shape items through ReadItem and the geometry readers;
 * the tile provider is built last, on the UI thread. Failures are collected in ProjectInfo.Errors
 * instead of escaping, and progress and layer start/finish events are posted to the dispatcher.
 * CreateLayers and CreateLayer run afterwards on the UI thread and bind each LayerInfo to a new
 * VisualizationLayer.
 */
using Cylarel.MapShapeData.Load.Converters;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Cylarel.MapShapeData.Load
{
    public static class ProjectReader
    {
        /// <summary>
        /// XML namespace that qualifies the NoFill, PathGeometry and figures elements looked up
        /// below; other elements are read with no namespace or with the enclosing element's own
        /// namespace.
        /// </summary>
        private static readonly XNamespace ol = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        /// <summary>
        /// Raised for each layer once its LayerInfo is built and before its properties and items
        /// are read; it is posted with BeginInvoke, so handlers run on the dispatcher thread with a
        /// null sender.
        /// </summary>
        public static event EventHandler<LoadLayerEventArgs> StartLayerLoading;

        /// <summary>
        /// Raised for every layer file that parsed as XML, whether loading succeeded or not; Error
        /// carries the exception, and Layer may be partly filled, or null if building the LayerInfo
        /// itself failed.
        /// </summary>
        public static event EventHandler<LoadLayerEventArgs> LayerLoadingFinished;

        /// <summary>
        /// Reported once per layer path listed in the project, including paths whose file failed to
        /// load, with an integer percentage and the LayerInfo (possibly null) as UserState.
        /// </summary>
        public static event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Must run on the map's UI thread. When the project has a background image, the existing
        /// UriImageProvider is swapped for a new one; then one VisualizationLayer is created per
        /// LayerInfo, in list order.
        /// </summary>
        public static void CreateLayers(RadMap map, ProjectInfo info, DataTemplate itemTemplate, Action<LayerInfo, VisualizationLayer> beforeAddingLayer)
        {
            if (info.BackgroundImage != null)
            {
                // Only the first UriImageProvider found is removed, and its bindings are cleared
                // so it stops tracking the previous BackgroundImage.
                var oldProvider = map.Providers.FirstOrDefault(item => item is UriImageProvider) as UriImageProvider;
                if (oldProvider != null)
                {
                    map.Providers.Remove(oldProvider);
                    BindingOperations.ClearAllBindings(oldProvider);
                }

                // The image name in the project is relative to the project file's folder: for a
                // project at C:\maps\p.xml and an image bg.png, the provider reads C:\maps\bg.png.
                var folder = Path.GetDirectoryName(info.Uri.LocalPath);
                var file = info.BackgroundImage.Uri.OriginalString;
                var path = Path.Combine(folder, file);
                var provider = new UriImageProvider { Uri = new Uri(path) };
                // Binding GeoBounds to BoundingBox places the image over the rectangle computed in
                // GetProjectInfo.
                var binding = new Binding("BoundingBox");
                binding.Source = info.BackgroundImage;
                BindingOperations.SetBinding(provider, MapProviderBase.GeoBoundsProperty, binding);
                map.Providers.Add(provider);
            }
            foreach (var layer in info.Layers)
                CreateLayer(map, layer, itemTemplate, beforeAddingLayer);
        }

        /// <summary>
        /// Creates a VisualizationLayer whose DataContext is the LayerInfo, so every binding path
        /// below names a LayerInfo property; the optional callback can adjust the layer before it
        /// joins the map.
        /// </summary>
        public static void CreateLayer(RadMap map, LayerInfo info, DataTemplate itemTemplate, Action<LayerInfo, VisualizationLayer> beforeAddingLayer)
        {
            var visualizationLayer = new VisualizationLayer();
            visualizationLayer.DataContext = info;

            visualizationLayer.UseBitmapCache = false;
            visualizationLayer.UseLayoutRounding = false;

            visualizationLayer.ItemTemplate = itemTemplate;

            // Each fill binding passes through its own MapShapeDataFillConverter, which turns the
            // LayerInfo's MapShapeDataFill into the value the layer property takes.
            var binding = new Binding("ShapeFill") {Converter = new MapShapeDataFillConverter()};
            visualizationLayer.SetBinding(VisualizationLayer.ShapeFillProperty, binding);

            binding = new Binding("HighlightFill") {Converter = new MapShapeDataFillConverter()};
            visualizationLayer.SetBinding(VisualizationLayer.HighlightFillProperty, binding);

            binding = new Binding("SelectedFill") {Converter = new MapShapeDataFillConverter()};
            visualizationLayer.SetBinding(VisualizationLayer.SelectedFillProperty, binding);

            // The layer draws its shapes from LayerInfo.ItemsSource as a virtualization source;
            // CreateItems fills that source.
            binding = new Binding("ItemsSource");
            visualizationLayer.SetBinding(VisualizationLayer.VirtualizationSourceProperty, binding);

            // ZOrder becomes the layer's attached Panel z-index.
            binding = new Binding("ZOrder");
            visualizationLayer.SetBinding(Panel.ZIndexProperty, binding);

            // BoolToVisibilityConverter ties LayerInfo.IsVisible to the layer's Visibility.
            binding = new Binding("IsVisible") {Converter = new BoolToVisibilityConverter()};
            visualizationLayer.SetBinding(UIElement.VisibilityProperty, binding);

            // The callback sees the layer with all bindings set, but before any zoom grid exists
            // and before the layer is in map.Items.
            if (beforeAddingLayer != null) beforeAddingLayer(info, visualizationLayer);

            // Adds one ZoomLevelGrid per integer zoom from MinZoomLevel up to, but not including,
            // MaxZoomLevel: with 1 and 20 that is 19 grids, for levels 1 to 19. If the minimum is
            // not below the maximum, no grid is added.
            for (var zoomLevel = map.MinZoomLevel; zoomLevel < map.MaxZoomLevel; zoomLevel++)
            {
                visualizationLayer.ZoomLevelGridList.Add(new ZoomLevelGrid(zoomLevel));
            }

            // When the map already has items, the new layer goes just before the last one, so the
            // item that was last stays last and the layers keep their creation order ahead of it.
            // An empty map simply gets the layer added.
            if (map.Items.Count > 0) map.Items.Insert(map.Items.Count - 1, visualizationLayer);
            else map.Items.Add(visualizationLayer);
        }

        /// <summary>
        ///     Must be executed on the UI thread!
        /// </summary>
        public static object ImportItem(XElement root)
        {
            // Reads one shape element without its extended data and without throwing for unknown
            // element names, so an unsupported element returns null instead of raising an
            // exception.
            return ReadItem(root, false, false);
        }

        /// <summary>
        /// Runs the whole load on a task created by Task.Factory.StartNew. The dispatcher must be
        /// the UI thread's, because the load blocks on dispatcher.Invoke; if that thread waits
        /// synchronously on the returned task, neither side can proceed.
        /// </summary>
        public static Task<ProjectInfo> Read(Uri projectFile, Dispatcher dispatcher)
        {
            return Task.Factory.StartNew(
                () => ProjectReader.GetProjectInfo(projectFile, dispatcher));
        }

        /// <summary>
        /// Errors are collected, not thrown, so callers check info.Errors on the returned object.
        /// IsDirty is true while loading and is set back to false at the end, whether or not errors
        /// occurred.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ProjectInfo GetProjectInfo(Uri projectFile, Dispatcher dispatcher)
        {
            // Project data
            var info = new ProjectInfo { Uri = projectFile, IsDirty = true };
            XPathNavigator navigator = null;

            // Load main file
            try
            {
                // With XmlResolver set to null, no external DTD or entity referenced by the file
                // is fetched while parsing.
                using (var reader = new XmlTextReader(projectFile.LocalPath) { XmlResolver = null })
                {
                    var document = XDocument.Load(reader);
                    navigator = document.CreateNavigator();
                }
            }
            catch (Exception ex) { info.Errors.Add(ex); }

            // Load XML in memory
            if (info.Errors.Count == 0)
            {
                // Load layers
                try
                {
                    // Layers are read first, so a malformed center, zoom or background entry is
                    // detected only after every layer file has been loaded. Any failure in this
                    // block also skips the rest of it, including the markers.
                    GetLayers(info, projectFile, navigator, dispatcher);

                    // Layout
                    var center = navigator.SelectSingleNode("/mapshapedata/center");
                    // The center element is required: without it SelectSingleNode returns null,
                    // the next call throws, and the exception is recorded.
                    var positionText = center.GetAttribute("position", "");
                    info.Center = Location.Parse(positionText);

                    var zoomText = center.GetAttribute("zoomlevel", "");
                    // A missing zoomlevel attribute arrives as an empty string, and int.Parse
                    // (current culture) throws for it or for any non-integer text.
                    info.ZoomLevel = int.Parse(zoomText);

                    // Background image
                    var image = navigator.SelectSingleNode("/mapshapedata/backgroundImage");
                    if (image != null)
                    {
                        // The image name stays relative here; CreateLayers resolves it against the
                        // project file's folder.
                        var file = image.GetAttribute("image", "");

                        // The background rectangle starts at topLeft and extends south by the
                        // size's Height and east by its Width, in degrees. For example, topLeft
                        // 50,10 with size 4,3 gives a bottom-right corner of 47,14.
                        var topLeft = Location.Parse(image.GetAttribute("topLeft", ""));
                        var topRight = Size.Parse(image.GetAttribute("size", ""));
                        info.BackgroundImage = new BackgroundImage
                        {
                            BoundingBox = new LocationRect(topLeft, new Location(topLeft.Latitude - topRight.Height, topLeft.Longitude + topRight.Width)),
                            Uri = new Uri(file, UriKind.Relative)
                        };
                    }

                    GetMarkers(info, navigator);
                }
                catch (Exception ex) { info.Errors.Add(ex); }
            }

            // Providers are created inside dispatcher.Invoke, which waits until the UI thread has
            // run this block, so the provider exists on that thread before info is returned. The
            // block also runs when the main file failed to load, and whatever it throws then is
            // recorded like any other error.
            dispatcher.Invoke(() =>
                {
                // Create providers
                try
                {
                    var providerName = navigator.SelectSingleNode("/mapshapedata/provider").GetAttribute("name", "");

                    // Only two names are recognised, compared case-sensitively: OpenStreetMap gets
                    // an OpenStreetMapProvider and Cloudmade gets an EmptyProvider. Any other
                    // value, including an empty one from a missing attribute, is recorded as a
                    // NotSupportedException.
                    switch (providerName)
                    {
                        case ("OpenStreetMap"):
                            info.Provider = new OpenStreetMapProvider();
                            break;

                        case ("Cloudmade"):
                            info.Provider = new EmptyProvider();
                            break;

                        default:
                            throw new NotSupportedException(string.Format("Map provider '{0}' is not supported.", providerName));
                    }
                }
                catch (Exception ex) { info.Errors.Add(ex); }
                });

            info.IsDirty = false;

            return info;
        }

        /// <summary>
        /// Reads two comma-separated lists of numbers. A missing element gives an empty collection
        /// rather than null, and entries that fail to parse are dropped, so 1.5,abc,2 yields 1.5
        /// and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetMarkers(ProjectInfo info, XPathNavigator navigator)
        {
            // Horizontal markers
            var node = navigator.SelectSingleNode("/mapshapedata/markerHorisontal");
            var markers = new Collection<double>();
            if (node != null)
            {
                foreach (var text in node.Value.Split(','))
                {
                    double result;
                    // With the invariant culture, a dot is the decimal separator on every machine
                    // locale.
                    if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                        markers.Add(result);
                }
            }
            info.HorizontalMarkers = markers;

            // Vertical markers
            node = navigator.SelectSingleNode("/mapshapedata/markerVertical");
            // A new collection is created here, so the vertical list is not the same object as the
            // horizontal one.
            markers = new Collection<double>();
            if (node != null)
            {
                foreach (var text in node.Value.Split(','))
                {
                    double result;
                    if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                        markers.Add(result);
                }
            }
            info.VerticalMarkers = markers;
        }

        /// <summary>
        /// Resolves each layer element's path attribute against the project file's folder and loads
        /// the layers in document order. A layer whose XML cannot be parsed is left out of
        /// info.Layers; its error is already in info.Errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetLayers(ProjectInfo info, Uri uri, XPathNavigator navigator, Dispatcher dispatcher)
        {
            var filePaths = navigator
                .Select("/mapshapedata/layers/layer")
                .OfType<XPathNavigator>()
                .Select(node => node.GetAttribute("path", string.Empty));
            // Count runs the XPath query once and the foreach runs it again; both runs return the
            // same nodes, because the document is not changed in between.
            var count = filePaths.Count();
            var done = 0;
            foreach (var filePath in filePaths)
            {
                var path = Path.Combine(Path.GetDirectoryName(uri.LocalPath), filePath);
                var layer = GetLayer(info, path, dispatcher);
                if (layer != null) info.Layers.Add(layer);

                // Raise event
                if (ProgressChanged != null)
                {
                    // The percentage is done*100/count in integer arithmetic, so three layers
                    // report 33, 66 and 100. With no layers the loop body never runs, so count is
                    // never zero here.
                    var args = new ProgressChangedEventArgs(++done * 100 / count, layer);
                    // BeginInvoke queues the event without waiting, so loading continues while the
                    // UI handles progress.
                    dispatcher.BeginInvoke((Action<ProgressChangedEventArgs>)(item => ProgressChanged(null, item)), args);
                }
            }
        }

        /// <summary>
        /// Returns null when the file cannot be parsed as XML or when building the LayerInfo itself
        /// throws. A later failure, such as a missing name or an unsupported item, still returns
        /// the partly filled layer, and GetLayers then adds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LayerInfo GetLayer(ProjectInfo info, string path, Dispatcher dispatcher)
        {
            //WARNING This method accesses the dispatcher directly to fill the layer

            LayerInfo layer = null;
            XElement root = null;

            // Load XML in memory
            try
            {
                using (var reader = new XmlTextReader(path) { XmlResolver = null })
                    root = XDocument.Load(reader).Root;
            }
            catch (Exception ex) { info.Errors.Add(ex); }

            // Load the layer
            if (root != null)
            {
                Exception error = null;

                try
                {
                    // Get data from optional attributes
                    var shapeFill = new MapShapeDataFill { FillColor = Color.FromArgb(100, 60, 100, 60), StrokeColor = Colors.Blue, StrokeThickness = 2 };
                    var selectedFill = new MapShapeDataFill { FillColor = Color.FromArgb(100, 255, 0, 0), StrokeColor = Colors.Red, StrokeThickness = 2 };

                    // Get info from the xml file
                    layer = new LayerInfo
                    {
                        IsActive = GetAttributeAsBoolean(root, "isActive", true),
                        IsVisible = GetAttributeAsBoolean(root, "isVisible", true),
                        ShapeFill = GetMapShapeDataFill(root, "shapeFill", shapeFill),
                        SelectedFill = GetMapShapeDataFill(root, "selectedFill", selectedFill),
                        HighlightFill = GetMapShapeDataFill(root, "highlightFill", null)
                    };

                    // A missing isActive counts as true, and each active layer overwrites
                    // ActiveLayer, so the last active layer read wins. A project whose layers all
                    // omit the attribute ends with its last layer active.
                    if (layer.IsActive)
                        info.ActiveLayer = layer;

                    // A missing name attribute throws here, before StartLayerLoading is raised for
                    // this layer.
                    layer.Name = root.Attribute("name").Value;

                    // Raise event
                    if (StartLayerLoading != null)
                    {
                        var args = new LoadLayerEventArgs { Layer = layer };
                        dispatcher.BeginInvoke((Action<LoadLayerEventArgs>)(item => StartLayerLoading(null, item)), args);
                    }

                    // Load properties
                    extendedPropertySet = null;
                    CreateProperties(layer, root);

                    // Load items
                    CreateItems(dispatcher, layer, root);
                }
                catch (Exception ex)
                {
                    // The same exception goes both into info.Errors and into the
                    // LayerLoadingFinished arguments.
                    error = ex;
                    info.Errors.Add(ex);
                }

                // Raise event
                if (LayerLoadingFinished != null)
                {
                    var args = new LoadLayerEventArgs { Error = error, Layer = layer };
                    dispatcher.BeginInvoke((Action<LoadLayerEventArgs>)(item => LayerLoadingFinished(null, item)), args);
                }
            }

            return layer;
        }

        /// <summary>
        /// Builds the extended property set from properties/add entries, each of which needs name
        /// and type attributes. A layer without a properties element leaves extendedPropertySet
        /// null, so its items get no ExtendedData; an empty properties element yields an empty set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateProperties(LayerInfo layer, XElement root)
        {
            var properties = root.Element("properties");
            if (properties != null)
            {
                extendedPropertySet = new ExtendedPropertySet();
                foreach (var property in properties.Elements("add"))
                {
                    var nameAttribute = property.Attribute("name");
                    var typeAttribute = property.Attribute("type");

                    // Check required attributes
                    if (nameAttribute == null || typeAttribute == null) continue;

                    // Get type: only the simple types that layer properties hold (text, numbers,
                    // yes/no, dates) are read; any other type named by the file is skipped.
                    var type = Type.GetType(typeAttribute.Value);
                    // Type.GetType resolves a name without an assembly only for types in mscorlib
                    // or the calling assembly, so System.Int32 resolves, while an unknown name
                    // gives null and the entry is skipped.
                    if (type == null || !(type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))) continue;

                    // Get value
                    object defaultValue = null;
                    var node = property.Element("defaultValue");
                    if (node != null)
                    {
                        // The default is stored as the first child of defaultValue in
                        // XmlSerializer's format, such as <int>5</int> for System.Int32. That
                        // element is copied into a standalone document, written to memory and
                        // deserialized from there.
                        var serializer = new XmlSerializer(type);

                        var xmlNode = node.Elements().FirstOrDefault();

                        using (var stream = new MemoryStream())
                        {
                            using (var writer = XmlWriter.Create(stream))
                            {
                                var doc = new XDocument(xmlNode);
                                doc.WriteTo(writer);
                                writer.Flush();
                                stream.Position = 0;
                                defaultValue = serializer.Deserialize(stream);
                            }
                        }
                    }

                    var name = nameAttribute.Value;

                    // An entry without a defaultValue element registers a null default.
                    extendedPropertySet.RegisterProperty(name, string.Empty, type, defaultValue);
                }

                layer.PropertySet = extendedPropertySet;
            }
        }

        /// <summary>
        /// Returns defaultValue unless the named child exists and itself contains a NoFill element
        /// in the ol namespace. Only then are that inner element's attributes read, with
        /// defaultValue supplying any colour or thickness they leave out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MapShapeDataFill GetMapShapeDataFill(XElement root, XName name, MapShapeDataFill defaultValue)
        {
            MapShapeDataFill result = defaultValue;
            var shapeFill = root.Element(name);
            if (shapeFill != null)
            {
                shapeFill = shapeFill.Element(ProjectReader.ol + "NoFill");
                if (shapeFill != null)
                {
                    result = GetShapeFill(shapeFill, defaultValue);
                }
            }
            return result;
        }

        /// <summary>
        /// Always builds a new MapShapeDataFill, so defaultValue is never modified. Colours and
        /// thickness fall back to defaultValue; caps fall back to Flat, join to Miter, and offset
        /// and miter limit to 0, with no dash array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MapShapeDataFill GetShapeFill(XElement root, MapShapeDataFill defaultValue)
        {
            var result = new MapShapeDataFill();
            // Colors
            var colorValue = GetAttributeValue(root, "fillColor");
            if (colorValue != null) result.FillColor = (Color)colorValue;
            else if (defaultValue != null) result.FillColor = defaultValue.FillColor;

            colorValue = GetAttributeValue(root, "strokeColor");
            if (colorValue != null) result.StrokeColor = (Color)colorValue;
            else if (defaultValue != null) result.StrokeColor = defaultValue.StrokeColor;

            // Border
            var dashArray = GetAttributeValueAsDoubleCollection(root, "strokeDashArray");
            // An absent or unparsable dash array leaves StrokeDashArray at the new object's
            // initial value.
            if (dashArray != null) result.StrokeDashArray = dashArray.ToArray();

            result.StrokeDashCap = GetAttributeValueAsPenLineCap(root, "strokeDashCap");
            result.StrokeDashOffset = GetAttributeValueAsDouble(root, "strokeDashOffset", 0);
            result.StrokeEndLineCap = GetAttributeValueAsPenLineCap(root, "strokeEndLineCap");
            result.StrokeLineJoin = GetAttributeValueAsPenLineJoin(root, "strokeLineJoin");
            result.StrokeMiterLimit = GetAttributeValueAsDouble(root, "strokeMiterLimit", 0);
            result.StrokeStartLineCap = GetAttributeValueAsPenLineCap(root, "strokeStartLineCap");
            // With neither an attribute nor a default, the thickness is 0.
            result.StrokeThickness = GetAttributeValueAsDouble(root, "strokeThickness", defaultValue != null ? defaultValue.StrokeThickness : 0);

            return result;
        }

        /// <summary>
        /// Returns a boxed Color, or null when the attribute is absent. ColorConverter accepts
        /// colour names and #-prefixed hex; text it cannot read throws to the caller, unlike the
        /// number and enum readers below, which fall back to defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetAttributeValue(XElement root, XName attributeName)
        {
            object result = null;
            var attribute = root.Attribute(attributeName);
            if (attribute != null)
            {
                result = ColorConverter.ConvertFromString(attribute.Value);
            }
            return result;
        }

        /// <summary>
        /// Parses every item on the calling thread, then creates the virtualization source on the
        /// UI thread and adds all items in a single AddRange call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateItems(Dispatcher dispatcher, LayerInfo layer, XElement root)
        {
            var items = new ObservableCollection<ExtendedDataProvider>();
            // The items element is required: a layer file without it throws here and gets no
            // ItemsSource. Because ReadItem is called with throws set, one unknown child element
            // stops the whole layer.
            foreach (var item in root.Element("items").Elements())
            {
                var dataProvider = ReadItem(item);
                if (dataProvider != null) items.Add(dataProvider);
            }

            // Invoke waits until the UI thread has created the source and set Resolution to -1, so
            // ItemsSource is assigned before AddRange below uses it.
            dispatcher.Invoke((Action)(() =>
            {
                layer.ItemsSource = new MapShapeDataVirtualizationSource();
                layer.ItemsSource.Resolution = -1;
            }));

            // IsLoaded is true only for the duration of the bulk add.
            layer.IsLoaded = true;
            layer.ItemsSource.AddRange(items);
            layer.IsLoaded = false;
        }

        /// <summary>
        /// Maps the element's local name, compared case-sensitively, to a shape reader; polyline
        /// and polygon share CreatePolygon, which checks the name again to pick the class. With
        /// throws set, an unknown name raises NotSupportedException carrying that name. With data
        /// set, the new item's extended data is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider ReadItem(XElement root, bool data = true, bool throws = true)
        {
            ExtendedDataProvider result = null;
            var type = root.Name.LocalName;

            switch (type)
            {
                case "point":
                    result = CreatePoint(root);
                    break;

                case "marker":
                    result = CreateMarker(root);
                    break;

                case "marker2":
                    result = CreateKmlPoint(root);
                    break;

                case "rectangle":
                    result = CreateRectangle(root);
                    break;

                case "polyline":
                case "polygon":
                    result = CreatePolygon(root);
                    break;

                case "line":
                    result = CreateLine(root);
                    break;

                case "path":
                    result = CreatePath(root);
                    break;
            }

            // Generate exception
            if (result == null && throws) throw new NotSupportedException(type);

            if (result != null && data)
                ReadItemData(root, result);

            return result;
        }

        /// <summary>
        /// Holds the property set of the layer being loaded and is shared between CreateProperties
        /// and ReadItemData. GetLayer resets it to null for each layer, and CreateProperties
        /// replaces it when the layer defines properties.
        /// </summary>
        private static ExtendedPropertySet extendedPropertySet;

        /// <summary>
        /// Does nothing when the layer has no property set. Otherwise each item gets an
        /// ExtendedData with the defaults applied, and then each ExtendedData/item entry overrides
        /// one value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadItemData(XElement root, ExtendedDataProvider result)
        {
            if (extendedPropertySet != null)
            {
                result.ExtendedData = new ExtendedData(extendedPropertySet);
                result.ExtendedData.SetDefaults();

                var extendedDataElement = root.Element("ExtendedData");
                if (extendedDataElement != null)
                {
                    foreach (var item in extendedDataElement.Elements("item"))
                    {
                        var keyAttribute = item.Attribute("key");
                        // Entries without a key, or whose key is not registered in the property
                        // set, are skipped without error.
                        if (keyAttribute == null) { continue; }

                        var key = keyAttribute.Value;

                        if (!extendedPropertySet.ContainsKey(key)) { continue; }

                        var type = extendedPropertySet[key].Type;

                        object value = null;

                        // The value is deserialized with the registered property type from the
                        // entry's first child element, the same way CreateProperties reads
                        // defaults. A null result leaves the default in place.
                        var serializer = new XmlSerializer(type);

                        var xmlNode = item.Elements().FirstOrDefault();

                        using (var stream = new MemoryStream())
                        {
                            using (var writer = XmlWriter.Create(stream))
                            {
                                var doc = new XDocument(xmlNode);
                                doc.WriteTo(writer);
                                writer.Flush();
                                stream.Position = 0;
                                value = serializer.Deserialize(stream);
                            }
                        }

                        if (value != null)
                        {
                            result.ExtendedData.SetValue(key, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Width, height and corner radii fall back to 0 when absent or unreadable. All settings
        /// are applied between BeginInit and EndInit, as one initialization block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreateRectangle(XElement root)
        {
            var result = new RectangleData();
            result.BeginInit();
            result.Width = GetAttributeValueAsDouble(root, "width", 0);
            result.Height = GetAttributeValueAsDouble(root, "height", 0);
            result.RadiusX = GetAttributeValueAsDouble(root, "radiusX", 0);
            result.RadiusY = GetAttributeValueAsDouble(root, "radiusY", 0);
            // Uses the default attribute name Location with a capital L, unlike the lowercase
            // location read by CreatePoint and CreateMarker.
            result.Location = GetLocation(root);
            ReadShapeFill(root, result);
            result.EndInit();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadShapeFill(XElement root, Telerik.Windows.Controls.Map.MapShapeData data)
        {
            // The three fill elements are looked up in the shape element's own namespace. Since no
            // default is passed, each fill that is missing or lacks a NoFill child is stored as
            // null.
            var shapeFill = GetMapShapeDataFill(root, name: root.Name.Namespace + "shapeFill", defaultValue: null);
            data.SerializedShapeFill = shapeFill;

            shapeFill = GetMapShapeDataFill(root, name: root.Name.Namespace + "selectedFill", defaultValue: null);
            data.SerializedSelectedFill = shapeFill;

            shapeFill = GetMapShapeDataFill(root, name: root.Name.Namespace + "highlightFill", defaultValue: null);
            data.SerializedHighlightFill = shapeFill;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreateKmlPoint(XElement root)
        {
            var result = new KmlPointData();
            // marker2 elements take their location from the marker attribute; a missing attribute
            // gives the default Location.
            result.Location = GetLocation(root, "marker");
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreatePoint(XElement root)
        {
            var result = new PointData();
            // Only the location is read for point elements; no fills and no size.
            result.Location = GetLocation(root, "location");
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreatePath(XElement root)
        {
            var result = new PathData();
            result.BeginInit();
            // The geometry is the first child of an ol:PathGeometry element. Without either
            // element, Data is left unset and only the fills are read.
            var geometryElement = root.Element(ol + "PathGeometry");
            if (geometryElement != null)
            {
                var geometryRootElement = geometryElement.Elements().FirstOrDefault();
                if (geometryRootElement != null)
                {
                    result.Data = ReadGeometryData(geometryRootElement);
                }
            }
            ReadShapeFill(root, result);
            result.EndInit();
            return result;
        }

        /// <summary>
        /// Dispatches on the element's local name and recurses for GeometryGroup, whose children
        /// must each be one of the four supported geometries. Any other name throws
        /// NotSupportedException to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeometryData ReadGeometryData(XElement root)
        {
            GeometryData result = null;

            switch (root.Name.LocalName)
            {
                case "RectangleGeometry":
                    result = ReadRectangle(root);
                    break;

                case "GeometryGroup":
                    var geometryGroup = new GeometryGroupData();
                    result = geometryGroup;
                    // A group without a fillRule attribute uses EvenOdd.
                    geometryGroup.FillRule = GetFillRule(root);

                    foreach (var element in root.Elements())
                    {
                        var geometry = ReadGeometryData(element);
                        geometryGroup.Children.Add(geometry);
                    }

                    break;

                case "EllipseGeometry":
                    result = ReadEllipse(root);
                    break;

                case "PathGeometry":
                    result = ReadPath(root);
                    break;

                default:
                    throw new NotSupportedException(root.Name.LocalName);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeometryData ReadRectangle(XElement root)
        {
            var rectangle = new RectangleGeometryData();
            var location = GetLocation(root, "rectangleLocation");
            var size = GetSize(root, "rectangleSize");
            // Uses the same corner rule as the background image: rectangleLocation is the top-left
            // corner, and rectangleSize extends it south by Height and east by Width. A missing
            // size therefore gives a zero-size rectangle.
            rectangle.Rect = new LocationRect(location, new Location(location.Latitude - size.Height, location.Longitude + size.Width));
            rectangle.RadiusX = GetAttributeValueAsDouble(root, "radiusX", 0);
            rectangle.RadiusY = GetAttributeValueAsDouble(root, "radiusY", 0);
            return rectangle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeometryData ReadEllipse(XElement root)
        {
            var result = new EllipseGeometryData();
            result.Center = GetLocation(root, "center");
            result.RadiusX = GetAttributeValueAsDouble(root, "radiusX", 0);
            result.RadiusY = GetAttributeValueAsDouble(root, "radiusY", 0);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeometryData ReadPath(XElement root)
        {
            var path = new PathGeometryData();
            // The figures element in the ol namespace is required; each of its children becomes
            // one figure, in document order.
            var figures = root.Element(ol + "figures");
            path.FillRule = GetFillRule(root);
            foreach (var item in figures.Elements())
            {
                var pathFigure = ReadPathFigure(item);
                if (pathFigure != null) path.Figures.Add(pathFigure);
            }
            return path;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws for unknown text, so fillRule must be spelled
        /// EvenOdd or Nonzero, or given as a number. A missing attribute gives EvenOdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FillRule GetFillRule(XElement root)
        {
            var fillRuleAttribute = root.Attribute("fillRule");
            if (fillRuleAttribute != null)
                return (FillRule)Enum.Parse(typeof(FillRule), fillRuleAttribute.Value);
            return FillRule.EvenOdd;
        }

        /// <summary>
        /// A figure is open and filled unless isClosed or isFilled say otherwise. Its segments come
        /// from the children of its first child element, which must exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathFigureData ReadPathFigure(XElement root)
        {
            var result = new PathFigureData();

            result.StartPoint = GetLocation(root, "startPoint");

            bool? b = GetAttributeAsBoolean(root, "isClosed", false);
            if (b.HasValue) result.IsClosed = b.Value;

            b = GetAttributeAsBoolean(root, "isFilled", true);
            result.IsFilled = b.Value;

            var pathSegmentListElement = root.Elements().FirstOrDefault();

            foreach (var item in pathSegmentListElement.Elements())
            {
                var pathSegment = ReadPathSegment(item);
                if (pathSegment != null) result.Segments.Add(pathSegment);
            }

            return result;
        }

        /// <summary>
        /// Supports six segment element names. Any other name throws NotSupportedException, which
        /// fails the whole path instead of dropping the one segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData ReadPathSegment(XElement root)
        {
            PathSegmentData result = null;

            switch (root.Name.LocalName)
            {
                case "ArcSegment":
                    result = ReadArcSegment(root);
                    break;

                case "BezierSegment":
                    result = ReadBezier(root);
                    break;

                case "LineSegment":
                    result = CreateLineSegment(root);
                    break;

                case "PolyBezierSegment":
                    result = CreatePolyBezier(root);
                    break;

                case "PolyQuadraticBezierSegment":
                    result = CreatePolyQuadraticBezier(root);
                    break;

                case "QuadraticBezierSegment":
                    result = ReadQuadraticBezier(root);
                    break;

                default:
                    throw new NotSupportedException(root.Name.LocalName);
            }

            return result;
        }

        /// <summary>
        /// When attributes are missing, the segment gets a small arc, zero rotation, a Clockwise
        /// sweep and a zero Size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData ReadArcSegment(XElement root)
        {
            var result = new ArcSegmentData();
            result.BeginInit();
            result.IsLargeArc = GetAttributeAsBoolean(root, "isLargeArc", false);
            result.Point = GetLocation(root, "arcPoint");
            result.RotationAngle = GetAttributeValueAsDouble(root, "rotationAngle", 0);
            result.Size = GetSize(root, "size");
            result.SweepDirection = GetSweepDirection(root);
            result.EndInit();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData ReadBezier(XElement root)
        {
            // A missing control point becomes the default Location.
            var result = new BezierSegmentData();
            result.BeginInit();
            result.Point1 = GetLocation(root, "point1");
            result.Point2 = GetLocation(root, "point2");
            result.Point3 = GetLocation(root, "point3");
            result.EndInit();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData ReadQuadraticBezier(XElement root)
        {
            var result = new QuadraticBezierSegmentData();
            result.BeginInit();
            result.Point1 = GetLocation(root, "point1");
            result.Point2 = GetLocation(root, "point2");
            result.EndInit();
            return result;
        }

        /// <summary>
        /// Unlike GetLocation, bad text does not throw here: a missing or unparsable size yields
        /// default(Size), which is 0 by 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Size GetSize(XElement root, string attributeName)
        {
            Size result = default(Size);
            var attribute = root.Attribute(attributeName);
            if (attribute != null)
            {
                try { result = Size.Parse(attribute.Value); }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// Missing or unknown cap names fall back to Flat. This Enum.TryParse overload is
        /// case-sensitive, so a round cap must be written Round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PenLineCap GetAttributeValueAsPenLineCap(XElement root, XName name)
        {
            var attribute = root.Attribute(name);
            PenLineCap result;
            if (attribute != null)
            {
                if (Enum.TryParse(attribute.Value, out result)) return result;
            }
            return PenLineCap.Flat;
        }

        /// <summary>
        /// Missing or unknown join names give Miter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PenLineJoin GetAttributeValueAsPenLineJoin(XElement root, XName name)
        {
            var attribute = root.Attribute("strokeLineJoin");
            PenLineJoin result;
            if (attribute != null)
            {
                if (Enum.TryParse(attribute.Value, out result)) return result;
            }
            return PenLineJoin.Miter;
        }

        /// <summary>
        /// A missing or unknown sweepDirection gives Clockwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SweepDirection GetSweepDirection(XElement root)
        {
            var attribute = root.Attribute("sweepDirection");
            SweepDirection result;
            if (attribute != null && Enum.TryParse(attribute.Value, out result)) return result;
            return SweepDirection.Clockwise;
        }

        /// <summary>
        /// Boolean.TryParse accepts true or false in any letter case, with surrounding spaces
        /// allowed; other text, such as 1 or yes, returns defaultValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool GetAttributeAsBoolean(XElement root, string attributeName, bool defaultValue = false)
        {
            bool value;
            var attribute = root.Attribute(attributeName);
            if (attribute != null && Boolean.TryParse(attribute.Value, out value))
                return value;
            return defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData CreateLineSegment(XElement root)
        {
            var result = new LineSegmentData();
            result.Point = GetLocation(root, "point");
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData CreatePolyBezier(XElement root)
        {
            var result = new PolyBezierSegmentData();
            // The control points come from a points child in the element's own namespace; without
            // it, Points keeps its initial value.
            var node = root.Element(root.Name.Namespace + "points");
            if (node != null) result.Points = LocationCollection.Parse(node.Value);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PathSegmentData CreatePolyQuadraticBezier(XElement root)
        {
            var result = new PolyQuadraticBezierSegmentData();
            var node = root.Element(root.Name.Namespace + "points");
            if (node != null) result.Points = LocationCollection.Parse(node.Value);
            return result;
        }

        /// <summary>
        /// A missing attribute gives default(Location). Present text goes to Location.Parse without
        /// a guard, so any exception it raises reaches the item reader's caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Location GetLocation(XElement root, string attributeName = "Location")
        {
            var attribute = root.Attribute(attributeName);
            if (attribute != null)
                return Location.Parse(attribute.Value);
            return default(Location);
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Any, so 2.5 reads as 2.5 on every
        /// locale; absent or unparsable text returns defaultValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetAttributeValueAsDouble(XElement root, XName attributeName, double defaultValue = 0.0)
        {
            var attribute = root.Attribute(attributeName);
            double result;
            if (attribute != null && double.TryParse(attribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                return result;
            return defaultValue;
        }

        /// <summary>
        /// Returns null, not an empty collection, when the attribute is absent or
        /// DoubleCollection.Parse fails, which lets GetShapeFill leave the dash array unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DoubleCollection GetAttributeValueAsDoubleCollection(XElement root, XName name)
        {
            DoubleCollection result = null;
            var attribute = root.Attribute(name);
            if (attribute != null)
            {
                try
                {
                    result = DoubleCollection.Parse(attribute.Value);
                }
                catch { }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreateLine(XElement root)
        {
            var result = new LineData();
            result.BeginInit();
            // Each end point falls back to the default Location when its attribute is absent.
            result.Point1 = GetLocation(root, "point1");
            result.Point2 = GetLocation(root, "point2");
            ReadShapeFill(root, result);
            result.EndInit();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreatePolygon(XElement root)
        {
            // polyline elements become PolylineData and polygon elements become PolygonData; both
            // read fillRule, points and fills the same way.
            var result = root.Name.LocalName == "polyline" ? new PolylineData() : new PolygonData();
            result.BeginInit();
            result.FillRule = GetFillRule(root);
            result.Points = GetLocations(root);
            ReadShapeFill(root, result);
            result.EndInit();
            return result;
        }

        /// <summary>
        /// A points attribute takes precedence over a points child element. With neither, an empty
        /// collection is returned rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LocationCollection GetLocations(XElement root)
        {
            var result = new LocationCollection();
            var pointsAttribute = root.Attribute("points");
            if (pointsAttribute != null)
            {
                result = LocationCollection.Parse(pointsAttribute.Value);
            }
            else
            {
                var pointsElement = root.Element(root.Name.Namespace + "points");
                if (pointsElement != null)
                {
                    result = LocationCollection.Parse(pointsElement.Value);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ExtendedDataProvider CreateMarker(XElement root)
        {
            // marker elements become EllipseData, sized by width and height (each 0 when absent)
            // and placed at the lowercase location attribute.
            var result = new EllipseData();
            result.BeginInit();
            result.Width = GetAttributeValueAsDouble(root, "width", 0);
            result.Height = GetAttributeValueAsDouble(root, "height", 0);
            result.Location = GetLocation(root, "location");
            ReadShapeFill(root, result);
            result.EndInit();
            return result;
        }
    }
}
