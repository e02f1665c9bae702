using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Base of the 2D chart types: the region of the plot in which one layer's elements, lines
	/// and labels are drawn. GraphRegion sizes it to the plot and arranges it; the chart type
	/// builds its element regions in UpdateRegion and places them in ArrangeElements by the
	/// layer's scale.
	/// </summary>
	internal class ChartBase : BaseChartRegion
	{
		/// <summary>
		/// Layer whose series, data and scale the chart draws.
		/// </summary>
		protected Layer m_Layer;

		static ChartBase()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ChartBase), new FrameworkPropertyMetadata(typeof(ChartBase)));
		}

		public ChartBase(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: this(aoLicense, aoChart, aoLayer, true)
		{
		}

		/// <summary>
		/// With abUpdateRegion false the regions are not built here: the derived chart type reads
		/// its settings first and then calls UpdateRegion itself.
		/// </summary>
		public ChartBase(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, bool abUpdateRegion)
			: base(aoLicense, aoChart)
		{
			m_Layer = aoLayer;
			if (abUpdateRegion)
			{
				UpdateRegion();
			}
		}

		/// <summary>
		/// Disposes and removes the regions of the previous build.
		/// </summary>
		internal override void UpdateRegion()
		{
			ClearChildRegions();
			base.UpdateRegion();
		}

		/// <summary>
		/// Stacked types take their series last first, so the first series is drawn on top.
		/// </summary>
		protected Dimension GetSeriesByIndex(int aiSeries)
		{
			if (Layout.TypeIsStackedChart(m_Layer.ChartType))
			{
				return m_Layer.SeriesList[m_Layer.SeriesList.Count - aiSeries - 1];
			}
			return m_Layer.SeriesList[aiSeries];
		}

		/// <summary>
		/// Clamps a value to the scale: to CalculatedMax when that is not negative, to the set Min
		/// and to the NegativeMin.
		/// </summary>
		protected double ScaleValue(double adValue)
		{
			Scale loScale = m_Layer.ScaleAndGrid.Scale;
			double ldValue = adValue;
			ldValue = (ldValue >= loScale.CalculatedMax && loScale.CalculatedMax >= 0) ? loScale.CalculatedMax : ldValue;
			ldValue = (ldValue < loScale.CalculatedMin && loScale.MinPresent) ? loScale.CalculatedMin : ldValue;
			ldValue = (ldValue < loScale.NegativeMin && loScale.NegativeMinPresent) ? loScale.NegativeMin : ldValue;
			return ldValue;
		}

		/// <summary>
		/// The point of every value in the chart's size, [category, series] in the order of
		/// GetSeriesByIndex, in the middle of its category's slot; null for a missing value, and
		/// for a stacked value over a missing one. The extra last column holds each category's
		/// point on the zero line, the base an area is closed along.
		/// </summary>
		protected virtual Point?[,] PrepareLinePoints(Size aoSize)
		{
			int liCategories = m_Layer.Categories.Count;
			int liSeries = m_Layer.SeriesList.Count;
			Point?[,] loaPoints = new Point?[liCategories, liSeries + 1];
			double ldXDiff = aoSize.Width / liCategories;
			double ldOriginY = aoSize.Height + m_Layer.LowScale * aoSize.Height / m_Layer.Scale;
			bool lbStacked = Layout.TypeIsStackedChart(m_Layer.ChartType);

			for (int i = 0; i < liCategories; i++)
			{
				Dimension loCategory = m_Layer.Categories[i];
				double ldX = ldXDiff * (i + 0.5);
				loaPoints[i, liSeries] = new Point(ldX, ldOriginY);
				for (int j = 0; j < liSeries; j++)
				{
					double ldValue = m_Layer.Data[loCategory.Index, GetSeriesByIndex(j).Index];
					if (!double.IsNaN(ldValue))
					{
						ldValue = ScaleValue(ldValue);
						if (lbStacked && j > 0)
						{
							// A stacked value stands on the value before it.
							if (loaPoints[i, j - 1].HasValue)
							{
								loaPoints[i, j] = new Point(ldX, loaPoints[i, j - 1].Value.Y - ldValue * aoSize.Height / m_Layer.Scale);
							}
						}
						else
						{
							loaPoints[i, j] = new Point(ldX, aoSize.Height - (ldValue - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * aoSize.Height / m_Layer.Scale);
						}
					}
				}
			}
			return loaPoints;
		}

		/// <summary>
		/// The two control points of a Bezier segment through three points: forward, of the segment
		/// from aoP1 to aoP2; otherwise of the segment from aoP2 to aoP3. Each leaves its end along
		/// the line between that end's neighbours, by half the tension.
		/// </summary>
		protected Point[] GetBezierControlPoints(Point aoP1, Point aoP2, Point aoP3, double adSplineTension, bool abForward)
		{
			Point[] loPoints = new Point[2];
			if (abForward)
			{
				loPoints[0] = aoP1 + adSplineTension * 0.5 * (aoP2 - aoP1);
				loPoints[1] = aoP2 + adSplineTension * 0.5 * (aoP1 - aoP3);
			}
			else
			{
				loPoints[0] = aoP2 + adSplineTension * 0.5 * (aoP3 - aoP1);
				loPoints[1] = aoP3 + adSplineTension * 0.5 * (aoP2 - aoP3);
			}
			return loPoints;
		}

		/// <summary>
		/// Shows an element's label centred on the area given (the element, or the place beside a
		/// point), turned about its centre; hides it when its data point's label is off.
		/// </summary>
		protected void ArrangeElementLabel(bool abShowLabel, LabelRegion aoLabel, Point aoPosition, Size aoArea, double adRotation)
		{
			if (!abShowLabel)
			{
				aoLabel.Visibility = Visibility.Collapsed;
				return;
			}
			aoLabel.Visibility = Visibility.Visible;
			Size loSize = aoLabel.RegionSize;
			Point loPoint = new Point(aoPosition.X + (aoArea.Width - loSize.Width) / 2, aoPosition.Y + (aoArea.Height - loSize.Height) / 2);
			aoLabel.Width = loSize.Width;
			aoLabel.Height = loSize.Height;
			aoLabel.Arrange(new Rect(loPoint, loSize));
			Canvas.SetLeft(aoLabel, loPoint.X);
			Canvas.SetTop(aoLabel, loPoint.Y);
			aoLabel.RenderTransform = new RotateTransform(adRotation, loSize.Width / 2, loSize.Height / 2);
		}

		/// <summary>
		/// The element regions of the categories' values, category by category and series by
		/// series (the one of category i and series j at i * SeriesList.Count + j), and after all
		/// of them, so none covers a label, their value labels where the element layout shows
		/// values.
		/// </summary>
		protected void CreateElements(IEnumerable<Dimension> aoCategories, List<ElementRegion> aoRegions, List<LabelRegion> aoLabels)
		{
			aoRegions.Clear();
			aoLabels.Clear();
			foreach (Dimension loCategory in aoCategories)
			{
				foreach (Dimension loSeries in m_Layer.SeriesList)
				{
					ElementRegion loRegion = new ElementRegion(m_License, m_Chart, m_Layer, loCategory, loSeries);
					aoRegions.Add(loRegion);
					Children.Add(loRegion);
				}
			}
			if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
			{
				foreach (Dimension loCategory in aoCategories)
				{
					foreach (Dimension loSeries in m_Layer.SeriesList)
					{
						aoLabels.Add(CreateElementLabel(loCategory, loSeries));
					}
				}
			}
		}

		/// <summary>
		/// The label of one element's value, with the tooltip the values' layout prepares for it,
		/// added to the children.
		/// </summary>
		protected LabelRegion CreateElementLabel(Dimension aoCategory, Dimension aoSeries)
		{
			double ldValue = m_Layer.Data[aoCategory.Index, aoSeries.Index];
			LabelRegion loLabel = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
			loLabel.Text = m_Layer.CreateElementValue(ldValue, aoCategory, aoSeries);
			if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
			{
				loLabel.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(aoCategory.Title, aoSeries.Title, ldValue, m_Layer.CalculatePercentage(ldValue, aoCategory, aoSeries));
			}
			Children.Add(loLabel);
			return loLabel;
		}

		/// <summary>
		/// Whether the data shows the element's label, read by the original dimensions.
		/// </summary>
		protected bool IsLabelShown(Dimension aoCategory, Dimension aoSeries)
		{
			return m_Chart.Data.ShowLabel[(aoCategory.Original != null) ? aoCategory.Original.Index : aoCategory.Index,
				(aoSeries.Original != null) ? aoSeries.Original.Index : aoSeries.Index];
		}

		/// <summary>
		/// The line of value zero across the plot, in the axis's colour and width.
		/// </summary>
		protected void DrawZeroLine(DrawingContext aoDrawingContext)
		{
			Pen loPen = new Pen(new SolidColorBrush(m_Layer.ScaleAndGrid.AxisColor), m_Layer.ScaleAndGrid.AxisWidth);
			double ldZero = m_Layer.GetNumberDistance(new Size(Width, Height), 0);
			if (Layout.TypeIsVerticalValue(m_Layer.ChartType))
			{
				aoDrawingContext.DrawLine(loPen, new Point(0, Height - ldZero), new Point(Width, Height - ldZero));
			}
			else
			{
				aoDrawingContext.DrawLine(loPen, new Point(ldZero, 0), new Point(ldZero, Height));
			}
		}
	}
}
