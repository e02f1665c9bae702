/*
 * Holds a ControlLayout in a dependency property on an editing user control. When the property
 * changes, the control points its DataContext at the new layout so the XAML bindings edit that
 * layout. It then reports each change to ancestors as a bubbling ControlLayoutChanged routed
 * event.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews {
	/// <summary>
	/// Interaction logic for ControlLayoutEdit.xaml
	/// </summary>
	public partial class ControlLayoutEdit : UserControl {
		public static readonly DependencyProperty ControlLayoutProperty =
			DependencyProperty.Register("ControlLayout", typeof(ControlLayout), typeof(ControlLayoutEdit), new PropertyMetadata(null, ControlLayoutDependencyPropertyChanged));

		public ControlLayout ControlLayout {
			get {
				return (ControlLayout)GetValue(ControlLayoutProperty);
			}
			set {
				// Assigning the value already held does nothing here; XAML bindings and styles
				// call SetValue directly and skip this setter.
				ControlLayout oldControlLayout = (ControlLayout)GetValue(ControlLayoutProperty);
				if (oldControlLayout != value) {
					SetValue(ControlLayoutProperty, value);
				}
			}
		}

		public static readonly RoutedEvent ControlLayoutChangedEvent =
		EventManager.RegisterRoutedEvent("ControlLayoutChanged",
		RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<ControlLayout>), typeof(ControlLayoutEdit));

		public event RoutedPropertyChangedEventHandler<ControlLayout> ControlLayoutChanged {
			add { AddHandler(ControlLayoutChangedEvent, value); }
			remove { RemoveHandler(ControlLayoutChangedEvent, value); }
		}

		/// <summary>
		/// WPF runs this callback only when the stored value actually changes, whether the change
		/// came from code or a binding.
		/// </summary>
		static void ControlLayoutDependencyPropertyChanged(DependencyObject d,
		DependencyPropertyChangedEventArgs e) {
			ControlLayoutEdit source = (ControlLayoutEdit)d;
			source.OnControlLayoutChanged((ControlLayout)e.OldValue, (ControlLayout)e.NewValue);
		}

		protected virtual void OnControlLayoutChanged(ControlLayout oldControlLayout, ControlLayout newControlLayout) {
			RoutedPropertyChangedEventArgs<ControlLayout> args = new RoutedPropertyChangedEventArgs<ControlLayout>(oldControlLayout, newControlLayout);
			args.RoutedEvent = ControlLayoutChangedEvent;
			// A null layout leaves DataContext untouched, so the editor keeps showing the previous
			// layout even though the event reports null.
			if (newControlLayout != null && DataContext != newControlLayout) {
				DataContext = newControlLayout;
				SetValue(ControlLayoutProperty, newControlLayout);
			}
			// Raised after the DataContext switch, so handlers up the tree see the editor already
			// bound to the new layout.
			RaiseEvent(args);
		}
		public ControlLayoutEdit() {
			this.InitializeComponent();
		}
	}
}
