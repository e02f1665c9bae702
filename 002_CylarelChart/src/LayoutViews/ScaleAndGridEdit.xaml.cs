/*
 * Edits a ScaleAndGrid object through a user control whose content reads from its DataContext. Any
 * write to the ScaleAndGrid dependency property ends in a static change callback. The callback
 * passes the typed old and new values to a virtual handler, which rebinds the DataContext and then
 * raises a bubbling ScaleAndGridChanged routed event for ancestors.
 */
using System.Windows;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for ScaleAndGridEdit.xaml
    /// </summary>
    public partial class ScaleAndGridEdit : UserControl
    {
        public ScaleAndGridEdit()
        {
            InitializeComponent();
        }

        #region ScaleAndGrid Property...

        /// <summary>
        /// XAML and data bindings set this property through SetValue directly, never through this
        /// setter, so OnScaleAndGridChanged is the place for logic that must run on each change.
        /// </summary>
        public ScaleAndGrid ScaleAndGrid
        {
            get { return (ScaleAndGrid)GetValue(ScaleAndGridProperty); }
            set
            {
                ScaleAndGrid oOldValue = (ScaleAndGrid)GetValue(ScaleAndGridProperty);
                if(oOldValue != value)
                {
                    SetValue(ScaleAndGridProperty, value);
                }
            }
        }

        /// <summary>
        /// The default is null, so the control has nothing to edit until a ScaleAndGrid is
        /// assigned, and its DataContext is inherited until then.
        /// </summary>
        public static readonly DependencyProperty ScaleAndGridProperty =
            DependencyProperty.Register("ScaleAndGrid", typeof(ScaleAndGrid), typeof(ScaleAndGridEdit),
                new PropertyMetadata(null, ScaleAndGridDependencyPropertyChanged));

        /// <summary>
        /// Bubbling lets an enclosing panel or window listen once for changes from any
        /// ScaleAndGridEdit inside it.
        /// </summary>
        public static readonly RoutedEvent ScaleAndGridChangedEvent =
            EventManager.RegisterRoutedEvent("ScaleAndGridChanged", RoutingStrategy.Bubble, 
                typeof(RoutedPropertyChangedEventHandler<ScaleAndGrid>), typeof(ScaleAndGridEdit));

        public event RoutedPropertyChangedEventHandler<ScaleAndGrid> ScaleAndGridChanged
        {
            add { AddHandler(ScaleAndGridChangedEvent, value); }
            remove { RemoveHandler(ScaleAndGridChangedEvent, value); }
        }

        /// <summary>
        /// Invoked by WPF only when the effective value differs from the old one.
        /// </summary>
        private static void ScaleAndGridDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScaleAndGridEdit oScaleAndGridEdit = (ScaleAndGridEdit)d;
            oScaleAndGridEdit.OnScaleAndGridChanged(
                (ScaleAndGrid)e.OldValue, (ScaleAndGrid)e.NewValue);
        }

        protected virtual void OnScaleAndGridChanged(ScaleAndGrid oldScaleAndGrid, ScaleAndGrid newScaleAndGrid)
        {
            RoutedPropertyChangedEventArgs<ScaleAndGrid> oRPCArgs = new RoutedPropertyChangedEventArgs<ScaleAndGrid>(oldScaleAndGrid, newScaleAndGrid);
            oRPCArgs.RoutedEvent = ScaleAndGridChangedEvent;

            // A null value skips the rebinding, so the editor keeps showing the previous object
            // while handlers still receive null as the new value.
            if (newScaleAndGrid != null && DataContext != newScaleAndGrid)
            {
                DataContext = newScaleAndGrid;
                SetValue(ScaleAndGridProperty, newScaleAndGrid);
            }

            // Raised last, after the DataContext points at the new object.
            RaiseEvent(oRPCArgs);
        }

        #endregion

    }
}
