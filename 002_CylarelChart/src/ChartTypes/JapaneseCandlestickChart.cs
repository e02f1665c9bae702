/*
 * Builds and draws a candlestick chart, with each candle fed by a group of four consecutive series
 * in the layer. UpdateRegion creates one ElementRegion per group and category, plus one
 * LabelRegion each when values or percentages are shown. ArrangeElements sizes and places those
 * regions as candle bodies, and OnRender draws the wicks and flat-body lines straight onto the
 * drawing context. Both later methods read the same data columns, clamp them to the scale bounds
 * and map them to Y in the same way. ArrangeElements looks up regions and labels by index j + (i /
 * 4) * Categories.Count, so it relies on the lists UpdateRegion filled.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Licensing;
using System.Windows.Controls;

#endregion

namespace Cylarel.Chart.ChartTypes
{
    /// <summary>
    /// Provides Japanese Candlestick Chart
    /// </summary>
    internal class JapaneseCandlestickChart : ChartBase
    {
        #region Constructors

        /// <summary>
        /// Initializes the <see cref="JapaneseCandlestickChart"/> class.
        /// </summary>
        static JapaneseCandlestickChart()
        {
            // Registers this type as its own default style key, so theme style lookup targets the
            // candlestick chart rather than ChartBase.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JapaneseCandlestickChart),
                                                                      new FrameworkPropertyMetadata(
                                                                          typeof(JapaneseCandlestickChart)));
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:JapaneseCandlestickChart"/> class.
        /// </summary>
        /// <param name="aoLicense">A license object.</param>
        /// <param name="aoChart">A chart object.</param>
        /// <param name="aoLayer">Chart layer.</param>
        public JapaneseCandlestickChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Candle bodies in group-major order: with 3 categories, the second group (i = 4) at
        /// category 2 sits at index 2 + 1 * 3 = 5.
        /// </summary>
        private List<ElementRegion> m_oElementRegions = new List<ElementRegion>();

        /// <summary>
        /// Value labels in the same order as m_oElementRegions, filled only when ShowValues or
        /// ShowPercentages is on.
        /// </summary>
        private List<LabelRegion> m_oElementLabels = new List<LabelRegion>();


        #region Methods

        /// <summary>
        /// Updates the region. Called from OnRender method.
        /// </summary>
        internal override void UpdateRegion()
        {
            // Once m_bIsUpdated is set, later calls skip the rebuild and keep the existing regions
            // and labels.
            if (!m_bIsUpdated)
            {
                base.UpdateRegion();

                // Both lists are emptied so their indexes restart at zero and match the loop order
                // used by ArrangeElements.
                m_oElementRegions.Clear();
                m_oElementLabels.Clear();

                int i, j;
                // The step of four makes every candle consume four series; GetSeriesByIndex(i)
                // returns the series that stands for the whole group.
                for (i = 0; i < m_Layer.SeriesList.Count; i += 4)
                {
                    Dimension loSeries = GetSeriesByIndex(i);

                    for (j = 0; j < m_Layer.Categories.Count; j++)
                    {
                        Dimension loCategory = m_Layer.Categories[j];

                        // Create a new ElementRegion for every chart element.
                        ElementRegion loElementRegion = new ElementRegion(m_License, m_Chart, m_Layer, loCategory, loSeries);

                        m_oElementRegions.Add(loElementRegion);

                        Children.Add(loElementRegion);
                    }
                }

                // Labels are created in the same nested order as the regions, so one index
                // addresses both lists.
                if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                {
                    for (i = 0; i < m_Layer.SeriesList.Count; i += 4)
                    {
                        Dimension loSeries = GetSeriesByIndex(i);

                        for (j = 0; j < m_Layer.Categories.Count; j++)
                        {
                            Dimension loCategory = m_Layer.Categories[j];

                            // The label value is read from the column of the group's
                            // representative series, not from the low, high, open or close
                            // offsets.
                            double ldData = m_Layer.Data[loCategory.Index, loSeries.Index];

                            string lsElementValue = m_Layer.CreateElementValue(ldData, loCategory, loSeries);

                            LabelRegion loElementLabel = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
                            loElementLabel.Text = lsElementValue;
                            m_oElementLabels.Add(loElementLabel);
                            Children.Add(loElementLabel);
                        }
                    }
                }

                // Marks the regions as built so the guard above skips the next call.
                m_bIsUpdated = true;
            }
        }

        /// <summary>
        /// Arranges the elements.
        /// </summary>
        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // With no series or a zero-sized area, nothing is arranged and the regions keep their
            // previous layout.
            if (m_Layer.SeriesList.Count > 0 &&
                Height > 0 &&
                Width > 0)
            {
                JapaneseCandlestick loJapaneseCandlestick = m_Chart.Layout.ChartSpecific.JapaneseCandlestick;

                // Calculate width of a chart element
                double elementWidth = Width / m_Layer.Categories.Count;

                // The body width is a MaxWidth fraction of the category slot; e.g. Width 600 over
                // 4 categories gives 150 per slot, and a MaxWidth of 0.8 gives 120.
                double lfShapeWidth = elementWidth * m_Chart.Layout.ChartSpecific.Column.MaxWidth;

                for (int i = 0; i < m_Layer.SeriesList.Count; i += 4)
                {
                    Dimension loCandlestickSeries = GetSeriesByIndex(i);
                    loCandlestickSeries.WorkShapeParameters = null;

                    // Starts at the centre of the first slot; with 150-wide slots, candles centre
                    // at 75, 225, 375 and 525.
                    double elementLeft = (double)elementWidth * 0.5;

                    for (int j = 0; j < m_Layer.Categories.Count; j++)
                    {
                        Dimension loCategory = m_Layer.Categories[j];

                        // Each value sits at the group start plus a configured offset; e.g. for
                        // the group at i = 4 with SeriesOpen 2, open is read from column 6.
                        double ldLow = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesLow];
                        double ldHigh = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesHigh];
                        double ldOpen = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesOpen];
                        double ldClose = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesClose];

                        // The unclamped values are kept for the tooltip, so it shows real data
                        // even when the drawn candle is cut at the scale bounds.
                        double ldOriginalLow = ldLow;
                        double ldOriginalHigh = ldHigh;
                        double ldOriginalOpen = ldOpen;
                        double ldOriginalClose = ldClose;

                        // If any of the four values is NaN, the candle is skipped entirely, but
                        // elementLeft still advances below.
                        if (!double.IsNaN(ldLow) &&
                            !double.IsNaN(ldHigh) &&
                            !double.IsNaN(ldOpen) &&
                            !double.IsNaN(ldClose))
                        {

                            // Raises values to the lower bound, using NegativeMin when it is
                            // present and CalculatedMin otherwise.
                            if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ||
                                m_Layer.ScaleAndGrid.Scale.MinPresent)
                            {
                                ldLow = Math.Max(ldLow, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldHigh = Math.Max(ldHigh, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldOpen = Math.Max(ldOpen, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldClose = Math.Max(ldClose, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                            }

                            // Caps values at CalculatedMax when a maximum is set.
                            if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
                            {
                                ldLow = Math.Min(ldLow, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldHigh = Math.Min(ldHigh, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldOpen = Math.Min(ldOpen, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldClose = Math.Min(ldClose, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                            }

                            // Maps a value to Y as Height - (v - LowScale - CalculatedMin) *
                            // Height / Scale + AxisWidth / 2; e.g. Height 200, Scale 100, LowScale
                            // 0, CalculatedMin 0, AxisWidth 2 and v 25 give 200 - 50 + 1 = 151, so
                            // larger values sit higher.
                            double llOpenY = m_Size.Height - (ldOpen - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;
                            double llCloseY = m_Size.Height - (ldClose - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;

                            // Open may lie above or below close, so the body's top and bottom come
                            // from the smaller and larger Y.
                            double llRectMinY = Math.Min(llOpenY, llCloseY);
                            double llRectMaxY = Math.Max(llOpenY, llCloseY);


                            // Do not draw rectangle when llRectMinY is equals to llRectMaxY , instead draw a horizontal line only
                            if (llRectMinY != llRectMaxY)
                            {
                                // When open and close map to the same Y, no body region is
                                // arranged here; OnRender draws a flat line instead.
                                ElementRegion loElementRegion = m_oElementRegions[j + (i / 4) * m_Layer.Categories.Count];
                                // A rising candle (open below close, after clamping) gets
                                // WhiteFill, while a falling or unchanged one gets BlackFill.
                                loElementRegion.ElementFill = ldOpen < ldClose ? loJapaneseCandlestick.WhiteFill : loJapaneseCandlestick.BlackFill;

                                //if tooltip's format is not null, assign tooptip text to the element.
                                if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
                                {
                                    // The tooltip arguments are passed in this order: category
                                    // title, series title, then the original low, high, open and
                                    // close.
                                    loElementRegion.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(new object[] { loCategory.Title, loCandlestickSeries.Title, ldOriginalLow, ldOriginalHigh, ldOriginalOpen, ldOriginalClose });
                                }

                                loElementRegion.Width = lfShapeWidth;
                                loElementRegion.Height = llRectMaxY - llRectMinY;
                                // The left edge is the slot centre minus half the body width; e.g.
                                // 75 - 60 = 15.
                                loElementRegion.Arrange(new Rect(new Point(elementLeft - lfShapeWidth / 2, llRectMinY), new Size(lfShapeWidth, llRectMaxY - llRectMinY)));
                                Canvas.SetLeft(loElementRegion, elementLeft - lfShapeWidth / 2);
                                Canvas.SetTop(loElementRegion, llRectMinY);
                            }

                            if (m_Chart.Layout.Element.ShowValues ||
                                m_Chart.Layout.Element.ShowPercentages)
                            {
                                LabelRegion loElementLabel = m_oElementLabels[j + (i / 4) * m_Layer.Categories.Count];
                                // ShowLabel is indexed by the original category and series when
                                // these Dimensions carry an Original, and by their own Index
                                // otherwise.
                                int lnOriginalCategoryIndex = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                                int lnOriginalSeriesIndex = loCandlestickSeries.Original != null ? loCandlestickSeries.Original.Index : loCandlestickSeries.Index;

                                // The label is placed against the body rectangle, whose height is
                                // zero for a flat candle.
                                ArrangeElementLabel(m_Chart.Data.ShowLabel[lnOriginalCategoryIndex, lnOriginalSeriesIndex], loElementLabel, new Point(elementLeft - lfShapeWidth / 2, llRectMinY), new Size(lfShapeWidth, llRectMaxY - llRectMinY), m_Chart.Layout.Element.ElementLabel.Rotation);
                            }

                        }
                        // Advancing even for skipped candles keeps later candles in their own
                        // slots.
                        elementLeft += elementWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the wicks, and the flat line for candles whose open and close coincide, with the
        /// same clamping and Y mapping as ArrangeElements.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (m_Layer.SeriesList.Count > 0 &&
                Height > 0 &&
                Width > 0)
            {
                JapaneseCandlestick loJapaneseCandlestick = m_Chart.Layout.ChartSpecific.JapaneseCandlestick;

                // One pen, built from ShadowColor and ShadowWidth, serves both wicks and the
                // flat-body line.
                Pen shadowPen = new Pen(new SolidColorBrush(loJapaneseCandlestick.ShadowColor), loJapaneseCandlestick.ShadowWidth);

                // Calculate width of a chart element
                double elementWidth = Width / m_Layer.Categories.Count;

                double lfShapeWidth = elementWidth * 0.8;

                for (int i = 0; i < m_Layer.SeriesList.Count; i += 4)
                {
                    Dimension loCandlestickSeries = GetSeriesByIndex(i);

                    double elementLeft = (double)elementWidth * 0.5;

                    for (int j = 0; j < m_Layer.Categories.Count; j++)
                    {
                        Dimension loCategory = m_Layer.Categories[j];

                        double ldLow = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesLow];
                        double ldHigh = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesHigh];
                        double ldOpen = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesOpen];
                        double ldClose = m_Layer.Data[loCategory.Index, i + loJapaneseCandlestick.SeriesClose];

                        if (!double.IsNaN(ldLow) &&
                            !double.IsNaN(ldHigh) &&
                            !double.IsNaN(ldOpen) &&
                            !double.IsNaN(ldClose))
                        {

                            if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ||
                                m_Layer.ScaleAndGrid.Scale.MinPresent)
                            {
                                ldLow = Math.Max(ldLow, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldHigh = Math.Max(ldHigh, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldOpen = Math.Max(ldOpen, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                                ldClose = Math.Max(ldClose, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
                            }

                            if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
                            {
                                ldLow = Math.Min(ldLow, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldHigh = Math.Min(ldHigh, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldOpen = Math.Min(ldOpen, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                                ldClose = Math.Min(ldClose, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
                            }

                            // llHighY holds the Y of the low value, which is the larger screen Y
                            // (the bottom end), and llLowY holds the Y of the high value (the top
                            // end).
                            double llHighY = m_Size.Height - (ldLow - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;
                            double llLowY = m_Size.Height - (ldHigh - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;

                            double llOpenY = m_Size.Height - (ldOpen - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;
                            double llCloseY = m_Size.Height - (ldClose - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * m_Size.Height / m_Layer.Scale + m_Layer.ScaleAndGrid.AxisWidth / 2;

                            double llRectMinY = Math.Min(llOpenY, llCloseY);
                            double llRectMaxY = Math.Max(llOpenY, llCloseY);

                            // Upper wick, from the high point down to the body top.
                            dc.DrawLine(shadowPen, new Point(elementLeft, llLowY), new Point(elementLeft, llRectMinY));
                            // Lower wick, from the body bottom down to the low point.
                            dc.DrawLine(shadowPen, new Point(elementLeft, llRectMaxY), new Point(elementLeft, llHighY));

                            // Equal open and close Y leave no body region, so a horizontal line
                            // marks the candle.
                            if (llRectMinY == llRectMaxY)
                            {
                                dc.DrawLine(shadowPen, new Point(elementLeft - lfShapeWidth / 2, llRectMaxY), new Point(elementLeft + lfShapeWidth / 2, llRectMaxY));
                            }
                        }

                        elementLeft += elementWidth;
                    }
                }
            }
        }
        #endregion
    }
}
