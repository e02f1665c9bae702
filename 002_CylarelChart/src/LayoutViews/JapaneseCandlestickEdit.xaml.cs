/*
 * Edits a Japanese candlestick layout. Assigning the JapaneseCandlestick dependency property makes
 * that object the panel's DataContext, so data bindings inside the panel resolve against it, and
 * raises a bubbling JapaneseCandlestickChanged event that carries the old and new values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for JapaneseCandlestickEdit.xaml
    /// </summary>
    public partial class JapaneseCandlestickEdit : UserControl
    {
        #region Dependency Properties

        #region JapaneseCandlestick
        /// <summary>
        /// Null default plus a change callback, so every new value reaches
        /// OnJapaneseCandlestickChanged, whether from a binding or this wrapper.
        /// </summary>
        public static readonly DependencyProperty JapaneseCandlestickProperty = DependencyProperty.Register("JapaneseCandlestick", typeof(JapaneseCandlestick), typeof(JapaneseCandlestickEdit), new PropertyMetadata(null, JapaneseCandlestickDependencyPropertyChanged));
        public JapaneseCandlestick JapaneseCandlestick
        {
            get
            {
                return (JapaneseCandlestick)GetValue(JapaneseCandlestickProperty);
            }
            set
            {
                JapaneseCandlestick oldJapaneseCandlestick = (JapaneseCandlestick)GetValue(JapaneseCandlestickProperty);
                // Avoids a SetValue call when the same candlestick is assigned again.
                if (oldJapaneseCandlestick != value)
                {
                    SetValue(JapaneseCandlestickProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<JapaneseCandlestick> JapaneseCandlestickChanged
        {
            add
            {
                AddHandler(JapaneseCandlestickChangedEvent, value);
            }
            remove
            {
                RemoveHandler(JapaneseCandlestickChangedEvent, value);
            }
        }

        /// <summary>
        /// Registered as bubbling, so parent elements can react to the change.
        /// </summary>
        public static readonly RoutedEvent JapaneseCandlestickChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("JapaneseCandlestickChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<JapaneseCandlestick>), typeof(JapaneseCandlestickEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the virtual instance
        /// method so derived editors can extend it.
        /// </summary>
        private static void JapaneseCandlestickDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JapaneseCandlestickEdit obj = (JapaneseCandlestickEdit)(object)d;
            obj.OnJapaneseCandlestickChanged((JapaneseCandlestick)e.OldValue, (JapaneseCandlestick)e.NewValue);
        }

        protected virtual void OnJapaneseCandlestickChanged(JapaneseCandlestick oldJapaneseCandlestick, JapaneseCandlestick newJapaneseCandlestick)
        {
            RoutedPropertyChangedEventArgs<JapaneseCandlestick> e = new RoutedPropertyChangedEventArgs<JapaneseCandlestick>(oldJapaneseCandlestick, newJapaneseCandlestick);
            e.RoutedEvent = JapaneseCandlestickEdit.JapaneseCandlestickChangedEvent;
            // A null value keeps the previous DataContext but still raises the event.
            if (newJapaneseCandlestick != null)
            {
                // Rebinds only when the object differs, so bindings are not reset for the
                // candlestick already shown.
                if (this.DataContext != newJapaneseCandlestick)
                {
                    this.DataContext = newJapaneseCandlestick;
                    SetValue(JapaneseCandlestickProperty, newJapaneseCandlestick);
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public JapaneseCandlestickEdit()
        {
            InitializeComponent();
        }
    }
}
