/*
 * Does the same for a Pie as the layout editor does for a ControlLayout. A change to the Pie
 * property rebinds the control's DataContext to the new pie and raises a bubbling PieChanged
 * routed event.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews {
	/// <summary>
	/// Interaction logic for PieEdit.xaml
	/// </summary>
	public partial class PieEdit : UserControl {
		public static readonly DependencyProperty PieProperty =
			DependencyProperty.Register("Pie", typeof(Pie), typeof(PieEdit), new PropertyMetadata(null, PieDependencyPropertyChanged));

		public Pie Pie {
			get {
				return (Pie)GetValue(PieProperty);
			}
			set {
				Pie oldPie = (Pie)GetValue(PieProperty);
				// Only code assignments go through this check; bindings write the property without
				// running the setter.
				if (oldPie != value) {
					SetValue(PieProperty, value);
				}
			}
		}

		public static readonly RoutedEvent PieChangedEvent =
		EventManager.RegisterRoutedEvent("PieChanged",
		RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Pie>), typeof(PieEdit));

		public event RoutedPropertyChangedEventHandler<Pie> PieChanged {
			add { AddHandler(PieChangedEvent, value); }
			remove { RemoveHandler(PieChangedEvent, value); }
		}

		static void PieDependencyPropertyChanged(DependencyObject d,
		DependencyPropertyChangedEventArgs e) {
			PieEdit source = (PieEdit)d;
			source.OnPieChanged((Pie)e.OldValue, (Pie)e.NewValue);
		}

		protected virtual void OnPieChanged(Pie oldPie, Pie newPie) {
			RoutedPropertyChangedEventArgs<Pie> args = new RoutedPropertyChangedEventArgs<Pie>(oldPie, newPie);
			args.RoutedEvent = PieChangedEvent;
			// If the new pie is null, DataContext keeps its old value and the routed event is
			// still raised.
			if (newPie != null && DataContext != newPie) {
				DataContext = newPie;
				SetValue(PieProperty, newPie);
			}
			// Ancestors receive the old and new pies, and the DataContext has already been
			// switched when they do.
			RaiseEvent(args);
		}

		public PieEdit() {
			this.InitializeComponent();
		}

	}
}
