/*
 * Edits a Doughnut object through a WPF control. A dependency property holds the object, and each
 * change to it passes from the static change callback into the virtual OnDoughnutChanged. That
 * method makes a non-null new value the control's DataContext, so inherited bindings resolve
 * against it. It then raises a bubbling DoughnutChanged routed event that carries the old and new
 * values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class DoughnutEdit
	{
		/// <summary>
		/// Defaults to null. WPF calls the change callback only when the stored value actually
		/// changes, including changes from bindings or styles that go around the CLR property.
		/// </summary>
		public static readonly DependencyProperty DoughnutProperty =
			DependencyProperty.Register("Doughnut", typeof(Doughnut), typeof(DoughnutEdit), new PropertyMetadata(null, DoughnutDependencyPropertyChanged));

		public static readonly RoutedEvent DoughnutChangedEvent =
			EventManager.RegisterRoutedEvent("DoughnutChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<Doughnut>), typeof (DoughnutEdit));

		public DoughnutEdit()
		{
			InitializeComponent();
		}

		public Doughnut Doughnut
		{
			get { return (Doughnut)GetValue(DoughnutProperty); }
			set
			{
				var oldValue = (Doughnut)GetValue(DoughnutProperty);
				if (oldValue != value)
				{
					SetValue(DoughnutProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<Doughnut> DoughnutChanged
		{
			add { AddHandler(DoughnutChangedEvent, value); }
			remove { RemoveHandler(DoughnutChangedEvent, value); }
		}

		private static void DoughnutDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (DoughnutEdit) d;
			control.OnDoughnutChanged((Doughnut)e.OldValue, (Doughnut)e.NewValue);
		}

		protected virtual void OnDoughnutChanged(Doughnut oldDoughnut, Doughnut newDoughnut)
		{
			var args = new RoutedPropertyChangedEventArgs<Doughnut>(oldDoughnut, newDoughnut);
			args.RoutedEvent = DoughnutChangedEvent;

			// A null new value leaves the previous DataContext in place, but the event below is
			// still raised.
			if (newDoughnut != null && DataContext != newDoughnut)
			{
				DataContext = newDoughnut;
				SetValue(DoughnutProperty, newDoughnut);
			}

			RaiseEvent(args);
		}
	}
}
