/*
 * A user control that edits a RegionStyle. Assigning the RegionStyle property binds the control to
 * that style, passes its typeface, decoration and brush to child editors, and selects its font
 * size in a list. Picking a size in the list writes it back into the style. Each change of the
 * property raises a bubbling RegionStyleChanged event.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Interaction logic for RegionStyleEdit.xaml
	/// </summary>
	public partial class RegionStyleEdit : System.Windows.Controls.UserControl
	{
		#region Declarations
		
		/// <summary>
		/// Cleared while OnRegionStyleChanged syncs the list selection, so the FontSizeSelected
		/// call that this triggers does not write the style's own size back into it.
		/// </summary>
		bool		m_bAcceptChanges = true; //True cause we enter the default value 
			
		#endregion

		#region Events and Methods

		public RegionStyleEdit()
		{
			// The size list is then filled with boxed doubles from 1 to 108 in steps of 1.
			// FontSizeSelected casts the selected item back to double, so the items must stay
			// doubles.
			InitializeComponent();

			///Main Font Params
			for(double nSize = 1; nSize <= 108; nSize++)
			m_lstFontSizeListBox.Items.Add(nSize);
		}


		private void FontSizeSelected(object o, SelectionChangedEventArgs args)
		{
			// A null selection leaves both the style and the text box untouched.
			if(m_lstFontSizeListBox.SelectedItem == null)
				return;
			double value = (double)(m_lstFontSizeListBox.SelectedItem);
			if(m_bAcceptChanges)
				RegionStyle.FontSize = value;
			// The text box mirrors the list even while changes to the style are suppressed.
			m_txtFontSizeTextBox.Text = m_lstFontSizeListBox.SelectedItem.ToString();
		}

		public static readonly DependencyProperty RegionStyleProperty =
			DependencyProperty.Register(
				"RegionStyle",
				typeof(RegionStyle),
				typeof(RegionStyleEdit),
				new PropertyMetadata(null, new PropertyChangedCallback(RegionStyleDependencyPropertyChanged)));

		public RegionStyle RegionStyle
		{
			get
			{
				return (RegionStyle)GetValue(RegionStyleProperty);
			}
			set
			{
				RegionStyle oldDS = (RegionStyle)GetValue(RegionStyleProperty);
				// This is a reference comparison. Assigning the same style object again skips
				// SetValue, so no change callback or event follows.
				if (oldDS != value)
				{
					SetValue(RegionStyleProperty, value);
				}
			}
		}

		/// <summary>
		/// Bubbles up the element tree and carries the old and new styles. It is raised by
		/// OnRegionStyleChanged.
		/// </summary>
		public static readonly RoutedEvent RegionStyleChangedEvent =
						EventManager.RegisterRoutedEvent("RegionStyleChanged",
														  RoutingStrategy.Bubble,
														  typeof(RoutedPropertyChangedEventHandler<RegionStyle>),
														  typeof(RegionStyleEdit));

		public event RoutedPropertyChangedEventHandler<RegionStyle> RegionStyleChanged
		{
			add { AddHandler(RegionStyleChangedEvent, value); }
			remove { RemoveHandler(RegionStyleChangedEvent, value); }
		}


		private static void RegionStyleDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			RegionStyleEdit o = (RegionStyleEdit)d;
			o.OnRegionStyleChanged((RegionStyle)e.OldValue, (RegionStyle)e.NewValue);
		}

		/// <param name="oldRegionStyle"></param>
		/// <param name="newRegionStyle"></param>
		protected virtual void OnRegionStyleChanged(RegionStyle oldRegionStyle, RegionStyle newRegionStyle)
		{
			RoutedPropertyChangedEventArgs<RegionStyle> e2 = new RoutedPropertyChangedEventArgs<RegionStyle>(oldRegionStyle, newRegionStyle);
			e2.RoutedEvent = RegionStyleChangedEvent;
			if (newRegionStyle != null)
			{
				m_bAcceptChanges = false;
				// The DataContext and child editors are refreshed only when the DataContext is not
				// already this style. The font size is reselected in either case.
				if (this.DataContext != newRegionStyle)
				{
					this.SetValue(RegionStyleProperty, newRegionStyle);
					this.DataContext = newRegionStyle;
					m_oTypefaceDescriptionEdit.TypefaceDescription = newRegionStyle.Typeface;
					m_oTextDecorationDescriptionEdit.TextDecorationDescription = newRegionStyle.TextDecoration;
					m_oBrushDescriptionEdit.BrushDescription = newRegionStyle.Brush;
				}

				m_lstFontSizeListBox.SelectedItem = newRegionStyle.FontSize;
				m_lstFontSizeListBox.ScrollIntoView(m_lstFontSizeListBox.SelectedItem);

				m_bAcceptChanges = true;
			}
			// Raised even when the new style is null, in which case the editors are left as they
			// were.
			this.RaiseEvent(e2);
		}
		#endregion
		
	}			
}
