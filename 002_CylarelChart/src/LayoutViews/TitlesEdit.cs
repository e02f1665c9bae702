/*
 * Editor control bound to a Titles object held in the Titles dependency property. Setting that
 * property triggers the registered callback. The callback forwards to OnTitlesChanged, which
 * installs the object as DataContext for the XAML bindings and then raises a bubbling
 * TitlesChanged routed event. The event arguments carry the previous and current Titles.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// Interaction logic for TitlesEdit.xaml
    /// </summary>
    public partial class TitlesEdit : UserControl
    {
        public TitlesEdit()
        {
            InitializeComponent();
        }

        public Titles Titles
        {
            get { return (Titles)GetValue(TitlesProperty); }
            set
            {
                Titles oldValue = (Titles) GetValue(TitlesProperty);
                // Assigning the same object again is ignored here, so the change path below runs
                // only for a different value.
                if (oldValue != value)
                {
                    SetValue(TitlesProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Titles> TitlesChanged
        {
            add { AddHandler(TitlesChangedEvent, value); }
            remove { RemoveHandler(TitlesChangedEvent, value); }
        }

        public static readonly DependencyProperty TitlesProperty =
            DependencyProperty.Register("Titles", typeof(Titles), typeof(TitlesEdit),
                new PropertyMetadata(null, TitlesDependencyPropertyChanged));

        /// <summary>
        /// Called by the dependency property system with the property's old and new values; it
        /// casts them back to Titles.
        /// </summary>
        private static void TitlesDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TitlesEdit titlesEdit = (TitlesEdit) d;
            titlesEdit.OnTitlesChanged((Titles) e.OldValue, (Titles) e.NewValue);
        }

        public static readonly RoutedEvent TitlesChangedEvent =
            EventManager.RegisterRoutedEvent("TitlesChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Titles>), typeof(TitlesEdit));

        /// <summary>
        /// The event is raised after DataContext is updated, so handlers see the new binding target
        /// in place. Passing null skips the DataContext update but not the event.
        /// </summary>
        protected virtual void OnTitlesChanged(Titles oldTitles, Titles newTitles)
        {
            RoutedPropertyChangedEventArgs<Titles> args = new RoutedPropertyChangedEventArgs<Titles>(oldTitles, newTitles);
            args.RoutedEvent = TitlesChangedEvent;

            if (newTitles != null)
            {
                if (DataContext != newTitles)
                {
                    DataContext = newTitles;
                    SetValue(TitlesProperty, newTitles);
                }
            }
            RaiseEvent(args);
        }
    }


}
