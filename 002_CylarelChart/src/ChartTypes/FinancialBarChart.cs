/*
 * Draws open-high-low-close bars for one chart layer. OnRender walks the layer's series in groups
 * of four and, for each category, reads the low, high, open and close values at offsets taken from
 * the layout's FinancialBar settings. It clamps those values to the scale bounds, maps them to
 * pixel heights and draws a high-low line with an open tick and a close tick. UpdateRegion and
 * ArrangeElements only defer to ChartBase.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.ChartTypes
{
    internal class FinancialBarChart : ChartBase
    {
        static FinancialBarChart()
        {
            // Makes WPF look up a default style keyed on this type instead of the base type's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FinancialBarChart), new FrameworkPropertyMetadata(typeof(FinancialBarChart)));
        }

        public FinancialBarChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer)
        {
        }

        internal override void UpdateRegion()
        {
            base.UpdateRegion();
        }

        internal override void ArrangeElements()
        {
            base.ArrangeElements();
        }

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);

			// With no series or a zero-sized control, nothing beyond the base rendering is drawn.
			if (m_Layer.SeriesList.Count > 0 && this.Height > 0 && this.Width > 0)
			{
				FinancialBar fb = m_Chart.Layout.ChartSpecific.FinancialBar;
				Pen p = new Pen(new SolidColorBrush(fb.Color), fb.Width);
				// Each category gets an equal horizontal slot, e.g. a width of 400 with 8
				// categories gives 50 pixels per slot.
				double distance = this.Width / m_Layer.Categories.Count;
				// Each bar consumes four consecutive series, so successive groups draw over the
				// same x positions.
				for (int index = 0; index < m_Layer.SeriesList.Count; index += 4)
				{
					GetSeriesByIndex(index);
					// Bars sit at slot centres, e.g. 25, 75, 125 for 50-pixel slots.
					double offset = (double)distance * .5;																// 50% start
					for (int categoryIndex = 0; categoryIndex < m_Layer.Categories.Count; categoryIndex++)
					{
						Dimension d = m_Layer.Categories[categoryIndex];
						double low = m_Layer.Data[d.Index, index + fb.SeriesLow];
						double high = m_Layer.Data[d.Index, index + fb.SeriesHigh];
						double open = m_Layer.Data[d.Index, index + fb.SeriesOpen];
						double close = m_Layer.Data[d.Index, index + fb.SeriesClose];
						if (!double.IsNaN(low) && !double.IsNaN(high) && !double.IsNaN(open) && !double.IsNaN(close))
						{
							if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent || m_Layer.ScaleAndGrid.Scale.MinPresent)
							{
								// A present negative minimum takes precedence over the calculated
								// minimum as the lower clamp.
								low = Math.Max(low, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
								high = Math.Max(high, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
								open = Math.Max(open, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
								close = Math.Max(close, m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : m_Layer.ScaleAndGrid.Scale.CalculatedMin);
							}
							if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
							{
								low = Math.Min(low, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
								high = Math.Min(high, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
								open = Math.Min(open, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
								close = Math.Min(close, m_Layer.ScaleAndGrid.Scale.CalculatedMax);
							}
							
							// Draw vertical line from high to low
							double heightLow = (double)m_Size.Height - ((double)(low - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * (double)m_Size.Height / (double)m_Layer.Scale) + (double)m_Layer.ScaleAndGrid.AxisWidth / 2;
							double heightHigh = (double)m_Size.Height - ((double)(high - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * (double)m_Size.Height / (double)m_Layer.Scale) + (double)m_Layer.ScaleAndGrid.AxisWidth / 2;
							dc.DrawLine(p, new Point(offset, heightLow), new Point(offset, heightHigh));
							
							// Draw horizontal line at open
							double heightOpen = (double)m_Size.Height - ((double)(open - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * (double)m_Size.Height / (double)m_Layer.Scale) + (double)m_Layer.ScaleAndGrid.AxisWidth / 2;
							// The open tick reaches 40% of a slot to the left, e.g. 20 pixels for
							// a 50-pixel slot, and the close tick mirrors it to the right.
							dc.DrawLine(p, new Point(offset - (distance *.4), heightOpen), new Point(offset, heightOpen));
							
							// Draw horizontal line at close
							double heightClose = (double)m_Size.Height - ((double)(close - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * (double)m_Size.Height / (double)m_Layer.Scale) + (double)m_Layer.ScaleAndGrid.AxisWidth / 2;
							dc.DrawLine(p, new Point(offset, heightClose), new Point(offset + (distance * .4), heightClose));
						}

						// Advances even when a category was skipped for NaN values, keeping bars
						// aligned with their categories.
						offset += distance;
					}
				}
			}
		}
    }
}
