/*
 * Edits a StepLine in a WPF control. Setting the StepLine dependency property triggers its change
 * callback, which passes the old and new values to the virtual OnStepLineChanged. That method
 * makes a non-null step line the DataContext and raises a bubbling StepLineChanged routed event
 * with both values.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	public partial class StepLineEdit
	{
		public static readonly DependencyProperty StepLineProperty =
			DependencyProperty.Register("StepLine", typeof(StepLine), typeof(StepLineEdit), new PropertyMetadata(null, StepLineDependencyPropertyChanged));

		public static readonly RoutedEvent StepLineChangedEvent =
			EventManager.RegisterRoutedEvent("StepLineChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<StepLine>), typeof (StepLineEdit));

		public StepLineEdit()
		{
			InitializeComponent();
		}

		public StepLine StepLine
		{
			get { return (StepLine)GetValue(StepLineProperty); }
			set
			{
				var oldValue = (StepLine)GetValue(StepLineProperty);
				if (oldValue != value)
				{
					SetValue(StepLineProperty, value);
				}
			}
		}

		public event RoutedPropertyChangedEventHandler<StepLine> StepLineChanged
		{
			add { AddHandler(StepLineChangedEvent, value); }
			remove { RemoveHandler(StepLineChangedEvent, value); }
		}

		private static void StepLineDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (StepLineEdit) d;
			control.OnStepLineChanged((StepLine)e.OldValue, (StepLine)e.NewValue);
		}

		/// <summary>
		/// A subclass can override this method. If the override does not call the base, no
		/// DataContext update and no StepLineChanged event happen.
		/// </summary>
		protected virtual void OnStepLineChanged(StepLine oldStepLine, StepLine newStepLine)
		{
			var args = new RoutedPropertyChangedEventArgs<StepLine>(oldStepLine, newStepLine);
			args.RoutedEvent = StepLineChangedEvent;

			if (newStepLine != null && DataContext != newStepLine)
			{
				DataContext = newStepLine;
				// This writes back the value that is already stored, so WPF sees no change and
				// does not call the callback a second time.
				SetValue(StepLineProperty, newStepLine);
			}

			RaiseEvent(args);
		}
	}
}
