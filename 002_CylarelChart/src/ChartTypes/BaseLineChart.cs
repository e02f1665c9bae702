/*
 * Provides the shared data-point and value-label handling for line-style charts such as
 * StepLineChart. A subclass sets m_bShowDataPoints, m_dLineWidth and m_bTransparentDataPoints,
 * then calls UpdateRegion. UpdateRegion builds one ElementRegion per category and series when
 * points are shown, and one LabelRegion per pair when values or percentages are shown, both stored
 * in category-major order. During arrange, ArrangeDataPointsAndLabels fills m_oaLinePoints through
 * PrepareLinePoints and places those children around each point, clamped to the chart bounds. The
 * subclass then reads m_oaLinePoints when rendering and uses DecreaseY to shift line points
 * vertically.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Base class for the line based chart types, like <see cref="StepLineChart"/>.
	/// </summary>
	class BaseLineChart : ChartBase
	{
		static BaseLineChart()
        {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseLineChart), new FrameworkPropertyMetadata(typeof(BaseLineChart)));
		}

		#region Private and protected members
		/// <summary>
		/// Indexed [category position, series position], the same i and j used in every loop here;
		/// an entry is null where a point is not to be drawn. It stays null until
		/// ArrangeDataPointsAndLabels runs with a non-empty layout.
		/// </summary>
		protected Point?[,] m_oaLinePoints;
		/// <summary>
		/// Read by UpdateRegion, so a subclass must set this, and the transparency flag below,
		/// before calling UpdateRegion.
		/// </summary>
		protected bool m_bShowDataPoints;
		protected bool m_bTransparentDataPoints;

		/// <summary>
		/// Both lists hold one entry per category and series, in category-major order, so the pair
		/// (i, j) is found at i * SeriesList.Count + j. With 3 series, category 2 and series 1 sit
		/// at index 7.
		/// </summary>
		protected System.Collections.Generic.List<ElementRegion> m_oElementRegions = new System.Collections.Generic.List<ElementRegion>();
		protected System.Collections.Generic.List<LabelRegion> m_oElementLabels = new System.Collections.Generic.List<LabelRegion>();
		/// <summary>
		/// Feeds the data-point size in ArrangeDataPointsAndLabels, which is Math.Max(6, 2 *
		/// width).
		/// </summary>
		protected double m_dLineWidth = 1;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new <see cref="BaseLineChart">BaseLineChart</see> object.
        /// </summary>
        /// <param name="aoLicense">The license</param>
        /// <param name="aoChart">The parent chart layout</param>
        /// <param name="aoLayer">The chart layer object with all the column or variable classes</param>
        public BaseLineChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer, false)		// specifies the pass-thru state
		{
		}
        #endregion

        #region Private/Protected methods
        /// <summary>
        /// Create the data point and series label collection.
        /// </summary>
        internal override void UpdateRegion()
        {
            // only create the regions once
            if (!m_bIsUpdated)
            {
                // Runs at most once per object, because m_bIsUpdated is set at the end of this
                // block and later calls skip the whole body while it stays set.
                base.UpdateRegion();

                // Emptied before refilling so the lists keep the i * SeriesList.Count + j layout
                // that ArrangeDataPointsAndLabels relies on.
                m_oElementRegions.Clear();
                m_oElementLabels.Clear();

                if (m_bShowDataPoints)
                {
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension oCategory = m_Layer.Categories[i];
                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            // Series are taken by position through GetSeriesByIndex rather than
                            // read straight from SeriesList.
                            Dimension oSeries = GetSeriesByIndex(j);

                            // make new data point
                            ElementRegion oElementRegion = new ElementRegion(m_License, m_Chart, m_Layer, oCategory, oSeries);
                            oElementRegion.TransparentDataPoints = m_bTransparentDataPoints;
                            m_oElementRegions.Add(oElementRegion);

                            // Adding the region to Children is what makes it part of the visual
                            // tree, where ArrangeDataPointsAndLabels later sizes and places it.
                            Children.Add(oElementRegion);
                        }
                    }
                }

                // A label is built for every category and series pair, even where no point will be
                // drawn, so label indexes line up with the region indexes.
                if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                {
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension oCategory = m_Layer.Categories[i];
                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            Dimension oSeries = GetSeriesByIndex(j);

                            // get value
                            double dValue = m_Layer.Data[oCategory.Index, oSeries.Index];

                            // number or percentage
                            string sDataPointElementValue = m_Layer.CreateElementValue(dValue, oCategory, oSeries);

                            // label width
                            LabelRegion oRegion = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
                            oRegion.Text = sDataPointElementValue;

                            // update the label tooltop if there is an object defined to prepare the output
                            if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
                            {
                                // Only computed when a tooltip format is set; otherwise the label
                                // keeps no tooltip text.
                                double dPercentage = m_Layer.CalculatePercentage(dValue, oCategory, oSeries);
                                oRegion.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(oCategory.Title, oSeries.Title, dValue, dPercentage);
                            }

                            // add new label region
                            m_oElementLabels.Add(oRegion);

                            Children.Add(oRegion);
                        }
                    }
                }
                // Later calls do nothing while this flag stays set.
                m_bIsUpdated = true;
            }
        }

        /// <summary>
        /// Returns a shifted copy of the point; Point is a struct, so the caller's value is
        /// unchanged. A point at or below the bottom edge moves up by half the line width.
        /// Otherwise, for stacked types where the series is not the last one or aiSign is 1, the
        /// point moves by aiSign times (Gap / 2 + width / 2). Otherwise a point at or above Y = 1
        /// moves down by half the width. aiLineWidth / 2 is integer division, so widths 2 and 3
        /// both give 1.
        /// </summary>
        protected Point DecreaseY(Point aoPoint, double aiSign, int aiSeries, int aiLineWidth)
        {
            if (aoPoint.Y > this.Height || IsClose(aoPoint.Y, this.Height))
            {
                aoPoint.Y -= aiLineWidth / 2;
            }
            else
            {
                // StepLineChart passes aiSign -1, so a stacked series that is not the last one
                // moves down, to larger Y.
                if (Layout.TypeIsStackedChart(m_Layer.ChartType) && (aiSeries < m_Layer.SeriesList.Count - 1 || aiSign == 1))
                {
                    aoPoint.Y -= aiSign * (m_Chart.Layout.Element.Gap / 2 + aiLineWidth / 2);
                }
                else if (aoPoint.Y < 1 || IsClose(aoPoint.Y, 1))
                {
                    aoPoint.Y += aiLineWidth / 2;
                }
            }

            return aoPoint;
        }

		/// <summary>
		/// Must run after the element has a size, since the points come from the current Width and
		/// Height. An unset Height or Width (NaN) fails the &gt; 0 test, and then nothing is
		/// arranged and m_oaLinePoints keeps its previous value.
		/// </summary>
		protected void ArrangeDataPointsAndLabels()
        {
            if (m_Layer.SeriesList.Count > 0 && Height > 0 && Width > 0)
            {
                // get data points, in chart coordinates
                m_oaLinePoints = PrepareLinePoints(new Size(Width, Height));
                // A line width of 1 gives 6; a width of 4 gives 8.
                double dDefaultPointSize = Math.Max(6, m_dLineWidth * 2);

                // draw point region
                if (m_bShowDataPoints)
                {
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension oCategory = m_Layer.Categories[i];

                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            Dimension oSeries = GetSeriesByIndex(j);

                            // The visibility tables are indexed by the original dimension's index
                            // when the category or series has an Original, and by its own index
                            // otherwise.
                            int iCategoryOriginalIndex = (oCategory.Original != null) ? oCategory.Original.Index : oCategory.Index;
                            int iSeriesOriginalIndex = (oSeries.Original != null) ? oSeries.Original.Index : oSeries.Index;
                            // Skipped regions are neither arranged nor positioned here.
                            if ((m_oaLinePoints[i, j] != null) && (m_Chart.Data.ShowDataPoint[iCategoryOriginalIndex, iSeriesOriginalIndex]))
                            {
                                // get size of data point
                                double dWidthHeight = dDefaultPointSize + ((oSeries.Fill.ShowShadow || m_Chart.Layout.Element.ShowShadow) ? oSeries.Fill.ShadowDepth : 0);

                                // get data region
                                ElementRegion oElementRegion = m_oElementRegions[i * m_Layer.SeriesList.Count + j];
                                oElementRegion.Width = dWidthHeight;
                                oElementRegion.Height = dWidthHeight;

                                // get point coordinates
                                Point oPoint = m_oaLinePoints[i, j].Value;
                                // Centres the square on the point, then clamps it into the chart.
                                // With Width 200, size 6 and X 199, the left edge becomes 196 and
                                // is then pulled back to 194. X 1 gives -2, which is raised to 0.
                                Point oDecreasedPoint = new Point(Math.Max(oPoint.X - dWidthHeight / 2, 0), Math.Max(oPoint.Y - dWidthHeight / 2, 0)); 
                                // The second test skips the right-edge clamp when the chart is
                                // narrower than the point, so the edge is not pushed below 0.
                                if (oDecreasedPoint.X > Width - dWidthHeight && Width - dWidthHeight > 0)
                                    oDecreasedPoint.X = Width - dWidthHeight;
                                if (oDecreasedPoint.Y > Height - dWidthHeight && Height - dWidthHeight > 0)
                                    oDecreasedPoint.Y = Height - dWidthHeight;

                                // arrange data point
                                oElementRegion.Arrange(new Rect(oDecreasedPoint, new Size(dWidthHeight, dWidthHeight)));

                                // place on canvas
                                Canvas.SetLeft(oElementRegion, oDecreasedPoint.X);
                                // The region is also arranged above, so its position is set both
                                // by Arrange and by the Canvas attached properties.
                                Canvas.SetTop(oElementRegion, oDecreasedPoint.Y);
                            }
                        }
                    }
                }

                // draw value region
                if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                {
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension oCategory = m_Layer.Categories[i];

                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            // Unlike the point loop, this loop does not check ShowDataPoint; label
                            // visibility is decided by the ShowLabel flag passed to
                            // ArrangeElementLabel.
                            if (m_oaLinePoints[i, j] != null)
                            {
                                Dimension oSeries = GetSeriesByIndex(j);

                                // get size of data point
                                double dWidthHeight = dDefaultPointSize + ((oSeries.Fill.ShowShadow || m_Chart.Layout.Element.ShowShadow) ? oSeries.Fill.ShadowDepth : 0);

                                LabelRegion oLabelRegion = m_oElementLabels[i * m_Layer.SeriesList.Count + j];
                                // Uses the rotated size so placement matches the label as it is
                                // drawn after rotation.
                                Size oLabelRegionSize = oLabelRegion.RotatedSize;

                                // get point coordinates
                                Point oPoint = m_oaLinePoints[i, j].Value;

                                // check left and right borders for label anchoring
                                Point oLabelPosition = new Point(0, 0);
                                // The label starts half a point to the right of the point; if it
                                // would cross the right edge it flips to the left side, clamped at
                                // 0. With Width 300, X 280, point size 6 and label width 40, 323
                                // exceeds 300, so X becomes 237.
                                oLabelPosition.X = (oPoint.X + dWidthHeight / 2 + oLabelRegionSize.Width > Width) ?
                                    Math.Max(oPoint.X - dWidthHeight / 2 - oLabelRegionSize.Width, 0) :
                                    oPoint.X + dWidthHeight / 2;
                                // Centred vertically on the point, with the top clamped at 0; the
                                // next test pulls it up from the bottom edge.
                                oLabelPosition.Y = Math.Max(oPoint.Y - oLabelRegionSize.Height / 2, 0);

                                // push up if label sits on the bottom
                                if (oLabelPosition.Y > Height - oLabelRegionSize.Height && Height - oLabelRegionSize.Height > 0)
                                    oLabelPosition.Y = Height - oLabelRegionSize.Height;

                                int iCategoryOriginalIndex = (oCategory.Original != null) ? oCategory.Original.Index : oCategory.Index;
                                int iSeriesOriginalIndex = (oSeries.Original != null) ? oSeries.Original.Index : oSeries.Index;

                                // Visibility comes from ShowLabel at the original indexes, so
                                // hidden labels are still passed in and handled there.
                                ArrangeElementLabel(m_Chart.Data.ShowLabel[iCategoryOriginalIndex, iSeriesOriginalIndex],
                                    oLabelRegion, oLabelPosition, oLabelRegionSize, m_Chart.Layout.Element.ElementLabel.Rotation);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
