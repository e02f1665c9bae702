/*
 * A user control whose data context follows its Chart dependency property. Each change to that
 * property, whether from code, XAML or a binding, goes through a static callback into
 * OnChartChanged. That method makes a non-null new chart the DataContext, then raises the bubbling
 * ChartChanged routed event with the old and new values, so ancestor elements can react when the
 * displayed chart is replaced.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;


namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for ChartEdit.xaml
    /// </summary>
    public partial class ChartEdit : UserControl
    {
        public ChartEdit()
        {
            InitializeComponent();
        }

        #region properties

        #region Chart Dependency-Property

        /// <summary>
        /// Static because WPF change callbacks are registered once per type; it recovers the
        /// instance from d and forwards typed old and new values.
        /// </summary>
        private static void ChartDependencyPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ChartEdit oControl = (ChartEdit)d;
            oControl.OnChartChanged((Layouts.Chart)e.OldValue, (Layouts.Chart)e.NewValue);
        }

        /// <summary>
        /// Gets or sets the chart.
        /// </summary>
        /// <value>The chart.</value>
        public Layouts.Chart Chart
        {
            get
            {
                return (Layouts.Chart)GetValue(ChartProperty);
            }

            set
            {
                Layouts.Chart oldValue = (Layouts.Chart)GetValue(ChartProperty);
                // Bindings and XAML write the dependency property through SetValue directly, so
                // this guard only affects assignments made through the property in code.
                if (oldValue != value)
                {
                    SetValue(ChartProperty, value);
                }
            }
        }


        public static readonly DependencyProperty ChartProperty = DependencyProperty.Register("Chart", typeof(Layouts.Chart), typeof(ChartEdit), new PropertyMetadata(null, new PropertyChangedCallback(ChartDependencyPropertyChanged)));
        #endregion

        #endregion

        #region Events
        public static readonly RoutedEvent ChartChangedEvent =
            EventManager.RegisterRoutedEvent("ChartChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<Layouts.Chart>), typeof(ChartEdit));

        /// <summary>
        /// Occurs when the <see cref="Chart" /> property value changes.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<Layouts.Chart> ChartChanged
        {
            add
            {
                AddHandler(ChartChangedEvent, value);
            }

            remove
            {
                RemoveHandler(ChartChangedEvent, value);
            }
        }
        #endregion

        protected virtual void OnChartChanged(Layouts.Chart oldChart, Layouts.Chart newChart)
        {
            RoutedPropertyChangedEventArgs<Layouts.Chart> ev =
                new RoutedPropertyChangedEventArgs<Layouts.Chart>(oldChart, newChart);

            ev.RoutedEvent = ChartChangedEvent;
            // A null new value leaves DataContext on the previous chart: setting A and then null
            // raises ChartChanged with A and null while the bindings still show A.
            if (newChart != null && DataContext != newChart)
            {
                DataContext = newChart;
                SetValue(ChartProperty, newChart);
            }
            RaiseEvent(ev);
        }
    }
}
