/*
 * Editor control for a Scale. The Scale dependency property's change callback sets the scale as
 * DataContext so the XAML fields edit it, then raises a bubbling ScaleChanged routed event with
 * the old and new scale.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.ChartTypes;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for ScaleEdit.xaml
	/// </summary>
	public partial class ScaleEdit
	{
		#region Constructor

		public ScaleEdit()
		{
			InitializeComponent();
		}
		#endregion Constructor

        #region Properties


        public Scale Scale
		{
			get { return (Scale)GetValue(ScaleProperty); }
			set
			{
				Scale oOldValue = (Scale)GetValue(ScaleProperty);
				if (oOldValue != value)
				{
					SetValue(ScaleProperty, value);
				}
			}
		}

        /// <summary>
        /// Registered with a null default, so nothing is assigned to DataContext until a non-null
        /// scale arrives.
        /// </summary>
        public static readonly DependencyProperty ScaleProperty =
			DependencyProperty.Register("Scale", typeof(Scale),
			typeof(ScaleEdit), new PropertyMetadata(null, ScaleDependencyPropertyChanged));

		private static void ScaleDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ScaleEdit oScaleEdit = (ScaleEdit)d;
			oScaleEdit.OnScaleChanged((Scale)e.OldValue, (Scale)e.NewValue);
		}

		#endregion Properties

        #region Events

        public event RoutedPropertyChangedEventHandler<Scale> ScaleChanged
        {
            add { AddHandler(ScaleChangedEvent, value); }
            remove { RemoveHandler(ScaleChangedEvent, value); }
        }

        /// <summary>
        /// Bubble routing lets a containing editor handle changes coming from this nested one.
        /// </summary>
        public static readonly RoutedEvent ScaleChangedEvent =
			EventManager.RegisterRoutedEvent("ScaleChanged", RoutingStrategy.Bubble,
			typeof(RoutedPropertyChangedEventHandler<Scale>),
			typeof(ScaleEdit));

		protected virtual void OnScaleChanged(Scale oldScale, Scale newScale)
		{
			RoutedPropertyChangedEventArgs<Scale> args = new RoutedPropertyChangedEventArgs<Scale>(oldScale, newScale);
			args.RoutedEvent = ScaleChangedEvent;
			// Null leaves the previous scale as DataContext; the DataContext check stops a second
			// call from redoing the assignment.
			if (newScale != null && this.DataContext != newScale)
			{
				this.DataContext = newScale;
				SetValue(ScaleProperty, newScale);
			}
			RaiseEvent(args);
		}
        #endregion Events
    }
}
