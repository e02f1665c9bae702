/*
 * Edits the position, size and rotation of whatever the Data property holds: a single map shape
 * (ExtendedDataProvider, or MapShapeData for size and rotation) or a ShapeGroup. When Data
 * changes, OnDataChanged fills the pickers from the new object and moves the PropertyChanged
 * subscription from the old object to the new one. Changes made elsewhere then flow back into the
 * pickers through OnDataPropertyChanged. User edits flow the other way through GeoSizeChanged,
 * LocationChanged and RotateButtonClick. These either transform a shape through ShapeTransforms or
 * set the matching ShapeGroup member, which moves the group's children itself.
 */
namespace Cylarel.ShapeFileEditor.Controls
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Telerik.Windows.Controls.Map;
    using Cylarel.ShapeFileEditor.Models;

    /// <summary>
    /// Interaction logic for ShapeTransformEditor.xaml
    /// </summary>
    public partial class ShapeTransformEditor : UserControl
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(object), typeof(ShapeTransformEditor), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Set while OnDataChanged runs, so a nested Data change raised during reinitialisation
        /// returns early instead of re-entering.
        /// </summary>
        private bool isEditChanged;

        public object Data
        {
            get { return (object)GetValue(DataProperty); }
            set { this.SetValue(DataProperty, value); }
        }
        public ShapeTransformEditor()
        {
            InitializeComponent();
        }
        private static void OnDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as ShapeTransformEditor;
            if (control == null || control.isEditChanged)
                return;

            control.isEditChanged = true;

            var provider = control.Data as ExtendedDataProvider;
            var data = control.Data as ShapeGroup;

            // reinitialize
            if (provider != null)
            {
                control.LocationPicker.Location = provider.Location;
                var shape = control.Data as MapShapeData;
                if (shape != null)
                {
                    control.GeoSizePicker.GeoSize = shape.GeoSize;
                    control.GeoSizePicker.IsEnabled = true;
                    // The angle field holds a one-off amount that RotateButtonClick applies, not a
                    // stored property of the shape, so it restarts at 0 for each new object.
                    control.AngleInput.Value = 0;
                    control.AngleInput.IsEnabled = true;
                }
                else
                {
                    // A provider that isn't MapShapeData can only be moved: size and rotation are
                    // disabled, and GeoSizePicker keeps whatever size it showed before.
                    control.GeoSizePicker.IsEnabled = false;
                    control.AngleInput.IsEnabled = false;
                }
            }
            else if (data != null)
            {
                control.LocationPicker.Location = data.Location;
                control.GeoSizePicker.GeoSize = data.GeoSize;
                control.GeoSizePicker.IsEnabled = true;
                control.AngleInput.Value = 0;
                control.AngleInput.IsEnabled = true;
            }

            // Subscribing to the new value and unsubscribing from the old one leaves one handler
            // attached at a time. If Data matches neither type, for example when it is null, the
            // pickers keep their previous values.
            var newValue = e.NewValue as INotifyPropertyChanged;
            if (newValue != null)
                newValue.PropertyChanged += control.OnDataPropertyChanged;

            var oldValue = e.OldValue as INotifyPropertyChanged;
            if (oldValue != null)
                oldValue.PropertyChanged -= control.OnDataPropertyChanged;

            control.isEditChanged = false;
        }

        private void OnDataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var provider = Data as ExtendedDataProvider;
            var data = Data as ShapeGroup;

            string propertyName = e.PropertyName;
            if (propertyName == LocationEditor.LocationPropertyName)
            {
                // When Data matches neither type, the picker shows Location.Empty.
                LocationPicker.Location = provider != null
                                              ? provider.Location
                                              : data != null ? data.Location : Location.Empty;
            }
            else if (propertyName == ShapeGroup.GeoSizePropertyName)
            {
                // A MapShapeData reports its own size; otherwise a group's size is shown. With
                // neither, the picker is left unchanged.
                MapShapeData shape = Data as MapShapeData;
                if (shape != null)
                {
                    GeoSizePicker.GeoSize = shape.GeoSize;
                }
                else if (data != null)
                {
                    GeoSizePicker.GeoSize = data.GeoSize;
                }
            }
        }

        private void GeoSizeChanged(object sender, PropertyChangedEventArgs e)
        {
            MapShapeData shape = Data as MapShapeData;
            var data = Data as ShapeGroup;
            if (shape != null)
            {
                // The shape's current GeoSize is the old size and the picker's value is the
                // target, so the shape is rescaled to match the picker.
                ShapeTransforms.ScaleDataToSize(shape, shape.GeoSize, GeoSizePicker.GeoSize);
            }
            else if (data != null)
            {
                // Setting GeoSize on a group rescales and repositions its children in
                // ShapeGroup.BoundsSizeChanged.
                data.GeoSize = GeoSizePicker.GeoSize;
            }
        }
        private void LocationChanged(object sender, PropertyChangedEventArgs e)
        {
            var provider = Data as ExtendedDataProvider;
            var data = Data as ShapeGroup;
            if (provider != null)
            {
                Location old = provider.Location;

                // Despite the names, latitudeOffset holds the longitude difference and becomes X.
                // Example: picker at latitude 10, longitude 20 and old location at latitude 8,
                // longitude 15 give a translation of X 5, Y 2.
                double latitudeOffset = LocationPicker.Location.Longitude - old.Longitude;
                double longitudeOffset = LocationPicker.Location.Latitude - old.Latitude;
                TranslateTransform transform = new TranslateTransform(latitudeOffset, longitudeOffset);
                ShapeTransforms.TransformShapeData(transform, provider);
            }
            else if (data != null)
            {
                data.Location = LocationPicker.Location;
            }
        }
        private void RotateButtonClick(object sender, RoutedEventArgs e)
        {
            // An empty angle input counts as 0.
            double angle = AngleInput.Value ?? 0;
            MapShapeData shape = Data as MapShapeData;
            var data = Data as ShapeGroup;
            if (shape != null)
            {
                // Rotates about the centre of the shape's bounds, with longitude as X and latitude
                // as Y.
                RotateTransform transform = new RotateTransform(
                     angle,
                     shape.GeoBounds.Center.Longitude,
                     shape.GeoBounds.Center.Latitude);
                ShapeTransforms.TransformShapeData(transform, shape);
            }
            else if (data != null)
            {
                // A group rotates every child about the group's own bounds centre.
                data.Rotate(angle);
            }
        }
    }
}
