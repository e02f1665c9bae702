using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for CircularGaugeEdit.xaml
	/// </summary>
	public partial class CircularGaugeEdit : UserControl
	{
		public CircularGaugeEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Bindings, styles and XAML set CircularGaugeProperty without going through this setter,
        /// so they reach OnCircularGaugeChanged only through the change callback.
        /// </summary>
        public CircularGauge CircularGauge
        {
            get
            {
                return (CircularGauge)GetValue(CircularGaugeProperty);
            }

            set
            {
                CircularGauge oOld = (CircularGauge)GetValue(CircularGaugeProperty);
                if (oOld != value)
                {
                    SetValue(CircularGaugeProperty, value);
                }
            }
        }

        /// <summary>
        /// Defaults to null. The callback forwards every effective value change to
        /// OnCircularGaugeChanged.
        /// </summary>
        public static readonly DependencyProperty CircularGaugeProperty = DependencyProperty.Register(
            "CircularGauge", typeof(CircularGauge), typeof(CircularGaugeEdit),
            new PropertyMetadata(null, new PropertyChangedCallback(CircularGaugeDependencyPropertyChanged)));
        //
        // Summary:
        //     identifies the CircularGaugeChanged routed event.
        public static readonly RoutedEvent CircularGaugeChangedEvent = EventManager.RegisterRoutedEvent("CircularGaugeChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<CircularGauge>), typeof(CircularGaugeEdit));
        //
        // Summary:
        //     Occurs when the CircularGauge property changes.
        public event RoutedPropertyChangedEventHandler<CircularGauge> CircularGaugeChanged
        {
            add
            {
                AddHandler(CircularGaugeChangedEvent, value);
            }
            remove
            {
                RemoveHandler(CircularGaugeChangedEvent, value);
            }
        }

        //
        // Summary:
        //     Handles changes to the DependencyProperty tracking changes to the CircularGauge.
        //
        // Parameters:
        //   d:
        //     The View.
        //
        //   e:
        //     The event arguments.
        private static void CircularGaugeDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CircularGaugeEdit oView = (CircularGaugeEdit)d;
            oView.OnCircularGaugeChanged(
                       (CircularGauge)e.OldValue,
                       (CircularGauge)e.NewValue);
        }

        //
        // Summary:
        //     Raises the CircularGaugeChanged event when Source had changed.
        //
        // Parameters:
        //   oldCircularGauge:
        //     The old layout instance.
        //
        //   newCircularGauge:
        //     The new layout instance.
        protected virtual void OnCircularGaugeChanged(CircularGauge oldCircularGauge, CircularGauge newCircularGauge)
        {
            RoutedPropertyChangedEventArgs<CircularGauge> args = new RoutedPropertyChangedEventArgs<CircularGauge>(
                oldCircularGauge,
                newCircularGauge);
            // RaiseEvent requires RoutedEvent to be set, otherwise WPF throws.
            args.RoutedEvent = CircularGaugeEdit.CircularGaugeChangedEvent;

            // The pointer and pin point editors declared in the XAML get the gauge's pointer and
            // pin point. A null gauge leaves the previous DataContext in place,
            // but the event is still raised.
            if (newCircularGauge != null)
                if (this.DataContext != newCircularGauge)
                {
                    this.DataContext = newCircularGauge;
                    this.SetValue(CircularGaugeProperty, newCircularGauge);
                    m_oCircularGaugePointer.CircularGaugePointer = newCircularGauge.Pointer;
                    m_oCircularGaugePinPointEdit.CircularGaugePinPoint = newCircularGauge.PinPoint;
                }

            // The event bubbles, so ancestors can handle CircularGaugeChanged without holding a
            // reference to this editor.
            this.RaiseEvent(args);
        }
	}
}
