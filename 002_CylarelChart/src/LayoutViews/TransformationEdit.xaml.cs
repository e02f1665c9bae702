/*
 * A WPF user control that edits a Transformation held in a dependency property. Any change of that
 * property runs the static change callback, which forwards the old and new values to the virtual
 * handler. The handler makes a non-null new value the control's DataContext, so the XAML bindings
 * show it. It then bubbles a TransformationChanged routed event carrying both values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for TransformationEdit.xaml
	/// </summary>
	public partial class TransformationEdit : UserControl
	{
		public TransformationEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// XAML and bindings set the value through SetValue directly and skip this wrapper, so
        /// change logic lives in the callback, not in the setter.
        /// </summary>
        public Transformation Transformation
        {
            get
            {
                return (Transformation)GetValue(TransformationProperty);
            }

            set
            {
                Transformation oOld = (Transformation)GetValue(TransformationProperty);
                // Assigning the instance already held does nothing, so no callback or event
                // follows.
                if (oOld != value)
                {
                    SetValue(TransformationProperty, value);
                }
            }
        }

        /// <summary>
        /// The default is null, and each change runs TransformationDependencyPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TransformationProperty = DependencyProperty.Register(
            "Transformation", typeof(Transformation), typeof(TransformationEdit),
            new PropertyMetadata(null, new PropertyChangedCallback(TransformationDependencyPropertyChanged)));
        //
        // Summary:
        //     identifies the TransformationChanged routed event.
        public static readonly RoutedEvent TransformationChangedEvent = EventManager.RegisterRoutedEvent("TransformationChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Transformation>), typeof(TransformationEdit));
        //
        // Summary:
        //     Occurs when the Transformation property changes.
        public event RoutedPropertyChangedEventHandler<Transformation> TransformationChanged
        {
            add
            {
                AddHandler(TransformationChangedEvent, value);
            }
            remove
            {
                RemoveHandler(TransformationChangedEvent, value);
            }
        }

        //
        // Summary:
        //     Handles changes to the DependencyProperty tracking changes to the Transformation.
        //
        // Parameters:
        //   d:
        //     The View.
        //
        //   e:
        //     The event arguments.
        private static void TransformationDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TransformationEdit oView = (TransformationEdit)d;
            oView.OnTransformationChanged(
                       (Transformation)e.OldValue,
                       (Transformation)e.NewValue);
        }

        //
        // Summary:
        //     Raises the TransformationChanged event when Source had changed.
        //
        // Parameters:
        //   oldTransformation:
        //     The old layout instance.
        //
        //   newTransformation:
        //     The new layout instance.
        protected virtual void OnTransformationChanged(Transformation oldTransformation, Transformation newTransformation)
        {
            RoutedPropertyChangedEventArgs<Transformation> args = new RoutedPropertyChangedEventArgs<Transformation>(
                oldTransformation,
                newTransformation);
            args.RoutedEvent = TransformationEdit.TransformationChangedEvent;

            // A null value leaves the previous DataContext in place, but the event is still
            // raised.
            if (newTransformation != null)
                if (this.DataContext != newTransformation)
                {
                    this.DataContext = newTransformation;
                    // When reached from the change callback, the property already holds this
                    // value, so this call does not re-enter the callback.
                    this.SetValue(TransformationProperty, newTransformation);
                }

            // Raised last, so handlers already see the new DataContext.
            this.RaiseEvent(args);
        }

	}
}
