/*
 * Draws one legend entry for a series: a square swatch filled with the series' brush, followed by
 * the series title formatted with the legend's format string. The constructor builds the text
 * through UpdateRegion, sets a tooltip with the series total and its share of all series, and
 * registers the region with the series.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Regions
{
    internal class LegendBlockRegion : BaseChartRegion
    {
        static LegendBlockRegion()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LegendBlockRegion), new FrameworkPropertyMetadata(typeof(LegendBlockRegion)));
        }

        private Dimension m_oSeries;
        private FormattedText m_oFormattedText;

        public LegendBlockRegion(License aoLicense, Layouts.Chart aoChart, Dimension aoSeries)
          : base(aoLicense, aoChart)
        {
            m_oSeries = aoSeries;

            // Runs before any render so that m_oFormattedText exists when OnRender reads it.
            UpdateRegion();

            // Set the region's tooltip
            if (!String.IsNullOrEmpty(this.m_Chart.Layout.SeriesList.Tooltip.Format))
            {
                // The share is the series total over SeriesList.Total, times 100; a total of 25
                // out of 200 shows 12.5.
                this.TooltipText = m_Chart.Layout.SeriesList.Tooltip.Prepare(
                  m_oSeries.Title, m_oSeries.Total, (m_oSeries.Total * 100.0) / m_Chart.Layout.SeriesList.Total);
            }
            this.BitmapEffect = null;

            aoSeries.AddRegion(this);
        }

        internal override void UpdateRegion()
        {
            base.UpdateRegion();

            string lsLabelText = "";
            if (m_oSeries.Title != null)
            {
                try
                {
                    // If String.Format throws on the legend format, the text falls back to the
                    // title's ToString; a null title leaves the text empty.
                    lsLabelText = String.Format(m_Chart.Layout.Legend.Format, m_oSeries.Title);
                }
                catch
                {
                    lsLabelText = m_oSeries.Title.ToString();
                }
            }
            m_oFormattedText = CreateFormattedText(lsLabelText, m_Chart.Layout.Legend.Style);

            // Caps the text box at its measured size; the guards skip the assignment when the
            // measured size is zero, as with empty text.
            if (m_oFormattedText.Height > 0) m_oFormattedText.MaxTextHeight = m_oFormattedText.Height;
            if (m_oFormattedText.Width > 0) m_oFormattedText.MaxTextWidth = m_oFormattedText.Width;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // The swatch is a square at the top-left with its side equal to the text height, and
            // the text starts 2 units to its right.
            Rect loRect = new Rect(0, 0, m_oFormattedText.Height, m_oFormattedText.Height);
            drawingContext.DrawRectangle(ChartRegionDecorator.GetBrush(m_oSeries.Fill.Brush), null, loRect);
            drawingContext.DrawText(m_oFormattedText, new Point(loRect.Width + 2, 0));
        }
    }
}
