/*
 * Draws a layer's data as 3D boxes, one per non-NaN, non-zero category/series value, by calling
 * the base class's CreateBox with a size and a translation computed from the coordinate plane's
 * dimensions and the layer's scale. A Column3D layer places each series' column side by side, or
 * along the depth axis when clustered. Every other chart type piles a category's values into one
 * column, with positive and negative running stacks. Values beyond the scale's minimum, maximum or
 * negative minimum are clipped or skipped. The running sums and stack tops are shared across a
 * category's series and reset before the next category, and element labels are added only after
 * every box exists.
 */
using System;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart
{
    namespace ChartTypes
    {
        /// <summary>
        /// Summary description for ColumnChart3D.
        /// </summary>
        internal class ColumnChart3D : ChartBase3D
        {

            /// <summary>
            /// Constructor
            /// </summary>
            public ColumnChart3D(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Layer aoLayer)
                : base( aoLicense, aoChart, aoLayer)
            {
            }

            /// <summary>
            /// Walks categories in the outer loop and series in the inner loop, so within one
            /// category the series are handled in list order. The stacking path depends on that
            /// order, because each box starts where the previous one in the same category ended.
            /// </summary>
            public override void Render()
            {
                // With no series nothing is drawn and no labels are added; this also keeps the
                // per-series division of the category width from dividing by zero.
                if (this.m_oLayer.SeriesList.Count > 0)
                {
                    double ldDistance = this.m_Chart.Layout.Parameters3D.Distance;
                    double ldBoxHeight = this.m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
                    double ldPlaneWidth = this.m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
                    double ldPlaneHeight = this.m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
                    // Half the box height is added to every X position below, shifting all columns
                    // right by that amount.
                    double ldHalfBoxHeight = ldBoxHeight / 2d;
                    double ldHalfPlaneHeight = ldPlaneHeight / 2d;
                    // The plane width minus one box height is split evenly among categories, e.g.
                    // width 22, box height 2 and 4 categories give 5 per category.
                    double ldCategoryWidth = (ldPlaneWidth - ldBoxHeight) / this.m_oLayer.Categories.Count;
                    // Used only for side-by-side Column3D columns, added between neighbouring
                    // series.
                    double ldSeriesGap = 0.001f;
                    double ldColumnWidth;
                    // Stacked and clustered layouts draw one column width per category; otherwise
                    // the category's MaxWidth share is split among the series, e.g. 5 × 0.8 / 2
                    // series = 2 each.
                    if (Cylarel.Chart.Layouts.Layout.TypeIsStackedChart(this.m_oLayer.ChartType))
                    {
                        ldColumnWidth = ldCategoryWidth * this.m_Chart.Layout.ChartSpecific.Column.MaxWidth;
                    }
                    else if (this.m_Chart.Layout.Parameters3D.Clustered)
                    {
                        ldColumnWidth = ldCategoryWidth * this.m_Chart.Layout.ChartSpecific.Column.MaxWidth;
                    }
                    else
                    {
                        ldColumnWidth = ldCategoryWidth / this.m_oLayer.SeriesList.Count * this.m_Chart.Layout.ChartSpecific.Column.MaxWidth;
                    }
                    // When clustered, series are spread along Z with a step of Depth plus
                    // Distance, centred on zero. This count comes from the chart layout's series
                    // list, not the layer's. Example: 3 series, Depth 2, Distance 1 give a start
                    // of -3.
                    double ldDepthStart = this.m_Chart.Layout.Parameters3D.Clustered ? -((this.m_Chart.Layout.Parameters3D.Depth + ldDistance) * (this.m_Chart.Layout.SeriesList.Count - 1)) / 2d : 0d;
                    // Centres the used MaxWidth fraction inside the category, e.g. width 5 and
                    // MaxWidth 0.8 leave 0.5 on the left; it advances by one category width after
                    // each category.
                    double ldCategoryOffset = ldCategoryWidth * ((1d - this.m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2d);
                    double ldBottom = -ldHalfPlaneHeight;
                    // Plane height per unit of the layer's scale, converting data values into
                    // plane coordinates.
                    double ldUnitHeight = ldPlaneHeight / this.m_oLayer.Scale;
                    // Both stacks start at the plane bottom shifted by LowScale units, which moves
                    // them up when LowScale is negative; they are reset to this level after every
                    // category.
                    double ldPositiveTop = ldBottom - this.m_oLayer.LowScale * ldUnitHeight;
                    double ldNegativeTop = ldBottom - this.m_oLayer.LowScale * ldUnitHeight;
                    // Running totals of the positive and negative values already stacked in the
                    // current category, used to clip against the scale limits.
                    double ldPositiveSum = 0d;
                    double ldNegativeSum = 0d;

                    for (int i = 0; i < this.m_oLayer.Categories.Count; i++)
                    {
                        Dimension loCategory = this.m_oLayer.Categories[i];
                        for (int j = 0; j < this.m_oLayer.SeriesList.Count; j++)
                        {
                            // Column3D keeps the loop order for the side-by-side position; other
                            // types count from the end of the series list.
                            int liSeriesPosition = this.m_oLayer.ChartType == Cylarel.Chart.Layouts.ChartType.Column3D ? j : this.m_oLayer.SeriesList.Count - 1 - j;
                            Dimension loSeries = this.m_oLayer.SeriesList[j];
                            // Data is indexed by each dimension's own Index, not by its position
                            // in the Categories or SeriesList collections.
                            double ldValue = this.m_oLayer.Data[loCategory.Index, loSeries.Index];
                            // NaN values produce no box and do not enter either running sum.
                            if (double.IsNaN(ldValue))
                                continue;

                            Fill loFill = loSeries.Fill;
                            // The unclipped value is what gets passed to CreateBox, even when the
                            // drawn height is clipped below.
                            double ldOriginalValue = ldValue;
                            // Uses the series' Index rather than the loop counter, e.g. with start
                            // -3 and step 3, indexes 0, 1, 2 sit at Z -3, 0, 3; unclustered charts
                            // keep every box at the start depth.
                            double ldZ = ldDepthStart + (this.m_Chart.Layout.Parameters3D.Clustered ? this.m_Chart.Layout.Parameters3D.Depth + ldDistance : 0d) * loSeries.Index;

                            // Side-by-side path: each value gets its own column measured from a
                            // base line, with no accumulation.
                            if (this.m_oLayer.ChartType == Cylarel.Chart.Layouts.ChartType.Column3D)
                            {
                                // Values at or above a non-negative CalculatedMax are clipped to
                                // it, so bars stop at the axis top.
                                ldValue = ldValue >= this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax && this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0d ? this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax : ldValue;
                                // When a negative minimum exists, values below it are clipped up
                                // to it.
                                ldValue = ldValue < this.m_oLayer.ScaleAndGrid.Scale.NegativeMin && this.m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent ? this.m_oLayer.ScaleAndGrid.Scale.NegativeMin : ldValue;
                                // Base line sits CalculatedMin units above the stack starting
                                // level.
                                double ldBase = ldBottom - (this.m_oLayer.LowScale + this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                // Clustered series share one X and differ only in Z; otherwise
                                // each series moves right by one column width plus the series gap,
                                // e.g. position 2 with width 2 adds 4.002.
                                double ldX = (this.m_Chart.Layout.Parameters3D.Clustered ? ldCategoryOffset : liSeriesPosition * (ldColumnWidth + ldSeriesGap) + ldCategoryOffset) + ldColumnWidth / 2d + ldHalfBoxHeight;
                                // A zero value draws no box.
                                if (ldValue != 0d)
                                {
                                    // With an explicit minimum, only values above CalculatedMin
                                    // are drawn, measured from the minimum.
                                    if (this.m_oLayer.ScaleAndGrid.Scale.MinPresent)
                                    {
                                        if (ldValue > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
                                        {
                                            // Whole axis below zero: values must also lie below
                                            // CalculatedMax to appear.
                                            if (this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0d)
                                            {
                                                if (ldValue < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                                {
                                                    // Height is the value's distance above the minimum;
                                                    // the translation's Y is the base plus half the
                                                    // height, the midpoint between base and top.
                                                    double ldHeight = (ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                                    this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldBase + ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                }
                                            }
                                            else
                                            {
                                                // Replaces the base from above with the plane bottom
                                                // plus one box height before measuring from the
                                                // minimum.
                                                ldBase = -ldPlaneHeight / 2d + ldBoxHeight;
                                                double ldHeight = (ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                                this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldBase + ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                            }
                                        }
                                    }
                                    else if (this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0d)
                                    {
                                        // No minimum and an all-negative axis: only values below
                                        // CalculatedMax are drawn, hanging downward from the plane
                                        // top.
                                        if (ldValue < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                        {
                                            ldBase = ldPlaneHeight / 2d;
                                            // Height is negative here, e.g. value -5 with max -2
                                            // gives -3 units, so the centre lies below the top
                                            // edge.
                                            double ldHeight = (ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * ldUnitHeight;
                                            this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldBase + ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                        }
                                    }
                                    else
                                    {
                                        // Default case: height measured from the base line at
                                        // CalculatedMin.
                                        double ldHeight = (ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                        this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldBase + ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                    }
                                }
                            }
                            else
                            {
                                // Accumulating path: each value extends the positive or negative
                                // stack of the current category.
                                double ldTop;
                                // No per-series offset, so every series of a category shares one X
                                // and the boxes pile on each other.
                                double ldX = ldCategoryOffset + ldColumnWidth / 2d + ldHalfBoxHeight;
                                // Always zero, so ldTop equals the running stack top.
                                double ldOffset = 0d;
                                // Negative Element.Gap values count as zero; e.g. Gap 10 trims
                                // 0.05 from each box's height.
                                double ldGap = (this.m_Chart.Layout.Element.Gap > 0 ? this.m_Chart.Layout.Element.Gap : 0f) / 200f;
                                // Negative values grow the negative stack downward from the shared
                                // starting level.
                                if (ldValue < 0d)
                                {
                                    // With an explicit minimum, negative values only enter the
                                    // running sum and draw nothing.
                                    if (this.m_oLayer.ScaleAndGrid.Scale.MinPresent)
                                    {
                                        ldNegativeSum += ldValue;
                                    }
                                    else if (this.m_oLayer.ScaleAndGrid.Scale.MaxPresent)
                                    {
                                        // Under an explicit maximum, a segment is considered only
                                        // when the running sum would end below CalculatedMax;
                                        // otherwise it is just accumulated.
                                        if (ldNegativeSum + ldValue < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                        {
                                            if (this.m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
                                            {
                                                // Segment would cross the negative minimum, so at
                                                // most the part down to it is drawn.
                                                if (ldNegativeSum + ldValue < this.m_oLayer.ScaleAndGrid.Scale.NegativeMin)
                                                {
                                                    // The stack has already passed NegativeMin, so this
                                                    // segment is clipped away entirely but still
                                                    // counted.
                                                    if (ldNegativeSum < this.m_oLayer.ScaleAndGrid.Scale.NegativeMin)
                                                    {
                                                        ldNegativeSum += ldValue;
                                                    }
                                                    else if (ldNegativeSum < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                                    {
                                                        ldNegativeSum += ldValue;
                                                        // Subtracting the value back gives the previous sum,
                                                        // so the drawn part is the distance left to
                                                        // NegativeMin, e.g. previous -8, value -5, minimum
                                                        // -10 draw -2.
                                                        ldValue = -System.Math.Abs(ldNegativeSum - ldValue - this.m_oLayer.ScaleAndGrid.Scale.NegativeMin);
                                                        double ldHeight = ldValue * ldUnitHeight;
                                                        ldNegativeTop += ldHeight;
                                                        ldTop = ldNegativeTop + ldOffset;
                                                        // Height is negative, so adding the gap shrinks its
                                                        // magnitude.
                                                        ldHeight += ldGap;
                                                        // Y is the top minus half the negative height; e.g.
                                                        // top -2 and height -1.95 give centre -1.025, so the
                                                        // box spans -2 up to -0.05, leaving the gap against
                                                        // the previous box.
                                                        this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                    }
                                                    else
                                                    {
                                                        ldNegativeSum += ldValue;
                                                        // Previous sum was still at or above CalculatedMax,
                                                        // so the segment crosses both limits; the drawn size
                                                        // is again the distance to NegativeMin.
                                                        ldValue = -System.Math.Abs(ldNegativeSum - ldValue - this.m_oLayer.ScaleAndGrid.Scale.NegativeMin);
                                                        ldNegativeTop += ldValue * ldUnitHeight;
                                                        // The top is moved further down by the clipped
                                                        // value's distance from CalculatedMax, and the
                                                        // height below is measured from CalculatedMax.
                                                        ldTop = ldNegativeTop - System.Math.Abs(ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * ldUnitHeight + ldOffset;
                                                        double ldHeight = (ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * ldUnitHeight;
                                                        ldHeight += ldGap;
                                                        this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                    }
                                                }
                                                else if (ldNegativeSum < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                                {
                                                    // Segment lies entirely between CalculatedMax and
                                                    // NegativeMin, so its full height is drawn.
                                                    ldNegativeSum += ldValue;
                                                    double ldHeight = ldValue * ldUnitHeight;
                                                    ldNegativeTop += ldHeight;
                                                    ldTop = ldNegativeTop + ldOffset;
                                                    ldHeight += ldGap;
                                                    this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                }
                                                else
                                                {
                                                    ldNegativeSum += ldValue;
                                                    // Segment starts above CalculatedMax; e.g. value -5
                                                    // with max -2 draws -3.
                                                    ldValue = -System.Math.Abs(this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax - ldValue);
                                                    double ldHeight = ldValue * ldUnitHeight;
                                                    // The stack top jumps by CalculatedMax units plus
                                                    // the drawn height, placing the box below the
                                                    // maximum line.
                                                    ldNegativeTop += this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax * ldUnitHeight + ldHeight;
                                                    ldTop = ldNegativeTop + ldOffset;
                                                    ldHeight += ldGap;
                                                    this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                }
                                            }
                                            else if (ldNegativeSum > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                            {
                                                ldNegativeSum += ldValue;
                                                // No negative minimum: the drawn height is how far
                                                // the new sum lies below CalculatedMax, e.g. sum -5
                                                // with max -2 gives -3 units.
                                                double ldHeight = (ldNegativeSum - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * ldUnitHeight;
                                                ldNegativeTop += this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax * ldUnitHeight + ldHeight;
                                                ldTop = ldNegativeTop + ldOffset;
                                                ldHeight += ldGap;
                                                this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                            }
                                            else
                                            {
                                                // Previous sum already at or below CalculatedMax, so
                                                // the whole segment is drawn.
                                                ldNegativeSum += ldValue;
                                                double ldHeight = ldValue * ldUnitHeight;
                                                ldNegativeTop += ldHeight;
                                                ldTop = ldNegativeTop + ldOffset;
                                                ldHeight += ldGap;
                                                this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                            }
                                        }
                                        else
                                        {
                                            // Running sum stays at or above CalculatedMax, so
                                            // nothing is drawn, but later segments still see this
                                            // total.
                                            ldNegativeSum += ldValue;
                                        }
                                    }
                                    else if (this.m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
                                    {
                                        // No maximum but a negative minimum: clip only against
                                        // NegativeMin.
                                        if (ldNegativeSum + ldValue < this.m_oLayer.ScaleAndGrid.Scale.NegativeMin)
                                        {
                                            // Stack is already past the limit; accumulate only.
                                            if (ldNegativeSum < this.m_oLayer.ScaleAndGrid.Scale.NegativeMin)
                                            {
                                                ldNegativeSum += ldValue;
                                            }
                                            else
                                            {
                                                ldNegativeSum += ldValue;
                                                // Draws only the distance from the previous sum to
                                                // NegativeMin, as in the clipped case above.
                                                ldValue = -System.Math.Abs(ldNegativeSum - ldValue - this.m_oLayer.ScaleAndGrid.Scale.NegativeMin);
                                                double ldHeight = ldValue * ldUnitHeight;
                                                ldNegativeTop += ldHeight;
                                                ldTop = ldNegativeTop + ldOffset;
                                                ldHeight += ldGap;
                                                this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                            }
                                        }
                                        else
                                        {
                                            // The segment stays within NegativeMin and is drawn at
                                            // full height.
                                            ldNegativeSum += ldValue;
                                            double ldHeight = ldValue * ldUnitHeight;
                                            ldNegativeTop += ldHeight;
                                            ldTop = ldNegativeTop + ldOffset;
                                            ldHeight += ldGap;
                                            this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                        }
                                    }
                                    else
                                    {
                                        // No limits apply: each negative value is drawn at full
                                        // height below the previous one.
                                        ldNegativeSum += ldValue;
                                        double ldHeight = ldValue * ldUnitHeight;
                                        ldNegativeTop += ldHeight;
                                        ldTop = ldNegativeTop + ldOffset;
                                        ldHeight += ldGap;
                                        this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                    }
                                }
                                else if (ldValue != 0d)
                                {
                                    // Positive values grow the positive stack upward; zero values
                                    // draw nothing and leave the sums unchanged.
                                    if (this.m_oLayer.ScaleAndGrid.Scale.MaxPresent)
                                    {
                                        // Once the running sum reaches CalculatedMax, later
                                        // positive values are neither drawn nor accumulated.
                                        if (ldPositiveSum < this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                        {
                                            // A single value never exceeds the maximum.
                                            ldValue = ldValue > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax ? this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax : ldValue;
                                            if (ldPositiveSum + ldValue > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
                                            {
                                                // Trims the value to the room left under the
                                                // maximum, e.g. max 10, sum 7, value 5 leave 3.
                                                ldValue -= ldPositiveSum + ldValue - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMax;
                                            }
                                            // Stack already above CalculatedMin, so the whole
                                            // clipped value is drawn.
                                            if (ldPositiveSum > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
                                            {
                                                ldPositiveSum += ldValue;
                                                double ldHeight = ldValue * ldUnitHeight;
                                                ldPositiveTop += ldHeight;
                                                ldTop = ldPositiveTop + ldOffset;
                                                // Positive height minus the gap; with top 3 and
                                                // height 2.95 the centre is 1.525, so the box spans
                                                // 0.05 to 3 and the gap sits at its bottom.
                                                ldHeight -= ldGap;
                                                this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                            }
                                            else
                                            {
                                                // Stack still at or below the minimum: accumulate
                                                // first, then draw only what rises above
                                                // CalculatedMin.
                                                ldPositiveSum += ldValue;
                                                if (ldPositiveSum > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
                                                {
                                                    // Example: minimum 2, previous sum 0, value 3 give
                                                    // sum 3 and a height of 1 unit.
                                                    double ldHeight = (ldPositiveSum - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                                    ldPositiveTop += ldHeight;
                                                    ldTop = ldPositiveTop + ldOffset;
                                                    ldHeight -= ldGap;
                                                    this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                                }
                                            }
                                        }
                                    }
                                    else if (ldPositiveSum > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
                                    {
                                        // No maximum and the stack already above the minimum: draw
                                        // the full value.
                                        ldPositiveSum += ldValue;
                                        double ldHeight = ldValue * ldUnitHeight;
                                        ldPositiveTop += ldHeight;
                                        ldTop = ldPositiveTop + ldOffset;
                                        ldHeight -= ldGap;
                                        this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                    }
                                    else
                                    {
                                        // No maximum and the stack not yet above the minimum: draw
                                        // only the part above CalculatedMin, if any.
                                        ldPositiveSum += ldValue;
                                        if (ldPositiveSum > this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
                                        {
                                            double ldHeight = (ldPositiveSum - this.m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
                                            ldPositiveTop += ldHeight;
                                            ldTop = ldPositiveTop + ldOffset;
                                            ldHeight -= ldGap;
                                            this.CreateBox(ldColumnWidth, System.Math.Abs(ldHeight), this.m_Chart.Layout.Parameters3D.Depth, loFill, new TranslateTransform3D(ldX, ldTop - ldHeight / 2d, ldZ), ldOriginalValue, loCategory, loSeries, new object[0]);
                                        }
                                    }
                                }
                            }
                        }
                        // Moves the next category's columns one category width to the right.
                        ldCategoryOffset += ldCategoryWidth;
                        // Both stack tops and both running sums restart, so categories never stack
                        // on each other.
                        ldPositiveTop = ldBottom - this.m_oLayer.LowScale * ldUnitHeight;
                        ldNegativeTop = ldBottom - this.m_oLayer.LowScale * ldUnitHeight;
                        ldNegativeSum = 0d;
                        ldPositiveSum = 0d;
                    }
                    // Labels are added once, after every box of every category has been created.
                    this.AddElementLabels();
                }
            }

        }
    }
}
