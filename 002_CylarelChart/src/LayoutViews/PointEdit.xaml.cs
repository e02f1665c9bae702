/*
 * Edits a WPF Point through the txtX and txtY text boxes. The Point setter writes the dependency
 * property and a private copy, which becomes the DataContext, under an init flag so text changes
 * during that update are ignored. An edit that changes either coordinate raises the bubbling
 * PointChanged event with the old and new point, then updates the copy.
 */
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for PointEdit.xaml
	/// </summary>
	public partial class PointEdit : UserControl
	{

		#region Member Variables
		/// <summary>
		/// True only while the Point setter runs, making TextChangedEventHandler return early.
		/// </summary>
		private bool m_bInitMode;
		private Point m_oPoint = new Point();
		#endregion

		#region Constructor
		public PointEdit()
		{
			InitializeComponent();
		}
		#endregion

		#region Public properties
		public Point Point
		{
			get
			{
				return (Point)GetValue(PointProperty);
			}
			set
			{
				m_bInitMode = true;
				SetValue(PointProperty, value);
				m_oPoint = value;
				DataContext = m_oPoint;
				m_bInitMode = false;
			}
		}
		#endregion

		#region Public events
		public event RoutedPropertyChangedEventHandler<Point> PointChanged
		{
			add { AddHandler(PointChangedEvent, value); }
			remove { RemoveHandler(PointChangedEvent, value); }
		}
		#endregion

		#region Dependency properties
		public static readonly DependencyProperty PointProperty = DependencyProperty.Register("Point", typeof(Point), typeof(PointEdit), new PropertyMetadata(new Point(), PointDependencyPropertyChanged));
		#endregion

		#region Routed events
		public static readonly RoutedEvent PointChangedEvent = EventManager.RegisterRoutedEvent("PointChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Point>), typeof(PointEdit));
		#endregion

		#region Event handlers
		private static void PointDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PointEdit oPointEdit = (PointEdit)d;
			oPointEdit.OnPointChanged((Point)e.OldValue, (Point)e.NewValue);
		}
		
		protected virtual void OnPointChanged(Point abOldValue, Point abNewValue)
		{
			RoutedPropertyChangedEventArgs<Point> eRoutedEvent = new RoutedPropertyChangedEventArgs<Point>(abOldValue, abNewValue);
			eRoutedEvent.RoutedEvent = PointChangedEvent;
			RaiseEvent(eRoutedEvent);
		}

		private void TextChangedEventHandler(object sender, TextChangedEventArgs e)
		{
			if (m_bInitMode)
				return;

			double fX = ResourceLoader.GetDouble(txtX.Text, m_oPoint.X);
			double fY = ResourceLoader.GetDouble(txtY.Text, m_oPoint.Y);
			if ((fX != m_oPoint.X) || (fY != m_oPoint.Y))
			{
				// Goes through the static callback so the event carries m_oPoint as the old value
				// before it is overwritten; e.g. with (1,2) and X typed as 3, it raises old (1,2),
				// new (3,2), then the copy becomes (3,2).
				PointDependencyPropertyChanged(this, new DependencyPropertyChangedEventArgs(PointEdit.PointProperty, m_oPoint, new Point(fX, fY)));
				m_oPoint.X = fX;
				m_oPoint.Y = fY;
			}
		} 
		#endregion
	}
}
