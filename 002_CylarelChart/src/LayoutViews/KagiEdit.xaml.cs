/*
 * Editor control for a Kagi object. Setting Kagi, through the property or SetValue, runs a change
 * callback that makes the object the DataContext for the XAML bindings and raises a bubbling
 * KagiChanged routed event.
 */
using System.Windows;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for KagiEdit.xaml
	/// </summary>
	public partial class KagiEdit
	{
        #region Constructor

        public KagiEdit()
        {
            InitializeComponent();
		}
        #endregion Constructor

        #region Properties


        public Kagi Kagi
		{
			get { return (Kagi)GetValue(KagiProperty); }
			set
			{
				Kagi oOldValue = (Kagi)GetValue(KagiProperty);
				if (oOldValue != value)
				{
					SetValue(KagiProperty, value);
				}
			}
		}

		/// <summary>
		/// Default null; the registered callback fires only when the stored value actually changes.
		/// </summary>
		public static readonly DependencyProperty KagiProperty =
			DependencyProperty.Register("Kagi", typeof(Kagi),
			typeof(KagiEdit), new PropertyMetadata(null, KagiDependencyPropertyChanged));

		private static void KagiDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			KagiEdit oKagiEdit = (KagiEdit)d;
			oKagiEdit.OnKagiChanged((Kagi)e.OldValue, (Kagi)e.NewValue);
		}

		#endregion Properties

        #region Events

        public event RoutedPropertyChangedEventHandler<Kagi> KagiChanged
        {
            add { AddHandler(KagiChangedEvent, value); }
            remove { RemoveHandler(KagiChangedEvent, value); }
        }

        public static readonly RoutedEvent KagiChangedEvent =
			EventManager.RegisterRoutedEvent("KagiChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Kagi>),
			typeof(KagiEdit));

		protected virtual void OnKagiChanged(Kagi oldKagi, Kagi newKagi)
		{
			RoutedPropertyChangedEventArgs<Kagi> args = new RoutedPropertyChangedEventArgs<Kagi>(oldKagi, newKagi);
			args.RoutedEvent = KagiChangedEvent;
			// The DataContext comparison keeps repeat calls from resetting it, and SetValue with
			// the value just stored does not rerun the callback.
			if (newKagi != null && this.DataContext != newKagi)
			{
				this.DataContext = newKagi;
				SetValue(KagiProperty, newKagi);
			}
			// Raised even when the new value is null, so listeners also see clearing.
			RaiseEvent(args);
		}

        #endregion Events
    }
}
