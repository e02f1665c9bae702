using System;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// One chart in the frame: its fill, and inside it the graph with the legend where the legend
	/// layout places it and the data grid under the plot.
	/// </summary>
	internal class ChartRegion : BaseChartRegion
	{
		private ChartRegionDecorator m_oDecorator;
		private GraphRegion m_oGraphRegion;
		private LegendRegion m_oLegendRegion;
		private DataGridRegion m_oDataGridRegion;

		static ChartRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ChartRegion), new FrameworkPropertyMetadata(typeof(ChartRegion)));
		}

		public ChartRegion(License aoLicense, Layouts.Chart aoChart)
			: base(aoLicense, aoChart)
		{
			UpdateRegion();
			m_Chart.AddRegion(this);
		}

		protected override void CreateContextMenuOnDemand()
		{
			if (ContextMenu == null)
			{
				ContextMenu = new ContextMenu();
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Fill));
			}
		}

		/// <summary>
		/// Builds the parts again: the fill behind, the graph, the legend unless its placement is
		/// None, and the data grid when it is shown.
		/// </summary>
		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			ClearChildRegions();
			ContextMenu = null;

			m_oDecorator = new ChartRegionDecorator(m_License, m_Chart);
			Children.Add(m_oDecorator);
			m_oGraphRegion = new GraphRegion(m_License, m_Chart);
			Children.Add(m_oGraphRegion);
			m_oLegendRegion = null;
			if (m_Chart.Layout.Legend.Placement != LegendPlacement.None)
			{
				m_oLegendRegion = new LegendRegion(m_License, m_Chart);
				Children.Add(m_oLegendRegion);
			}
			m_oDataGridRegion = null;
			if (m_Chart.Layout.DataGrid.Show)
			{
				m_oDataGridRegion = new DataGridRegion(m_License, m_Chart);
				Children.Add(m_oDataGridRegion);
			}
		}

		/// <summary>
		/// Places the fill, the legend at its side of the area inside the chart's border and shadow
		/// (or where it floats), the graph in what is left, and the data grid under the graph's plot,
		/// its value columns under the plot's width.
		/// </summary>
		internal override void ArrangeElements()
		{
			base.ArrangeElements();
			if (m_Size.Width <= 0 || m_Size.Height <= 0 || m_oGraphRegion == null)
			{
				return;
			}
			// The chart's fill spans the region, rounded by the chart's radii.
			m_oDecorator.Fill = m_Chart.Fill;
			m_oDecorator.ShapeParameters = new RectangleParameters(new Rect(m_Size), m_Chart.RadiusX, m_Chart.RadiusY);
			PlaceRegion(m_oDecorator, new Rect(m_Size));

			Fill loFill = m_Chart.Fill;
			Rect loInner = new Rect(0, 0, m_Size.Width, m_Size.Height);
			if (loFill.ShowShadow)
			{
				loInner.Width = Math.Max(0, loInner.Width - loFill.ShadowDepth);
				loInner.Height = Math.Max(0, loInner.Height - loFill.ShadowDepth);
			}
			if (loFill.ShowBorder)
			{
				loInner = loFill.Border.GetInnerRectangle(loInner, m_Chart.RadiusX, m_Chart.RadiusY);
			}
			Rect loGraph = loInner;

			if (m_oLegendRegion != null)
			{
				Size loSize = m_oLegendRegion.RegionSize;
				loSize = new Size(Math.Min(loSize.Width, loInner.Width), Math.Min(loSize.Height, loInner.Height));
				Point loPoint = new Point(loInner.X, loInner.Y);
				LegendPlacement lePlacement = m_Chart.Layout.Legend.Placement;
				if (lePlacement == LegendPlacement.Float)
				{
					Location loLocation = m_Chart.Layout.Legend.Location;
					if (loLocation.LocationType == LocationType.Percentage)
					{
						loPoint.Offset(loInner.Width * loLocation.X / 100, loInner.Height * loLocation.Y / 100);
					}
					else
					{
						loPoint.Offset(loLocation.X, loLocation.Y);
					}
				}
				else
				{
					// The placements after Float go side by side, Left, Right, Top and Bottom, each
					// at the start, the middle and the end of its side.
					int liPlacement = (int)lePlacement - (int)LegendPlacement.LeftTop;
					int liSide = liPlacement / 3;
					double ldAlignment = (liPlacement % 3) / 2.0;
					if (liSide < 2)
					{
						loGraph.Width = Math.Max(0, loGraph.Width - loSize.Width);
						if (liSide == 0)
							loGraph.X += loSize.Width;
						else
							loPoint.X = loInner.Right - loSize.Width;
						loPoint.Y += (loInner.Height - loSize.Height) * ldAlignment;
					}
					else
					{
						loGraph.Height = Math.Max(0, loGraph.Height - loSize.Height);
						if (liSide == 2)
							loGraph.Y += loSize.Height;
						else
							loPoint.Y = loInner.Bottom - loSize.Height;
						loPoint.X += (loInner.Width - loSize.Width) * ldAlignment;
					}
				}
				PlaceRegion(m_oLegendRegion, new Rect(loPoint, loSize));
			}

			double ldGridHeight = 0;
			if (m_oDataGridRegion != null)
			{
				m_oDataGridRegion.Width = loGraph.Width;
				ldGridHeight = Math.Min(m_oDataGridRegion.RegionSize.Height, loGraph.Height);
				loGraph.Height -= ldGridHeight;
			}
			PlaceRegion(m_oGraphRegion, loGraph);

			if (m_oDataGridRegion != null)
			{
				Rect loPlot = AlignRectangle;
				double ldLegendWidth = m_Chart.Layout.DataGrid.LegendInside ? m_oDataGridRegion.LegendCellSize.Width : 0;
				double ldLeft = (m_Chart.Layout.DataGrid.LegendInside && m_Chart.Layout.DataGrid.LegendLocation == TextAlignment.Left) ?
					Math.Max(loGraph.X, loPlot.X - ldLegendWidth) : loPlot.X;
				double ldWidth = Math.Min(loPlot.Width + ldLegendWidth, loInner.Right - ldLeft);
				PlaceRegion(m_oDataGridRegion, new Rect(ldLeft, loGraph.Bottom, Math.Max(0, ldWidth), ldGridHeight));
			}
		}

		private static void PlaceRegion(BaseChartRegion aoRegion, Rect aoRect)
		{
			aoRegion.Width = aoRect.Width;
			aoRegion.Height = aoRect.Height;
			aoRegion.InvalidateVisual();
			aoRegion.Arrange(aoRect);
			Canvas.SetLeft(aoRegion, aoRect.X);
			Canvas.SetTop(aoRegion, aoRect.Y);
		}

		public Layouts.Chart Chart
		{
			get { return m_Chart; }
		}

		/// <summary>
		/// The graph's plot in this region, by which the frame lines up the charts.
		/// </summary>
		public Rect AlignRectangle
		{
			get
			{
				Rect loPlot = m_oGraphRegion.PlotRectangle;
				double ldLeft = Canvas.GetLeft(m_oGraphRegion);
				double ldTop = Canvas.GetTop(m_oGraphRegion);
				loPlot.Offset(double.IsNaN(ldLeft) ? 0 : ldLeft, double.IsNaN(ldTop) ? 0 : ldTop);
				return loPlot;
			}
		}
	}
}
