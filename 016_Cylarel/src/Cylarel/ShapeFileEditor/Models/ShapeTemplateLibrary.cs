using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Linq;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;
using Cylarel.MapShapeData.Load;
using Cylarel.Licensing;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Defines a library of shapes that can be inserted onto a map.
    /// </summary>
    public class ShapeTemplateLibrary : ViewModelBase
    {
        /// <summary>
        /// The name that defines the XML namespace for ShapeTemplateLibrary items.
        /// </summary>
        private static readonly string ShapeTemplateLibraryNamespaceName = "http://schemas.example/ShapeTemplateLibrary";

        /// <summary>
        /// The XML namespace for ShapeTemplateLibrary items.
        /// </summary>
        private static readonly XNamespace ShapeTemplateLibraryNamespace = ShapeTemplateLibraryNamespaceName;

        /// <summary>
        /// The XML namespace for XSD/XSI references.
        /// </summary>
        private static readonly XNamespace SchemaNamespace = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// The file extension for a Shape Template Library, including the leading period.
        /// </summary>
        public const string LIBRARY_EXT = ".stlib";

        /// <summary>
        /// The root name used for the XML root element.
        /// </summary>
        private static readonly string ShapeTemplateLibraryRootName = "ShapeTemplateLibrary";

        /// <summary>
        /// Item images are measured at 24x16 and rendered into a 28x20 bitmap
        /// (ItemHighlightImageSize), leaving a 2 pixel margin: (28 - 24) / 2 = 2 and (20 - 16) / 2
        /// = 2.
        /// </summary>
        private static readonly Size ItemImageSize = new Size(24, 16);
        private static readonly Size ItemHighlightImageSize = new Size(28, 20);

        /// <summary>
        /// The current collection of ShapeLibraryItems.
        /// </summary>
        private ShapeLibraryItemsCollection items;
        /// <summary>
        /// The name of the ShapeTemplateLibrary.
        /// </summary>
        private string name;
        /// <summary>
        /// The URI where this ShapeTemplateLibrary is located.
        /// </summary>
        private Uri uri;

        private ILicenseState licenseState;

        /// <summary>
        /// An empty library; loading follows the state of the given license.
        /// </summary>
        public ShapeTemplateLibrary(License license)
        {
            // The license state is read once here, so later loads use the state captured at
            // construction.
            this.licenseState = license.GetLicenseState(true);
            this.items = new ShapeLibraryItemsCollection();
            // Every item added, including those added while loading, passes through
            // Items_CollectionChanged and gets its Library set and, if missing, an image.
            this.items.CollectionChanged += this.Items_CollectionChanged;
        }

        /// <summary>
        /// Identifies whether we are loading Application Resource
        /// from localized strings.
        /// </summary>
        internal bool IsEmbeddedResource { get; private set; }

        public ShapeLibraryItemsCollection Items
        {
            get
            {
                return this.items;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                this.OnPropertyChanged("Name");
            }
        }

        public Uri Uri
        {
            get
            {
                return this.uri;
            }
            private set
            {
                this.uri = value;
                this.OnPropertyChanged("Uri");
            }
        }

        /// <summary>
        /// The dispatcher to be used to call the main thread.
        /// </summary>
        internal Dispatcher RenderDispatcher { get; set; }
        /// <summary>
        /// Identifies whether this library is loading.
        /// </summary>
        internal bool IsLoading { get; set; }
        /// <summary>
        /// Identifies whether this library is being imported.
        /// </summary>
        internal bool IsImporting { get; set; }

        /// <summary>
        /// Asynchronously loads the shapes template library from the specified URI.
        /// </summary>
        internal Task LoadFromUriAsync(Uri uri)
        {
            this.Uri = uri;
            // Uri is set on the calling thread before the task starts, because LoadImplementation
            // reads it. Loading runs off the UI thread, so RenderDispatcher must already be set
            // for image creation.
            return Task.Factory.StartNew(() =>
            {
                this.LoadImplementation();
            });
        }

        /// <summary>
        /// Saves this ShapeTemplateLibrary to its current location.
        /// </summary>
        /// <param name="license">The license used for this application.</param>
        /// <returns>The task that saves this ShapeTemplateLibrary.</returns>
        internal Task SaveAsync(License license)
        {
            // The current Uri is used. If it is null, or the library was loaded from an embedded
            // resource, nothing is written.
            return Task.Factory.StartNew(() =>
            {
                this.SaveImplementation(license);
            });
        }

        /// <summary>
        /// Saves this ShapeTemplateLibrary to the specified location.
        /// </summary>
        /// <param name="license">The license used for this application.</param>
        /// <param name="uri">The location where this library should be saved.</param>
        /// <returns>The task that saves this ShapeTemplateLibrary.</returns>
        internal Task SaveToAsync(License license, Uri uri)
        {
            this.Uri = uri;
            return Task.Factory.StartNew(() =>
            {
                this.SaveImplementation(license);
            });
        }

        /// <summary>
        /// Exports an item as an Xml element.
        /// </summary>
        private XElement ExportItem(ShapeLibraryItem item)
        {
            XElement imageSource = new XElement("imageSource");

            if (item.ImageUri != null)
            {
                // The image URI is stored relative to the library so that loading can resolve it
                // against the library URI again.
                Uri relativeUri = this.Uri.MakeRelativeUri(item.ImageUri);
                imageSource.SetAttributeValue("uri", relativeUri.OriginalString);
            }
            else if (item.XmlContent != null)
            {
                // Without an image URI, the shape XAML is embedded in place so it can be
                // re-rendered when loaded.
                imageSource.Add(item.XmlContent);
            }

            return imageSource;
        }

        /// <summary>
        /// Converts an XML element into a BitmapSource.
        /// </summary>
        /// <param name="imageSource">The element containing image XML data.</param>
        /// <param name="imageSize">The size for the image virtualization.</param>
        /// <param name="renderSize">The size to be rendered.</param>
        /// <returns>The BitmapSource containing the element's data.</returns>
        private BitmapSource ImportImageSource(XElement imageSource, Size imageSize, Size renderSize)
        {
            BitmapSource itemSelector = null;
            if (imageSource != null)
            {
                if (imageSource.Attribute("uri") != null)
                {
                    // We have a bitmap
                    Uri imageUri = new Uri(this.Uri, imageSource.Attribute("uri").Value);
                    // WPF images and shapes belong to the dispatcher thread, so they are created
                    // through RenderDispatcher. Invoke blocks this background thread until the
                    // object exists.
                    itemSelector = this.RenderDispatcher.Invoke<BitmapSource>(() =>
                    {
                        return new BitmapImage(imageUri);
                    });
                }
                else
                {
                    // We have a shape.
                    XElement shape = imageSource.Elements().FirstOrDefault();
                    if (shape != null)
                    {
                        // Only the first child element is parsed as XAML. Any further children are
                        // ignored.
                        using (StringReader textStream = new StringReader(shape.ToString()))
                        using (XmlTextReader textReader = new XmlTextReader(textStream))
                        {
                            itemSelector = this.RenderDispatcher.Invoke<BitmapSource>(() =>
                            {
                                Shape s = XamlReader.Load(textReader) as Shape;
                                // Default colours apply only when the shape has no fill. A shape
                                // with its own fill keeps its stroke settings unchanged.
                                if (s != null && s.Fill == null)
                                {
                                    s.Fill = new SolidColorBrush(Colors.AliceBlue);
                                    s.Stroke = new SolidColorBrush(Colors.Blue);
                                    s.StrokeThickness = 2;
                                }

                                bool isWidthNaN = double.IsNaN(s.Width);
                                bool isHeightNaN = double.IsNaN(s.Height);
                                // A shape with neither Width nor Height stretches to the measure
                                // size. If either is set, the shape keeps its own size and is
                                // centred.
                                if (isWidthNaN && isHeightNaN)
                                {
                                    s.Stretch = Stretch.Fill;
                                }
                                else
                                {
                                    s.HorizontalAlignment = HorizontalAlignment.Center;
                                    s.VerticalAlignment = VerticalAlignment.Center;
                                }

                                s.Measure(imageSize);

                                // The image is centred in the render area. With the default sizes,
                                // left = (28 - 24) / 2 = 2 and top = (20 - 16) / 2 = 2.
                                double left = (renderSize.Width - imageSize.Width) / 2;
                                double top = (renderSize.Height - imageSize.Height) / 2;

                                s.Arrange(new Rect(left, top, left + imageSize.Width, top + imageSize.Height));
                                // At 96 DPI one device-independent unit maps to one pixel, so the
                                // bitmap is exactly renderSize in pixels (28x20 by default).
                                RenderTargetBitmap selectorRender = new RenderTargetBitmap((int)renderSize.Width, (int)renderSize.Height, 96, 96, PixelFormats.Pbgra32);
                                selectorRender.Render(s);
                                return selectorRender;
                            });
                        }
                    }
                }
            }

            return itemSelector;
        }

        /// <summary>
        /// Converts the image element of an item's XML element into a BitmapSource.
        /// </summary>
        /// <param name="element">The element containing image XML data.</param>
        /// <param name="imageSize">The size of the image to virtualize.</param>
        /// <param name="renderSize">The size to render.</param>
        /// <returns>The BitmapSource containing the element's data.</returns>
        private BitmapSource ImportItemImageSource(XElement element, Size imageSize, Size renderSize)
        {
            // An item without an imageSource element yields a null image.
            XElement imageSource = element.Element("imageSource");
            BitmapSource itemSelector = ImportImageSource(imageSource, imageSize, renderSize);
            return itemSelector;
        }

        /// <summary>
        /// Converts an XML element into an item.
        /// </summary>
        /// <param name="itemData">The Xml element to be converted.</param>
        /// <returns>The item contained in the Xml.</returns>
        private object ImportItem(XElement itemData)
        {
            object data = null;
            XElement extendedDataProvider = itemData.Element("extendedDataProvider");
            if (extendedDataProvider != null)
            {
                XElement innerDataXml = extendedDataProvider.Elements().FirstOrDefault();
                if (innerDataXml != null)
                {
                    // Only the first child of extendedDataProvider is imported. A missing element
                    // or child leaves the data null.
                    data = ProjectReader.ImportItem(innerDataXml);
                }
            }

            return data;
        }

        /// <summary>
        /// Moves an item to or from the items collection of a ShapeTemplateLibrary.
        /// </summary>
        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.IsLoading = true;
            if (e.OldItems != null)
            {
                foreach (ShapeLibraryItem item in e.OldItems)
                {
                    // Removed items are detached from this library.
                    item.Library = null;
                }
            }

            if (e.NewItems != null)
            {
                Size itemImageSize = ItemImageSize;
                Size itemHighlightImageSize = ItemHighlightImageSize;

                foreach (ShapeLibraryItem newItem in e.NewItems)
                {
                    newItem.Library = this;
                    // Items that already carry an image keep it. Otherwise the image is rebuilt by
                    // exporting the item and re-importing that XML.
                    if (newItem.ImageSource == null)
                    {
                        XElement imageSource = this.ExportItem(newItem);
                        newItem.ImageSource = this.ImportImageSource(imageSource, itemImageSize, itemHighlightImageSize);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the library from the XML file.
        /// </summary>
        [DisallowedInEdition("EE")]
        private void LoadImplementation()
        {
            // Any Uri whose text contains the default resx path is treated as an embedded
            // application resource. Every other Uri is downloaded.
            if (!this.Uri.OriginalString.Contains(Resources.LibraryDefaultResxFilePath))
            {
                // Downloaded libraries load only under an evaluation license or when the method is
                // allowed. Otherwise the library stays empty, but the loading flags below are
                // still cleared.
                if (this.licenseState.IsEvaluation || this.licenseState.IsMethodAllowed)
                {
                    WebClient libraryDownloader = new WebClient();
                    // Result blocks this background thread until the download finishes. A failed
                    // download is rethrown here wrapped in an AggregateException, which faults the
                    // load task.
                    Byte[] libraryData = libraryDownloader.DownloadDataTaskAsync(this.Uri).Result;
                    // Comments and processing instructions are skipped. CloseInput makes the
                    // reader close the memory stream when it is disposed.
                    var readerSettings = new XmlReaderSettings() { CloseInput = true, IgnoreComments = true, IgnoreProcessingInstructions = true };

                    using (XmlReader libraryReader = XmlReader.Create(new MemoryStream(libraryData), readerSettings))
                    {
                        XElement rootElement = XElement.Load(libraryReader);
                        this.LoadFromRoot(rootElement);
                    }
                }
            }
            else
            {
                // This must be set before LoadFromRoot, which reads names from resource keys when
                // it is set. SaveImplementation also refuses to write while it is set.
                this.IsEmbeddedResource = true;
                using (StreamReader libraryReader = new StreamReader(Application.GetResourceStream(this.Uri).Stream))
                {
                    XElement rootElement = XElement.Load(libraryReader);
                    this.LoadFromRoot(rootElement);
                }
            }

            this.IsLoading = this.IsImporting = false;
        }

        /// <summary>
        /// Loads the shape template library from a valid root element.
        /// </summary>
        private void LoadFromRoot(XElement rootElement)
        {
            // Resource strings come from the same default resx path, looked up in the assembly
            // that contains MainWindow.
            ResourceManager rm = new ResourceManager(Resources.LibraryDefaultResxFilePath, typeof(MainWindow).Assembly);
            if (rootElement != null)
            {
                // The name changes only when a name attribute exists, even for embedded libraries,
                // whose value comes from resourceKey. An embedded root therefore needs both
                // attributes.
                if (rootElement.Attribute("name") != null)
                {
                    this.Name = (this.IsEmbeddedResource) ? rm.GetString(rootElement.Attribute("resourceKey").Value) :
                        rootElement.Attribute("name").Value;
                }

                Size itemImageSize = ItemImageSize;
                Size itemHighlightImageSize = ItemHighlightImageSize;

                foreach (XElement item in rootElement.Elements("item"))
                {
                    // A missing editable attribute means editable. If present, it must parse as a
                    // bool or loading throws. Non-embedded items need a header attribute; embedded
                    // items need a resourceKey attribute.
                    ShapeLibraryItem templateItem = new ShapeLibraryItem()
                    {
                        Data = this.ImportItem(item),
                        EditAfterDrop = (item.Attribute("editable") == null || bool.Parse(item.Attribute("editable").Value)),
                        Header = (this.IsEmbeddedResource) ? rm.GetString(item.Attribute("resourceKey").Value) : item.Attribute("header").Value,
                        ImageSource = this.ImportItemImageSource(item, itemImageSize, itemHighlightImageSize)
                    };

                    if (templateItem.ImageSource != null)
                    {
                        // Load the image of the BitmapSource if it was from a URI.

                        XElement bitmapSourceElement = item.Element("imageSource");

                        if (bitmapSourceElement != null)
                        {
                            // A RenderTargetBitmap means the image was rendered from shape XAML,
                            // so that XAML is kept. Any other bitmap came from a uri, whose
                            // resolved absolute form is kept. ExportItem uses either value when
                            // saving.
                            if (!(templateItem.ImageSource is RenderTargetBitmap))
                            {
                                if (bitmapSourceElement.Attribute("uri") != null)
                                {
                                    templateItem.ImageUri = new Uri(Uri, bitmapSourceElement.Attribute("uri").Value);
                                }
                            }
                            else
                            {
                                templateItem.XmlContent = bitmapSourceElement.Elements().FirstOrDefault();
                            }
                        }
                    }

                    // Items whose data failed to import are dropped along with their header and
                    // image.
                    if (templateItem.Data != null)
                    {
                        this.Items.Add(templateItem);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the library to the XML file.
        /// </summary>
        private Exception SaveImplementation(License license)
        {
            Exception error = null;
            // Embedded libraries and libraries without a Uri are never saved, and the method
            // returns null.
            if ((!this.IsEmbeddedResource) && (this.Uri != null))
            {
                XElement rootElement = new XElement(ShapeTemplateLibraryRootName, new XAttribute(XNamespace.Xmlns + "xsi", ShapeTemplateLibraryNamespace), new XAttribute(XNamespace.Xmlns + "noNamespaceSchemaLocation", SchemaNamespace), new XAttribute("name", this.Name));

                foreach (ShapeLibraryItem item in this.Items)
                {
                    // Only ExtendedDataProvider items are saved. Any other item is left out of the
                    // file.
                    ExtendedDataProvider data = item.Data as ExtendedDataProvider; // Allow for only data providers.
                    if (data != null)
                    {
                        XElement itemElement = new XElement("item", new XAttribute("header", item.Header), new XAttribute("editable", item.EditAfterDrop.ToString()), ExportItem(item),
                                                                        new XElement("extendedDataProvider", ShapeExporter.ExportItem(license, data, this.RenderDispatcher, false, false)));
                        rootElement.Add(itemElement);
                    }
                }
                try
                {
                    // Only rooted file paths are written. For any other Uri the XML is built but
                    // not written, and no error is returned.
                    if (System.IO.Path.IsPathRooted(this.Uri.OriginalString))
                    {
                        FileInfo outFile = new FileInfo(this.Uri.OriginalString);
                        // The parent directory is created if it is missing. Nothing happens if it
                        // already exists.
                        outFile.Directory.Create();
                        var writerSettings = new XmlWriterSettings() { Encoding = System.Text.Encoding.UTF8, Indent = true };

                        // The file is written as indented UTF-8, replacing any existing file at
                        // that path.
                        using (XmlWriter writer = XmlWriter.Create(this.Uri.OriginalString, writerSettings))
                        {
                            rootElement.Save(writer);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If we are saving over the web, then an exception may occur.
                    // Swallow the exception here, but allow the user to know later.
                    error = ex;
                }
            }

            return error;
        }
    }
}
