/*
 * A user control that edits a single CircularGaugePointer. Its XAML binds to the pointer through
 * the control's DataContext. Any change to the CircularGaugePointer property, from code or a
 * binding, passes through the static change callback to OnCircularGaugePointerChanged. That method
 * first moves the DataContext to the new pointer and then raises the bubbling
 * CircularGaugePointerChanged event, so listeners always observe an already rebound editor.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    public partial class CircularGaugePointerEdit : UserControl
    {
        /// <summary>
        /// The default value is null. The registered callback fires whenever the effective value
        /// changes, including changes made by bindings that never touch the CLR setter.
        /// </summary>
        public static readonly DependencyProperty CircularGaugePointerProperty =
            DependencyProperty.Register("CircularGaugePointer", typeof(CircularGaugePointer), typeof(CircularGaugePointerEdit),
            new PropertyMetadata(null, new PropertyChangedCallback(CircularGaugePointerDependencyPropertyChanged)));

        public static readonly RoutedEvent CircularGaugePointerChangedEvent = EventManager.RegisterRoutedEvent(
            "CircularGaugePointerChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.CircularGaugePointer>), typeof(CircularGaugePointerEdit));
        

        public CircularGaugePointerEdit()
        {
            InitializeComponent();
        }

        public Cylarel.Chart.Layouts.CircularGaugePointer CircularGaugePointer
        {
            get { return (Cylarel.Chart.Layouts.CircularGaugePointer)GetValue(CircularGaugePointerProperty); }
            set
            {
                // Reads the stored value so that reassigning the same pointer causes no write and
                // no event.
                Cylarel.Chart.Layouts.CircularGaugePointer oldValue = (Cylarel.Chart.Layouts.CircularGaugePointer)GetValue(CircularGaugePointerProperty);
                if (oldValue != value)
                {
                    SetValue(CircularGaugePointerProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.CircularGaugePointer> CircularGaugePointerChanged
        {
            add { AddHandler(CircularGaugePointerChangedEvent, value); }
            remove { RemoveHandler(CircularGaugePointerChangedEvent, value); }
        }

        private static void CircularGaugePointerDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Converts the static callback into an instance call, carrying the old and new values
            // as typed pointers.
            CircularGaugePointerEdit target = d as CircularGaugePointerEdit;
            target.OnCircularGaugePointerChanged((Cylarel.Chart.Layouts.CircularGaugePointer)e.OldValue, (Cylarel.Chart.Layouts.CircularGaugePointer)e.NewValue);
        }

        protected virtual void OnCircularGaugePointerChanged(Cylarel.Chart.Layouts.CircularGaugePointer oldCircularGaugePointer, Cylarel.Chart.Layouts.CircularGaugePointer newCircularGaugePointer)
        {
            RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.CircularGaugePointer> args = new RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.CircularGaugePointer>(oldCircularGaugePointer, newCircularGaugePointer);
            args.RoutedEvent = CircularGaugePointerChangedEvent;
            // Example: a change from pointer A to pointer B calls this method with (A, B).
            // DataContext becomes B, SetValue(B) repeats the stored value without running the
            // callback again, and the event reports OldValue A and NewValue B. A later change from
            // B to null leaves DataContext at B while the event reports NewValue null.
            if ((newCircularGaugePointer != null) && (this.DataContext != newCircularGaugePointer))
            {
                this.DataContext = newCircularGaugePointer;
                SetValue(CircularGaugePointerProperty, newCircularGaugePointer);
            }
            // The event is raised whether or not the DataContext changed.
            RaiseEvent(args);
        }
    }
}
