/*
 * Root region of a chart control. It hosts a background decorator, one TextRegion per title and
 * footer, and one ChartRegion per chart. The constructor builds these children, and UpdateRegion
 * later brings them in line with the current layout collections. ArrangeElements stacks titles
 * down from the top and footers up from the bottom, then places the charts, sized and positioned
 * as percentages, in the band left between them. ArrangeOverride sizes the decorator to the whole
 * area before the base arrangement runs. The context menu adds titles and footers while chart
 * layout is suspended.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;
using System.Resources;
using System.Windows;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Resources;
using TextBlock = Cylarel.Chart.Layouts.TextBlock;
using License = Cylarel.Chart.Licensing.License;
namespace Cylarel.Chart.Regions
{
	internal sealed class FrameRegion : BaseChartRegion
	{
		private Layouts.Charts m_Charts;
		private ControlLayout m_ControlLayout;
		private ChartRegionDecorator m_oDecorator;
		/// <summary>
		/// Registers FrameRegion as its own default style key, so WPF looks up a style keyed by
		/// this type rather than the base type's.
		/// </summary>
		static FrameRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FrameRegion), new FrameworkPropertyMetadata(typeof(FrameRegion)));
		}

		#region Constructors...
		/// <summary>
		/// The first chart becomes this region's own m_Chart and is the chart handed to every title
		/// and footer region, so aoCharts is indexed at 0 here.
		/// </summary>
		public FrameRegion(License aoLicense,Layouts.Charts aoCharts)				
			: base( aoLicense,null)
		{
			m_Charts = aoCharts;
			m_ControlLayout = aoCharts.ControlLayout;
			m_Chart = m_Charts[0];
			m_oDecorator = new ChartRegionDecorator(m_License, m_Chart);
			// The decorator is added before any text or chart region, so it is the first child and
			// is drawn beneath the others.
			this.Children.Add(m_oDecorator);
			foreach (TextBlock title in this.m_ControlLayout.Titles)
			{
				TextRegion oTextRegion = new TextRegion(m_License, m_Charts[0], title, TextGroup.Titles);
				this.Children.Add(oTextRegion);
			}
			foreach (TextBlock footer in this.m_ControlLayout.Footers)
			{
				TextRegion oTextRegion = new TextRegion(m_License, m_Charts[0], footer, TextGroup.Footers);
				this.Children.Add(oTextRegion);
			}
			foreach (Layouts.Chart chart in this.m_Charts)
			{
				ChartRegion oChartRegion = new ChartRegion(m_License, chart);
				this.Children.Add(oChartRegion);
			}			
			// Registers this region with the control layout and with every chart layout, only
			// after all children exist; UpdateRegion repeats this same registration at its end.
			m_ControlLayout.AddRegion(this);
			foreach (Layouts.Chart chart in this.m_Charts)
			{
				chart.Layout.AddRegion(this, false);
			}
			// Children whose computed rectangles extend past this region's bounds are cut off
			// rather than drawn outside it.
			ClipToBounds = true;
		}
		#endregion

		#region BaseChartRegion implementations...
		/// <summary>
		/// Built lazily and only once; later calls keep the existing menu, so its items reflect the
		/// layout objects present at first use.
		/// </summary>
		protected override void CreateContextMenuOnDemand()
		{
			if (ContextMenu == null)
			{
				ContextMenu = new ContextMenu();
				ContextMenu.Items.Add(this.CreateParamteresMenuItem(this.m_ControlLayout));
				ContextMenu.Items.Add(this.CreateParamteresMenuItem(this.m_ControlLayout.Fill));
				ContextMenu.Items.Add(this.CreateMenuItem(Cylarel.Chart.Resources.Messages.AddTitle,
					@"Resources\AddHeader.png", AddTitle));
				ContextMenu.Items.Add(this.CreateMenuItem(Cylarel.Chart.Resources.Messages.AddFooter,
					null, AddFooter));
			}
		}

		/// <summary>
		/// Reconciles children with the layout. Text and chart regions whose TextBlock or chart is
		/// no longer present are disposed and removed, ones still present are reused, and missing
		/// ones are created. For example, titles {A, B} with regions for A and C dispose C, update
		/// A and create B. The decorator matches neither type and is left untouched, as are text
		/// regions in TextGroup.None.
		/// </summary>
		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			List<BaseChartRegion> oList = new List<BaseChartRegion>();
			Dictionary<TextBlock, TextRegion> oDictionaryTitles = new Dictionary<TextBlock, TextRegion>();
			Dictionary<TextBlock, TextRegion> oDictionaryFooters = new Dictionary<TextBlock, TextRegion>();
			Dictionary<Layouts.Chart, ChartRegion> oDictionaryCharts = new Dictionary<Layouts.Chart, ChartRegion>();
			foreach (UIElement oElement in this.Children)
			{
				if (oElement is TextRegion)
				{
					TextRegion oTitle = (TextRegion)oElement;
					switch (oTitle.TextGroup)
					{ 
						case TextGroup.None:
							continue;						
						case TextGroup.Titles:
							if (m_ControlLayout.Titles.ContainsTitle(oTitle.TextBlock))
							{
								// Indexer assignment: if two regions share one TextBlock, the
								// later one wins and the earlier stays as a child without being
								// updated.
								oDictionaryTitles[oTitle.TextBlock] = oTitle;
							}
							else
							{
								oList.Add(oTitle);
							}
							break;
						case TextGroup.Footers:
							if (m_ControlLayout.Footers.ContainsTitle(oTitle.TextBlock))
							{
								oDictionaryFooters[oTitle.TextBlock] = oTitle;
							}
							else
							{
								oList.Add(oTitle);
							}
							break;
					}
				}
				else if (oElement is ChartRegion)
				{
					ChartRegion oRegion = (ChartRegion)oElement;
					if (m_Charts.ContainsChart(oRegion.Chart))
					{
						oDictionaryCharts[oRegion.Chart] = oRegion;
					}
					else
					{
						oList.Add(oRegion);
					}
				}
			}
			// Stale regions are collected first and removed only here, because removing from
			// Children inside the foreach above would break that enumeration.
			foreach (BaseChartRegion oRegion in oList)
			{
				oRegion.Dispose();
				this.Children.Remove(oRegion);
			}
			foreach (TextBlock oTextBlock in m_ControlLayout.Titles)
			{
				if (!oDictionaryTitles.ContainsKey(oTextBlock))
				{
					TextRegion oTitle = new TextRegion(m_License, m_Charts[0], oTextBlock, TextGroup.Titles);
					this.Children.Add(oTitle);
				}
				else
				{
					TextRegion oTitle = oDictionaryTitles[oTextBlock];

					// Only reused title regions are updated here; newly created ones are just
					// added.
					oTitle.UpdateRegion();
				}
			}
			foreach (TextBlock oTextBlock in m_ControlLayout.Footers)
			{
				if (!oDictionaryFooters.ContainsKey(oTextBlock))
				{
					TextRegion oTitle = new TextRegion(m_License, m_Charts[0], oTextBlock, TextGroup.Footers);
					this.Children.Add(oTitle);
				}
				else
				{
					TextRegion oTitle = oDictionaryFooters[oTextBlock];

					oTitle.UpdateRegion();
				}
			}
			foreach (Cylarel.Chart.Layouts.Chart chart in m_Charts)
			{
				ChartRegion oRegion;
                if (!oDictionaryCharts.ContainsKey(chart))
                {
					oRegion = new ChartRegion(m_License, chart);
					this.Children.Add(oRegion);
				}
				else
				{
					oRegion = oDictionaryCharts[chart];
				}
				// Both flags are cleared on new and reused chart regions alike before UpdateRegion
				// runs on them.
				oRegion.IsUpdated = false;
				oRegion.IsArranged = false;
				oRegion.UpdateRegion();
			}
			oDictionaryTitles.Clear();
			oDictionaryFooters.Clear();
			oDictionaryCharts.Clear();
			oList.Clear();

			m_ControlLayout.AddRegion(this);
			foreach (Layouts.Chart chart in this.m_Charts)
			{
				chart.Layout.AddRegion(this, false);
			}
		}

		internal override void ArrangeElements()
		{
			base.ArrangeElements();
			// With a zero or negative width or height nothing is positioned and children keep
			// their previous placement.
			if ((this.m_Size.Width > 0) && (this.m_Size.Height > 0))
			{
				List<TextRegion> oTitles = new List<TextRegion>();
				List<TextRegion> oFooters = new List<TextRegion>();
				List<ChartRegion> oCharts = new List<ChartRegion>();
				foreach (UIElement oElement in this.Children)
				{
					if (oElement is TextRegion)
					{
						TextRegion oTitle = (TextRegion)oElement;
						switch (oTitle.TextGroup)
						{
							case TextGroup.None:
								continue;
							case TextGroup.Titles:
								oTitles.Add(oTitle);
								break;
							case TextGroup.Footers:
								oFooters.Add(oTitle);
								break;
						}
					}
					else if (oElement is ChartRegion)
					{
						ChartRegion oRegion = (ChartRegion)oElement;
						oCharts.Add(oRegion);
					}
				}
				// Left inset: the outer border plus either the fill border's left shift or,
				// without a border, the corner radius.
				double x = this.m_ControlLayout.BorderSize + (m_ControlLayout.Fill.ShowBorder ?
					this.m_ControlLayout.Fill.Border.GetLeftShift(this.m_ControlLayout.RadiusX) : this.m_ControlLayout.RadiusX);
				// Usable width, e.g. Width 400, BorderSize 5, border TotalWidth 2, shadow 3,
				// RadiusX 10 gives 400 - 10 - 2 - 3 - 20 = 365.
				double dWidth = this.m_Size.Width -
					2 * this.m_ControlLayout.BorderSize -
					(m_ControlLayout.Fill.ShowBorder ? this.m_ControlLayout.Fill.Border.TotalWidth : 0) -
					(m_ControlLayout.Fill.ShowShadow ? m_ControlLayout.Fill.ShadowDepth : 0) -
					2 * this.m_ControlLayout.RadiusX;
				double y = this.m_ControlLayout.BorderSize + this.m_ControlLayout.Titles.Location;
				// When dWidth is negative, titles and footers are not arranged at all.
				if (dWidth >= 0)
				{
					foreach (TextRegion oTitle in oTitles)
					{
						Size oTextSize = oTitle.RegionSize;
						// Caps the text width to the usable width while keeping the current
						// height; the region's width is read back afterwards.
						oTitle.SetMaxTextSize(new Size(dWidth, oTextSize.Height));
						oTitle.InvalidateVisual();
						oTitle.Width = oTitle.RegionSize.Width;
						oTitle.Height = oTextSize.Height;
						oTitle.Arrange(new Rect(x, y, oTitle.RegionSize.Width, oTextSize.Height));
						Canvas.SetLeft(oTitle, x);
						Canvas.SetTop(oTitle, y);
						y = y + oTitle.RegionSize.Height;
					}
				}
				// y1 marks the bottom of the title stack and so the top of the chart band.
				double y1 = y;
				// y2 accumulates the space reserved at the bottom: border, footer offset, shadow
				// and then every footer height.
				double y2 = this.m_ControlLayout.BorderSize + this.m_ControlLayout.Footers.Location +
					(this.m_ControlLayout.Fill.ShowShadow ? this.m_ControlLayout.Fill.ShadowDepth : 0);
				y = m_Size.Height - m_ControlLayout.BorderSize  - m_ControlLayout.Footers.Location -
					(this.m_ControlLayout.Fill.ShowShadow ? this.m_ControlLayout.Fill.ShadowDepth : 0);
				if (dWidth >= 0)
				{
					foreach (TextRegion oFooter in oFooters)
					{
						Size oTextSize = oFooter.RegionSize;
						oFooter.SetMaxTextSize(new Size(dWidth, oTextSize.Height));
						// Each footer moves up by its own height before being placed, so the first
						// footer sits lowest and later ones stack above it.
						y -= oTextSize.Height;
						oFooter.InvalidateVisual();
						oFooter.Arrange(new Rect(x, y, oFooter.RegionSize.Width, oTextSize.Height));
						Canvas.SetLeft(oFooter, x);
						Canvas.SetTop(oFooter, y);
						y2 = y2 + oFooter.RegionSize.Height;
					}
				}
				double dTotalRight = dWidth;
				y = y1;
				// Chart band, clamped at zero; e.g. Height 300, y1 40, y2 30 gives a band height
				// of 230.
				Size oSize = new Size(
					Math.Max(0, dTotalRight),
					Math.Max(0, this.m_Size.Height - y1 - y2));
				double dMaxRight = 0;
				// first pass to measure max right shift
				foreach (ChartRegion oRegion in oCharts)
				{
					// Layout Location and Size are percentages of the band: Location.X 10 on a
					// 365-wide band places the region at x + 36.5.
					Point oLocation = new Point(x + oRegion.Chart.Layout.Location.X * oSize.Width / 100.0,
						y + oRegion.Chart.Layout.Location.Y * oSize.Height / 100.0);
					Size oChartSize = oRegion.Chart.Layout.Size;
					Size oRegionSize = new Size(oChartSize.Width * oSize.Width / 100.0,
						oRegion.Chart.Layout.Size.Height * oSize.Height / 100.0);
					oRegion.Width = oRegionSize.Width;
					oRegion.Height = oRegionSize.Height;

					oRegion.InvalidateVisual();
					oRegion.Arrange(new Rect(oLocation.X, oLocation.Y, oRegionSize.Width, oRegionSize.Height));

					// The first pass arranges each region at its percentage position so
					// AlignRectangle is current, then records the largest left margin, width or
					// right margin depending on alignment; with None, dMaxRight stays 0.
					switch (m_Charts.ControlLayout.ChartVerticalAlignment)
					{ 
						case ChartVerticalAlignment.Left:
							Rect r = oRegion.AlignRectangle;
							dMaxRight = Math.Max(r.X, dMaxRight);
							break;
						case ChartVerticalAlignment.Center:
							dMaxRight = Math.Max(oRegion.Width, dMaxRight);
							break;
						case ChartVerticalAlignment.Right:
							dMaxRight = Math.Max(oRegion.Width - 
								oRegion.AlignRectangle.X - oRegion.AlignRectangle.Width, dMaxRight);
							break;
					}
				}
				foreach (ChartRegion oRegion in oCharts)
				{
					Size oChartSize = oRegion.Chart.Layout.Size;
					Size oRegionSize = new Size(oChartSize.Width * oSize.Width / 100.0, 
						oRegion.Chart.Layout.Size.Height * oSize.Height / 100);
					// An alignment value not matched below leaves the region at (0, 0).
					Point oLocation = new Point();
					switch (m_Charts.ControlLayout.ChartVerticalAlignment)
					{ 
						case ChartVerticalAlignment.None:
							oLocation = new Point(x + oRegion.Chart.Layout.Location.X * oSize.Width / 100.0,
								y + oRegion.Chart.Layout.Location.Y * oSize.Height / 100.0);
							break;
						case ChartVerticalAlignment.Left:
							// Lines up every region's AlignRectangle left edge at x + dMaxRight;
							// e.g. margins 20 and 35 give dMaxRight 35, moving the first region to
							// x + 15 and the second to x.
							oLocation = new Point(x + dMaxRight - oRegion.AlignRectangle.X,
								y + oRegion.Chart.Layout.Location.Y * oSize.Height / 100.0);
							break;
						case ChartVerticalAlignment.Center:
							// Centres each region relative to the widest one; the vertical
							// position stays the percentage value in every aligned case.
							oLocation = new Point(x + (dMaxRight - oRegion.Width) / 2,
								y + oRegion.Chart.Layout.Location.Y * oSize.Height / 100.0);
							break;
						case ChartVerticalAlignment.Right:
							// Lines up the right edges of the align rectangles by pushing regions
							// with smaller right margins further left from the band's right edge.
							oLocation = new Point(x + oSize.Width - oRegion.Width - 
								(dMaxRight - (oRegion.Width - oRegion.AlignRectangle.X - oRegion.AlignRectangle.Width)),
								y + oRegion.Chart.Layout.Location.Y * oSize.Height / 100.0);
							break;						
					}
					oRegion.Arrange(new Rect(oLocation.X, oLocation.Y, oRegionSize.Width, oRegionSize.Height));
					Canvas.SetLeft(oRegion, oLocation.X);
					Canvas.SetTop(oRegion, oLocation.Y);
				}
				
				oTitles.Clear();
				oFooters.Clear();
				oCharts.Clear();
			}
		}

		protected override Size ArrangeOverride(Size arrangeSize)
		{
			m_oDecorator.Fill = this.m_ControlLayout.Fill;
			// The decorator's shape is inset by BorderSize on each side and uses this.Width and
			// Height, while the decorator itself spans the full arrangeSize.
			m_oDecorator.ShapeParameters = new RectangleParameters(new Rect(
				this.m_ControlLayout.BorderSize, this.m_ControlLayout.BorderSize,
				this.Width - 2 * this.m_ControlLayout.BorderSize , this.Height - 2 * this.m_ControlLayout.BorderSize),
				this.m_ControlLayout.RadiusX, this.m_ControlLayout.RadiusY);
			m_oDecorator.Width = arrangeSize.Width;
			m_oDecorator.Height = arrangeSize.Height;
			m_oDecorator.InvalidateVisual();
			m_oDecorator.Arrange(new Rect(new Point(0, 0), arrangeSize));			
			Canvas.SetLeft(m_oDecorator, 0);
			Canvas.SetTop(m_oDecorator, 0);
			// The base arrangement runs after the decorator is placed; the given size is returned
			// unchanged.
			base.ArrangeOverride(arrangeSize);
			return arrangeSize;
		}
		#endregion BaseChartRegion implementations...

		public void AddTitle(object sender, RoutedEventArgs e)
		{
			this.m_Charts.ChartControl.SuspendChartLayout();
			// Creates the title through the Titles collection so UpdateRegion finds it there and
			// creates its TextRegion when it next runs; defaults are set while layout is
			// suspended.
			TextBlock oTextBlock = this.m_ControlLayout.Titles.CreateTitle();
			oTextBlock.Text = "New Title";
			oTextBlock.TextAlignment = TextAlignment.Center;
			oTextBlock.Style.Brush.Color = Colors.Black;
			oTextBlock.Style.FontSize = 14;
			this.m_Charts.ChartControl.ResumeChartLayout(true);
		}

		public void AddFooter(object sender, RoutedEventArgs e)
		{
			this.m_Charts.ChartControl.SuspendChartLayout();
			// Same as AddTitle but through the Footers collection, which places the new footer in
			// the bottom stack.
			TextBlock oTextBlock = this.m_ControlLayout.Footers.CreateTitle();
			oTextBlock.Text = "New Footer";
			oTextBlock.TextAlignment = TextAlignment.Center;
			oTextBlock.Style.Brush.Color = Colors.Black;
			oTextBlock.Style.FontSize = 14;
			this.m_Charts.ChartControl.ResumeChartLayout(true);
		}

	}
}
