/*
 * Edits a PlotArea layout object. Assigning the PlotArea dependency property runs a static change
 * callback, which calls OnPlotAreaChanged with the old and new values. That method makes the new
 * plot area the DataContext, copies its Fill into the embedded fill editor, and raises the
 * bubbling PlotAreaChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class PlotAreaEdit : System.Windows.Controls.UserControl
	{
		public static readonly DependencyProperty PlotAreaProperty = DependencyProperty.Register("PlotArea", typeof(PlotArea), typeof(PlotAreaEdit), new PropertyMetadata(null, PlotAreaDependencyPropertyChanged));

		public static readonly RoutedEvent PlotAreaChangedEvent = EventManager.RegisterRoutedEvent("PlotAreaChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<PlotArea>), typeof(PlotAreaEdit));

		public PlotArea PlotArea
		{
			get
			{
				return (PlotArea)GetValue(PlotAreaProperty);
			}
			set
			{
				PlotArea plotArea = (PlotArea)GetValue(PlotAreaProperty);
				// SetValue is skipped when the new value compares equal to the stored plot area.
				if (plotArea != value)
				{
					SetValue(PlotAreaProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<PlotArea> PlotAreaChanged
		{
			add
			{
				AddHandler(PlotAreaChangedEvent, value);
			}
			remove
			{
				RemoveHandler(PlotAreaChangedEvent, value);
			}
		}

		public PlotAreaEdit()
		{
			InitializeComponent();
		}

		private static void PlotAreaDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PlotAreaEdit plotAreaEdit = (PlotAreaEdit)d;
			plotAreaEdit.OnPlotAreaChanged((PlotArea)e.OldValue, (PlotArea)e.NewValue);
		}

		protected virtual void OnPlotAreaChanged(PlotArea oldPlotArea, PlotArea newPlotArea)
		{
			RoutedPropertyChangedEventArgs<PlotArea> e = new RoutedPropertyChangedEventArgs<PlotArea>(oldPlotArea, newPlotArea);
			e.RoutedEvent = PlotAreaChangedEvent;
			if (newPlotArea != null && base.DataContext != newPlotArea)
			{
				base.DataContext = newPlotArea;
				SetValue(PlotAreaProperty, newPlotArea);
				// The fill editor is given the Fill here only when a non-null plot area arrives
				// that differs from the current DataContext. Otherwise it keeps whatever Fill it
				// already holds.
				m_oFillEdit.Fill = newPlotArea.Fill;
			}
			RaiseEvent(e);
		}
	}
}
