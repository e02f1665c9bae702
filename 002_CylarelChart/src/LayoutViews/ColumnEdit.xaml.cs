using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for ColumnEdit.xaml, the editor ChartUtilities.GetViewByData opens for a Column.
    /// </summary>
    public partial class ColumnEdit : UserControl
    {
        public static readonly DependencyProperty ColumnProperty =
            DependencyProperty.Register("Column", typeof(Column), typeof(ColumnEdit),
                new PropertyMetadata(null, ColumnDependencyPropertyChanged));

        public ColumnEdit()
        {
            InitializeComponent();
        }

        public Column Column
        {
            get { return (Column)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }

        /// <summary>
        /// The column ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void ColumnDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColumnEdit oColumnEdit = (ColumnEdit)d;
            Column newColumn = (Column)e.NewValue;
            if (newColumn != null)
            {
                oColumnEdit.DataContext = newColumn;
            }
        }
    }
}
