using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Line chart: the values of a series joined by a line, straight or, with a spline tension,
	/// curved; a missing value breaks the line.
	/// </summary>
	class LineChart : BaseLineChart
	{
		static LineChart()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(LineChart), new FrameworkPropertyMetadata(typeof(LineChart)));
		}

		public LineChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
			// Read before UpdateRegion, which builds the data points by them.
			m_bShowDataPoints = m_Chart.Layout.ChartSpecific.Line.ShowDataPoints;
			m_dLineWidth = m_Chart.Layout.ChartSpecific.Line.LineWidth;
			m_bTransparentDataPoints = m_Chart.Layout.ChartSpecific.Line.TransparentDataPoints;

			UpdateRegion();
		}

		internal override void ArrangeElements()
		{
			base.ArrangeElements();
			ArrangeDataPointsAndLabels();
		}

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);

			if (m_oaLinePoints != null)
			{
				if (m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
					DrawZeroLine(dc);

				Line loLine = m_Chart.Layout.ChartSpecific.Line;
				for (int j = 0; j < m_Layer.SeriesList.Count; j++)
				{
					Pen loPen = new Pen(new SolidColorBrush(GetSeriesByIndex(j).Fill.Brush.Color), loLine.LineWidth);
					loPen.LineJoin = PenLineJoin.Round;
					PathGeometry loGeometry = new PathGeometry();
					List<Point> loRun = new List<Point>();
					// One figure a run of values; the step past the last category closes the last
					// run.
					for (int i = 0; i <= m_Layer.Categories.Count; i++)
					{
						if (i < m_Layer.Categories.Count && m_oaLinePoints[i, j] != null)
						{
							loRun.Add(DecreaseY(m_oaLinePoints[i, j].Value, -1, j, loLine.LineWidth));
						}
						else
						{
							if (loRun.Count > 1)
							{
								loGeometry.Figures.Add(CreateLineFigure(loRun, loLine.SplineTension));
							}
							loRun.Clear();
						}
					}
					dc.DrawGeometry(null, loPen, loGeometry);
				}
			}
		}

		/// <summary>
		/// A line through the points: with tension 0 straight segments, otherwise Bezier segments
		/// each curved by the point after it (the last by the one before it), the first control
		/// point of each mirroring the last one of the segment before, so the curve bends
		/// smoothly at every point.
		/// </summary>
		private PathFigure CreateLineFigure(List<Point> aoPoints, double adTension)
		{
			PathFigure loFigure = new PathFigure();
			loFigure.StartPoint = aoPoints[0];
			Point[] loaPrevious = null;
			for (int i = 1; i < aoPoints.Count; i++)
			{
				if (adTension == 0)
				{
					loFigure.Segments.Add(new LineSegment(aoPoints[i], true));
					continue;
				}
				Point[] loaControls;
				if (i + 1 < aoPoints.Count)
				{
					loaControls = GetBezierControlPoints(aoPoints[i - 1], aoPoints[i], aoPoints[i + 1], adTension, true);
				}
				else if (i > 1)
				{
					loaControls = GetBezierControlPoints(aoPoints[i - 2], aoPoints[i - 1], aoPoints[i], adTension, false);
				}
				else
				{
					loaControls = GetBezierControlPoints(aoPoints[i - 1], aoPoints[i], aoPoints[i], adTension, true);
				}
				if (loaPrevious != null)
				{
					loaControls[0] = aoPoints[i - 1] + (aoPoints[i - 1] - loaPrevious[1]);
				}
				loFigure.Segments.Add(new BezierSegment(loaControls[0], loaControls[1], aoPoints[i], true));
				loaPrevious = loaControls;
			}
			return loFigure;
		}
	}
}
