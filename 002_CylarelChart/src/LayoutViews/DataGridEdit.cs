/*
 * Editor control that holds a layout DataGrid object in a dependency property and makes it the
 * control's DataContext, so bindings in its XAML resolve against that object. Assigning the
 * property runs the static change callback, which hands old and new values to OnDataGridChanged;
 * that method updates DataContext and then raises the bubbling DataGridChanged event. The alias
 * picks the layout DataGrid over the WPF control of the same name.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using DataGrid = Cylarel.Chart.Layouts.DataGrid;

namespace Cylarel.Chart.LayoutViews
{
    public partial class DataGridEdit : UserControl
    {
        public DataGridEdit()
        {
            InitializeComponent();
        }

        public DataGrid DataGrid
        {
            get { return (DataGrid)GetValue(DataGridProperty); }
            // Writes only when the != operator says the object differs from the stored one.
            set
            {
                DataGrid oldValue = (DataGrid)GetValue(DataGridProperty);
                if (oldValue != value)
                {
                    SetValue(DataGridProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<DataGrid> DataGridChanged
        {
            add { AddHandler(DataGridChangedEvent, value); }
            remove { RemoveHandler(DataGridChangedEvent, value); }
        }

        public static readonly DependencyProperty DataGridProperty =
            DependencyProperty.Register("DataGrid", typeof(DataGrid), typeof(DataGridEdit),
                new PropertyMetadata(null, DataGridDependencyPropertyChanged));

        private static void DataGridDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridEdit dataGridEdit = (DataGridEdit)d;
            dataGridEdit.OnDataGridChanged((DataGrid)e.OldValue, (DataGrid)e.NewValue);
        }

        public static readonly RoutedEvent DataGridChangedEvent =
            EventManager.RegisterRoutedEvent("DataGridChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<DataGrid>), typeof(DataGridEdit));

        /// <summary>
        /// A null new value leaves DataContext untouched, but the event is still raised, so
        /// clearing the property is reported too.
        /// </summary>
        protected virtual void OnDataGridChanged(DataGrid oldDataGrid, DataGrid newDataGrid)
        {
            RoutedPropertyChangedEventArgs<DataGrid> args = new RoutedPropertyChangedEventArgs<DataGrid>(oldDataGrid, newDataGrid);
            args.RoutedEvent = DataGridChangedEvent;

            if (newDataGrid != null)
            {
                if (DataContext != newDataGrid)
                {
                    DataContext = newDataGrid;
                    SetValue(DataGridProperty, newDataGrid);
                }
            }
            RaiseEvent(args);
        }
    }
}
