/*
 * Draws a range area chart as one filled band for each pair of series. Both edges of a band are
 * read from the point grid m_oaLinePoints, which holds one column per series plus an extra column
 * at index SeriesList.Count. The constructor copies the Area settings and then calls UpdateRegion.
 * OnRender draws the base content and an optional zero line. For each pair it then builds a closed
 * figure that goes along the odd series, down at the last category and back along the even series,
 * with GetBasePoint filling in missing points.
 */
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Cylarel.Chart.ChartTypes
{
    /// <summary>
    /// RangeAreaChart has two lines of dots per category, high and low line, and default shows as an area between the lines
    /// </summary>
    class RangeAreaChart : BaseLineChart
    {
        /// <summary>
        /// Makes WPF look up the default style keyed by RangeAreaChart instead of the base class
        /// style.
        /// </summary>
        static RangeAreaChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeAreaChart), new FrameworkPropertyMetadata(typeof(RangeAreaChart)));
        }

        public RangeAreaChart(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Regions.Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
            // These values come from the Area section of the layout, the same section OnRender
            // reads directly for line width and spline tension.
            m_bShowDataPoints = m_Chart.Layout.ChartSpecific.Area.ShowDataPoints;
            m_dLineWidth = m_Chart.Layout.ChartSpecific.Area.LineWidth;
            m_bTransparentDataPoints = m_Chart.Layout.ChartSpecific.Area.TransparentDataPoints;

            // Called after the three fields above are assigned, so anything it reads from them
            // sees the Area values.
            UpdateRegion();
        }

        /// <summary>
        /// Returns the stored point for a category and series, with fallbacks when it is missing.
        /// An odd series falls back to its even partner at the same category, then to the extra
        /// column at index SeriesList.Count. An even series goes straight to that extra column. For
        /// example, with four series a missing point at series 3 tries series 2, then column 4. If
        /// the final choice is also empty, the cast to Point throws InvalidOperationException.
        /// </summary>
        private Point GetBasePoint(int aiCategory, int aiSeries)
        {
            Point? loP;

            loP = null;

            if (m_oaLinePoints[aiCategory, aiSeries].HasValue)
            {
                loP = m_oaLinePoints[aiCategory, aiSeries];
            }
            else if (aiSeries % 2 != 0)
            {
                if (m_oaLinePoints[aiCategory, aiSeries - 1].HasValue)
                {
                    loP = m_oaLinePoints[aiCategory, aiSeries - 1];
                }
                else
                {
                    loP = m_oaLinePoints[aiCategory, m_Layer.SeriesList.Count];
                }
            }
            else
            {
                loP = m_oaLinePoints[aiCategory, m_Layer.SeriesList.Count];
            }

            return (Point)loP;
        }

        /// <summary>
        /// The base arrangement runs before data points and labels are arranged.
        /// </summary>
        internal override void ArrangeElements()
        {
            base.ArrangeElements();
            ArrangeDataPointsAndLabels();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            // Nothing beyond the base content is drawn until the point grid exists.
            if (m_oaLinePoints != null)
            {
                // The zero line is drawn only when the scale spans zero, with a negative low end
                // and a positive calculated maximum. It is drawn before the bands, so they paint
                // over it.
                if ((m_Layer.LowScale < 0f) && (m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0f))
                {
                    DrawZeroLine(dc);
                }

                // Series are taken in pairs (liIndex, liIndex + 1), one band per pair. With six
                // series the bands use 0–1, 2–3 and 4–5, and each band takes its fill from the
                // even series.
                for (int liIndex = 0; liIndex < m_Layer.SeriesList.Count; liIndex += 2)
                {
                    PathGeometry loGeometry = new PathGeometry();
                    PathFigure loFigure = new PathFigure();
                    Dimension loDimension;
                    Fill loFill;
                    loDimension = GetSeriesByIndex(liIndex);
                    loFill = loDimension.Fill;

                    // The figure starts on the even series at category 0 and goes straight to the
                    // odd series at the same category, forming the band's first edge.
                    loFigure.StartPoint = GetBasePoint(0, liIndex);
                    loFigure.Segments.Add(new LineSegment(GetBasePoint(0, liIndex + 1), true));

                    // Straight segments are used when tension is zero or there are fewer than
                    // three categories, because each spline curve needs three consecutive points.
                    if (m_Chart.Layout.ChartSpecific.Area.SplineTension == 0 || m_Layer.Categories.Count < 3)
                    {
                        for (int liIndex2 = 0; liIndex2 < m_Layer.Categories.Count; liIndex2++)
                        {
                            // Categories with no odd-series point are skipped, so this edge runs
                            // directly between the neighbouring points that are present.
                            if (m_oaLinePoints[liIndex2, liIndex + 1].HasValue)
                            {
                                // Decrease Y so line doesn't go half way through point
                                Point p = (Point)m_oaLinePoints[liIndex2, liIndex + 1];
                                p = DecreaseY(p, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);
                                loFigure.Segments.Add(new LineSegment(p, true));
                            }
                        }

                        // Walks back from the last category along the even series. GetBasePoint
                        // fills any gaps, so every category adds a point, and these points are not
                        // passed through DecreaseY.
                        for (int liIndex2 = m_Layer.Categories.Count - 1; liIndex2 >= 0; liIndex2--)
                        {
                            Point p = GetBasePoint(liIndex2, liIndex);
                            loFigure.Segments.Add(new LineSegment(p, true));
                        }
                        // Closing adds the final segment back to the start point at category 0.
                        loFigure.IsClosed = true;
                    }
                    else
                    {
                        // For splines, we rely on the algorithm which relies on passing the previous two points and the next point to 
                        // calculate the control points. The first and last point aren't on the line so we add temp points to bend the
                        // line appropriately.
                        Point[][] laControlPoints = new Point[m_Layer.Categories.Count][];
                        // Holds the first control point of the next curve, reflected from the
                        // previous curve's second control point.
                        Point loTempPoint = new Point();

                        // First line point, any non-null points should be drawn
                        for (int liIndex2 = 0; liIndex2 < m_Layer.Categories.Count - 2; liIndex2++)
                        {
                            Point p;
                            Point p1;
                            Point p2;

                            // Unlike the straight branch, missing odd-series points are replaced
                            // through GetBasePoint rather than skipped, since every curve needs
                            // three points.
                            if (m_oaLinePoints[liIndex2, liIndex + 1].HasValue)
                            {
                                p = (Point)m_oaLinePoints[liIndex2, liIndex + 1];
                            }
                            else
                            {
                                p = GetBasePoint(liIndex2, liIndex + 1);
                            }

                            if (m_oaLinePoints[liIndex2 + 1, liIndex + 1].HasValue)
                            {
                                p1 = (Point)m_oaLinePoints[liIndex2 + 1, liIndex + 1];
                            }
                            else
                            {
                                p1 = GetBasePoint(liIndex2 + 1, liIndex + 1);
                            }

                            if (m_oaLinePoints[liIndex2 + 2, liIndex + 1].HasValue)
                            {
                                p2 = (Point)m_oaLinePoints[liIndex2 + 2, liIndex + 1];
                            }
                            else
                            {
                                p2 = GetBasePoint(liIndex2 + 2, liIndex + 1);
                            }

                            // The same DecreaseY adjustment as in the straight branch is applied
                            // to all three points before control points are computed.
                            p = DecreaseY(p, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);
                            p1 = DecreaseY(p1, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);
                            p2 = DecreaseY(p2, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);

                            if (liIndex2 > 0)
                            {
                                // Reflecting the previous curve's second control point through p
                                // keeps the tangent continuous at the join. For example, p =
                                // (10,20) and a previous control point of (6,18) give (14,22).
                                loTempPoint = p + (p - laControlPoints[liIndex2 - 1][1]);
                            }
                            laControlPoints[liIndex2] = GetBezierControlPoints(p, p1, p2, m_Chart.Layout.ChartSpecific.Area.SplineTension, true);
                            // The first curve has no earlier curve to reflect, so it keeps the
                            // control point GetBezierControlPoints computed. Later curves
                            // overwrite slot 0 with the reflected point.
                            if (liIndex2 == 0)
                            {
                                loTempPoint = laControlPoints[liIndex2][0];
                            }
                            laControlPoints[liIndex2][0] = loTempPoint;
                            // Each pass ends a curve at p1. With four categories the loop reaches
                            // categories 1 and 2, and the block below adds category 3.
                            loFigure.Segments.Add(new BezierSegment(
                                laControlPoints[liIndex2][0],
                                laControlPoints[liIndex2][1],
                                p1,
                                true));
                        }

                        // Pass the last three points to generate the second to last line point
                        {
                            Point p;
                            Point p1;
                            Point p2;

                            // The last curve uses the final three categories, passes false instead
                            // of true to GetBezierControlPoints, and ends at p2, the last
                            // category.
                            if (m_oaLinePoints[m_Layer.Categories.Count - 3, liIndex + 1].HasValue)
                            {
                                p = (Point)m_oaLinePoints[m_Layer.Categories.Count - 3, liIndex + 1];
                            }
                            else
                            {
                                p = GetBasePoint(m_Layer.Categories.Count - 3, liIndex + 1);
                            }

                            if (m_oaLinePoints[m_Layer.Categories.Count - 2, liIndex + 1].HasValue)
                            {
                                p1 = (Point)m_oaLinePoints[m_Layer.Categories.Count - 2, liIndex + 1];
                            }
                            else
                            {
                                p1 = GetBasePoint(m_Layer.Categories.Count - 2, liIndex + 1);
                            }

                            if (m_oaLinePoints[m_Layer.Categories.Count - 1, liIndex + 1].HasValue)
                            {
                                p2 = (Point)m_oaLinePoints[m_Layer.Categories.Count - 1, liIndex + 1];
                            }
                            else
                            {
                                p2 = GetBasePoint(m_Layer.Categories.Count - 1, liIndex + 1);
                            }

                            p = DecreaseY(p, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);
                            p1 = DecreaseY(p1, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);
                            p2 = DecreaseY(p2, -1, liIndex + 1, m_Chart.Layout.ChartSpecific.Area.LineWidth);

                            // Reflects through p1, the join with the preceding curve, whose
                            // control points sit at index Count - 3.
                            loTempPoint = p1 + (p1 - laControlPoints[m_Layer.Categories.Count - 3][1]);
                            laControlPoints[m_Layer.Categories.Count - 2] = GetBezierControlPoints(p, p1, p2, m_Chart.Layout.ChartSpecific.Area.SplineTension, false);
                            laControlPoints[m_Layer.Categories.Count - 2][0] = loTempPoint;
                            loFigure.Segments.Add(new BezierSegment(
                                laControlPoints[m_Layer.Categories.Count - 2][0],
                                laControlPoints[m_Layer.Categories.Count - 2][1],
                                p2,
                                true));
                        }

                        // Down
                        loFigure.Segments.Add(new LineSegment(GetBasePoint(m_Layer.Categories.Count - 1, liIndex), true));

                        // The return edge repeats the forward pass on the even series, walking
                        // down from the last category. It reuses the control point array, and each
                        // read of slot liIndex2 + 1 finds a value written earlier in this same
                        // pass.
                        for (int liIndex2 = m_Layer.Categories.Count - 1; liIndex2 >= 2; liIndex2--)
                        {
                            Point p;
                            Point p1;
                            Point p2;

                            p = GetBasePoint(liIndex2, liIndex);
                            p1 = GetBasePoint(liIndex2 - 1, liIndex);
                            p2 = GetBasePoint(liIndex2 - 2, liIndex);

                            if (liIndex2 < m_Layer.Categories.Count - 1)
                            {
                                loTempPoint = p + (p - laControlPoints[liIndex2 + 1][1]);
                            }
                            laControlPoints[liIndex2] = GetBezierControlPoints(p, p1, p2, m_Chart.Layout.ChartSpecific.Area.SplineTension, true);
                            // The first backward curve has no successor to reflect, so it keeps
                            // its computed control point.
                            if (liIndex2 == m_Layer.Categories.Count - 1)
                            {
                                loTempPoint = laControlPoints[liIndex2][0];
                            }
                            laControlPoints[liIndex2][0] = loTempPoint;
                            loFigure.Segments.Add(new BezierSegment(
                                laControlPoints[liIndex2][0],
                                laControlPoints[liIndex2][1],
                                p1,
                                true));
                        }

                        // Finish
                        {
                            Point p;
                            Point p1;
                            Point p2;

                            // Finishes with categories 2, 1 and 0, so the curve ends at the
                            // figure's start point.
                            p = GetBasePoint(2, liIndex);
                            p1 = GetBasePoint(1, liIndex);
                            p2 = GetBasePoint(0, liIndex);

                            // Slot 2 was written by the last pass of the backward loop, so the
                            // reflection through p1 joins smoothly with that curve.
                            loTempPoint = p1 + (p1 - laControlPoints[2][1]);
                            laControlPoints[1] = GetBezierControlPoints(p, p1, p2, m_Chart.Layout.ChartSpecific.Area.SplineTension, false);
                            laControlPoints[1][0] = loTempPoint;
                            loFigure.Segments.Add(new BezierSegment(
                                laControlPoints[1][0],
                                laControlPoints[1][1],
                                p2,
                                true));

                        }
                        loFigure.IsClosed = true;
                    }
                    loGeometry.Figures.Add(loFigure);
                    // The outline uses the fill colour made fully opaque, so a translucent band
                    // still gets a solid border.
                    Color loColor = loFill.Brush.Color;
                    loColor.A = 255;
                    SolidColorBrush loLineBrush = new SolidColorBrush(loColor);
                    Pen loPen = new Pen(loLineBrush, (double)m_Chart.Layout.ChartSpecific.Area.LineWidth);
                    // A miter limit of 1 keeps a miter no longer than half the stroke thickness,
                    // so sharp joins at steep spline turns are clipped instead of spiking.
                    loPen.LineJoin = PenLineJoin.Miter;
                    loPen.MiterLimit = 1;

                    // The fill brush comes from ChartRegionDecorator.GetBrush applied to the
                    // series fill, while the pen uses the plain opaque colour.
                    Brush loBrush = ChartRegionDecorator.GetBrush(loFill.Brush);
                    dc.DrawGeometry(loBrush, loPen, loGeometry);
                }
            }
        }
    }
}
