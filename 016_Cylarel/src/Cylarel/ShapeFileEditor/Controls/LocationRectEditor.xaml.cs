namespace Cylarel.ShapeFileEditor.Controls
{
    using System.ComponentModel;
    using Telerik.Windows.Controls.Map;

    /// <summary>
    /// Interaction logic for LocationRect.xaml.
    /// </summary>
    public partial class LocationRectEditor : INotifyPropertyChanged 
    {
        /// <summary>
        /// The location property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty LocationRectProperty = System.Windows.DependencyProperty.Register(nameof(LocationRect), typeof(LocationRect), typeof(LocationRectEditor), new System.Windows.PropertyMetadata(default(LocationRect), OnNewValueChanged));
 
        /// <summary>
        /// true while the control itself updates the values.
        /// </summary>
        private bool isOurValue = false;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public LocationRect LocationRect
        {
            get
            {
                return (LocationRect)GetValue(LocationRectProperty);
            }

            set
            {
                SetValue(LocationRectProperty, value);
            }
        }

        /// <summary>
        /// The on new value changed.
        /// </summary>
        /// <param name="d">
        /// The d.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private static void OnNewValueChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Any other object type ends the callback here, so only a LocationRectEditor's corner
            // editors are ever written.
            var locationRectControl = d as LocationRectEditor;
            if (locationRectControl == null)
            {
                return;
            }

            if (locationRectControl.isOurValue)
            {
                return;
            }

            var newValue = (LocationRect)e.NewValue;

            // Setting the corner editors raises their PropertyChanged, which calls
            // UpdateRectangle; the flag makes that call return so the new value is not rebuilt and
            // written back.
            locationRectControl.isOurValue = true;

            locationRectControl.northwestEditor.Location = newValue.Northwest;
            locationRectControl.southeastEditor.Location = newValue.Southeast;

            locationRectControl.isOurValue = false;
        }

        public LocationRectEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the rectangle from both corner editors whenever either one reports a change,
        /// then raises PropertyChanged for LocationRect.
        /// </summary>
        private void UpdateRectangle(object sender, PropertyChangedEventArgs e)
        {
            if (isOurValue)
            {
                return;
            }

            // Writing LocationRect below runs OnNewValueChanged; with the flag set it returns at
            // once and does not push the value back into the editors.
            isOurValue = true;

            LocationRect = new LocationRect(northwestEditor.Location, southeastEditor.Location);

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(LocationRect)));
            }

            isOurValue = false;
        }
    }
}
