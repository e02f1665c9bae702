/*
 * Lays out and draws a bubble chart: one circular element region per category and series pair, and
 * optionally a value label beside each. UpdateRegion builds the element regions and labels once
 * until m_bIsUpdated is reset. It stores them in category-major lists, and ArrangeElements later
 * sizes and positions them from the point grid returned by PrepareLinePoints. Each bubble's
 * diameter grows linearly with its data value, from the Bubble layout's MinRadius to its
 * MaxRadius. ArrangeElements indexes the lists that UpdateRegion built, so the category and series
 * counts must not change between the two calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.ChartTypes
{
    internal class BubbleChart : ChartBase
    {
        /// <summary>
        /// Point grid indexed [category position, series position]; a null entry marks a pair with
        /// no point, whose bubble and label ArrangeElements leaves unarranged.
        /// </summary>
        private Point?[,] m_oaLinePoints;
        /// <summary>
        /// One region per category and series pair, category-major: the pair (i, j) sits at i *
        /// SeriesList.Count + j, which is the index ArrangeElements computes.
        /// </summary>
        private List<ElementRegion> m_oElementRegions = new List<ElementRegion>();
        /// <summary>
        /// Labels in the same order as m_oElementRegions; filled only when values or percentages
        /// are shown, and empty otherwise.
        /// </summary>
        private List<LabelRegion> m_oElementLabels = new List<LabelRegion>();

        static BubbleChart()
        {
            // Makes WPF look up the default style keyed by BubbleChart rather than by the base
            // type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BubbleChart),
              new FrameworkPropertyMetadata(typeof(BubbleChart)));
        }

        public BubbleChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
          : base(aoLicense, aoChart, aoLayer)
        {
        }

        /// <summary>
        /// Rebuilds the regions and labels only when m_bIsUpdated is false; a call with the flag
        /// already set does nothing.
        /// </summary>
        internal override void UpdateRegion()
        {
            //only do something, if not already in the state
            if (this.m_bIsUpdated == false)
            {
                base.UpdateRegion();
                // Clearing both lists before refilling keeps i * SeriesList.Count + j pointing at
                // the regions created in this pass.
                m_oElementRegions.Clear();
                m_oElementLabels.Clear();
                // Categories in the outer loop and series in the inner loop give the
                // category-major order that ArrangeElements relies on.
                for (int i = 0; i < m_Layer.Categories.Count; i++)
                {
                    Dimension loCategory = m_Layer.Categories[i];
                    for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                    {
                        Dimension loSeries = GetSeriesByIndex(j);
                        ElementRegion loElementRegion =
                          new ElementRegion(this.m_License, this.m_Chart, this.m_Layer, loCategory, loSeries);
                        m_oElementRegions.Add(loElementRegion);
                        this.Children.Add(loElementRegion);
                    }
                }
                if (this.m_Chart.Layout.Element.ShowValues || this.m_Chart.Layout.Element.ShowPercentages)
                {
                    //Label
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension loCategory = m_Layer.Categories[i];
                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            Dimension loSeries = GetSeriesByIndex(j);
                            //fetch the values from the chart
                            double ldValue = m_Layer.Data[loCategory.Index, loSeries.Index];
                            string lsValue = m_Layer.CreateElementValue(ldValue, loCategory, loSeries);
                            //create the label
                            LabelRegion loElementLabel =
                              new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
                            loElementLabel.Text = lsValue;
                            // The tooltip text, and the percentage it needs, is only computed when
                            // a tooltip format is set.
                            if (!String.IsNullOrEmpty(this.m_Chart.Layout.Values.Tooltip.Format))
                            {
                                double ldPercentage = m_Layer.CalculatePercentage(ldValue, loCategory, loSeries);
                                loElementLabel.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(
                                  loCategory.Title, loSeries.Title, ldValue, ldPercentage);
                            }
                            //store the label, has to be added to named list, as element region for proper placing
                            m_oElementLabels.Add(loElementLabel);
                            this.Children.Add(loElementLabel);
                        }
                    }
                }
                //inform we are in an updated state
                this.m_bIsUpdated = true;
            }
        }

        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // Skips layout when there are no series or the chart has no area yet, because the
            // point grid is computed from this size.
            if (m_Layer.SeriesList.Count > 0 && this.Height > 0 && this.Width > 0)
            {
                // Calculate the points
                m_oaLinePoints = PrepareLinePoints(new Size(this.Width, this.Height));

                Bubble loBubble = m_Chart.Layout.ChartSpecific.Bubble;

                //start with element region
                for (int i = 0; i < m_Layer.Categories.Count; i++)
                {
                    Dimension loCategory = m_Layer.Categories[i];
                    for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                    {
                        // A pair without a point gets no size or position in this pass.
                        if (m_oaLinePoints[i, j].HasValue)
                        {
                            Dimension loSeries = GetSeriesByIndex(j);
                            //fetch the values from the chart
                            double ldValue = m_Layer.Data[loCategory.Index, loSeries.Index];
                            //calculate the diameter per element depending on it's value
                            double diameter = 2 * (loBubble.MinRadius
                                                   + (loBubble.MaxRadius - loBubble.MinRadius)
                                                     * (ldValue - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin)
                                                     / (m_Layer.Scale));

                            //based on calculation, adjust each element
                            ElementRegion loElementRegion = m_oElementRegions[i * m_Layer.SeriesList.Count + j];
                            loElementRegion.Width = diameter;
                            loElementRegion.Height = diameter;

                            Point loLinePoint = m_oaLinePoints[i, j].Value;
                            // The top-left corner is the point minus the radius, clamped at 0 so a
                            // bubble never starts left of or above the chart.
                            Point loArrangePoint = new Point(Math.Max(loLinePoint.X - diameter / 2, 0), Math.Max(loLinePoint.Y - diameter / 2, 0));
                            // Pulls the bubble back inside the right edge: with Width 200, a point
                            // at X 190 and diameter 34, the corner 173 becomes 166. When the
                            // bubble is wider than the chart this is skipped and the clamped
                            // corner stays.
                            if (loArrangePoint.X > this.Width - diameter && this.Width - diameter > 0)
                                loArrangePoint.X = this.Width - diameter;
                            if (loArrangePoint.Y > this.Height - diameter && this.Height - diameter > 0)
                                loArrangePoint.Y = this.Height - diameter;

                            //only easy, as they are in the middle anyway
                            loElementRegion.Arrange(new Rect(loArrangePoint, new Size(diameter, diameter)));
                            Canvas.SetLeft(loElementRegion, loArrangePoint.X);
                            Canvas.SetTop(loElementRegion, loArrangePoint.Y);
                        }
                    }
                }
                // Second pass, run after all bubbles are placed. It repeats the diameter formula
                // so that each label clears its bubble's edge.
                if (this.m_Chart.Layout.Element.ShowValues || this.m_Chart.Layout.Element.ShowPercentages)
                {
                    //now finally, the label on the side
                    for (int i = 0; i < m_Layer.Categories.Count; i++)
                    {
                        Dimension loCategory = m_Layer.Categories[i];
                        for (int j = 0; j < m_Layer.SeriesList.Count; j++)
                        {
                            if (m_oaLinePoints[i, j].HasValue)
                            {
                                Dimension loSeries = GetSeriesByIndex(j);
                                //fetch the values from the chart
                                double ldValue = m_Layer.Data[loCategory.Index, loSeries.Index];
                                //calculate the diameter per element depending on it's value
                                double diameter = 2 * (loBubble.MinRadius
                                                       + (loBubble.MaxRadius - loBubble.MinRadius)
                                                         * (ldValue - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin)
                                                         / (m_Layer.Scale));

                                //first, receive label
                                LabelRegion loElementLabel = m_oElementLabels[i * m_Layer.SeriesList.Count + j];
                                Size loLabelSize = loElementLabel.RotatedSize;
                                Point loLinePoint = m_oaLinePoints[i, j].Value;
                                Point loArrangePoint = new Point(0, 0);
                                // The label goes just right of the bubble's edge unless it would
                                // pass Width; then it goes left of the bubble, clamped at 0.
                                loArrangePoint.X = loLinePoint.X + diameter / 2 + loLabelSize.Width > this.Width
                                                     ? Math.Max(loLinePoint.X - diameter / 2 - loLabelSize.Width, 0)
                                                     : loLinePoint.X + diameter / 2;
                                // Centres the label vertically on the point, then keeps it between
                                // 0 and Height minus the label height when the label fits.
                                loArrangePoint.Y = Math.Max(loLinePoint.Y - loLabelSize.Height / 2, 0);

                                if (loArrangePoint.Y > this.Height - loLabelSize.Height && this.Height - loLabelSize.Height > 0)
                                    loArrangePoint.Y = this.Height - loLabelSize.Height;

                                // ShowLabel is indexed by the Original dimension's Index when
                                // there is one, otherwise by the dimension's own Index.
                                int loCategoryIndex = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                                int loSeriesIndex = loSeries.Original != null ? loSeries.Original.Index : loSeries.Index;
                                //pass it to the base class for further calculations
                                ArrangeElementLabel(m_Chart.Data.ShowLabel[loCategoryIndex, loSeriesIndex],
                                                     loElementLabel, loArrangePoint, loLabelSize,
                                                    m_Chart.Layout.Element.ElementLabel.Rotation);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (m_Layer.SeriesList.Count > 0)
            {
                // The zero line is drawn only when LowScale is negative and CalculatedMax is
                // positive.
                if (m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
                {
                    DrawZeroLine(dc);
                }
            }
        }

    }
}
