/*
 * Runs a layout-editing window for a Charts object that ends with an OK or Cancel result.
 * Assigning Charts, in code or through a binding, triggers the property-changed callback. The
 * callback makes the new object the window's DataContext so the XAML can bind to it, then raises
 * the bubbling ChartsChanged event with the old and new values. HandleButtonClick sets
 * DialogResult according to the name of the clicked element.
 */
using Cylarel.Chart.Layouts;
using System.Windows;
using System.Windows.Controls;


namespace Cylarel.Chart
{
    public partial class ChartLayoutDialog : Window
    {
        /// <summary>
        /// Defaults to null. Its callback is the only route to OnChartsChanged, so the DataContext
        /// also follows bindings, which set the value without going through the CLR wrapper.
        /// </summary>
        public static readonly DependencyProperty ChartsProperty =
            DependencyProperty.Register("Charts", typeof(Cylarel.Chart.Layouts.Charts), typeof(ChartLayoutDialog),
            new PropertyMetadata(null, new PropertyChangedCallback(ChartsDependencyPropertyChanged)));

        public static readonly RoutedEvent ChartsChangedEvent = EventManager.RegisterRoutedEvent(
            "ChartsChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Charts>), typeof(ChartLayoutDialog));


        public ChartLayoutDialog()
        {
            InitializeComponent();
        }

        public Cylarel.Chart.Layouts.Charts Charts
        {
            get { return (Cylarel.Chart.Layouts.Charts)GetValue(ChartsProperty); }
            set
            {
                // Calls SetValue only when the != comparison reports a different object, so
                // assigning the current value again does nothing.
                Cylarel.Chart.Layouts.Charts oldValue = (Cylarel.Chart.Layouts.Charts)GetValue(ChartsProperty);
                if (oldValue != value)
                {
                    SetValue(ChartsProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Charts> ChartsChanged
        {
            add { AddHandler(ChartsChangedEvent, value); }
            remove { RemoveHandler(ChartsChangedEvent, value); }
        }

        private static void ChartsDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChartLayoutDialog target = d as ChartLayoutDialog;
            target.OnChartsChanged((Cylarel.Chart.Layouts.Charts)e.OldValue, (Cylarel.Chart.Layouts.Charts)e.NewValue);
        }

        protected virtual void OnChartsChanged(Cylarel.Chart.Layouts.Charts oldCharts, Cylarel.Chart.Layouts.Charts newCharts)
        {
            RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Charts> args = new RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Charts>(oldCharts, newCharts);
            args.RoutedEvent = ChartsChangedEvent;
            // A null new value leaves the previous Charts as DataContext. The repeated SetValue
            // writes the value already stored, so the callback does not run a second time.
            if ((newCharts != null) && (this.DataContext != newCharts))
            {
                this.DataContext = newCharts;
                SetValue(ChartsProperty, newCharts);
            }
            // Raised on every change, including a change to null, and only after the DataContext
            // is updated, so handlers see the window already bound to the new object.
            RaiseEvent(args);
        }


        private void HandleButtonClick(object sender, RoutedEventArgs args)
        {
            FrameworkElement element = args.OriginalSource as FrameworkElement;
            // Setting DialogResult closes a window opened with ShowDialog. Clicks from elements
            // with any other name leave the window open.
            if (element.Name == "cmdOK")
                this.DialogResult = true;
            else
            if (element.Name == "cmdCancel")
                this.DialogResult = false;
        }
    }
}
