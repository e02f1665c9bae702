using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
    #region KagiChart class

    /// <summary>
    /// KagiChart - This element displays Kagi chart.  
    /// 
    /// Note that each series of data values occupies an individual Kagi block of lines.
    /// IF data points exist then they appear in the line elbow corners.
    /// If labels exist then they appear to the right of the data points.
    /// </summary>
    internal class KagiChart : BaseLineChart
    {
        /// <summary>
        /// Registers the default style key so the control template for this type is looked up by
        /// KagiChart rather than by the base line chart.
        /// </summary>
        static KagiChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(KagiChart), new FrameworkPropertyMetadata(typeof(KagiChart)));
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public KagiChart(
            License aoLicense,
            Layouts.Chart aoChart,
            Regions.Layer aoLayer) :
            base(
            aoLicense,
            aoChart,
            aoLayer)
        {
            // Settings are copied once at construction; later edits to the Kagi layout are not
            // seen through these fields, although ArrangeElements and OnRender read the layout
            // again directly.
            m_bShowDataPoints = m_Chart.Layout.ChartSpecific.Kagi.ShowDataPoints;
            m_dLineWidth = m_Chart.Layout.ChartSpecific.Kagi.LineWidth;
            m_bTransparentDataPoints = m_Chart.Layout.ChartSpecific.Kagi.TransparentDataPoints;
            UpdateRegion();
        }

        /// <summary>
        /// Arrange the chart
        /// </summary>
        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            if (m_Layer.SeriesList.Count > 0 &&
                Height > 0 && Width > 0)
            {
                // Points are rebuilt on every arrange, so a size change moves markers and lines
                // together; a null entry marks a category with no plotted point.
                m_oaLinePoints = PrepareLinePoints(new Size(Width, Height));

                Kagi loKagiSettings = m_Chart.Layout.ChartSpecific.Kagi;

                // Markers are at least 8 units and otherwise twice the line width, so a line width
                // of 6 gives 12-unit markers.
                double ldElementSize = Math.Max(8, m_Chart.Layout.ChartSpecific.Kagi.LineWidth * 2);

                //  Position data points, if any
                if (m_Chart.Layout.ChartSpecific.Kagi.ShowDataPoints == true
                    )
                {//  Draw series elements
                    for (int i = 0; i < m_Layer.SeriesList.Count; i++)
                    {
                        // Each series is walked on its own, so the colour state below restarts at
                        // every series and never carries over.
                        Dimension loSeries = GetSeriesByIndex(i);

                        // The previous value
                        double ldPreviousValue = m_Layer.Data[0, loSeries.Index];

                        // These values record the value that sets the color for the specific column.
                        double ldPreviousHigh = double.NaN;
                        // NaN means no reversal has been seen yet, so neither colour test can fire
                        // before the first turn.
                        double ldThickValue = double.NaN;

                        // The Sign is Negative (-1) when the values fall. Update initially
                        // in case values == values[0] which generate no kagi block, but set the color
                        int lnSign = m_Layer.Categories.Count > 1 && m_Layer.Data[0, loSeries.Index] > m_Layer.Data[1, loSeries.Index] ? -1 : 1;

                        // Go through all the categories - this is the main loop - being on the categories axis
                        Color loColor = (lnSign < 0) ? loKagiSettings.ThinColor : loKagiSettings.ThickColor;

                        // This loop must repeat the colour rules of OnRender step for step, or a
                        // marker's colour will differ from the line segment it sits on.
                        for (int j = 0; j < m_Layer.Categories.Count; j++)
                        {
                            // Skipping a missing point leaves ldPreviousValue unchanged, so the
                            // next comparison is made against the last plotted value.
                            if (m_oaLinePoints[j, i] == null)
                            {
                                continue;
                            }

                            Dimension loCategory = m_Layer.Categories[j];
                            // Data is read by the dimension's Index, not by j, so reordered or
                            // filtered categories still read their own value.
                            double ldCurrentValue = m_Layer.Data[loCategory.Index, loSeries.Index];

                            // Negative Kagi series, called thin
                            int lnLastSign = lnSign;
                            lnSign = ldPreviousValue > ldCurrentValue ? -1 : 1;

                            // A falling value only turns the line thin when it drops below the low
                            // stored at the last rise, e.g. after 10, 15, 12 the colour changes
                            // only once a value goes below 10.
                            if (lnSign == -1)
                            {
                                //  18-Jan-2008 - Fix: KAGI Chart Color Change Logic
                                if (!double.IsNaN(ldThickValue) && ldCurrentValue < ldThickValue)
                                {
                                    loColor = loKagiSettings.ThinColor;
                                }

                                // The first fall after a rise makes the value it fell from the
                                // high to beat; further falls keep both levels, since the low to
                                // break is set where the next rise starts.
                                if (!double.IsNaN(ldPreviousValue) && (lnLastSign != -1 || double.IsNaN(ldPreviousHigh)))
                                {
                                    ldPreviousHigh = ldPreviousValue;
                                }
                            }
                            else
                            {
                                //  18-Jan-2008 - Fix: KAGI Chart Color Change Logic
                                if (!double.IsNaN(ldPreviousHigh) && ldCurrentValue > ldPreviousHigh)
                                {
                                    loColor = loKagiSettings.ThickColor;
                                }

                                if (!double.IsNaN(ldPreviousValue) && (lnLastSign != 1 || double.IsNaN(ldThickValue)))
                                {
                                    ldThickValue = ldPreviousValue;
                                }
                            }

                            // Markers are placed only for values inside the scale; values above
                            // CalculatedMax or below the minimum for their sign get no marker, but
                            // the colour state above has still been updated for them.
                            if (ldCurrentValue <= m_Layer.ScaleAndGrid.Scale.CalculatedMax)
                            {
                                if (ldCurrentValue >= (ldCurrentValue < 0
                                    ? m_Layer.ScaleAndGrid.Scale.NegativeMin
                                    : m_Layer.ScaleAndGrid.Scale.CalculatedMin)
                                    )
                                {
                                    // Visibility flags are indexed by the original dimension when
                                    // this one is derived, so hiding a point follows the source
                                    // data rather than the display order.
                                    int lnCategoryValueIndex = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                                    int lnSeriesValueIndex = loSeries.Original != null ? loSeries.Original.Index : loSeries.Index;
                                    if (m_Chart.Data.ShowDataPoint[lnCategoryValueIndex, lnSeriesValueIndex])
                                    {
                                        // With shadows shown, the marker grows by the series
                                        // shadow depth so the shadow lies within the arranged box.
                                        double ldShadowDepth = ldElementSize + (m_Chart.Layout.Element.ShowShadow ? loSeries.Fill.ShadowDepth : 0);
                                        //  Info - 07-03-2007 - Using the HollowElement as the datapoint
                                        ElementRegion loHollowElement = m_oElementRegions[(j * m_Layer.SeriesList.Count) + i];
                                        loHollowElement.Width = ldShadowDepth;
                                        loHollowElement.Height = ldShadowDepth;
                                        // A fresh fill is made each arrange so the marker colour
                                        // follows the current Kagi state rather than the series
                                        // fill.
                                        loHollowElement.ElementFill = new Fill((ChartControl)null, (BaseLayoutComponent)null);
                                        loHollowElement.ElementFill.Brush.Color = loColor;

                                        Point loPoint = m_oaLinePoints[j, i].Value;

                                        // The marker is centred on the corner and then clamped
                                        // inside the canvas; the clamp to the far edge applies
                                        // only when the canvas is wider or taller than the marker.
                                        Point loElementPoint = new Point(
                                            Math.Max(loPoint.X - (ldShadowDepth / 2d), 0),
                                            Math.Max(loPoint.Y - (ldShadowDepth / 2d), 0));
                                        if (loElementPoint.X > Width - ldShadowDepth &&
                                            Width - ldShadowDepth > 0)
                                        {
                                            loElementPoint.X = Width - ldShadowDepth;
                                        }
                                        if (loElementPoint.Y > Height - ldShadowDepth &&
                                            Height - ldShadowDepth > 0)
                                        {
                                            loElementPoint.Y = Height - ldShadowDepth;
                                        }
                                        loHollowElement.Arrange(new Rect(loElementPoint,
                                            new Size(ldShadowDepth, ldShadowDepth)));

                                        // Canvas attached positions are set as well as Arrange, so
                                        // placement holds if a parent Canvas arranges the element
                                        // again.
                                        Canvas.SetLeft(loHollowElement, loElementPoint.X);
                                        Canvas.SetTop(loHollowElement, loElementPoint.Y);
                                    }
                                }
                            }
                            // Updated for every plotted point, even when no marker is drawn, so
                            // the colour logic sees the full sequence.
                            ldPreviousValue = ldCurrentValue;
                        }
                    }
                }

                //  Position label regions
                if (m_Chart.Layout.Element.ShowValues == true ||
                    m_Chart.Layout.Element.ShowPercentages == true)
                {
                    for (int j = 0; j < m_Layer.Categories.Count; j++)
                    {
                        Dimension loCategory = m_Layer.Categories[j];

                        for (int i = 0; i < m_Layer.SeriesList.Count; i++)
                        {
                            if (m_oaLinePoints[j, i] == null)
                            {
                                continue;
                            }

                            Dimension loSeries = GetSeriesByIndex(i);

                            // The same size as the marker, so the label starts just past the
                            // marker's edge.
                            double ldShadowDepth = ldElementSize + (m_Chart.Layout.Element.ShowShadow ? loSeries.Fill.ShadowDepth : 0);

                            LabelRegion loLabel = m_oElementLabels[(j * m_Layer.SeriesList.Count) + i];
                            Size loLabelSize = loLabel.RotatedSize;

                            //  Test for label going beyond Child Canvas edges and move to other side

                            Point loPoint = m_oaLinePoints[j, i].Value;

                            Point loLabelPoint = new Point(0, 0);
                            // The label goes to the right of the corner unless it would pass the
                            // right edge; it then flips to the left, no further than x = 0. For
                            // example, with width 100, corner x 90, marker 8 and label 30, it
                            // lands at 56.
                            loLabelPoint.X = loPoint.X + (ldShadowDepth / 2d) + loLabelSize.Width > Width
                                ? Math.Max(loPoint.X - (ldShadowDepth / 2d) - loLabelSize.Width, 0)
                                : loPoint.X + (ldShadowDepth / 2d);
                            // The label is centred vertically on the corner and clamped to the top
                            // and bottom edges in the same way as the markers.
                            loLabelPoint.Y = Math.Max(loPoint.Y - (loLabelSize.Height / 2d), 0);
                            if (loLabelPoint.Y > Height - loLabelSize.Height &&
                                Height - loLabelSize.Height > 0)
                            {
                                loLabelPoint.Y = Height - loLabelSize.Height;
                            }

                            int lnCategoryValueIndex = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                            int lnSeriesValueIndex = loSeries.Original != null ? loSeries.Original.Index : loSeries.Index;

                            // Arrangement is always called, even when the label is hidden, so the
                            // visibility flag is applied by ArrangeElementLabel.
                            ArrangeElementLabel(m_Chart.Data.ShowLabel[lnCategoryValueIndex, lnSeriesValueIndex], loLabel, loLabelPoint, loLabelSize,
                                m_Chart.Layout.Element.ElementLabel.Rotation);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draw the chart
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            base.OnRender(dc);

            if (m_oaLinePoints != null)
            {
                Kagi loKagiSettings = m_Chart.Layout.ChartSpecific.Kagi;

                // The zero line is drawn only when the scale crosses zero, that is, when it has
                // both negative and positive values.
                if (m_Layer.LowScale < 0 &&
                    m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0
                    //  28-03-2007 - Only draws the zero line if the position of zero is within the scale
                    )
                {
                    //  14-11-2007 - Altered this to draw zero line across the scale range
                    DrawZeroLine(dc);
                }

                {//  Draw the actual lines
                    for (int i = 0; i < m_Layer.SeriesList.Count; i++)
                    {
                        //  Create a path geometry for the "line"
                        PathGeometry loLine = new PathGeometry();
                        // Lines with one colour build up in one figure; each colour change draws
                        // the finished path and starts a new one.
                        PathFigure loFigure = new PathFigure();

                        Dimension loSeries = GetSeriesByIndex(i);

                        // The previous value
                        double ldPreviousValue = m_Layer.Data[0, loSeries.Index];

                        // These values record the value that sets the color for the specific column.
                        double ldPreviousHigh = double.NaN;
                        double ldThickValue = double.NaN;

                        // Point to move to previous value
                        Point loLastPointHigh = new Point(0, 0);
                        // These keep the pixel positions of the last high and low corners, so a
                        // colour change can split the vertical stroke at that level.
                        Point loLastPointLow = new Point(0, 0);

                        // The Sign is Negative (-1) when the values fall. Update initially
                        // in case values == values[0] which generate no kagi block, but set the color
                        int lnSign = m_Layer.Categories.Count > 1 && m_Layer.Data[0, loSeries.Index] > m_Layer.Data[1, loSeries.Index] ? -1 : 1;

                        // Go through all the categories - this is the main loop - being on the categories axis
                        Color loColor = (lnSign < 0) ? loKagiSettings.ThinColor : loKagiSettings.ThickColor;

                        // When true, a horizontal step to the new X is drawn before the vertical
                        // move; it is cleared after a split because the new figure already starts
                        // at the new X.
                        bool lbGoBack = true;
                        // Starts at 1 because each step joins the last plotted point to point j;
                        // categories with a null entry in m_oaLinePoints are skipped.
                        for (int j = 1; j < m_Layer.Categories.Count; j++)
                        {
                            Dimension loCategory = m_Layer.Categories[j];
                            double ldValue = m_Layer.Data[loCategory.Index, loSeries.Index];

                            if (m_oaLinePoints[j, i] == null)
                            {
                                continue;
                            }
                            int lnPrevious = j - 1;
                            while (lnPrevious >= 0 && m_oaLinePoints[lnPrevious, i] == null)
                            {
                                lnPrevious--;
                            }
                            if (lnPrevious < 0)
                            {
                                ldPreviousValue = ldValue;
                                continue;
                            }

                            Point loPreviousPoint = (Point)m_oaLinePoints[lnPrevious, i];
                            Point loPoint = (Point)m_oaLinePoints[j, i];

                            // Both ends are shifted by the same offset based on line width, so
                            // horizontal runs stay level.
                            loPreviousPoint = DecreaseY(loPreviousPoint, -1, i, m_Chart.Layout.ChartSpecific.Kagi.LineWidth);
                            loPoint = DecreaseY(loPoint, -1, i, m_Chart.Layout.ChartSpecific.Kagi.LineWidth);

                            if (loFigure.Segments.Count == 0)
                            {
                                loFigure.StartPoint = loPreviousPoint;
                            }

                            // Negative Kagi series, called thin
                            int lnLastSign = lnSign;
                            lnSign = ldPreviousValue > ldValue ? -1 : 1;
                            if (lnSign == -1)
                            {
                                //  18-Jan-2008 - Fix: KAGI Chart Color Change Logic
                                if (!double.IsNaN(ldThickValue) && ldValue < ldThickValue)
                                {
                                    // The old colour is drawn across to the new column and down to
                                    // the last high; the rest of the drop below it is drawn in the
                                    // thin colour.
                                    loFigure.Segments.Add(new LineSegment(new Point(
                                        loPoint.X, loPreviousPoint.Y), true));
                                    loFigure.Segments.Add(new LineSegment(new Point(
                                        loPoint.X, loLastPointHigh.Y), true));

                                    loLine.Figures.Add(loFigure);

                                    // Miter joins with limit 10 keep the right-angle Kagi corners
                                    // square instead of bevelled.
                                    Pen loPen = new Pen(new SolidColorBrush(loColor), loKagiSettings.LineWidth);
                                    loPen.LineJoin = PenLineJoin.Miter;
                                    loPen.MiterLimit = 10;
                                    dc.DrawGeometry(null, loPen, loLine);

                                    //  Start new one from backtrack
                                    loLine = new PathGeometry();
                                    loFigure = new PathFigure();

                                    // The new figure resumes at the break level in the new column,
                                    // so the two colours meet with no gap.
                                    loPreviousPoint = new Point(loPoint.X, loLastPointHigh.Y);
                                    loColor = loKagiSettings.ThinColor;
                                    lbGoBack = false;
                                }

                                // Only the first fall after a rise sets the high to beat, as in
                                // ArrangeElements.
                                if (!double.IsNaN(ldPreviousValue) && (lnLastSign != -1 || double.IsNaN(ldPreviousHigh)))
                                {
                                    ldPreviousHigh = ldPreviousValue;
                                    // The corner positions come from the unshifted points, not the
                                    // DecreaseY results.
                                    loLastPointLow = (Point)m_oaLinePoints[lnPrevious, i];
                                }
                            }
                            else // Positive Kagi series, called thick
                            {
                                //  18-Jan-2008 - Fix: KAGI Chart Color Change Logic
                                if (!double.IsNaN(ldPreviousHigh) && ldValue > ldPreviousHigh)
                                {
                                    // The mirror of the falling case: the thin colour runs up to
                                    // the last low level, and the rise above the old high is drawn
                                    // thick.
                                    loFigure.Segments.Add(new LineSegment(new Point(
                                        loPoint.X, loPreviousPoint.Y), true));

                                    loFigure.Segments.Add(new LineSegment(new Point(
                                        loPoint.X, loLastPointLow.Y), true));

                                    loLine.Figures.Add(loFigure);

                                    Pen loPen = new Pen(new SolidColorBrush(loColor), loKagiSettings.LineWidth);
                                    loPen.LineJoin = PenLineJoin.Miter;
                                    loPen.MiterLimit = 10;
                                    dc.DrawGeometry(null, loPen, loLine);

                                    //  Start new one from backtrack
                                    loLine = new PathGeometry();
                                    loFigure = new PathFigure();

                                    loPreviousPoint = new Point(loPoint.X, loLastPointLow.Y);
                                    loColor = loKagiSettings.ThickColor;
                                    lbGoBack = false;
                                }

                                if (!double.IsNaN(ldPreviousValue) && (lnLastSign != 1 || double.IsNaN(ldThickValue)))
                                {
                                    ldThickValue = ldPreviousValue;
                                    loLastPointHigh = (Point)m_oaLinePoints[lnPrevious, i];
                                }
                            }

                            // This sets the start when a colour change has just emptied the
                            // figure.
                            if (loFigure.Segments.Count == 0)
                            {
                                loFigure.StartPoint = loPreviousPoint;
                            }

                            if (lbGoBack)
                            {
                                loFigure.Segments.Add(new LineSegment(new Point(
                                    loPoint.X, loPreviousPoint.Y), true));
                            }
                            loFigure.Segments.Add(new LineSegment(loPoint, true));
                            lbGoBack = true;

                            ldPreviousValue = ldValue;
                        }

                        // The final figure is drawn in whatever colour was active at the last
                        // point; a series with no colour change is drawn with this single pen.
                        loLine.Figures.Add(loFigure);

                        Pen loLegacyPen = new Pen(new SolidColorBrush(loColor), loKagiSettings.LineWidth);
                        loLegacyPen.LineJoin = PenLineJoin.Miter;
                        loLegacyPen.MiterLimit = 10;
                        dc.DrawGeometry(null, loLegacyPen, loLine);
                    }
                }
            }
        }

    }
    #endregion

}
