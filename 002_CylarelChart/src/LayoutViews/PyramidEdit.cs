/*
 * Editor control whose Pyramid dependency property supplies the object its XAML binds to. A change
 * to the property goes through the static callback to OnPyramidChanged. That method makes the new
 * Pyramid the DataContext and raises PyramidChanged with both values. Code outside can therefore
 * set the property and listen for the event without touching DataContext itself.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for PyramidEdit.xaml
    /// </summary>
    public partial class PyramidEdit : UserControl
    {
        public PyramidEdit()
        {
            InitializeComponent();
        }

        public Pyramid Pyramid
        {
            get { return (Pyramid)GetValue(PyramidProperty); }
            set
            {
                Pyramid oldValue = (Pyramid)GetValue(PyramidProperty);
                // Skips SetValue when the assigned object equals the current one by the !=
                // operator, so no callback or event follows.
                if (oldValue != value)
                {
                    SetValue(PyramidProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Pyramid> PyramidChanged
        {
            add { AddHandler(PyramidChangedEvent, value); }
            remove { RemoveHandler(PyramidChangedEvent, value); }
        }

        public static readonly DependencyProperty PyramidProperty =
            DependencyProperty.Register("Pyramid", typeof(Pyramid), typeof(PyramidEdit),
                new PropertyMetadata(null, PyramidDependencyPropertyChanged));

        private static void PyramidDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PyramidEdit pyramidEdit = (PyramidEdit)d;
            pyramidEdit.OnPyramidChanged((Pyramid)e.OldValue, (Pyramid)e.NewValue);
        }

        /// <summary>
        /// Bubble routing carries the event from this control up through its ancestors, so any
        /// enclosing element can handle it.
        /// </summary>
        public static readonly RoutedEvent PyramidChangedEvent =
            EventManager.RegisterRoutedEvent("PyramidChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Pyramid>), typeof(PyramidEdit));

        /// <summary>
        /// DataContext is only replaced when it is not already the new Pyramid. A null Pyramid
        /// keeps the previous DataContext, yet the event still fires with null as its new value.
        /// </summary>
        protected virtual void OnPyramidChanged(Pyramid oldPyramid, Pyramid newPyramid)
        {
            RoutedPropertyChangedEventArgs<Pyramid> args = new RoutedPropertyChangedEventArgs<Pyramid>(oldPyramid, newPyramid);
            args.RoutedEvent = PyramidChangedEvent;

            if (newPyramid != null)
            {
                if (DataContext != newPyramid)
                {
                    DataContext = newPyramid;
                    SetValue(PyramidProperty, newPyramid);
                }
            }
            RaiseEvent(args);
        }

    }
}
