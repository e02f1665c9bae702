/*
 * Editor control for a Fill. Its Fill dependency property feeds a change callback that makes the
 * fill the DataContext and hands the fill's Border to the nested border editor. It then raises a
 * bubbling FillChanged routed event carrying the old and new values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for FillEdit.xaml
	/// </summary>
	public partial class FillEdit
	{
        #region Constructor

        public FillEdit()
        {
            InitializeComponent();
		}
        #endregion Constructor

        #region Properties

        public Fill Fill
		{
			get { return (Fill)GetValue(FillProperty); }
			// Assigning the value already held skips SetValue; XAML and bindings call SetValue
			// directly, so change work lives in the callback, not here.
			set
			{
				Fill oOldValue = (Fill)GetValue(FillProperty);
				if (oOldValue != value)
				{
					SetValue(FillProperty, value);
				}
			}
		}

		public static readonly DependencyProperty FillProperty =
			DependencyProperty.Register("Fill", typeof(Fill),
			typeof(FillEdit), new PropertyMetadata(null, FillDependencyPropertyChanged));

		private static void FillDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FillEdit oFillEdit = (FillEdit)d;
			oFillEdit.OnFillChanged((Fill)e.OldValue, (Fill)e.NewValue);
		}

		#endregion Properties

        #region Events

        public event RoutedPropertyChangedEventHandler<Fill> FillChanged
        {
            add { AddHandler(FillChangedEvent, value); }
            remove { RemoveHandler(FillChangedEvent, value); }
        }

        public static readonly RoutedEvent FillChangedEvent =
			EventManager.RegisterRoutedEvent("FillChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Fill>),
			typeof(FillEdit));

		protected virtual void OnFillChanged(Fill oldFill, Fill newFill)
		{
			RoutedPropertyChangedEventArgs<Fill> args = new RoutedPropertyChangedEventArgs<Fill>(oldFill, newFill);
			args.RoutedEvent = FillChangedEvent;
			// A null fill leaves DataContext and the border editor on the previous fill, yet the
			// event below still fires with null as the new value.
			if (newFill != null && this.DataContext != newFill)
			{
				this.DataContext = newFill;
				SetValue(FillProperty, newFill);
                m_oBorderEdit.Border = newFill.Border;
			}
			RaiseEvent(args);
		}
        #endregion Events
    }
}
