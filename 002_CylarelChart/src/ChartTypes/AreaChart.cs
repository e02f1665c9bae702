/*
 * Draws an area chart layer as one closed, filled path per series, built on the line-chart base
 * class. The constructor copies the area settings from the chart layout and refreshes the region.
 * OnRender walks each series' plotted points in m_oaLinePoints and substitutes a base point
 * wherever a value is missing. It traces the top edge with straight segments or Bezier splines,
 * then returns along the bottom edge. In stacked spline charts the bottom edge reuses the control
 * points kept from the previous series, so series are drawn in index order.
 */
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Licensing;
namespace Cylarel.Chart.ChartTypes
{
	#region AreaChart
	//=================================
	// AREA
	//=================================
	internal class AreaChart : BaseLineChart
	{

		#region Constructors
		static AreaChart()
		{
			// Registers AreaChart as its own default style key, so WPF looks up a style keyed by
			// this type.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AreaChart), new FrameworkPropertyMetadata(typeof(AreaChart)));
		}
		public AreaChart(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Regions.Layer aoLayer)
			:
			base(aoLicense, aoChart, aoLayer)
		{
			// Area-specific display options are copied into the base-class fields before
			// UpdateRegion is called.
			m_bShowDataPoints = m_Chart.Layout.ChartSpecific.Area.ShowDataPoints;
			m_dLineWidth = m_Chart.Layout.ChartSpecific.Area.LineWidth;
			m_bTransparentDataPoints = m_Chart.Layout.ChartSpecific.Area.TransparentDataPoints;
			UpdateRegion();
		}
		#endregion


		#region Methods


		#region ArrangeControls
		internal override void ArrangeElements()
		{
			base.ArrangeElements();
			// Data points and labels are placed only after the base class has arranged its
			// elements.
			ArrangeDataPointsAndLabels();
		}
		#endregion

		#region GetBasePoint
		/// <summary>
		/// Returns the bottom-edge point for a category and series. In stacked types with aiSeries
		/// above 0, it searches downward for the nearest series that has a point in that category.
		/// For example, series 3 with series 2 null and series 1 set uses series 1's point. The
		/// result is shifted by DecreaseY with factor 1, the opposite sign of the -1 used for
		/// top-edge points in OnRender.
		/// </summary>
		private Point GetBasePoint(int aiCategory, int aiSeries)
		{
			Point? loBasePt = null;
			if (Cylarel.Chart.Layouts.Layout.TypeIsStackedChart(m_Layer.ChartType) && aiSeries > 0)
			{//Determine lower point
				for (int i = aiSeries - 1; i >= 0; i--)
				{//Find next lower none null point beneath
					if (m_oaLinePoints[aiCategory, i] != null)
					{
						loBasePt = m_oaLinePoints[aiCategory, i];
						break;
					}
				}
				if (loBasePt == null)
				{//Use base since no points are below
					// The column at SeriesList.Count, one past the last series, supplies the
					// baseline point.
					loBasePt = m_oaLinePoints[aiCategory, m_Layer.SeriesList.Count];
				}
			}
			else
			{
				loBasePt = m_oaLinePoints[aiCategory, m_Layer.SeriesList.Count];
			}
			// loBasePt.Value throws InvalidOperationException if the chosen baseline entry is
			// null.
			Point loShiftedPoint = DecreaseY(
				new Point(loBasePt.Value.X, loBasePt.Value.Y)
				, 1d
				, aiSeries
				, m_Chart.Layout.ChartSpecific.Area.LineWidth
			);
			return loShiftedPoint;
		}
		#endregion

		#region OnRender
		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);

