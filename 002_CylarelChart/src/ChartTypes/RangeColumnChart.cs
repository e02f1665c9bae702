/*
 * Draws range columns: for each category, each consecutive pair of series gives one floating bar
 * spanning from the smaller to the larger of the two values. UpdateRegion builds one ElementRegion
 * per pair, and one LabelRegion per pair when values or percentages are shown, both in
 * category-major pair order. ArrangeElements walks the same pairs, scales both values into the
 * chart height, and sizes and positions each bar and its label by the shared pair index. OnRender
 * adds a zero line when the scale spans both sides of zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Ranged comparison of columns (or variables) one next to another. Compare ranges (series per two) in the column.
	/// </summary>
	class RangeColumnChart : ChartBase
	{
		static RangeColumnChart()
        {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RangeColumnChart), new FrameworkPropertyMetadata(typeof(RangeColumnChart)));
		}

		#region Private and protected members
		private System.Collections.Generic.List<ElementRegion> m_oElementRegions = new System.Collections.Generic.List<ElementRegion>();
		private System.Collections.Generic.List<LabelRegion> m_oElementLabels = new System.Collections.Generic.List<LabelRegion>();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new <see cref="RangeColumnChart">RangeColumnChart</see> object.
        /// </summary>
        /// <param name="aoLicense">The license</param>
        /// <param name="aoChart">The parent chart layout</param>
        /// <param name="aoLayer">The chart layer object with all the column or variable classes</param>
        public RangeColumnChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
		}
        #endregion

        #region Private/protected methods
        /// <summary>
        /// Create the child charting, label, and data point region collections.
        /// </summary>
        internal override void UpdateRegion()
        {
            // Unlike BaseLineChart, there is no once-only guard, so every call clears and rebuilds
            // the lists and adds new children.
            base.UpdateRegion();

            m_oElementRegions.Clear();
            m_oElementLabels.Clear();

            for (int i = 0; i < m_Layer.Categories.Count; i++)
            {
                Dimension oCategory = m_Layer.Categories[i];
                // Series are read in pairs (j, j+1), one range per pair. With an odd series count
                // the last, unpaired series is skipped.
                for (int j = 0; j + 1 < m_Layer.SeriesList.Count; j += 2)
                {
                    // The region is tied to the first series of the pair, and that series' fill
                    // and original index are used for the bar and its label.
                    Dimension oSeries = m_Layer.SeriesList[j];

                    // make new data point
                    ElementRegion oElementRegion = new ElementRegion(m_License, m_Chart, m_Layer, oCategory, oSeries);
                    // One region per pair in category-major order, so it is found at i *
                    // (SeriesList.Count / 2) + j / 2. With 4 series, category 1 and j = 2 give
                    // 2 + 1 = 3.
                    m_oElementRegions.Add(oElementRegion);

                    Children.Add(oElementRegion);
                }
            }

            // Labels are only created when values or percentages are shown, and ArrangeElements
            // reads m_oElementLabels under the same condition.
            if(m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
            {
                for (int i = 0; i < m_Layer.Categories.Count; i++)
                {
                    Dimension oCategory = m_Layer.Categories[i];
                    for (int j = 0; j + 1 < m_Layer.SeriesList.Count; j += 2)
                    {
                        Dimension oSeries = m_Layer.SeriesList[j];

                        // get value
                        double dMinValue = m_Layer.Data[oCategory.Index, oSeries.Index];

                        Dimension oSeries2 = m_Layer.SeriesList[j + 1];
                        double dMaxValue = m_Layer.Data[oCategory.Index, oSeries2.Index];

                        // number or percentage
                        string sDataPointElementValue = m_Layer.CreateElementValue(dMinValue, oCategory, oSeries, dMaxValue);

                        // label width
                        LabelRegion oRegion = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
                        oRegion.Text = sDataPointElementValue;

                        // update the label tooltop if there is an object defined to prepare the output
                        if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
                        {
                            double dPercentage = m_Layer.CalculatePercentage(dMinValue, oCategory, oSeries);
                            // Each percentage is computed against its own series, so the tooltip
                            // shows one percentage for each end of the range.
                            double dPercentage2 =m_Layer.CalculatePercentage(dMaxValue, oCategory, oSeries2);
                            oRegion.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(oCategory.Title, oSeries.Title, 
                                dMinValue, dPercentage, oSeries2.Title, dMaxValue, dPercentage2);
                        }

                        // add new label region
                        m_oElementLabels.Add(oRegion);

                        Children.Add(oRegion);
                    }
                }
            }
        }

        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // With no categories this divides by zero, but then the loops below never run.
            double dColumnSpace = Width / (double) m_Layer.Categories.Count;
            // Each pair gets an equal share of MaxWidth of the column. With Width 400, 4
            // categories, 4 series and MaxWidth 0.8, dColumnSpace is 100 and each bar is 2 * 100 /
            // 4 * 0.8 = 40 wide.
            Size oMaxColumnSize = new Size(2 * dColumnSpace / m_Layer.SeriesList.Count * (double) m_Chart.Layout.ChartSpecific.Column.MaxWidth, 0);
            // This is the left margin inside the first column. It centres the bars: in the same
            // example it is 100 * 0.2 / 2 = 10.
            double dXSpace = dColumnSpace * (1 - (double) m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2;

            // arrange the regions and labels
            for (int i = 0; i < m_Layer.Categories.Count; i++)
            {
                Dimension oCategory = m_Layer.Categories[i];
                for (int j = 0; j + 1 < m_Layer.SeriesList.Count; j += 2)
                {
                    Dimension oSeries = m_Layer.SeriesList[j];
                    Dimension oSeries2 = m_Layer.SeriesList[j + 1];

                    // arrange the bar regions
                    ElementRegion oElementRegion = m_oElementRegions[i * (m_Layer.SeriesList.Count / 2) + j / 2];

                    // get value
                    double dValueMin = m_Layer.Data[oCategory.Index, oSeries.Index];
                    double dValueMax = m_Layer.Data[oCategory.Index, oSeries2.Index];

                    // A pair is skipped when either value is NaN or both are zero; its region
                    // keeps its previous arrangement.
                    if (!Double.IsNaN(dValueMin) && !Double.IsNaN(dValueMax) && (dValueMin != 0 || dValueMax != 0))
                    {
                        // get graph size
                        double dValueY1 = ScaleValue(Math.Min(dValueMin, dValueMax));
                        double dValueY2 = ScaleValue(Math.Max(dValueMin, dValueMax));

                        // Y grows downward, so the top edge comes from the larger scaled value.
                        // With LowScale 0, Scale 100, height 200 and scaled values 20 and 60, the
                        // top is 200 - 60 * 2 = 80 and the height is 40 * 2 = 80.
                        double dY = m_Size.Height - ((dValueY2 - m_Layer.LowScale) * m_Size.Height / m_Layer.Scale);
                        oMaxColumnSize.Height = Math.Abs(dValueY2 - dValueY1) * m_Size.Height / m_Layer.Scale;
                        
                        // For an even j, j * width / 2 equals the pair number times the width. In
                        // the example, pair 0 starts at 10 and pair 1 (j = 2) at 50, ending at 90.
                        Point oPoint = new Point(j * oMaxColumnSize.Width/2 + dXSpace, dY);

                        // Equal ends give zero height, so the bar is not arranged, but its label
                        // below is still placed.
                        if (oMaxColumnSize.Height > 0)
                        {
                            // update the bar tooltop if there is an object defined to prepare the output
                            if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
                            {
                                double dPercentage = m_Layer.CalculatePercentage(dValueMin, oCategory, oSeries);
                                double dPercentage2 = m_Layer.CalculatePercentage(dValueMax, oCategory, oSeries2);
                                oElementRegion.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(oCategory.Title, 
                                    oSeries.Title, dValueMin, dPercentage, oSeries2.Title, dValueMax, dPercentage2);
                            }

                            oElementRegion.Width = oMaxColumnSize.Width;
                            oElementRegion.Height = oMaxColumnSize.Height;
                            oElementRegion.Arrange(new Rect(oPoint, oMaxColumnSize));

                            Canvas.SetLeft(oElementRegion, oPoint.X);
                            Canvas.SetTop(oElementRegion, oPoint.Y);
                        }

                        // arrange the value regions
                        if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                        {
                            LabelRegion elementLabel = m_oElementLabels[i * (m_Layer.SeriesList.Count / 2) + j / 2];
                            // The label gets the bar's rectangle, reduced by the shadow depth in
                            // each dimension where the shadow applies and the dimension is larger
                            // than that depth.
                            Size oLabelSize = new Size(oMaxColumnSize.Width, oMaxColumnSize.Height);

                            double dDataPointShadowDepth = oSeries.Fill.ShadowDepth;
                            if (m_Chart.Layout.Element.ShowShadow || oSeries.Fill.ShowShadow)
                            {
                                if (oLabelSize.Width > dDataPointShadowDepth)
                                    oLabelSize.Width -= dDataPointShadowDepth;
                                if (oLabelSize.Height > dDataPointShadowDepth)
                                    oLabelSize.Height -= dDataPointShadowDepth;
                            }

                            int iCategoryOriginalIndex = (oCategory.Original != null) ? oCategory.Original.Index : oCategory.Index;
                            int iSeriesOriginalIndex = (oSeries.Original != null) ? oSeries.Original.Index : oSeries.Index;

                            // Label visibility is looked up with the first series of the pair.
                            ArrangeElementLabel(m_Chart.Data.ShowLabel[iCategoryOriginalIndex, iSeriesOriginalIndex], elementLabel, oPoint, oLabelSize, m_Chart.Layout.Element.ElementLabel.Rotation);
                        }
                    }
                }

                // Moves the margin on by one column, so the next category's bars start one
                // dColumnSpace further right.
                dXSpace += dColumnSpace;
            }
        }

        /// <summary>
        /// Draw additional lines.
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            // The zero line is drawn only when the scale runs below zero and its calculated
            // maximum is above zero.
            if (m_Layer.SeriesList.Count > 0 && m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
                DrawZeroLine(dc);
        }
        #endregion
    }
}
