/*
 * Edits a circular gauge pin point. Setting the CircularGaugePinPoint dependency property binds
 * the panel to it through DataContext, sets the m_oFill element's fill from it and raises a
 * bubbling CircularGaugePinPointChanged event that ancestors can handle.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for CircularGaugePinPointEdit.xaml
    /// </summary>
    public partial class CircularGaugePinPointEdit : UserControl
    {
        #region Dependency Properties

        #region CircularGaugePinPoint
        /// <summary>
        /// Null default with a change callback, so values from bindings, styles or this wrapper all
        /// reach OnCircularGaugePinPointChanged.
        /// </summary>
        public static readonly DependencyProperty CircularGaugePinPointProperty = DependencyProperty.Register("CircularGaugePinPoint", typeof(CircularGaugePinPoint), typeof(CircularGaugePinPointEdit), new PropertyMetadata(null, CircularGaugePinPointDependencyPropertyChanged));
        public CircularGaugePinPoint CircularGaugePinPoint
        {
            get
            {
                return (CircularGaugePinPoint)GetValue(CircularGaugePinPointProperty);
            }
            set
            {
                CircularGaugePinPoint oldCircularGaugePinPoint = (CircularGaugePinPoint)GetValue(CircularGaugePinPointProperty);
                // Skips SetValue when the same pin point is assigned again.
                if (oldCircularGaugePinPoint != value)
                {
                    SetValue(CircularGaugePinPointProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<CircularGaugePinPoint> CircularGaugePinPointChanged
        {
            add
            {
                AddHandler(CircularGaugePinPointChangedEvent, value);
            }
            remove
            {
                RemoveHandler(CircularGaugePinPointChangedEvent, value);
            }
        }

        /// <summary>
        /// Bubbles from this control up the element tree.
        /// </summary>
        public static readonly RoutedEvent CircularGaugePinPointChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("CircularGaugePinPointChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<CircularGaugePinPoint>), typeof(CircularGaugePinPointEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the overridable instance
        /// method.
        /// </summary>
        private static void CircularGaugePinPointDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CircularGaugePinPointEdit obj = (CircularGaugePinPointEdit)(object)d;
            obj.OnCircularGaugePinPointChanged((CircularGaugePinPoint)e.OldValue, (CircularGaugePinPoint)e.NewValue);
        }

        protected virtual void OnCircularGaugePinPointChanged(CircularGaugePinPoint oldCircularGaugePinPoint, CircularGaugePinPoint newCircularGaugePinPoint)
        {
            RoutedPropertyChangedEventArgs<CircularGaugePinPoint> e = new RoutedPropertyChangedEventArgs<CircularGaugePinPoint>(oldCircularGaugePinPoint, newCircularGaugePinPoint);
            e.RoutedEvent = CircularGaugePinPointEdit.CircularGaugePinPointChangedEvent;
            // A null new value leaves DataContext and the fill as they were, but the event below
            // is still raised with both values.
            if (newCircularGaugePinPoint != null)
            {
                // Rebinds only when the pin point differs from the current DataContext, so
                // reassigning the bound object does not touch the fill.
                if (this.DataContext != newCircularGaugePinPoint)
                {
                    this.DataContext = newCircularGaugePinPoint;
                    SetValue(CircularGaugePinPointProperty, newCircularGaugePinPoint);
                    // Sets the element's fill directly from the pin point's brush at the moment of
                    // the change.
                    m_oFill.Fill = newCircularGaugePinPoint.Fill;
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public CircularGaugePinPointEdit()
        {
            InitializeComponent();
        }
    }
}
