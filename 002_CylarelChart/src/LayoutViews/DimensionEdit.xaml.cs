/*
 * Edits a Dimension object and hands its parts to nested editors. When the Dimension dependency
 * property changes, a static callback forwards to a virtual handler. That handler sets the
 * DataContext, gives the dimension's ShapeDefinition and Fill to two child editors, and loads the
 * chart-type selector from the dimension's chart control. It then raises a bubbling
 * DimensionChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for DimensionEdit.xaml
    /// </summary>
    public partial class DimensionEdit : UserControl
    {
        public DimensionEdit()
        {
            InitializeComponent();
        }

        #region Dimension Property...

        /// <summary>
        /// Bindings and XAML call SetValue directly rather than this setter, so code that must run
        /// on every change belongs in OnDimensionChanged.
        /// </summary>
        public Dimension Dimension
        {
            get { return (Dimension)GetValue(DimensionProperty); }
            set
            {
                Dimension oOldValue = (Dimension)GetValue(DimensionProperty);
                if (oOldValue != value)
                {
                    SetValue(DimensionProperty, value);
                }
            }
        }

        public static readonly DependencyProperty DimensionProperty =
            DependencyProperty.Register("Dimension", typeof(Dimension), typeof(DimensionEdit),
                new PropertyMetadata(null, DimensionDependencyPropertyChanged));

        public static readonly RoutedEvent DimensionChangedEvent =
            EventManager.RegisterRoutedEvent("DimensionChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<Dimension>), typeof(DimensionEdit));

        public event RoutedPropertyChangedEventHandler<Dimension> DimensionChanged
        {
            add { AddHandler(DimensionChangedEvent, value); }
            remove { RemoveHandler(DimensionChangedEvent, value); }
        }

        /// <summary>
        /// WPF invokes this only when the effective value changes; it casts the sender back to
        /// DimensionEdit.
        /// </summary>
        private static void DimensionDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DimensionEdit oDimensionEdit = (DimensionEdit)d;
            oDimensionEdit.OnDimensionChanged(
                (Dimension)e.OldValue, (Dimension)e.NewValue);
        }

        protected virtual void OnDimensionChanged(Dimension oldDimension, Dimension newDimension)
        {
            RoutedPropertyChangedEventArgs<Dimension> oRPCArgs = new RoutedPropertyChangedEventArgs<Dimension>(oldDimension, newDimension);
            oRPCArgs.RoutedEvent = DimensionChangedEvent;

            // If newDimension is null, nothing in this block runs: the DataContext, the child
            // editors and the chart-type list all keep the previous dimension's values.
            if (newDimension != null && DataContext != newDimension)
            {
                DataContext = newDimension;
                SetValue(DimensionProperty, newDimension);
                // The sub-objects are read once here. If the dimension later replaces its
                // ShapeDefinition or Fill, this method does not update the child editors.
                m_oShapeDefinitionEdit.ShapeDefinition = newDimension.ShapeDefinition;
                m_oFillEdit.Fill = newDimension.Fill;

                // The list is rebuilt from the dimension's ChartControl each time a different
                // dimension arrives. Items are shown by DisplayText and selected by Value, so the
                // combo box's SelectedValue is an item's Value rather than the item itself.
                m_oChartType.ItemsSource = ChartUtilities.GetChartTypes(newDimension.ChartControl);
                m_oChartType.DisplayMemberPath = "DisplayText";
                m_oChartType.SelectedValuePath = "Value";
            }

            // Raised last, even for a null dimension, so handlers see the child editors already
            // updated.
            RaiseEvent(oRPCArgs);
        }

        #endregion

    }
}
