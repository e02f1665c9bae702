/*
 * Editor control for a Location. Assigning the Location dependency property binds the control's
 * XAML to it by way of DataContext and reports the change as a bubbling LocationChanged routed
 * event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;


namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for LocationEdit.xaml
	/// </summary>
	public partial class LocationEdit
	{
		#region Constructor

		public LocationEdit()
		{
			InitializeComponent();
		}

        #endregion Constructor

        #region Properties

        public Location Location
		{
			get { return (Location)GetValue(LocationProperty); }
			set
			{
				// Comparison uses the != operator, so reassigning the same object skips SetValue.
				Location oOldValue = (Location)GetValue(LocationProperty);
				if (oOldValue != value)
				{
					SetValue(LocationProperty, value);
				}
			}
		}

		public static readonly DependencyProperty LocationProperty =
			DependencyProperty.Register("Location", typeof(Location),
			typeof(LocationEdit), new PropertyMetadata(null, LocationDependencyPropertyChanged));

		/// <summary>
		/// Static so it can be passed to PropertyMetadata; it casts the sender back to the editor
		/// and forwards the old and new values.
		/// </summary>
		private static void LocationDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			LocationEdit oLocationEdit = (LocationEdit)d;
			oLocationEdit.OnLocationChanged((Location)e.OldValue, (Location)e.NewValue);
		}

		#endregion Properties

        #region Events

        /// <summary>
        /// Custom accessors store handlers with the element's routed-event system instead of a
        /// delegate field.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<Location> LocationChanged
        {
          add { AddHandler(LocationChangedEvent, value); }
          remove { RemoveHandler(LocationChangedEvent, value); }
        }

		public static readonly RoutedEvent LocationChangedEvent =
			EventManager.RegisterRoutedEvent("LocationChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Location>),
			typeof(LocationEdit));

		protected virtual void OnLocationChanged(Location oldLocation, Location newLocation)
		{
			RoutedPropertyChangedEventArgs<Location> args = new RoutedPropertyChangedEventArgs<Location>(oldLocation, newLocation);
			args.RoutedEvent = LocationChangedEvent;
			if (newLocation != null && this.DataContext != newLocation)
			{
				this.DataContext = newLocation;
				SetValue(LocationProperty, newLocation);
			}
			// Fires after DataContext is updated, so handlers already see the editor bound to the
			// new location.
			RaiseEvent(args);
		}
        #endregion Events

    }
}
