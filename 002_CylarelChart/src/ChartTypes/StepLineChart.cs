/*
 * Draws a step-line chart on top of BaseLineChart. The constructor copies the StepLine layout
 * settings into the base fields before building regions. ArrangeElements fills the shared line
 * points, and OnRender strokes each series as horizontal-then-vertical segments, starting a new
 * figure at each missing point.
 */
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Line chart where the values of a series are connected by horizontal and vertical steps.
	/// </summary>
	class StepLineChart : BaseLineChart
	{
		static StepLineChart()
        {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(StepLineChart), new FrameworkPropertyMetadata(typeof(StepLineChart)));
		}

        #region Constructor
        /// <summary>
        /// Constructs a new <see cref="StepLineChart">StepLineChart</see> object.
        /// </summary>
        /// <param name="aoLicense">The license</param>
        /// <param name="aoChart">The parent chart layout</param>
        /// <param name="aoLayer">The chart layer object with all the column or variable classes</param>
        public StepLineChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
            // These must be set before UpdateRegion below, which reads the data-point flags when
            // it creates the regions.
            m_bShowDataPoints = m_Chart.Layout.ChartSpecific.StepLine.ShowDataPoints;
            m_dLineWidth = m_Chart.Layout.ChartSpecific.StepLine.LineWidth;
            m_bTransparentDataPoints = m_Chart.Layout.ChartSpecific.StepLine.TransparentDataPoints;

            UpdateRegion();
		}
        #endregion

        #region Private/protected methods
        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // Fills m_oaLinePoints, which OnRender needs; until this runs, OnRender draws no
            // lines.
            ArrangeDataPointsAndLabels();
        }

        /// <summary>
        /// Draw the step lines.
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (m_oaLinePoints != null)
            {
                if (m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
                    DrawZeroLine(dc);

                // With a single category there is no step to draw, so only the optional zero line
                // appears.
                if (m_Layer.Categories.Count > 1)
                {
                    for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                    {
                        PathGeometry oGeometry = new PathGeometry();
                        PathFigure oFigure = new PathFigure();
                        bool bStartFigure = true;

                        Dimension oSeries = GetSeriesByIndex(j);
                        Fill oFill = oSeries.Fill;
                        SolidColorBrush oBrush = new SolidColorBrush(oFill.Brush.Color);
                        Pen oPen = new Pen(oBrush, m_Chart.Layout.ChartSpecific.StepLine.LineWidth);
                        oPen.LineJoin = PenLineJoin.Miter;
                        oPen.MiterLimit = 1;

                        Point oPreviousPoint = new Point();
                        for (int i = 0; i < m_Layer.Categories.Count; i++)
                        {
                            if (m_oaLinePoints[i, j] != null)
                            {
                                Point oPoint = m_oaLinePoints[i, j].Value;
                                // Shifts each point by the step-line width with sign -1; see
                                // DecreaseY for the cases.
                                oPoint = DecreaseY(oPoint, -1, j, m_Chart.Layout.ChartSpecific.StepLine.LineWidth);

                                if (bStartFigure)
                                {
                                    oFigure.StartPoint = oPoint;
                                    bStartFigure = false;
                                }
                                else
                                {
                                    // horizontal step followed by the vertical step
                                    oFigure.Segments.Add(new LineSegment(new Point(oPoint.X, oPreviousPoint.Y), true));
                                    // From a previous point (10, 50) to (30, 20), the path runs to
                                    // (30, 50) and then up to (30, 20).
                                    oFigure.Segments.Add(new LineSegment(oPoint, true));
                                }

                                oPreviousPoint = oPoint;
                            }
                            else
                            {
                                // missing value, start a new figure
                                oGeometry.Figures.Add(oFigure);
                                // A missing value ends the current figure, so the line breaks
                                // across the gap instead of bridging it.
                                oFigure = new PathFigure();
                                bStartFigure = true;
                            }
                        }

                        // Adds the last open figure, which the loop only closes when it meets a
                        // missing value.
                        oGeometry.Figures.Add(oFigure);
                        dc.DrawGeometry(null, oPen, oGeometry);
                    }
                }
            }
        }
        #endregion
    }
}
