// Stand-in for Telerik's map VisualizationLayer, its item source and readers: the layer keeps its
// items, their selection and one container per item, and computes the view that shows a set of
// items; it draws nothing. The shapefile and KML readers read nothing: a read reports that this
// stand-in cannot read the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.Map
{
    public class VisualizationLayer : Control, IDisposable
    {
        public static readonly DependencyProperty ShapeFillProperty =
            DependencyProperty.Register("ShapeFill", typeof(MapShapeFill), typeof(VisualizationLayer), new PropertyMetadata(null));

        public static readonly DependencyProperty HighlightFillProperty =
            DependencyProperty.Register("HighlightFill", typeof(MapShapeFill), typeof(VisualizationLayer), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedFillProperty =
            DependencyProperty.Register("SelectedFill", typeof(MapShapeFill), typeof(VisualizationLayer), new PropertyMetadata(null));

        public static readonly DependencyProperty VirtualizationSourceProperty =
            DependencyProperty.Register("VirtualizationSource", typeof(MapShapeDataVirtualizationSource), typeof(VisualizationLayer),
                new PropertyMetadata(null, OnVirtualizationSourceChanged));

        /// <summary>
        /// There is no change callback here, so setting ItemsSource does not fill Items and its
        /// items get no container or Layer. Only VirtualizationSource or direct changes to Items
        /// fill the layer in this stub, whereas the real layer shows the items of its ItemsSource.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(VisualizationLayer), new PropertyMetadata(null));

        private readonly ObservableCollection<object> items = new ObservableCollection<object>();
        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();
        private readonly Dictionary<object, ContentPresenter> containers = new Dictionary<object, ContentPresenter>();
        private readonly List<ZoomLevelGrid> zoomLevelGridList = new List<ZoomLevelGrid>();

        public VisualizationLayer()
        {
            items.CollectionChanged += OnItemsChanged;
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public ObservableCollection<object> Items
        {
            get { return items; }
        }

        public ObservableCollection<object> SelectedItems
        {
            get { return selectedItems; }
        }

        public DataTemplate ItemTemplate { get; set; }

        public DataTemplateSelector ItemTemplateSelector { get; set; }

        public IMapPropertyAccessor PropertyAccessor { get; set; }

        public bool UseBitmapCache { get; set; }

        public List<ZoomLevelGrid> ZoomLevelGridList
        {
            get { return zoomLevelGridList; }
        }

        /// <summary>The smallest area that holds the items, grown to at least minSize around its centre.</summary>
        public static LocationRect GetBestView(IEnumerable itemsSource, IMapPropertyAccessor accessor, Size minSize)
        {
            var locations = new List<Location>();
            foreach (object item in itemsSource)
            {
                var shape = item as MapShapeData;
                if (shape != null)
                {
                    locations.Add(shape.GeoBounds.Northwest);
                    locations.Add(shape.GeoBounds.Southeast);
                }
                else if (item is ExtendedDataProvider)
                {
                    locations.Add(((ExtendedDataProvider)item).Location);
                }
                else if (accessor != null)
                {
                    locations.Add(accessor.GetLocation(item));
                }
            }

            LocationRect bounds = MapShapeData.BoundsOf(locations);
            Location center = bounds.Center;
            double halfWidth = Math.Max(bounds.GeoSize.Width, minSize.Width) / 2;
            double halfHeight = Math.Max(bounds.GeoSize.Height, minSize.Height) / 2;
            return new LocationRect(
                new Location(center.Latitude + halfHeight, center.Longitude - halfWidth),
                new Location(center.Latitude - halfHeight, center.Longitude + halfWidth));
        }

        public LocationRect GetBestView(IEnumerable itemsSource, Size minSize)
        {
            return GetBestView(itemsSource, PropertyAccessor, minSize);
        }

        public FrameworkElement GetContainerFromItem(object item)
        {
            ContentPresenter container;
            containers.TryGetValue(item, out container);
            return container;
        }

        /// <summary>Places the item's container again after its location changed.</summary>
        public void ArrangeItem(object item)
        {
            // The item argument is ignored and no container is ever placed, so this only asks for
            // a new layout pass. The real layer moves that item's container to its new location.
            InvalidateArrange();
        }

        public void Select(object item, bool clearPrevious)
        {
            var removed = clearPrevious ? selectedItems.Where(selected => selected != item).ToList() : new List<object>();
            foreach (object selected in removed)
            {
                selectedItems.Remove(selected);
            }

            var added = new List<object>();
            if (!selectedItems.Contains(item))
            {
                selectedItems.Add(item);
                added.Add(item);
            }

            RaiseSelectionChanged(removed, added);
        }

        public void Unselect(object item)
        {
            if (selectedItems.Remove(item))
            {
                RaiseSelectionChanged(new List<object> { item }, new List<object>());
            }
        }

        /// <summary>Unselects every item and returns the items that were selected.</summary>
        public IEnumerable<object> ClearSelection(bool raiseEvent)
        {
            var removed = selectedItems.ToList();
            selectedItems.Clear();
            if (raiseEvent && removed.Count > 0)
            {
                RaiseSelectionChanged(removed, new List<object>());
            }

            return removed;
        }

        public void Dispose()
        {
            items.Clear();
            containers.Clear();
        }

        private static void OnVirtualizationSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var layer = (VisualizationLayer)d;
            var oldSource = e.OldValue as MapShapeDataVirtualizationSource;
            if (oldSource != null)
            {
                oldSource.InternalCache.CollectionChanged -= layer.OnSourceChanged;
                foreach (ExtendedDataProvider item in oldSource.InternalCache)
                {
                    layer.items.Remove(item);
                }
            }

            var newSource = e.NewValue as MapShapeDataVirtualizationSource;
            if (newSource != null)
            {
                newSource.InternalCache.CollectionChanged += layer.OnSourceChanged;
                foreach (ExtendedDataProvider item in newSource.InternalCache)
                {
                    layer.items.Add(item);
                }
            }
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (object item in items.OfType<ExtendedDataProvider>().ToList())
                {
                    items.Remove(item);
                }

                return;
            }

            foreach (object item in e.OldItems ?? new object[0])
            {
                items.Remove(item);
            }

            foreach (object item in e.NewItems ?? new object[0])
            {
                items.Add(item);
            }
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (object item in e.OldItems ?? new object[0])
            {
                containers.Remove(item);
                selectedItems.Remove(item);
                var provider = item as ExtendedDataProvider;
                if (provider != null && provider.Layer == this)
                {
                    provider.Layer = null;
                }
            }

            foreach (object item in e.NewItems ?? new object[0])
            {
                // Each presenter is made without ItemTemplate or ItemTemplateSelector and is never
                // added to the visual tree, so GetContainerFromItem returns an element that is not
                // shown. The real layer's containers are drawn on the map.
                containers[item] = new ContentPresenter { Content = item, DataContext = item };
                var provider = item as ExtendedDataProvider;
                if (provider != null)
                {
                    provider.Layer = this;
                }
            }
        }

        private void RaiseSelectionChanged(IList removed, IList added)
        {
            if (removed.Count > 0 || added.Count > 0)
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
            }
        }
    }

    /// <summary>The items of a layer, filled from a reader or by the program.</summary>
    public class MapShapeDataVirtualizationSource
    {
        private readonly ObservableCollection<ExtendedDataProvider> internalCache = new ObservableCollection<ExtendedDataProvider>();
        private object busyIndicator;

        public MapShapeDataVirtualizationSource()
        {
            ClearCache = true;
        }

        public event EventHandler<PreviewReadShapeDataCompletedEventArgs> PreviewReadShapeDataCompleted;

        public event EventHandler<ReadShapeDataCompletedEventArgs> ReadShapeDataCompleted;

        public AsyncReaderBase Reader { get; set; }

        public double Resolution { get; set; }

        /// <summary>Whether a read replaces the items or adds to them.</summary>
        public bool ClearCache { get; set; }

        /// <summary>
        /// In this stub the indicator is only stored and read back, and ReadAsync never marks it
        /// busy. The real source activates it while a read runs.
        /// </summary>
        public RadBusyIndicator BusyIndicator
        {
            get { return busyIndicator as RadBusyIndicator; }
            set { busyIndicator = value; }
        }

        public ObservableCollection<ExtendedDataProvider> InternalCache
        {
            get { return internalCache; }
        }

        public IEnumerable<ExtendedDataProvider> Items
        {
            get { return internalCache; }
        }

        public void AddRange(IEnumerable<ExtendedDataProvider> items)
        {
            foreach (ExtendedDataProvider item in items.ToList())
            {
                internalCache.Add(item);
            }
        }

        public void Add(ExtendedDataProvider item)
        {
            internalCache.Add(item);
        }

        public void Remove(ExtendedDataProvider item)
        {
            internalCache.Remove(item);
        }

        public void Clear()
        {
            internalCache.Clear();
        }

        /// <summary>Reads the items with the Reader; userState comes back in the completed events.</summary>
        public void ReadAsync(object userState)
        {
            // The real source reads in the background. Here Reader.Read runs on the calling
            // thread, and both completed events fire before ReadAsync returns. Any exception, a
            // null Reader included, is caught and passed on as Error with an empty list, and the
            // cache is left as it was.
            Exception error = null;
            List<ExtendedDataProvider> read = new List<ExtendedDataProvider>();
            try
            {
                read = Reader.Read();
            }
            catch (Exception ex)
            {
                error = ex;
            }

            PreviewReadShapeDataCompleted?.Invoke(this, new PreviewReadShapeDataCompletedEventArgs(read, error, userState));
            if (error == null)
            {
                if (ClearCache)
                {
                    Clear();
                }

                AddRange(read);
            }

            ReadShapeDataCompleted?.Invoke(this, new ReadShapeDataCompletedEventArgs(read, error, userState));
        }
    }

    public abstract class AsyncReaderBase
    {
        public Uri Source { get; set; }

        internal virtual List<ExtendedDataProvider> Read()
        {
            // The real shapefile and KML readers parse the file at Source, while here both inherit
            // this throw. The message names the format from the type name, so AsyncKmlReader gives
            // Kml and AsyncShapeFileReader gives ShapeFile.
            throw new NotSupportedException("The map stand-in reads no " + GetType().Name.Replace("Async", "").Replace("Reader", "") + " files: " + Source);
        }
    }

    /// <summary>Stands for the reader of ESRI shapefiles (.shp with .dbf).</summary>
    public class AsyncShapeFileReader : AsyncReaderBase
    {
    }

    /// <summary>Stands for the reader of KML files.</summary>
    public class AsyncKmlReader : AsyncReaderBase
    {
    }

    public class ReadShapeDataCompletedEventArgs : EventArgs
    {
        public ReadShapeDataCompletedEventArgs(List<ExtendedDataProvider> items, Exception error, object userState)
        {
            Items = items;
            Error = error;
            UserState = userState;
        }

        public List<ExtendedDataProvider> Items { get; private set; }

        public Exception Error { get; private set; }

        public object UserState { get; private set; }
    }

    public class PreviewReadShapeDataCompletedEventArgs : ReadShapeDataCompletedEventArgs
    {
        public PreviewReadShapeDataCompletedEventArgs(List<ExtendedDataProvider> items, Exception error, object userState)
            : base(items, error, userState)
        {
        }
    }

    /// <summary>Tells a layer where and how to place items that are no map shapes.</summary>
    public interface IMapPropertyAccessor
    {
        double GetDouble(object item, DataMember member);

        HotSpot GetHotspot(object item);

        Location GetLocation(object item);

        int GetZIndex(object item);

        ZoomRange GetZoomRange(object item);
    }

    public class HotSpot
    {
    }

    public struct ZoomRange
    {
        public static readonly ZoomRange Empty = new ZoomRange();
    }

    public class ZoomLevelGrid
    {
        public ZoomLevelGrid(int zoomLevel)
        {
            ZoomLevel = zoomLevel;
        }

        public int ZoomLevel { get; private set; }
    }

    public interface INotifyLocationChanged
    {
        event EventHandler<LocationChangedEventArgs> LocationChanged;
    }

    public class LocationChangedEventArgs : EventArgs
    {
        public LocationChangedEventArgs(Location oldLocation, Location newLocation)
        {
            OldLocation = oldLocation;
            NewLocation = newLocation;
        }

        public Location OldLocation { get; private set; }

        public Location NewLocation { get; private set; }
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>A data field an accessor is asked for.</summary>
    public enum DataMember
    {
    }
}
