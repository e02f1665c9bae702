/*
 * Edits a Funnel in a WPF control. The Funnel dependency property's change callback passes the old
 * and new values to the virtual OnFunnelChanged. That method makes a non-null funnel the
 * DataContext and raises a bubbling FunnelChanged routed event with both values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class FunnelEdit
	{
		public static readonly DependencyProperty FunnelProperty =
			DependencyProperty.Register("Funnel", typeof(Funnel), typeof(FunnelEdit), new PropertyMetadata(null, FunnelDependencyPropertyChanged));

		public static readonly RoutedEvent FunnelChangedEvent =
			EventManager.RegisterRoutedEvent("FunnelChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<Funnel>), typeof (FunnelEdit));

		public FunnelEdit()
		{
			InitializeComponent();
		}

		public Funnel Funnel
		{
			get { return (Funnel)GetValue(FunnelProperty); }
			set
			{
				var oldValue = (Funnel)GetValue(FunnelProperty);
				if (oldValue != value)
				{
					SetValue(FunnelProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<Funnel> FunnelChanged
		{
			add { AddHandler(FunnelChangedEvent, value); }
			remove { RemoveHandler(FunnelChangedEvent, value); }
		}

		private static void FunnelDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The callback is registered with FunnelEdit as the owner, so d is a FunnelEdit or a
			// subclass of it.
			var control = (FunnelEdit) d;
			control.OnFunnelChanged((Funnel)e.OldValue, (Funnel)e.NewValue);
		}

		protected virtual void OnFunnelChanged(Funnel oldFunnel, Funnel newFunnel)
		{
			var args = new RoutedPropertyChangedEventArgs<Funnel>(oldFunnel, newFunnel);
			args.RoutedEvent = FunnelChangedEvent;

			// A null funnel keeps the old DataContext. Writing the same value back through
			// SetValue does not re-enter this method.
			if (newFunnel != null && DataContext != newFunnel)
			{
				DataContext = newFunnel;
				SetValue(FunnelProperty, newFunnel);
			}

			RaiseEvent(args);
		}
	}
}
