/*
 * Editor control for a Layout. A change of the Layout dependency property makes the layout the
 * DataContext and fills the chart-type combo box from the chart types available to the layout's
 * chart control. It then raises a bubbling LayoutChanged routed event.
 */
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for LayoutEdit.xaml
	/// </summary>
	public partial class LayoutEdit
	{
        #region Constructor
        
        public LayoutEdit()
		{
			InitializeComponent();
		}

        #endregion Constructor

        #region Properties

        public Layout Layout
		{
			get { return (Layout)GetValue(LayoutProperty); }
			// Skips SetValue when the same reference is assigned again.
			set
			{
				Layout oOldValue = (Layout)GetValue(LayoutProperty);
				if (oOldValue != value)
				{
					SetValue(LayoutProperty, value);
				}
			}
		}

		public static readonly DependencyProperty LayoutProperty =
			DependencyProperty.Register("Layout", typeof(Layout),
			typeof(LayoutEdit), new PropertyMetadata(null, LayoutDependencyPropertyChanged));

		private static void LayoutDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			LayoutEdit oLayoutEdit = (LayoutEdit)d;
			oLayoutEdit.OnLayoutChanged((Layout)e.OldValue, (Layout)e.NewValue);
		}
        #endregion Properties

        #region Events

        public event RoutedPropertyChangedEventHandler<Layout> LayoutChanged
        {
            add { AddHandler(LayoutChangedEvent, value); }
            remove { RemoveHandler(LayoutChangedEvent, value); }
        }

        public static readonly RoutedEvent LayoutChangedEvent =
			EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Layout>),
			typeof(LayoutEdit));

		protected virtual void OnLayoutChanged(Layout oldLayout, Layout newLayout)
		{
			RoutedPropertyChangedEventArgs<Layout> args = new RoutedPropertyChangedEventArgs<Layout>(oldLayout, newLayout);
			args.RoutedEvent = LayoutChangedEvent;
			if (newLayout != null && this.DataContext != newLayout)
			{
				this.DataContext = newLayout;
				SetValue(LayoutProperty, newLayout);
                // The list is rebuilt for each new layout because it depends on that layout's
                // ChartControl.
                m_oChartType.ItemsSource = ChartUtilities.GetChartTypes(newLayout.ChartControl);
                // Items show their DisplayText, and the combo box's SelectedValue reads and writes
                // their Value property.
                m_oChartType.DisplayMemberPath = "DisplayText";
                m_oChartType.SelectedValuePath = "Value";
			}
			// Handlers up the element tree receive the old and new layouts; this also runs for
			// null, which leaves DataContext and the combo box list unchanged.
			RaiseEvent(args);
		}
        #endregion Events
    }
}
