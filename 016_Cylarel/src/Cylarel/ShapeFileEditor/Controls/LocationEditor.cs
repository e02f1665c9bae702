using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Controls
{
    /// <summary>
    /// Two number boxes for a pair of values (latitude and longitude, or width and height). A value
    /// typed into a box is taken when it parses in the current culture. Every change of the pair is
    /// reported through PropertyChanged under the pair's property name; a change typed by the user
    /// is reported through the pair's own event as well.
    /// </summary>
    public abstract class NumberPairEditor : UserControl, INotifyPropertyChanged
    {
        private readonly TextBox firstBox = new TextBox { MinWidth = 80, Margin = new Thickness(0, 0, 4, 0) };
        private readonly TextBox secondBox = new TextBox { MinWidth = 80 };
        /// <summary>
        /// This is true while SetValues takes typed values or ShowValues fills the boxes. It keeps
        /// the boxes from being rewritten mid-edit and marks a change as typed by the user.
        /// </summary>
        private bool isUpdating;

        protected NumberPairEditor(string firstLabel, string secondLabel)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new TextBlock { Text = firstLabel, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 4, 0) });
            panel.Children.Add(this.firstBox);
            panel.Children.Add(new TextBlock { Text = secondLabel, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 4, 0) });
            panel.Children.Add(this.secondBox);
            this.Content = panel;

            // Values are taken on LostFocus, not on each keystroke. A box whose text does not
            // parse leaves the pair unchanged.
            this.firstBox.LostFocus += this.OnBoxChanged;
            this.secondBox.LostFocus += this.OnBoxChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Shows the pair in the boxes without reporting a change.</summary>
        protected void ShowValues(double first, double second)
        {
            // During a typed edit the boxes keep the user's text as typed, so 1.50 stays 1.50
            // rather than becoming 1.5.
            if (this.isUpdating)
            {
                return;
            }

            this.isUpdating = true;
            // The current culture is used both ways, so the text shown here parses back in
            // OnBoxChanged.
            this.firstBox.Text = first.ToString(CultureInfo.CurrentCulture);
            this.secondBox.Text = second.ToString(CultureInfo.CurrentCulture);
            this.isUpdating = false;
        }

        /// <summary>Takes the pair typed by the user.</summary>
        protected abstract void SetValues(double first, double second);

        protected void OnValueChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, args);
            }

            // The flag is set only while a typed value is pushed. So only user edits raise the
            // pair's own event, and bound or code changes raise PropertyChanged alone.
            if (this.isUpdating)
            {
                this.OnValueChanged(args);
            }
        }

        /// <summary>Raises the pair's own event for a change typed by the user.</summary>
        protected abstract void OnValueChanged(PropertyChangedEventArgs args);

        private void OnBoxChanged(object sender, RoutedEventArgs e)
        {
            double first, second;
            // Both boxes must parse, so an edit in one box also takes the other box's current
            // text.
            if (!this.isUpdating
                && double.TryParse(this.firstBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out first)
                && double.TryParse(this.secondBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out second))
            {
                this.isUpdating = true;
                this.SetValues(first, second);
                this.isUpdating = false;
            }
        }
    }

    public class LocationEditor : NumberPairEditor
    {
        public const string LocationPropertyName = "Location";

        public static readonly DependencyProperty LocationProperty = DependencyProperty.Register(LocationPropertyName, typeof(Location), typeof(LocationEditor),
            new FrameworkPropertyMetadata(default(Location), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnLocationChanged));

        public LocationEditor()
            : base("Lat", "Lon")
        {
            // The property's default value never calls OnLocationChanged, so without this the
            // boxes would start empty.
            this.ShowValues(0, 0);
        }

        public event PropertyChangedEventHandler LocationChanged;

        public Location Location
        {
            get { return (Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }

        protected override void SetValues(double first, double second)
        {
            // Setting a location equal to the current one raises nothing, because WPF calls
            // OnLocationChanged only when the value differs.
            this.Location = new Location(first, second);
        }

        protected override void OnValueChanged(PropertyChangedEventArgs args)
        {
            if (this.LocationChanged != null)
            {
                this.LocationChanged(this, args);
            }
        }

        private static void OnLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (LocationEditor)d;
            var location = (Location)e.NewValue;
            editor.ShowValues(location.Latitude, location.Longitude);
            editor.OnValueChanged(LocationPropertyName);
        }
    }

    public class GeoSizeEditor : NumberPairEditor
    {
        public static readonly DependencyProperty GeoSizeProperty = DependencyProperty.Register("GeoSize", typeof(Size), typeof(GeoSizeEditor),
            new FrameworkPropertyMetadata(default(Size), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnGeoSizeChanged));

        public GeoSizeEditor()
            : base("Width", "Height")
        {
            this.ShowValues(0, 0);
        }

        public event PropertyChangedEventHandler GeoSizeChanged;

        public Size GeoSize
        {
            get { return (Size)this.GetValue(GeoSizeProperty); }
            set { this.SetValue(GeoSizeProperty, value); }
        }

        protected override void SetValues(double first, double second)
        {
            // Size throws ArgumentException for a negative width or height, so negative pairs are
            // dropped. The boxes then keep the typed text.
            if (first >= 0 && second >= 0)
            {
                this.GeoSize = new Size(first, second);
            }
        }

        protected override void OnValueChanged(PropertyChangedEventArgs args)
        {
            if (this.GeoSizeChanged != null)
            {
                this.GeoSizeChanged(this, args);
            }
        }

        private static void OnGeoSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (GeoSizeEditor)d;
            var size = (Size)e.NewValue;
            editor.ShowValues(size.Width, size.Height);
            // The name must match the registered property name for PropertyChanged listeners.
            editor.OnValueChanged("GeoSize");
        }
    }
}
