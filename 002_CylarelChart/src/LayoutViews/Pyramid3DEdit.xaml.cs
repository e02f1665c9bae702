/*
 * A user control that edits one Pyramid3D object. Its XAML controls read values through the
 * DataContext. Whenever the Pyramid3D property changes, the change callback calls
 * OnPyramid3DChanged. That method points the DataContext at the new object and then raises the
 * bubbling Pyramid3DChanged event with the old and new values.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    public partial class Pyramid3DEdit : UserControl
    {
        /// <summary>
        /// Defaults to null. The callback is the only route to OnPyramid3DChanged, so both code and
        /// bindings trigger the rebinding.
        /// </summary>
        public static readonly DependencyProperty Pyramid3DProperty =
            DependencyProperty.Register("Pyramid3D", typeof(Pyramid3D), typeof(Pyramid3DEdit),
            new PropertyMetadata(null, new PropertyChangedCallback(Pyramid3DDependencyPropertyChanged)));

        public static readonly RoutedEvent Pyramid3DChangedEvent = EventManager.RegisterRoutedEvent(
            "Pyramid3DChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Pyramid3D>), typeof(Pyramid3DEdit));
        

        public Pyramid3DEdit()
        {
            InitializeComponent();
        }

        public Cylarel.Chart.Layouts.Pyramid3D Pyramid3D
        {
            get { return (Cylarel.Chart.Layouts.Pyramid3D)GetValue(Pyramid3DProperty); }
            set
            {
                // Skips the write when the same object is assigned again, so no event is raised
                // for a repeat assignment.
                Cylarel.Chart.Layouts.Pyramid3D oldValue = (Cylarel.Chart.Layouts.Pyramid3D)GetValue(Pyramid3DProperty);
                if (oldValue != value)
                {
                    SetValue(Pyramid3DProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Pyramid3D> Pyramid3DChanged
        {
            add { AddHandler(Pyramid3DChangedEvent, value); }
            remove { RemoveHandler(Pyramid3DChangedEvent, value); }
        }

        private static void Pyramid3DDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Pyramid3DEdit target = d as Pyramid3DEdit;
            // Unpacks the untyped old and new values from the change args into Pyramid3D before
            // calling the instance method.
            target.OnPyramid3DChanged((Cylarel.Chart.Layouts.Pyramid3D)e.OldValue, (Cylarel.Chart.Layouts.Pyramid3D)e.NewValue);
        }

        protected virtual void OnPyramid3DChanged(Cylarel.Chart.Layouts.Pyramid3D oldPyramid3D, Cylarel.Chart.Layouts.Pyramid3D newPyramid3D)
        {
            RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Pyramid3D> args = new RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Pyramid3D>(oldPyramid3D, newPyramid3D);
            args.RoutedEvent = Pyramid3DChangedEvent;
            // Skipping null keeps the last object bound after the property is cleared. Because the
            // second SetValue stores the value already held, it does not recurse.
            if ((newPyramid3D != null) && (this.DataContext != newPyramid3D))
            {
                this.DataContext = newPyramid3D;
                SetValue(Pyramid3DProperty, newPyramid3D);
            }
            // Handlers run after the DataContext update, so they see the editor already showing
            // the new object.
            RaiseEvent(args);
        }
    }
}
