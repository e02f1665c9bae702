using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for LineStyleEdit.xaml
	/// </summary>
	public partial class LineStyleEdit : UserControl
	{
		/// <summary>
		/// Identifies the LineStyle dependency property.
		/// </summary>
		public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register("LineStyle", typeof(LineStyle), typeof(LineStyleEdit), new PropertyMetadata(null, new PropertyChangedCallback(LineStyleDependencyPropertyChanged)));

		/// <summary>
		/// Occurs when the value of the LineStyle property changes.
		/// </summary>
		public event RoutedPropertyChangedEventHandler<LineStyle> LineStyleChanged
		{
			// Handlers attach to the routed event, which bubbles, so ancestors can listen too.
			add { AddHandler(LineStyleChangedEvent, value); }
			remove { RemoveHandler(LineStyleChangedEvent, value); }
		}

		/// <summary>
		/// Identifies the LineStyleChanged routed event.
		/// </summary>
		public static readonly RoutedEvent LineStyleChangedEvent = EventManager.RegisterRoutedEvent(
			"LineStyleChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<LineStyle>), typeof(LineStyleEdit));

		#region Ctor
		/// <summary>
		/// Constructs a new instance of the LineStyleEdit class.
		/// </summary>
		public LineStyleEdit(){InitializeComponent();}
		#endregion
		
		#region LineStyle
		/// <summary>
		/// Gets/Sets the value for the property.
		/// </summary>
		public LineStyle LineStyle
		{
			get	{return (LineStyle)GetValue(LineStyleProperty);}
			set
			{
				LineStyle oldLineStyle = (LineStyle)GetValue(LineStyleProperty);
				if (oldLineStyle != value)
				{
					SetValue(LineStyleProperty, value);
				}
			}
		}
		
		/// <summary>
		/// LineStyleDependencyPropertyChanged event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private static void LineStyleDependencyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			// Bindings, styles and XAML set the value through SetValue without the CLR setter, so
			// change handling has to run here.
			LineStyleEdit ctl = (LineStyleEdit)sender;
			ctl.OnLineStyleChanged((LineStyle)args.OldValue, (LineStyle)args.NewValue);
		}

		/// <summary>
		/// Raises the LineStyleChanged event.
		/// </summary>
		/// <param name="oldLineStyle">The old LineStyle.</param>
		/// <param name="newLineStyle">The new LineStyle.</param>
		protected virtual void OnLineStyleChanged(LineStyle oldLineStyle, LineStyle newLineStyle)
		{
			RoutedPropertyChangedEventArgs<LineStyle> args = new RoutedPropertyChangedEventArgs<LineStyle>(oldLineStyle, newLineStyle);
			// RaiseEvent needs RoutedEvent set on the args.
			args.RoutedEvent = LineStyleChangedEvent;
			// Descendants inherit the style as their DataContext; a null style keeps the previous
			// DataContext.
			if (newLineStyle != null && DataContext != newLineStyle)
			{
				DataContext = newLineStyle;
				SetValue(LineStyleProperty,newLineStyle);
			}
			// Raised for every change, including a change to null.
			RaiseEvent(args);
		}
		#endregion
	}
}
