/*
 * Edits an Element object in a WPF control. The Element dependency property stores the object, and
 * its change callback forwards the old and new values to the virtual OnElementChanged. That method
 * makes a non-null element the DataContext and raises the bubbling ElementChanged routed event for
 * ancestors.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class ElementEdit
	{
		public static readonly DependencyProperty ElementProperty =
			DependencyProperty.Register("Element", typeof(Element), typeof(ElementEdit), new PropertyMetadata(null, ElementDependencyPropertyChanged));

		public static readonly RoutedEvent ElementChangedEvent =
			EventManager.RegisterRoutedEvent("ElementChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<Element>), typeof (ElementEdit));

		public ElementEdit()
		{
			InitializeComponent();
		}

		public Element Element
		{
			get { return (Element)GetValue(ElementProperty); }
			set
			{
				var oldValue = (Element)GetValue(ElementProperty);
				// SetValue is skipped when the value compares equal to the stored one. Bindings
				// and XAML set the dependency property directly and never reach this check.
				if (oldValue != value)
				{
					SetValue(ElementProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<Element> ElementChanged
		{
			add { AddHandler(ElementChangedEvent, value); }
			remove { RemoveHandler(ElementChangedEvent, value); }
		}

		private static void ElementDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (ElementEdit) d;
			control.OnElementChanged((Element)e.OldValue, (Element)e.NewValue);
		}

		protected virtual void OnElementChanged(Element oldElement, Element newElement)
		{
			var args = new RoutedPropertyChangedEventArgs<Element>(oldElement, newElement);
			args.RoutedEvent = ElementChangedEvent;

			if (newElement != null && DataContext != newElement)
			{
				DataContext = newElement;
				SetValue(ElementProperty, newElement);
			}

			// This is raised even when newElement is null, so handlers also learn that the element
			// was cleared.
			RaiseEvent(args);
		}
	}
}
