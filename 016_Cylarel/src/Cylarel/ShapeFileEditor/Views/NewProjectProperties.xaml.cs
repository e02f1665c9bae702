/*
 * Code-behind for a control that gathers settings for a new project: background map provider,
 * center, zoom, target file path and an optional background image with its geographic bounds. The
 * provider list is keyed by assembly-qualified type names, which the provider and empty-provider
 * properties compare against or instantiate. When the image path text or the zoom changes,
 * UpdateImageBounds loads the image and uses CalculatePixelSize to turn its pixel size at that
 * zoom into degrees, then fills the size and anchor editors. The URI getters report parse errors
 * through OwnerWindow, so it must be set before they are read.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Cylarel.CommonUI;
using Cylarel.ShapeFileEditor.Localization;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Views
{
    public partial class NewProjectProperties : UserControl, INotifyPropertyChanged
    {
        public NewProjectProperties()
        {
            InitializeComponent();
            // The order of GetProviders matters here: index 0 makes the OpenStreetMap choice the
            // default.
            this.ProviderComboBox.ItemsSource = this.GetProviders();
            this.ProviderComboBox.SelectedIndex = 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        MainWindow _mainWindow;

        /// <summary>
        /// Pairs a display name with an assembly-qualified type name; that name is what
        /// UseEmptyProvider compares, what MapProvider instantiates and what the MapProvider setter
        /// selects by.
        /// </summary>
        private class MapProviderChoice
        {
            public string Name { get; set; }
            public string TypeName { get; set; }
        }

        /// <summary>
        /// True only when the selected choice names EmptyProvider; with no selection it is false.
        /// </summary>
        public bool UseEmptyProvider
        {
            get
            {
                MapProviderChoice desc = this.ProviderComboBox.SelectedItem as MapProviderChoice;
                if (desc != null)
                {
                    return desc.TypeName == typeof(EmptyProvider).AssemblyQualifiedName;
                }

                return false;
            }
        }

        internal Location CenterLocation
        {
            get { return CenterLocationEditor.Location; }
            set { this.CenterLocationEditor.Location = value; }
        }

        /// <summary>
        /// With a map provider selected this is false even for an existing file, so a background
        /// image is only used together with the empty provider.
        /// </summary>
        internal bool HasValidImagePath
        {
            get
            {
                if (UseEmptyProvider)
                {
                    return !string.IsNullOrEmpty(this.ImagePathBox.Text) && System.IO.File.Exists(this.ImagePathBox.Text);
                }
                return false;
            }
        }

        internal LocationRect ImageBounds
        {
            get
            {
                // The anchor is the top-left corner; the far corner lies Height degrees south and
                // Width degrees east. Example: anchor (10, 20) with size 6 wide and 4 high gives a
                // far corner of (6, 26).
                return new LocationRect(this.AnchorEditor.Location, new Location(this.AnchorEditor.Location.Latitude - this.SizeEditor.GeoSize.Height, this.AnchorEditor.Location.Longitude + this.SizeEditor.GeoSize.Width));
            }
        }

        internal Uri ImageUri
        {
            get
            {
                Uri backgroundUri = null;
                try
                {
                    // Relative or malformed text throws here; the error is reported to the owner
                    // window and null is returned.
                    backgroundUri = new Uri(this.ImagePathBox.Text.Trim());
                }
                catch (Exception ex)
                {
                    this.OwnerWindow.HandleLoadError(Strings.InvalidProjectBackground, ex);
                }
                return backgroundUri;
            }
        }

        internal MainWindow OwnerWindow
        {
            get { return _mainWindow; }
            set { _mainWindow = value; }
        }

        internal MapProviderBase MapProvider
        {
            get
            {
                if (this.ProviderComboBox.SelectedItem != null)
                {
                    MapProviderChoice desc = this.ProviderComboBox.SelectedItem as MapProviderChoice;
                    if (desc != null)
                    {
                        // Returns null when the type cannot be resolved, and the getter then
                        // returns null. Each read creates a new provider instance.
                        Type providerType = Type.GetType(desc.TypeName);

                        if (providerType != null)
                        {
                            return Activator.CreateInstance(providerType) as MapProviderBase;
                        }
                    }
                }
                return null;
            }
            set
            {
                // Selects the entry whose value matches the provider's assembly-qualified type
                // name; value must not be null.
                this.ProviderComboBox.SelectedValue = value.GetType().AssemblyQualifiedName;
            }
        }

        internal Uri ImageFile
        {
            get 
            {
                Uri pathUri = null;
                try
                {
                    // The Uri constructor needs an absolute path, so an empty or relative
                    // directory ends in the catch and a null result.
                    pathUri = new Uri(System.IO.Path.Combine(this.DirectoryBox.Text.Trim(), this.FileNameBox.Text.Trim()));
                }
                catch (Exception ex)
                {
                    this.OwnerWindow.HandleLoadError(Strings.InvalidProjectPath, ex);
                }
                return pathUri; 
            }
            set 
            { 
                // The directory and file name are split from the URI's original string, not from
                // its escaped form.
                this.DirectoryBox.Text = System.IO.Path.GetDirectoryName(value.OriginalString);
                this.FileNameBox.Text = System.IO.Path.GetFileName(value.OriginalString);
            }
        }

        internal int ZoomLevel 
        { 
            get 
            { 
                // Throws if the zoom box has no value; a fractional value is cut off.
                return (int)(this.ZoomUpDown.Value.Value); 
            } 
            set 
            { 
                this.ZoomUpDown.Value = (double)value; 
            } 
        }

        private System.Collections.Generic.List<MapProviderChoice> GetProviders()
        {
            System.Collections.Generic.List<MapProviderChoice> items = new System.Collections.Generic.List<MapProviderChoice>();
            items.Add(new MapProviderChoice { Name = Strings.BackgroundSource1, TypeName = typeof(OpenStreetMapProvider).AssemblyQualifiedName });
            items.Add(new MapProviderChoice { Name = Strings.BackgroundSource2, TypeName = typeof(EmptyProvider).AssemblyQualifiedName });
            return items;
        }

        private void cmbBackgroundSource_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only this property raises PropertyChanged, so bindings on UseEmptyProvider refresh
            // when the provider selection changes.
            this.NotifyPropertyChanged("UseEmptyProvider");
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Converts a pixel size at the current zoom into a width and height in degrees. The whole
        /// world spans one logical unit, which equals 2^(zoom+8) pixels, 256 times 2^zoom. Example:
        /// at zoom 2 that is 1024, so a 512-pixel-wide image covers 0.5 logical units. Returns a
        /// zero size when there is no provider or a side is not positive.
        /// </summary>
        private Size CalculatePixelSize(Location topLeft, Size size)
        {
            Size pixelSize = new Size();
            if (MapProvider != null && size.Width > 0 && size.Height > 0)
            {
                // Moves the corner into the provider's valid range before it is projected.
                topLeft = MapProvider.GetValidatedGeoPoint(topLeft);

                System.Windows.Point leftTopLogical = MapProvider.SpatialReference.GeographicToLogical(topLeft);

                double pixels = Math.Pow(2, this.ZoomLevel + 8);

                // Adds the pixel offsets, scaled to logical units, to the corner. The later height
                // subtraction (top minus bottom latitude) assumes that logical Y grows southward.
                System.Windows.Point topBottomLogical = new System.Windows.Point(leftTopLogical.X + size.Width / pixels, leftTopLogical.Y + size.Height / pixels);

                Location rightBottom = MapProvider.SpatialReference.LogicalToGeographic(topBottomLogical);
                // The far corner is clamped the same way, so an image reaching past the valid
                // range gets a smaller size.
                rightBottom = MapProvider.GetValidatedGeoPoint(rightBottom);

                pixelSize.Width = rightBottom.Longitude - topLeft.Longitude;
                pixelSize.Height = topLeft.Latitude - rightBottom.Latitude;
            }
            return pixelSize;
        }

        private void txtBackground_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateImageBounds();
        }

        private void UpdateImageBounds()
        {
            // Without a usable image path or a zoom value, the size and anchor editors keep their
            // current values.
            if (this.HasValidImagePath && this.ZoomUpDown.Value.HasValue)
            {
                // The bitmap is loaded only to read its pixel width and height.
                BitmapImage image = new BitmapImage(this.ImageUri);
                Size pixelSize = this.CalculatePixelSize(new Location(0, 0), new Size(image.PixelWidth, image.PixelHeight));
                this.SizeEditor.GeoSize = pixelSize;
                // Measured from (0, 0) and moved back by half the size, this centers the image on
                // the origin. Example: width 6, height 4 gives anchor (2, -3) and bounds reaching
                // (-2, 3).
                this.AnchorEditor.Location = new Location(pixelSize.Height / 2, -pixelSize.Width / 2);
            }
        }

        private void btnBackground_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Strings.BackgroundFileFilter;

            bool? result = openFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true copies the chosen file
            // name.
            if (result == true)
            {
                this.ImagePathBox.Text = openFileDialog.FileName;
            }
        }

        private void Browse_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GuiHelper.SelectFolderToTextBox(this.DirectoryBox, this.DirectoryBox.Text);
        }

        private void numZoom_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
        {
            // The pixel-to-degree scale depends on zoom, so the image bounds are computed again.
            UpdateImageBounds();
        }
    }
}
