/*
 * A user control that edits one Band, with its XAML binding against the control's DataContext.
 * Setting Band, in code or through a binding, runs the change callback, which calls OnBandChanged.
 * That method makes the new band the DataContext and then raises the bubbling BandChanged event
 * carrying the old and new values. This lets containing elements react without holding a reference
 * to the control.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    public partial class BandEdit : UserControl
    {
        /// <summary>
        /// Defaults to null, so until a band is assigned the control keeps whatever DataContext it
        /// inherits from its parent.
        /// </summary>
        public static readonly DependencyProperty BandProperty =
            DependencyProperty.Register("Band", typeof(Band), typeof(BandEdit),
            new PropertyMetadata(null, new PropertyChangedCallback(BandDependencyPropertyChanged)));

        public static readonly RoutedEvent BandChangedEvent = EventManager.RegisterRoutedEvent(
            "BandChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Band>), typeof(BandEdit));


        public BandEdit()
        {
            InitializeComponent();
        }

        public Cylarel.Chart.Layouts.Band Band
        {
            get { return (Cylarel.Chart.Layouts.Band)GetValue(BandProperty); }
            set
            {
                // The != check skips SetValue when the same band is assigned again, so no change
                // callback or event follows.
                Cylarel.Chart.Layouts.Band oldValue = (Cylarel.Chart.Layouts.Band)GetValue(BandProperty);
                if (oldValue != value)
                {
                    SetValue(BandProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<Cylarel.Chart.Layouts.Band> BandChanged
        {
            add { AddHandler(BandChangedEvent, value); }
            remove { RemoveHandler(BandChangedEvent, value); }
        }

        private static void BandDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BandEdit target = d as BandEdit;
            target.OnBandChanged((Cylarel.Chart.Layouts.Band)e.OldValue, (Cylarel.Chart.Layouts.Band)e.NewValue);
        }

        protected virtual void OnBandChanged(Cylarel.Chart.Layouts.Band oldBand, Cylarel.Chart.Layouts.Band newBand)
        {
            RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Band> args = new RoutedPropertyChangedEventArgs<Cylarel.Chart.Layouts.Band>(oldBand, newBand);
            args.RoutedEvent = BandChangedEvent;
            // Because null is skipped, clearing Band leaves the last band bound. The DataContext
            // check prevents reassigning a value that already matches.
            if ((newBand != null) && (this.DataContext != newBand))
            {
                this.DataContext = newBand;
                SetValue(BandProperty, newBand);
            }
            // The event bubbles up from this control, so one ancestor handler can receive
            // BandChanged from every editor beneath it.
            RaiseEvent(args);
        }
    }
}
