/*
 * Edits an ElementLabel and hands its parts to nested editors. When the ElementLabel dependency
 * property changes, the static callback calls the virtual OnElementLabelChanged. That method sets
 * a non-null label as DataContext and passes the label's ShapeDefinition and Style to the shape
 * definition and region style editors. Last, it raises the bubbling ElementLabelChanged routed
 * event with the old and new labels.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class ElementLabelEdit
	{
		public static readonly DependencyProperty ElementLabelProperty =
			DependencyProperty.Register("ElementLabel", typeof(ElementLabel), typeof(ElementLabelEdit), new PropertyMetadata(null, ElementLabelDependencyPropertyChanged));

		/// <summary>
		/// This is a bubbling event, so any ancestor can handle it. The handler receives
		/// RoutedPropertyChangedEventArgs holding the previous and current label.
		/// </summary>
		public static readonly RoutedEvent ElementLabelChangedEvent =
			EventManager.RegisterRoutedEvent("ElementLabelChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<ElementLabel>), typeof (ElementLabelEdit));

		public ElementLabelEdit()
		{
			InitializeComponent();
		}

		public ElementLabel ElementLabel
		{
			get { return (ElementLabel)GetValue(ElementLabelProperty); }
			set
			{
				var oldValue = (ElementLabel)GetValue(ElementLabelProperty);
				if (oldValue != value)
				{
					SetValue(ElementLabelProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<ElementLabel> ElementLabelChanged
		{
			add { AddHandler(ElementLabelChangedEvent, value); }
			remove { RemoveHandler(ElementLabelChangedEvent, value); }
		}

		private static void ElementLabelDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (ElementLabelEdit) d;
			control.OnElementLabelChanged((ElementLabel)e.OldValue, (ElementLabel)e.NewValue);
		}

		/// <summary>
		/// This method is protected virtual, so a subclass that overrides it without calling the
		/// base skips the DataContext update, the child editor updates and the event.
		/// </summary>
		protected virtual void OnElementLabelChanged(ElementLabel oldElementLabel, ElementLabel newElementLabel)
		{
			var args = new RoutedPropertyChangedEventArgs<ElementLabel>(oldElementLabel, newElementLabel);
			args.RoutedEvent = ElementLabelChangedEvent;

			// The label becomes DataContext, and the nested shape definition and region style
			// editors get the label's own. A null label keeps the old DataContext. Because
			// the value already matches, the SetValue call does not trigger the change callback
			// again.
			if (newElementLabel != null && DataContext != newElementLabel)
			{
				DataContext = newElementLabel;
				SetValue(ElementLabelProperty, newElementLabel);
				m_oShapeDefinitionEdit.ShapeDefinition = newElementLabel.ShapeDefinition;
				m_oRegionStyleEdit.RegionStyle = newElementLabel.Style;
			}

			// The event is raised after the child editors are updated, so handlers already see
			// them bound to the new label's parts.
			RaiseEvent(args);
		}
	}
}
