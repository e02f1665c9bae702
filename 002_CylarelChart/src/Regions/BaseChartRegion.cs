using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using License = Cylarel.Chart.Licensing.License;
using TextBlock = System.Windows.Controls.TextBlock;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// A part of the chart drawn on its own canvas: the frame, a chart, its graph, a legend, a
	/// label, an element. A region knows the layout components it draws (they tell it when they
	/// change), builds its children in UpdateRegion and places them in ArrangeElements, and
	/// builds its context menu the first time one is asked for.
	/// </summary>
	internal class BaseChartRegion : Canvas
	{
		/// <summary>
		/// License of the chart, handed on to every child region.
		/// </summary>
		protected License m_License;
		/// <summary>
		/// Chart the region draws; null for the frame, which draws all of them.
		/// </summary>
		protected Layouts.Chart m_Chart;
		/// <summary>
		/// Size of the last arrange.
		/// </summary>
		protected Size m_Size;
		/// <summary>
		/// Set once the children are built; cleared to have UpdateRegion build them again.
		/// </summary>
		protected bool m_bIsUpdated;
		/// <summary>
		/// Set once ArrangeElements has run; a layout component clears it before an Arrange to learn
		/// whether that Arrange placed the children.
		/// </summary>
		protected bool m_bIsArranged;
		protected bool m_bDisposed;
		/// <summary>
		/// Layout components this region draws, the other side of their region lists.
		/// </summary>
		private Dictionary<BaseLayoutComponent, BaseLayoutComponent> m_LayoutComponents = new Dictionary<BaseLayoutComponent, BaseLayoutComponent>();

		static BaseChartRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseChartRegion), new FrameworkPropertyMetadata(typeof(BaseChartRegion)));
		}

		public BaseChartRegion(License aoLicense, Layouts.Chart aoChart)
		{
			m_License = aoLicense;
			m_Chart = aoChart;

			MouseRightButtonDown += new MouseButtonEventHandler(BaseChartRegion_MouseRightButtonDown);
			ContextMenuOpening += new ContextMenuEventHandler(BaseChartRegion_ContextMenuOpening);
		}

		#region Building and placing
		/// <summary>
		/// Builds the region's children from the layout. Overridden in inherited classes to include
		/// special logic needed for different chart types and elements.
		/// </summary>
		internal virtual void UpdateRegion()
		{
			m_bIsUpdated = true;
		}

		/// <summary>
		/// Places the children in the region's size. Overrides call the base first.
		/// </summary>
		internal virtual void ArrangeElements()
		{
			m_bIsArranged = true;
		}

		/// <summary>
		/// Keeps the arrange size for ArrangeElements and places the children by the layout. The
		/// children are placed there and in the regions' own overrides only, each with the
		/// rectangle it is given, not by the canvas at its Left and Top.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			m_Size = arrangeSize;
			ArrangeElements();
			return arrangeSize;
		}

		public bool IsUpdated
		{
			get { return m_bIsUpdated; }
			set { m_bIsUpdated = value; }
		}

		public bool IsArranged
		{
			get { return m_bIsArranged; }
			set { m_bIsArranged = value; }
		}

		internal bool IsDisposed
		{
			get { return m_bDisposed; }
		}
		#endregion

		#region Layout components
		internal void AddLayoutComponent(BaseLayoutComponent aoLayoutComponent)
		{
			m_LayoutComponents[aoLayoutComponent] = aoLayoutComponent;
		}

		internal void RemoveLayoutComponent(BaseLayoutComponent aoLayoutComponent)
		{
			m_LayoutComponents.Remove(aoLayoutComponent);
		}

		/// <summary>
		/// Unlinks the region from its layout components and disposes the child regions. Only the
		/// first call does anything.
		/// </summary>
		public virtual void Dispose()
		{
			if (!m_bDisposed)
			{
				m_bDisposed = true;
				// The components remove themselves from this list through RemoveLayoutComponent.
				BaseLayoutComponent[] loComponents = new BaseLayoutComponent[m_LayoutComponents.Count];
				m_LayoutComponents.Keys.CopyTo(loComponents, 0);
				foreach (BaseLayoutComponent loComponent in loComponents)
				{
					loComponent.RemoveRegion(this);
				}
				m_LayoutComponents.Clear();
				DisposeChildRegions();
			}
		}

		/// <summary>
		/// Disposes the child regions and removes all children, before the children are built
		/// again.
		/// </summary>
		protected void ClearChildRegions()
		{
			DisposeChildRegions();
			Children.Clear();
		}

		private void DisposeChildRegions()
		{
			foreach (UIElement loElement in Children)
			{
				if (loElement is BaseChartRegion)
				{
					((BaseChartRegion)loElement).Dispose();
				}
			}
		}
		#endregion

		#region Context menu
		/// <summary>
		/// Builds ContextMenu the first time it is asked for: on the right button going down, so
		/// the menu is there when the button comes up. The event bubbles, so each region under the
		/// mouse builds its own and the innermost one opens.
		/// </summary>
		protected virtual void CreateContextMenuOnDemand()
		{
		}

		private bool IsContextMenuEnabled
		{
			get { return m_Chart == null || m_Chart.ChartControl == null || m_Chart.ChartControl.ContextMenuEnabled; }
		}

		private void BaseChartRegion_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (IsContextMenuEnabled)
			{
				CreateContextMenuOnDemand();
			}
		}

		private void BaseChartRegion_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			if (!IsContextMenuEnabled)
			{
				e.Handled = true;
			}
		}

		protected MenuItem CreateMenuItem(string asText, string asImageUri, RoutedEventHandler aoClickEventHandler)
		{
			return CreateMenuItem(asText, asImageUri, aoClickEventHandler, null);
		}

		/// <summary>
		/// A menu item whose Tag (and command parameter) is aoTag; the click handlers read it back
		/// from the Tag. A null handler makes a submenu header.
		/// </summary>
		protected MenuItem CreateMenuItem(string asText, string asImageUri, RoutedEventHandler aoClickEventHandler, object aoTag)
		{
			MenuItem loMenuItem = ChartUtilities.CreateMenuItem(asText, asImageUri, aoClickEventHandler, aoTag);
			loMenuItem.Tag = aoTag;
			return loMenuItem;
		}

		/// <summary>
		/// The item that opens the editor of a layout component, captioned and drawn as the layout
		/// editor shows that component.
		/// </summary>
		protected MenuItem CreateParamteresMenuItem(BaseLayoutComponent aoLayoutComponent)
		{
			return CreateParamteresMenuItem(aoLayoutComponent, ChartUtilities.GetViewNameByData(aoLayoutComponent));
		}

		protected MenuItem CreateParamteresMenuItem(BaseLayoutComponent aoLayoutComponent, string asText)
		{
			return CreateMenuItem(asText, ChartUtilities.GetImageURIByData(aoLayoutComponent), new RoutedEventHandler(ShowParameters), aoLayoutComponent);
		}

		/// <summary>
		/// Opens the editor of the layout component in the clicked item's Tag, over the window that
		/// holds the chart.
		/// </summary>
		protected void ShowParameters(object sender, RoutedEventArgs e)
		{
			BaseLayoutComponent loComponent = ((FrameworkElement)sender).Tag as BaseLayoutComponent;
			if (loComponent != null)
			{
				Window loOwner = ChartUtilities.FindWindow(this);
				ChartUtilities.EditLayoutComponent(loComponent, (loOwner != null) ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen, loOwner);
			}
		}
		#endregion

		#region Text
		/// <summary>
		/// Text as the style draws it: typeface, size, brush, direction and decorations.
		/// </summary>
		protected FormattedText CreateFormattedText(string asText, RegionStyle aoStyle)
		{
			FormattedText loText = new FormattedText(asText ?? string.Empty, CultureInfo.CurrentUICulture, aoStyle.FlowDirection,
				CreateTypeface(aoStyle), aoStyle.FontSize, ChartRegionDecorator.GetBrush(aoStyle.Brush));
			loText.SetTextDecorations(CreateTextDecorations(aoStyle.TextDecoration));
			return loText;
		}

		/// <summary>
		/// Gives a text block the look of the style.
		/// </summary>
		protected void SetTextBoxStyle(ref TextBlock aoTextBlock, RegionStyle aoStyle)
		{
			aoTextBlock.FontFamily = new FontFamily(aoStyle.Typeface.FontFamily);
			aoTextBlock.FontStyle = aoStyle.Typeface.FontStyle;
			aoTextBlock.FontWeight = aoStyle.Typeface.FontWeight;
			aoTextBlock.FontStretch = aoStyle.Typeface.FontStretch;
			aoTextBlock.FontSize = aoStyle.FontSize;
			aoTextBlock.Foreground = ChartRegionDecorator.GetBrush(aoStyle.Brush);
			aoTextBlock.FlowDirection = aoStyle.FlowDirection;
			aoTextBlock.TextDecorations = CreateTextDecorations(aoStyle.TextDecoration);
		}

		private static Typeface CreateTypeface(RegionStyle aoStyle)
		{
			return new Typeface(new FontFamily(aoStyle.Typeface.FontFamily), aoStyle.Typeface.FontStyle,
				aoStyle.Typeface.FontWeight, aoStyle.Typeface.FontStretch);
		}

		private static TextDecorationCollection CreateTextDecorations(TextDecorationDescription aoDecoration)
		{
			TextDecorationCollection loDecorations = new TextDecorationCollection();
			if (aoDecoration.Underline)
				loDecorations.Add(TextDecorations.Underline);
			if (aoDecoration.OverLine)
				loDecorations.Add(TextDecorations.OverLine);
			if (aoDecoration.Strikethrough)
				loDecorations.Add(TextDecorations.Strikethrough);
			if (aoDecoration.Baseline)
				loDecorations.Add(TextDecorations.Baseline);
			return loDecorations;
		}

		/// <summary>
		/// Text of the region's tooltip; null or empty shows none.
		/// </summary>
		public string TooltipText
		{
			get { return ToolTip as string; }
			set { ToolTip = string.IsNullOrEmpty(value) ? null : value; }
		}
		#endregion

		/// <summary>
		/// True when two coordinates differ by less than rounding leaves after repeated steps.
		/// </summary>
		protected static bool IsClose(double adValue1, double adValue2)
		{
			return Math.Abs(adValue1 - adValue2) < 1e-6;
		}
	}
}
