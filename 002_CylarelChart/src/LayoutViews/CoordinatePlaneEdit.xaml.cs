/*
 * Edits a CoordinatePlane object through a user control whose content reads from its DataContext.
 * Any assignment to the CoordinatePlane dependency property goes to a static change callback. That
 * callback forwards to a virtual handler, which moves the DataContext onto the new plane and then
 * raises a bubbling CoordinatePlaneChanged routed event so ancestor elements can react.
 */
using System.Windows;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for CoordinatePlaneEdit.xaml
    /// </summary>
    public partial class CoordinatePlaneEdit : UserControl
    {
        public CoordinatePlaneEdit()
        {
            InitializeComponent();
        }

        #region CoordinatePlane Property...

        /// <summary>
        /// CLR wrapper for CoordinatePlaneProperty. WPF bindings and XAML call SetValue directly
        /// and never run this setter, so logic that must run on every change belongs in
        /// OnCoordinatePlaneChanged.
        /// </summary>
        public CoordinatePlane CoordinatePlane
        {
            get { return (CoordinatePlane)GetValue(CoordinatePlaneProperty); }
            set
            {
                CoordinatePlane oOldValue = (CoordinatePlane)GetValue(CoordinatePlaneProperty);
                if (oOldValue != value)
                {
                    SetValue(CoordinatePlaneProperty, value);
                }
            }
        }

        /// <summary>
        /// The default is null, so a new control has no plane of its own and its DataContext stays
        /// whatever it inherits until a plane is assigned.
        /// </summary>
        public static readonly DependencyProperty CoordinatePlaneProperty =
            DependencyProperty.Register("CoordinatePlane", typeof(CoordinatePlane), typeof(CoordinatePlaneEdit),
                new PropertyMetadata(null, CoordinatePlaneDependencyPropertyChanged));

        /// <summary>
        /// Bubble routing lets a container above this control handle the event through AddHandler
        /// instead of subscribing to each editor.
        /// </summary>
        public static readonly RoutedEvent CoordinatePlaneChangedEvent =
            EventManager.RegisterRoutedEvent("CoordinatePlaneChanged", RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<CoordinatePlane>), typeof(CoordinatePlaneEdit));

        public event RoutedPropertyChangedEventHandler<CoordinatePlane> CoordinatePlaneChanged
        {
            add { AddHandler(CoordinatePlaneChangedEvent, value); }
            remove { RemoveHandler(CoordinatePlaneChangedEvent, value); }
        }

        /// <summary>
        /// WPF calls this only when the effective value changes. It casts the sender back to the
        /// owning control and passes on the typed old and new values.
        /// </summary>
        private static void CoordinatePlaneDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CoordinatePlaneEdit oCoordinatePlaneEdit = (CoordinatePlaneEdit)d;
            oCoordinatePlaneEdit.OnCoordinatePlaneChanged(
                (CoordinatePlane)e.OldValue, (CoordinatePlane)e.NewValue);
        }

        protected virtual void OnCoordinatePlaneChanged(CoordinatePlane oldCoordinatePlane, CoordinatePlane newCoordinatePlane)
        {
            RoutedPropertyChangedEventArgs<CoordinatePlane> oRPCArgs = new RoutedPropertyChangedEventArgs<CoordinatePlane>(oldCoordinatePlane, newCoordinatePlane);
            oRPCArgs.RoutedEvent = CoordinatePlaneChangedEvent;

            // A null plane leaves the previous DataContext in place, so the controls keep showing
            // the old plane, but the event below still fires with a null NewValue.
            if (newCoordinatePlane != null && DataContext != newCoordinatePlane)
            {
                DataContext = newCoordinatePlane;
                SetValue(CoordinatePlaneProperty, newCoordinatePlane);
            }

            // The event is raised after the DataContext switch, so handlers already see the
            // control bound to the new plane.
            RaiseEvent(oRPCArgs);
        }

        #endregion

    }
}
