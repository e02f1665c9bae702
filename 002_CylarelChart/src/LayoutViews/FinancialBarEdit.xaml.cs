using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for FinancialBarEdit.xaml, the editor ChartUtilities.GetViewByData opens for a FinancialBar.
    /// </summary>
    public partial class FinancialBarEdit : UserControl
    {
        public static readonly DependencyProperty FinancialBarProperty =
            DependencyProperty.Register("FinancialBar", typeof(FinancialBar), typeof(FinancialBarEdit),
                new PropertyMetadata(null, FinancialBarDependencyPropertyChanged));

        public FinancialBarEdit()
        {
            InitializeComponent();
        }

        public FinancialBar FinancialBar
        {
            get { return (FinancialBar)GetValue(FinancialBarProperty); }
            set { SetValue(FinancialBarProperty, value); }
        }

        /// <summary>
        /// The bar ChartLayout sets becomes DataContext, which the fields bind to; a null
        /// value leaves the previous one bound.
        /// </summary>
        private static void FinancialBarDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FinancialBarEdit oFinancialBarEdit = (FinancialBarEdit)d;
            FinancialBar newFinancialBar = (FinancialBar)e.NewValue;
            if (newFinancialBar != null)
            {
                oFinancialBarEdit.DataContext = newFinancialBar;
            }
        }
    }
}
