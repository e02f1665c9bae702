/*
 * Edits a Tooltip layout object. Setting the Tooltip dependency property makes it the panel's
 * DataContext for data binding and raises a bubbling TooltipChanged event that carries the old and
 * new values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for TooltipEdit.xaml
    /// </summary>
    public partial class TooltipEdit : UserControl
    {
        #region Dependency Properties

        #region Tooltip
        /// <summary>
        /// Null default with a change callback, so values from bindings or the wrapper reach
        /// OnTooltipChanged.
        /// </summary>
        public static readonly DependencyProperty TooltipProperty = DependencyProperty.Register("Tooltip", typeof(Tooltip), typeof(TooltipEdit), new PropertyMetadata(null, TooltipDependencyPropertyChanged));
        public Tooltip Tooltip
        {
            get
            {
                return (Tooltip)GetValue(TooltipProperty);
            }
            set
            {
                Tooltip oldTooltip = (Tooltip)GetValue(TooltipProperty);
                // Assigning the current tooltip again skips SetValue.
                if (oldTooltip != value)
                {
                    SetValue(TooltipProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Tooltip> TooltipChanged
        {
            add
            {
                AddHandler(TooltipChangedEvent, value);
            }
            remove
            {
                RemoveHandler(TooltipChangedEvent, value);
            }
        }

        /// <summary>
        /// Bubbling lets parent elements handle the change.
        /// </summary>
        public static readonly RoutedEvent TooltipChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("TooltipChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Tooltip>), typeof(TooltipEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the overridable instance
        /// method.
        /// </summary>
        private static void TooltipDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TooltipEdit obj = (TooltipEdit)(object)d;
            obj.OnTooltipChanged((Tooltip)e.OldValue, (Tooltip)e.NewValue);
        }

        protected virtual void OnTooltipChanged(Tooltip oldTooltip, Tooltip newTooltip)
        {
            RoutedPropertyChangedEventArgs<Tooltip> e = new RoutedPropertyChangedEventArgs<Tooltip>(oldTooltip, newTooltip);
            e.RoutedEvent = TooltipEdit.TooltipChangedEvent;
            // A null tooltip keeps the previous DataContext, and the event is still raised.
            if (newTooltip != null)
            {
                // Rebinds only when a different tooltip arrives, so existing bindings are not
                // reset.
                if (this.DataContext != newTooltip)
                {
                    this.DataContext = newTooltip;
                    SetValue(TooltipProperty, newTooltip);
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public TooltipEdit()
        {
            InitializeComponent();
        }
    }
}
