/*
 * Edits a Legend and spreads its parts to child editors. The Legend dependency property's change
 * callback calls the virtual OnLegendChanged. For a non-null legend, that method sets the
 * DataContext and passes the legend's Location and Style to the location and region style editors.
 * It then raises the bubbling LegendChanged routed event with the old and new legends.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class LegendEdit
	{
		public static readonly DependencyProperty LegendProperty =
			DependencyProperty.Register("Legend", typeof(Legend), typeof(LegendEdit), new PropertyMetadata(null, LegendDependencyPropertyChanged));

		/// <summary>
		/// This routed event bubbles up the element tree. It is raised on every change of the
		/// Legend property, including a change to null.
		/// </summary>
		public static readonly RoutedEvent LegendChangedEvent =
			EventManager.RegisterRoutedEvent("LegendChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<Legend>), typeof (LegendEdit));

		public LegendEdit()
		{
			InitializeComponent();
		}

		public Legend Legend
		{
			get { return (Legend)GetValue(LegendProperty); }
			set
			{
				var oldValue = (Legend)GetValue(LegendProperty);
				if (oldValue != value)
				{
					SetValue(LegendProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<Legend> LegendChanged
		{
			add { AddHandler(LegendChangedEvent, value); }
			remove { RemoveHandler(LegendChangedEvent, value); }
		}

		private static void LegendDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (LegendEdit) d;
			control.OnLegendChanged((Legend)e.OldValue, (Legend)e.NewValue);
		}

		protected virtual void OnLegendChanged(Legend oldLegend, Legend newLegend)
		{
			var args = new RoutedPropertyChangedEventArgs<Legend>(oldLegend, newLegend);
			args.RoutedEvent = LegendChangedEvent;

			// The legend becomes DataContext, and the child location and region style editors get
			// its location and style. A null legend leaves the previous DataContext in place.
			if (newLegend != null && DataContext != newLegend)
			{
				DataContext = newLegend;
				SetValue(LegendProperty, newLegend);
				m_oLocationEdit.Location = newLegend.Location;
				m_oRegionStyleEdit.RegionStyle = newLegend.Style;
			}

			// The event is raised last, so handlers see the DataContext and child editors already
			// updated.
			RaiseEvent(args);
		}
	}
}
