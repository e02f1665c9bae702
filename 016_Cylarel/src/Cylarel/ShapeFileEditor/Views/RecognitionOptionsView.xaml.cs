/*
 * Hosts the recognition options markup and exposes a PropertySet whose replacement raises
 * PropertyChanged, so bindings to it refresh. It also marks each tile view preview position change
 * as handled, which stops tiles from being moved.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Views
{
    /// <summary>
    ///     Interaction logic for RecognitionOptionsView.xaml
    /// </summary>
    public partial class RecognitionOptionsView : UserControl, INotifyPropertyChanged
    {
        private ExtendedPropertySet propertySet;
        public event PropertyChangedEventHandler PropertyChanged;

        public RecognitionOptionsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Raises a notification on every assignment, even of the same instance; changes inside the
        /// set itself are not reported here.
        /// </summary>
        public ExtendedPropertySet PropertySet
        {
            get { return this.propertySet; }
            set
            {
                this.propertySet = value;
                this.Notify("PropertySet");
            }
        }

        private void TileView_PreviewPositionChanged(object sender, RadRoutedEventArgs e)
        {
            e.Handled = true;
        }

        private void Notify(string propName)
        {
            // With no subscribers this is a no-op.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
    }
}
