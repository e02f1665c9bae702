/*
 * Edits a Renko object through a user control whose content reads from its DataContext. A change
 * to the Renko dependency property runs a static callback. The callback delegates to an
 * overridable handler that points the DataContext at the new object and then raises a bubbling
 * RenkoChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for RenkoEdit.xaml
    /// </summary>
    public partial class RenkoEdit : UserControl
    {
        public RenkoEdit()
        {
            InitializeComponent();
        }

        #region Renko Property...

        /// <summary>
        /// Bindings and XAML call SetValue directly and bypass this setter; handle changes in
        /// OnRenkoChanged instead.
        /// </summary>
        public Renko Renko
        {
            get { return (Renko)GetValue(RenkoProperty); }
            set
            {
                Renko oOldValue = (Renko)GetValue(RenkoProperty);
                if (oOldValue != value)
                {
                    SetValue(RenkoProperty, value);
                }
            }
        }

        /// <summary>
        /// The default is null, so the control edits nothing until a Renko is assigned.
        /// </summary>
        public static readonly DependencyProperty RenkoProperty =
            DependencyProperty.Register("Renko", typeof(Renko), typeof(RenkoEdit),
                new PropertyMetadata(null, RenkoDependencyPropertyChanged));

        /// <summary>
        /// Bubble routing lets a parent element catch this event from any nested RenkoEdit.
        /// </summary>
        public static readonly RoutedEvent RenkoChangedEvent =
            EventManager.RegisterRoutedEvent("RenkoChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<Renko>), typeof(RenkoEdit));

        public event RoutedPropertyChangedEventHandler<Renko> RenkoChanged
        {
            add { AddHandler(RenkoChangedEvent, value); }
            remove { RemoveHandler(RenkoChangedEvent, value); }
        }

        /// <summary>
        /// WPF calls this only on a real change of the effective value.
        /// </summary>
        private static void RenkoDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RenkoEdit oRenkoEdit = (RenkoEdit)d;
            oRenkoEdit.OnRenkoChanged(
                (Renko)e.OldValue, (Renko)e.NewValue);
        }

        protected virtual void OnRenkoChanged(Renko oldRenko, Renko newRenko)
        {
            RoutedPropertyChangedEventArgs<Renko> oRPCArgs = new RoutedPropertyChangedEventArgs<Renko>(oldRenko, newRenko);
            oRPCArgs.RoutedEvent = RenkoChangedEvent;

            // For a null Renko the DataContext is left as it was, but the event below is still
            // raised.
            if (newRenko != null && DataContext != newRenko)
            {
                DataContext = newRenko;
                SetValue(RenkoProperty, newRenko);
            }

            // Raised after the DataContext has moved, so handlers see the new binding.
            RaiseEvent(oRPCArgs);
        }

        #endregion

    }
}