			if (m_oaLinePoints != null)
			{
				// The zero line is drawn only when the scale spans both negative and positive
				// values.
				if (m_Layer.LowScale < 0
					&& m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
				{
					DrawZeroLine(dc);
				}
				// Holds the spline control points of the most recently drawn series, which become
				// the lower edge of the next stacked series.
				Point[][] laLowerControlPoints = new Point[m_Layer.Categories.Count][];
				for (int i = 0; i < m_Layer.SeriesList.Count; i++)
				{//each series
					PathGeometry lPathGeom = new PathGeometry();
					PathFigure lPathFig = new PathFigure();
					Dimension oSeries = GetSeriesByIndex(i);
					Fill loFill = oSeries.Fill;

					// A tension of exactly zero, or fewer than three categories, selects straight
					// segments; otherwise Bezier splines are drawn.
					if (m_Chart.Layout.ChartSpecific.Area.SplineTension == 0 || m_Layer.Categories.Count < 3)
					{//Use Lines

						// Pairs j and j+1 give n-1 top segments for n categories. A missing value
						// drops the edge to the base point at that category.
						for (int j = 0; j < m_Layer.Categories.Count - 1; j++)
						{//Each category plot the line
							Point p1, p2;
							if (m_oaLinePoints[j, i] != null)
							{
								p1 = (Point)m_oaLinePoints[j, i];
							}
							else
							{
								p1 = GetBasePoint(j, i);
							}

							if (m_oaLinePoints[j + 1, i] != null)
							{
								p2 = (Point)m_oaLinePoints[j + 1, i];
							}
							else
							{
								p2 = GetBasePoint(j + 1, i);
							}
							p1 = DecreaseY(p1, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
							p2 = DecreaseY(p2, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
							if (lPathFig.Segments.Count == 0)
							{//must first move to the first point
								lPathFig.StartPoint = p1;
							}
							lPathFig.Segments.Add(new LineSegment(p2, true));
						}
						// The figure returns along the base points from the last category to the
						// first; IsClosed adds the final edge back to StartPoint.
						for (int k = m_Layer.Categories.Count - 1; k >= 0; k--)
						{//move back along the bottom
							Point loBasePt = GetBasePoint(k, i);
							lPathFig.Segments.Add(new LineSegment(loBasePt, true));
						}
						lPathFig.IsClosed = true;
					}
					else
					{//Use Splines

						// Entry j holds the two control points of the segment running from
						// category j to j+1.
						Point[][] laControlPoints = new Point[m_Layer.Categories.Count][];

						Point p0 = new Point(), p1, p2, p3;
						for (int j = 0; j < m_Layer.Categories.Count - 2; j++)
						{//Each category plot the line
							if (m_oaLinePoints[j, i] != null)
							{
								p1 = (Point)m_oaLinePoints[j, i];
							}
							else
							{
								p1 = GetBasePoint(j, i);
							}

							if (m_oaLinePoints[j + 1, i] != null)
							{
								p2 = (Point)m_oaLinePoints[j + 1, i];
							}
							else
							{
								p2 = GetBasePoint(j + 1, i);
							}

							if (m_oaLinePoints[j + 2, i] != null)
							{
								p3 = (Point)m_oaLinePoints[j + 2, i];
							}
							else
							{
								p3 = GetBasePoint(j + 2, i);
							}
							p1 = DecreaseY(p1, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
							p2 = DecreaseY(p2, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
							p3 = DecreaseY(p3, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
							if (lPathFig.Segments.Count == 0)
							{//must first move to the first point
								lPathFig.StartPoint = p1;
							}
							if (j > 0)
							{
								// The first control point mirrors the previous segment's second
								// control point through p1, keeping the tangent continuous. For
								// example, p1=(10,20) with a previous control point of (8,18)
								// gives p0=(12,22).
								p0 =
									p1 + ((p1 - laControlPoints[j - 1][1]));
							}
							laControlPoints[j] =
								GetBezierControlPoints(p1, p2, p3, m_Chart.Layout.ChartSpecific.Area.SplineTension, true);
							if (j == 0)
							{
								// The first segment keeps its own computed first control point
								// because it has no predecessor.
								p0 = laControlPoints[j][0];
							}
							laControlPoints[j][0] = p0;
							lPathFig.Segments.Add(new BezierSegment(laControlPoints[j][0], laControlPoints[j][1], p2, true));
						}

						//2nd to last segment
						if (m_oaLinePoints[m_Layer.Categories.Count - 3, i] != null)
						{
							p1 = (Point)m_oaLinePoints[m_Layer.Categories.Count - 3, i];
						}
						else
						{
							p1 = GetBasePoint(m_Layer.Categories.Count - 3, i);
						}
						if (m_oaLinePoints[m_Layer.Categories.Count - 2, i] != null)
						{
							p2 = (Point)m_oaLinePoints[m_Layer.Categories.Count - 2, i];
						}
						else
						{
							p2 = GetBasePoint(m_Layer.Categories.Count - 2, i);
						}

						if (m_oaLinePoints[m_Layer.Categories.Count - 1, i] != null)
						{
							p3 = (Point)m_oaLinePoints[m_Layer.Categories.Count - 1, i];
						}
						else
						{
							p3 = GetBasePoint(m_Layer.Categories.Count - 1, i);
						}
						p1 = DecreaseY(p1, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
						p2 = DecreaseY(p2, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
						p3 = DecreaseY(p3, -1, i, m_Chart.Layout.ChartSpecific.Area.LineWidth);
						// The last top segment, from category n-2 to n-1, applies the same
						// mirroring through p2 and stores its control points at index n-2.
						p0 =
							p2 + ((p2 - laControlPoints[m_Layer.Categories.Count - 3][1]));

						laControlPoints[m_Layer.Categories.Count - 2] =
							GetBezierControlPoints(p1, p2, p3, m_Chart.Layout.ChartSpecific.Area.SplineTension, false);
						laControlPoints[m_Layer.Categories.Count - 2][0] = p0;
						lPathFig.Segments.Add(new BezierSegment(laControlPoints[m_Layer.Categories.Count - 2][0], laControlPoints[m_Layer.Categories.Count - 2][1], p3, true));


						//Move to bottom
						Point loBasePt = GetBasePoint(m_Layer.Categories.Count - 1, i);
						// A straight edge drops from the last top point to the last base point.
						lPathFig.Segments.Add(new LineSegment(loBasePt, true));

						// Traces the bottom edge backwards from category n-1 toward 1. The first
						// series and non-stacked types compute curves from three base points.
						// Stacked series above 0 instead take the previous series' segment from
						// k-1 to k, with its control points in reverse order.
						for (int k = m_Layer.Categories.Count - 1; k >= 2; k--)
						{
							p1 = GetBasePoint(k, i);
							p2 = GetBasePoint(k - 1, i);
							p3 = GetBasePoint(k - 2, i);

							if (i == 0 || !Cylarel.Chart.Layouts.Layout.TypeIsStackedChart(m_Layer.ChartType))
							{
								Point[] lpCp = GetBezierControlPoints(p1, p2, p3,
								  m_Chart.Layout.ChartSpecific.Area.SplineTension, true);

								lPathFig.Segments.Add(new BezierSegment(lpCp[0], lpCp[1], p2, true));
							}
							else//backwards to top of lower areaChart
							{
								lPathFig.Segments.Add(new BezierSegment(laLowerControlPoints[k - 1][1], laLowerControlPoints[k - 1][0], p2, true));
							}
						}
						//Position 0
						p1 = GetBasePoint(2, i);
						p2 = GetBasePoint(1, i);
						p3 = GetBasePoint(0, i);

						if (i == 0 || !Cylarel.Chart.Layouts.Layout.TypeIsStackedChart(m_Layer.ChartType))
						{
							Point[] loCp = GetBezierControlPoints(p1, p2, p3,
							  m_Chart.Layout.ChartSpecific.Area.SplineTension, false);

							// The control points are used in swapped order because this last
							// bottom segment runs toward category 0.
							lPathFig.Segments.Add(new BezierSegment(loCp[1], loCp[0], p3, true));


						}
						else//backwards to top of lower areaChart
						{
							lPathFig.Segments.Add(new BezierSegment(laLowerControlPoints[0][1], laLowerControlPoints[0][0], p3, true));
						}

						// Closing adds the edge from the base at category 0 back to the top start
						// point.
						lPathFig.IsClosed = true; //close figure

						//store in the entire array for reference by the stacked areaCharts
						for (int j = 0; j < m_Layer.Categories.Count; j++)
						{
							// Entry n-1 stays null because only segments 0 to n-2 were assigned.
							laLowerControlPoints[j] = laControlPoints[j];
						}

					}

					lPathGeom.Figures.Add(lPathFig);
					// The outline uses the series color with alpha forced to 255, so it stays
					// opaque even when the fill is translucent.
					Color loColor = loFill.Brush.Color; loColor.A = (byte)(255);
					SolidColorBrush loLineBrush = new SolidColorBrush(loColor);
					Pen loPen = new Pen(loLineBrush, m_Chart.Layout.ChartSpecific.Area.LineWidth);
					// A miter limit of 1 clips sharp corners at data points so they don't form
					// long spikes.
					loPen.LineJoin = PenLineJoin.Miter;
					loPen.MiterLimit = 1;
					Brush plotBrush = ChartRegionDecorator.GetBrush(loFill.Brush);
					dc.DrawGeometry(plotBrush, loPen, lPathGeom);
				}
			}
		}
		#endregion


		#endregion
	}
	#endregion
}
