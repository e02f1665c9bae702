/*
 * Edits a Parameters3D object through a user control whose content reads from its DataContext.
 * Setting the Parameters3D dependency property by any route reaches a static change callback. The
 * callback hands the typed old and new values to an overridable handler, which rebinds the
 * DataContext to the new object and raises a bubbling Parameters3DChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for Parameters3DEdit.xaml
    /// </summary>
    public partial class Parameters3DEdit : UserControl
    {
        public Parameters3DEdit()
        {
            InitializeComponent();
        }

        #region Parameters3D Property...

        /// <summary>
        /// This setter is skipped when WPF bindings or XAML set the property, because they call
        /// SetValue directly. Put per-change logic in OnParameters3DChanged.
        /// </summary>
        public Parameters3D Parameters3D
        {
            get { return (Parameters3D)GetValue(Parameters3DProperty); }
            set
            {
                Parameters3D oOldValue = (Parameters3D)GetValue(Parameters3DProperty);
                if (oOldValue != value)
                {
                    SetValue(Parameters3DProperty, value);
                }
            }
        }

        /// <summary>
        /// The default is null, so the control edits nothing until an object is assigned and its
        /// DataContext meanwhile comes from its parent.
        /// </summary>
        public static readonly DependencyProperty Parameters3DProperty =
            DependencyProperty.Register("Parameters3D", typeof(Parameters3D), typeof(Parameters3DEdit),
                new PropertyMetadata(null, Parameters3DDependencyPropertyChanged));

        /// <summary>
        /// Registered as a bubbling event so an enclosing element can observe changes from any
        /// nested Parameters3DEdit.
        /// </summary>
        public static readonly RoutedEvent Parameters3DChangedEvent =
            EventManager.RegisterRoutedEvent("Parameters3DChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<Parameters3D>), typeof(Parameters3DEdit));

        public event RoutedPropertyChangedEventHandler<Parameters3D> Parameters3DChanged
        {
            add { AddHandler(Parameters3DChangedEvent, value); }
            remove { RemoveHandler(Parameters3DChangedEvent, value); }
        }

        /// <summary>
        /// Runs only when the property's effective value actually changes.
        /// </summary>
        private static void Parameters3DDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Parameters3DEdit oParameters3DEdit = (Parameters3DEdit)d;
            oParameters3DEdit.OnParameters3DChanged(
                (Parameters3D)e.OldValue, (Parameters3D)e.NewValue);
        }

        /// <summary>
        /// Subclasses can override this handler; they should call the base version or the
        /// DataContext and routed event are skipped.
        /// </summary>
        protected virtual void OnParameters3DChanged(Parameters3D oldParameters3D, Parameters3D newParameters3D)
        {
            RoutedPropertyChangedEventArgs<Parameters3D> oRPCArgs = new RoutedPropertyChangedEventArgs<Parameters3D>(oldParameters3D, newParameters3D);
            oRPCArgs.RoutedEvent = Parameters3DChangedEvent;

            // A null value does not clear the DataContext, so the controls keep the prior object
            // while the event still reports null.
            if (newParameters3D != null && DataContext != newParameters3D)
            {
                DataContext = newParameters3D;
                SetValue(Parameters3DProperty, newParameters3D);
            }

            // The event fires after the rebinding, so handlers already see the control bound to
            // the new parameters.
            RaiseEvent(oRPCArgs);
        }

        #endregion

    }
}
