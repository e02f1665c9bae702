/*
 * Turns a raster image into map polygons. The user loads a picture into SourceImage, and the
 * recognition command converts it to a GDI+ bitmap and runs an EdgeDetectorProxy on a thread-pool
 * task. The task finds the highest value in the returned edge array and shows the detector's edge
 * bitmap in ResultImage. It then computes a geographic rectangle from the options' center and size
 * through the owner's map, and builds one polygon per region number from 1 up to that highest
 * value into ResultProviders. RecognitionOptions in _options carries the center, size, busy flag
 * and naming settings, and the recognition command does nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Cylarel.Licensing;
using Cylarel.MapShapeData.Common;
using Microsoft.Win32;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Windows
{

    #region RecognitionWindow
    /// <summary>
    /// Логика взаимодействия для RecognitionWindow.xaml
    /// </summary>
    public partial class RecognitionWindow
    {
        #region Fields (5)

        /// <summary>
        /// Highest value found in the last edge array. The parallel scan writes it under _maxLock,
        /// and the region loop then uses it as the last region number to extract.
        /// </summary>
        int _maxProbability = 0;
        RecognitionOptions _options;
        ExtendedPropertySet _propertySet;
        List<ExtendedDataProvider> _polygons;
        /// <summary>
        /// Guards _maxProbability while the parallel column scans merge their maxima.
        /// </summary>
        readonly object _maxLock = new object();

        #endregion Fields

        #region Constructors (1)

        public RecognitionWindow()
        {
            InitializeComponent();
        }

        #endregion Constructors

        public ExtendedPropertySet PropertySet
        {
            get
            {
                return _propertySet;
            }
            set
            {
                _propertySet = value;
                // Forwarding the set keeps the options panel and the polygons built by recognition
                // on the same property set.
                OptionsView.PropertySet = value;
            }
        }


        // требуется для освобождения памяти после конвертации bitmap
        [DllImport("gdi32")]
        public static extern int DeleteObject(IntPtr hObject);

        #region Properties (4)

        /// <summary>
        /// Reads and writes pass straight to _options, so it must exist before these properties are
        /// used.
        /// </summary>
        internal Location MapCenter
        {
            get
            {
                return _options.Center;
            }
            set
            {
                _options.Center = value;
            }
        }

        internal System.Windows.Size MapGeoSize
        {
            get
            {
                return _options.GeoSize;
            }
            set { _options.GeoSize = value; }
        }

        /// <summary>
        /// This is null when the owner is not a MainWindow. Error reporting, the license and the
        /// bounding-rectangle calculation all go through it, so the window has to be owned by a
        /// MainWindow.
        /// </summary>
        internal MainWindow OwnerMainWindow
        {
            get
            {
                return Owner as MainWindow;
            }
        }

        /// <summary>
        /// A fresh list is assigned on each recognition run, so it holds only the last run's
        /// polygons.
        /// </summary>
        internal List<ExtendedDataProvider> ResultProviders
        {
            get
            {
                return _polygons;
            }
            private set
            {
                _polygons = value;
            }
        }

        #endregion Properties


        #region Methods (10)

        // Private Methods (10) 

        // конвертируем изогображение в формат bitmap
        private static System.Drawing.Bitmap BitmapFromSource(BitmapSource bitmapSource)
        {
            //convert System.Windows.Media.Imaging.BitmapSource to System.Drawing.Bitmap

            var source = new FormatConvertedBitmap(bitmapSource, PixelFormats.Bgra32, null, 0);
            // WPF Bgra32 and GDI+ Format32bppArgb share the same byte order in memory, so pixels
            // can be copied raw without converting each one.
            Bitmap bitmap = new Bitmap(source.PixelWidth, source.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData targetData = bitmap.LockBits(new Rectangle(System.Drawing.Point.Empty, bitmap.Size), System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // Int32Rect.Empty copies the whole image, and the buffer length is rows times the
            // target's stride. For example, a 100 by 50 image has a 400-byte stride and a
            // 20000-byte copy.
            source.CopyPixels(Int32Rect.Empty, targetData.Scan0, targetData.Height * targetData.Stride, targetData.Stride);
            // The bits must be unlocked before the bitmap is returned and used.
            bitmap.UnlockBits(targetData);
            return bitmap;
        }

        // конвертируем bitmap в форма BitmapSource
        private static ImageSource BitmapSourceFromBitmap(Bitmap bitmap)
        {
            // GetHbitmap creates a GDI handle that must be released with DeleteObject. The finally
            // block frees it whether or not creating the BitmapSource throws.
            var handle = bitmap.GetHbitmap();
            try
            {
                // Int32Rect.Empty with the bitmap's own width and height converts the full image
                // unscaled.
                return Imaging.CreateBitmapSourceFromHBitmap(
                               handle,
                               IntPtr.Zero,
                               Int32Rect.Empty,
                               BitmapSizeOptions.FromWidthAndHeight(bitmap.Width, bitmap.Height));
            }
            finally { RecognitionWindow.DeleteObject(handle); }  // освобождаем память
        }

        // событие закрытия окна кнопкой OK
        private void _closeButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        // событие закрытия окна кнопкой отмены
        private void _cancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        // загрузка изображения из файла всегда разрешена
        private void _cmdRecognize_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // This handler has no precondition, so the command it serves is always enabled.
            e.CanExecute = true;
        }

        // загрузка изображения из файла в окно распознавания
        private void _cmdSelectFromFile_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var op = new OpenFileDialog { Filter = "Изображения (*.png, *.gif, *.jpg, *.bmp)|*.png;*.gif;*.jpg;*.bmp" };

            // If the user cancels the file dialog, both images stay as they are.
            if (op.ShowDialog() == true)
            {
                // The old result is cleared so it is not shown beside a different source. This
                // happens even when the load then fails.
                ResultImage.Source = null;
                try
                {
                    var decoder = BitmapDecoder.Create(op.OpenFile(), BitmapCreateOptions.None, BitmapCacheOption.Default);
                    // Only the first frame is used, so a multi-frame GIF yields just its first
                    // frame.
                    SourceImage.Source = decoder.Frames[0];
                }
                catch (Exception ex)
                {
                    // A failure is reported through the owner instead of being thrown, and
                    // SourceImage keeps its previous picture.
                    OwnerMainWindow.HandleLoadError("Невозможно загрузить изображение", ex);
                }
            }
        }

        // запретить запуск распознавания, если окне распознавания пусто
        private void _cmdSelectFromLayer_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Recognition is enabled only once an image has been loaded into SourceImage.
            e.CanExecute = SourceImage != null && SourceImage.Source != null;
        }

        // затуск распознавания векторных объектов на изображении
        private async void _cmdSelectFromLayer_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (_options != null)
                {
                    // IsBusy stays true for the whole await. The catch block also resets it, so a
                    // failed run does not leave the options busy.
                    _options.IsBusy = true;

                    // The conversion happens on the UI thread before the task starts, because
                    // SourceImage belongs to that thread.
                    var bitmap = BitmapFromSource(SourceImage.Source as BitmapSource);
                    // The await resumes on the UI thread, and any exception from inside the task
                    // surfaces here and goes to the catch block.
                    await RecognizeAsync(bitmap, _options, OwnerMainWindow.License);

                    _options.IsBusy = false;

                    // событие сигнализирует правильность использования кнопок 
                    CommandManager.InvalidateRequerySuggested();
                }
            }
            catch (Exception ex)
            {
                if (_options != null)
                    _options.IsBusy = false;
                OwnerMainWindow.HandleLoadError("Ошибка распознавания", ex);
            }
        }


        // async method for recognition process
        private Task RecognizeAsync(Bitmap bitmap, RecognitionOptions options, License license)
        {
            // StartNew runs the body on a thread-pool thread, so every access to UI objects inside
            // it goes through Dispatcher.Invoke.
            return Task.Factory.StartNew(new Action(() =>
                                                        {
                                                            int height = 0;
                                                            int[,] edges;
                                                            Bitmap result;
                                                            LocationRect rect;

                                                            var recognizer = new EdgeDetectorProxy(options.ToXml(), license);

                                                            // The array is indexed [x, y]: dimension 0 is the
                                                            // width and dimension 1 is the height.
                                                            edges = recognizer.GetEdges(bitmap);
                                                            // This is reset so a previous run's maximum does not
                                                            // carry over.
                                                            _maxProbability = 0;
                                                            int width = edges.GetLength(0);
                                                            height = edges.GetLength(1);

                                                            // Each column finds its maximum without locking and
                                                            // takes the lock once to merge it. For example,
                                                            // columns {0,1,2} and {2,3,0} give 2 and 3, so
                                                            // _maxProbability ends at 3 and regions 1 to 3 are
                                                            // tried. If every value is 0 or below, it stays 0
                                                            // and no polygon is made.
                                                            Parallel.For(0, width, x =>
                                                                {
                                                                    int rowMax = 0;
                                                                    for (int y = 0; y < height; y++)
                                                                    {
                                                                        if (edges[x, y] > rowMax)
                                                                            rowMax = edges[x, y];
                                                                    }
                                                                    lock (_maxLock)
                                                                    {
                                                                        if (rowMax > _maxProbability)
                                                                            _maxProbability = rowMax;
                                                                    }
                                                                });

                                                            result = recognizer.GetEdgesBitmap(bitmap, edges);
                                                            rect = default(LocationRect);

                                                            // Invoke blocks until the UI thread has run the
                                                            // delegate, so rect is set before the region loop
                                                            // reads it. ResultImage and the owner's map may only
                                                            // be touched on that thread.
                                                            Dispatcher.Invoke(new Action(() =>
                                                            {
                                                                ResultImage.Source = BitmapSourceFromBitmap(result);

                                                                rect = GetBoundingRect(options);
                                                            }));

                                                            ResultProviders = new List<ExtendedDataProvider>();
                                                            for (int region = 1; region <= _maxProbability; region++)
                                                            {
                                                                var points = recognizer.RegionToPoints(edges, region, rect);
                                                                // A region number with no points produces no
                                                                // polygon, so the list can be shorter than the
                                                                // highest value.
                                                                if (points == null || points.Count == 0)
                                                                    continue;

                                                                var polygon = new PolygonData { Points = points };
                                                                // Each polygon gets its own extended data, built
                                                                // from PropertySet and filled with its defaults.
                                                                polygon.ExtendedData = new ExtendedData(PropertySet);
                                                                polygon.ExtendedData.SetDefaults();

                                                                // The name is written only when both option strings
                                                                // are set and PropertySet contains the key. For
                                                                // example, the format "Region {0}" for region 2
                                                                // gives "Region 2".
                                                                if (!string.IsNullOrEmpty(_options.ExtendedPropertyName)
                                                                    && !string.IsNullOrEmpty(_options.PolygonNameFormat)
                                                                    && PropertySet.Keys.Contains(_options.ExtendedPropertyName))
                                                                {
                                                                    polygon.ExtendedData.SetValue(_options.ExtendedPropertyName, string.Format(_options.PolygonNameFormat, region));
                                                                }

                                                                ResultProviders.Add(polygon);
                                                            }
                                                        }));
        }

        // определяем охватывающий формат для редактируемого изображения в географических координатах
        private LocationRect GetBoundingRect(RecognitionOptions options)
        {
            Location center = new Location();
            System.Windows.Size geoSize = new System.Windows.Size();
            center = options.Center;
            // The owner's map turns the options' GeoSize around the center into a
            // latitude/longitude span. Height is then used as the latitude span and Width as the
            // longitude span.
            geoSize = OwnerMainWindow.Map2.GetLatitudeLongitudeSize(options.Center, options.GeoSize.Width, options.GeoSize.Height);

            // The rectangle runs from the north-west corner to the south-east corner around the
            // center. For example, center (50, 30) with a span 2 high and 4 wide gives corners
            // (51, 28) and (49, 32).
            return new LocationRect(new Location(center.Latitude + geoSize.Height / 2, center.Longitude - geoSize.Width / 2),
                new Location(center.Latitude - geoSize.Height / 2, center.Longitude + geoSize.Width / 2));

        }

        #endregion Methods
    }
    #endregion RecognitionWindow
}
