/*
 * Edits a Grid layout object. Assigning the Grid dependency property runs a static change
 * callback, which forwards the old and new values to OnGridChanged. That method makes the new grid
 * the control's DataContext, so the control's bindings work on it, and then raises the bubbling
 * GridChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class GridEdit : System.Windows.Controls.UserControl
	{
		public static readonly DependencyProperty GridProperty = DependencyProperty.Register("Grid", typeof(Grid), typeof(GridEdit), new PropertyMetadata(null, GridDependencyPropertyChanged));

		public static readonly RoutedEvent GridChangedEvent = EventManager.RegisterRoutedEvent("GridChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Grid>), typeof(GridEdit));

		public Grid Grid
		{
			get
			{
				return (Grid)GetValue(GridProperty);
			}
			set
			{
				Grid grid = (Grid)GetValue(GridProperty);
				// SetValue is skipped when the new value compares equal to the stored grid.
				if (grid != value)
				{
					SetValue(GridProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<Grid> GridChanged
		{
			add
			{
				AddHandler(GridChangedEvent, value);
			}
			remove
			{
				RemoveHandler(GridChangedEvent, value);
			}
		}

		public GridEdit()
		{
			InitializeComponent();
		}

		private static void GridDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GridEdit gridEdit = (GridEdit)d;
			gridEdit.OnGridChanged((Grid)e.OldValue, (Grid)e.NewValue);
		}

		protected virtual void OnGridChanged(Grid oldGrid, Grid newGrid)
		{
			RoutedPropertyChangedEventArgs<Grid> e = new RoutedPropertyChangedEventArgs<Grid>(oldGrid, newGrid);
			e.RoutedEvent = GridChangedEvent;
			// A null grid leaves the DataContext unchanged, but the event is still raised, with
			// null as its new value.
			if (newGrid != null && base.DataContext != newGrid)
			{
				base.DataContext = newGrid;
				SetValue(GridProperty, newGrid);
			}
			RaiseEvent(e);
		}
	}
}
