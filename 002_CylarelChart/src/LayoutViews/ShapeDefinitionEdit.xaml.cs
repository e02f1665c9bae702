/*
 * Does for a ShapeDefinition what ChartEdit does for a chart: the control's bindings resolve
 * against whatever its ShapeDefinition dependency property holds. A change to that property
 * reaches OnShapeDefinitionChanged through the registered static callback. That method swaps a
 * non-null value into DataContext, then raises ShapeDefinitionChanged, a bubbling routed event, so
 * ancestor elements can react without holding a reference to this control.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;


namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for ShapeDefinitionEdit.xaml
    /// </summary>
    public partial class ShapeDefinitionEdit : UserControl
    {
        public ShapeDefinitionEdit()
        {
            InitializeComponent();
        }

        #region properties

        #region ShapeDefinition Dependency-Property

        /// <summary>
        /// Receives every effective value change, including those from bindings that bypass the CLR
        /// setter, and passes the old and new definitions on typed.
        /// </summary>
        private static void ShapeDefinitionDependencyPropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ShapeDefinitionEdit oControl = (ShapeDefinitionEdit)d;
            oControl.OnShapeDefinitionChanged((ShapeDefinition)e.OldValue, (ShapeDefinition)e.NewValue);
        }

        /// <summary>
        /// Gets or sets the shape definition.
        /// </summary>
        /// <value>The shape definition.</value>
        public ShapeDefinition ShapeDefinition
        {
            get
            {
                return (ShapeDefinition)GetValue(ShapeDefinitionProperty);
            }

            set
            {
                ShapeDefinition oldValue = (ShapeDefinition)GetValue(ShapeDefinitionProperty);
                if (oldValue != value)
                {
                    SetValue(ShapeDefinitionProperty, value);
                }
            }
        }

        /// <summary>
        /// Registered with a null default, so the callback first runs when a definition is
        /// assigned; until then DataContext stays inherited from the parent element.
        /// </summary>
        public static readonly DependencyProperty ShapeDefinitionProperty =
   DependencyProperty.Register("ShapeDefinition", typeof(ShapeDefinition), typeof(ShapeDefinitionEdit), new PropertyMetadata(null,
                                                                                                                   new PropertyChangedCallback(
                                                                                                                       ShapeDefinitionDependencyPropertyChanged)));
        #endregion

        #endregion

        #region Events
        public static readonly RoutedEvent ShapeDefinitionChangedEvent =
            EventManager.RegisterRoutedEvent("ShapeDefinitionChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<ShapeDefinition>), typeof(ShapeDefinitionEdit));

        /// <summary>
        /// Occurs when the <see cref="ShapeDefinition" /> property value changes.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<ShapeDefinition> ShapeDefinitionChanged
        {
            // The accessors only forward to AddHandler and RemoveHandler, so subscribing here is
            // the same as calling AddHandler with ShapeDefinitionChangedEvent.
            add
            {
                AddHandler(ShapeDefinitionChangedEvent, value);
            }

            remove
            {
                RemoveHandler(ShapeDefinitionChangedEvent, value);
            }
        }
        #endregion

        protected virtual void OnShapeDefinitionChanged(ShapeDefinition oldShapeDefinition, ShapeDefinition newShapeDefinition)
        {
            RoutedPropertyChangedEventArgs<ShapeDefinition> ev =
                new RoutedPropertyChangedEventArgs<ShapeDefinition>(oldShapeDefinition, newShapeDefinition);

            ev.RoutedEvent = ShapeDefinitionChangedEvent;
            if (newShapeDefinition != null && DataContext != newShapeDefinition)
            {
                DataContext = newShapeDefinition;
                // When reached from the callback the property already holds this value, so WPF
                // sees no change and the callback does not run again.
                SetValue(ShapeDefinitionProperty, newShapeDefinition);
            }
            // Raised on every change, including a change to null, and only after DataContext is
            // updated, so handlers see the control already bound to the new definition.
            RaiseEvent(ev);
        }
    }
}
