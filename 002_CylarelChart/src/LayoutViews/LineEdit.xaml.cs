/*
 * Edits a Line. Setting the Line dependency property makes it the panel's DataContext for data
 * binding and raises a bubbling LineChanged event with the old and new values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for LineEdit.xaml
    /// </summary>
    public partial class LineEdit : UserControl
    {
        #region Dependency Properties

        #region Line
        /// <summary>
        /// The change callback makes every new value reach OnLineChanged, whether from a binding or
        /// this wrapper.
        /// </summary>
        public static readonly DependencyProperty LineProperty = DependencyProperty.Register("Line", typeof(Line), typeof(LineEdit), new PropertyMetadata(null, LineDependencyPropertyChanged));
        public Line Line
        {
            get
            {
                return (Line)GetValue(LineProperty);
            }
            set
            {
                Line oldLine = (Line)GetValue(LineProperty);
                // Same-value assignments skip SetValue.
                if (oldLine != value)
                {
                    SetValue(LineProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Line> LineChanged
        {
            add
            {
                AddHandler(LineChangedEvent, value);
            }
            remove
            {
                RemoveHandler(LineChangedEvent, value);
            }
        }

        public static readonly RoutedEvent LineChangedEvent = System.Windows.EventManager.RegisterRoutedEvent("LineChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Line>), typeof(LineEdit));

        /// <summary>
        /// PropertyMetadata needs a static callback; this one forwards to the virtual instance
        /// method.
        /// </summary>
        private static void LineDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LineEdit obj = (LineEdit)(object)d;
            obj.OnLineChanged((Line)e.OldValue, (Line)e.NewValue);
        }

        protected virtual void OnLineChanged(Line oldLine, Line newLine)
        {
            RoutedPropertyChangedEventArgs<Line> e = new RoutedPropertyChangedEventArgs<Line>(oldLine, newLine);
            e.RoutedEvent = LineEdit.LineChangedEvent;
            // A null value leaves DataContext as it was; the event is raised in both cases.
            if (newLine != null)
            {
                // Rebinds only when a different line arrives.
                if (this.DataContext != newLine)
                {
                    this.DataContext = newLine;
                    SetValue(LineProperty, newLine);
                }
            }
            this.RaiseEvent(e);
        }
        #endregion

        #endregion
        public LineEdit()
        {
            InitializeComponent();
        }
    }
}
