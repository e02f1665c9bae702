/*
 * Builds the whole chart image as one cached bitmap. Prepare creates or reuses a frame region
 * inset by the border. A first pass over the charts sizes and prepares each chart region and finds
 * the largest alignment measure. A second pass places each chart in the frame's inner area and
 * draws it there, and the frame is then drawn into this region. Draw runs Prepare only while the
 * region is not ready, then copies the bitmap to the caller's graphics; marking this region not
 * ready also marks the frame not ready.
 */
using System;
using System.Drawing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
    sealed class MainRegion : RectangularRegion
    {
        private Graphics m_ParentGraphics;
        private FrameRegion m_FrameRegion;
        private Layouts.Charts m_Charts;

        /// <summary>
        /// The first chart goes to the base, and the region registers itself with the component
        /// layout.
        /// </summary>
        public MainRegion(License aoLicense, Layouts.Charts aoCharts, Size aoSize) :
            base(aoLicense, aoCharts[0], aoSize)
        {
            m_Charts = aoCharts;
            m_Charts.ComponentLayout.AddRegion(this);
        }

        public override void Prepare()
        {
            base.Prepare();
            // Without Graphics nothing is built and this method does not mark the region ready, so
            // Draw paints nothing.
            if (Graphics != null)
            {
                // Clearing to fully transparent keeps undrawn areas see-through when the bitmap is
                // drawn on the parent.
                Graphics.Clear(Color.FromArgb(0, 0, 0, 0));
                if (m_FrameRegion == null || !m_FrameRegion.IsReady)
                {
                    if (m_FrameRegion != null)
                        RemoveChild(m_FrameRegion);
                    // The frame is inset by the border on each side: 400x300 with a border of 2
                    // gives 396x296.
                    m_FrameRegion = new FrameRegion(m_License, m_Chart, new Size(m_Size.Width - 2 * m_Charts.ComponentLayout.BorderSize, m_Size.Height - 2 * m_Charts.ComponentLayout.BorderSize));
                    AppendChild(m_FrameRegion);
                    m_FrameRegion.Prepare();
                }
                else
                    m_FrameRegion.RestoreBitmap();
                int iMaxChartWidth = 0;
                ChartRegion oChartRegion;
                Size oChartSize;

                foreach (Layouts.Chart oChart in m_Charts)
                {
                    oChartRegion = (ChartRegion)m_FrameRegion.GetChild(typeof(ChartRegion), oChart);

                    if (oChartRegion == null)
                    {
                        // Sizes are integer percentages of the frame's inner area: width 500 at 40
                        // percent gives 200, and fractions are truncated.
                        oChartSize = new Size(m_FrameRegion.InnerArrea.Size.Width * oChart.Layout.Size.Width / 100, m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Size.Height / 100);
                        oChartRegion = new ChartRegion(m_License, oChart, oChartSize);
                        m_FrameRegion.AppendChild(oChartRegion);
                    }
                    if (oChartRegion.IsReady)
                        oChartRegion.RestoreBitmap();
                    else
                    {
                        Size oSize = new Size(m_FrameRegion.InnerArrea.Size.Width * oChart.Layout.Size.Width / 100, m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Size.Height / 100);
                        oChartRegion.Size = oSize;
                    }
                    oChartRegion.Prepare();
                    // Left keeps the largest left margin, Center the largest width and Right the
                    // largest right margin; None keeps nothing.
                    switch (m_Charts.ComponentLayout.ChartVerticalAlignment)
                    {
                        case ChartVerticalAlignment.Left:
                            iMaxChartWidth = Math.Max(oChartRegion.AlignRectangle.X, iMaxChartWidth);
                            break;
                        case ChartVerticalAlignment.Center:
                            iMaxChartWidth = Math.Max(oChartRegion.Size.Width, iMaxChartWidth);
                            break;
                        case ChartVerticalAlignment.Right:
                            iMaxChartWidth = Math.Max(oChartRegion.Size.Width - oChartRegion.AlignRectangle.X - oChartRegion.AlignRectangle.Width, iMaxChartWidth);
                            break;
                        case ChartVerticalAlignment.None:
                            break;
                    }

                }
                foreach (Layouts.Chart oChart in m_Charts)
                {
                    oChartRegion = (ChartRegion)m_FrameRegion.GetChild(typeof(ChartRegion), oChart);
                    if (oChartRegion != null)
                    {
                        Point oLocation = new Point();

                        switch (m_Charts.ComponentLayout.ChartVerticalAlignment)
                        {
                            case ChartVerticalAlignment.None:
                                // None takes both X and Y from the chart's layout location, in
                                // percent of the inner area; the other modes take only Y this way.
                                oLocation = new Point(m_FrameRegion.InnerArrea.Location.X + m_FrameRegion.InnerArrea.Size.Width * oChart.Layout.Location.X / 100,
                                    m_FrameRegion.InnerArrea.Location.Y + m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Location.Y / 100);
                                break;
                            case ChartVerticalAlignment.Left:
                                // Left lines up every align rectangle's left edge: margins of 30
                                // and 50 put those charts at +20 and +0, so both rectangles sit at
                                // +50.
                                oLocation = new Point(m_FrameRegion.InnerArrea.Location.X + iMaxChartWidth - oChartRegion.AlignRectangle.X,
                                    m_FrameRegion.InnerArrea.Location.Y + m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Location.Y / 100);
                                break;
                            case ChartVerticalAlignment.Center:
                                // Center: widths of 200 and 300 put the narrower chart 50 in from
                                // the left of the widest.
                                oLocation = new Point(m_FrameRegion.InnerArrea.Location.X + (iMaxChartWidth - oChartRegion.Size.Width) / 2,
                                    m_FrameRegion.InnerArrea.Location.Y + m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Location.Y / 100);
                                break;
                            case ChartVerticalAlignment.Right:
                                // Right lines up every align rectangle's right edge at the inner
                                // area's right side minus the largest right margin.
                                oLocation = new Point(m_FrameRegion.InnerArrea.Location.X + m_FrameRegion.InnerArrea.Size.Width - oChartRegion.Size.Width - (iMaxChartWidth - (oChartRegion.Size.Width - oChartRegion.AlignRectangle.X - oChartRegion.AlignRectangle.Width)),
                                    m_FrameRegion.InnerArrea.Location.Y + m_FrameRegion.InnerArrea.Size.Height * oChart.Layout.Location.Y / 100);
                                break;
                        }
                        // Each chart is drawn into the frame and its bitmap is released at once;
                        // on a later Prepare, a ready chart region gets RestoreBitmap instead of a
                        // resize.
                        oChartRegion.Draw(oLocation);
                        oChartRegion.DisposeBitmap();
                    }
                }
                // The frame is offset by the border to match the inset used when it was sized.
                m_FrameRegion.Draw(new Point(m_Charts.ComponentLayout.BorderSize, m_Charts.ComponentLayout.BorderSize));
                m_FrameRegion.DisposeBitmap();
                GC.Collect();
                m_bIsReady = true;
            }
        }

        public void Draw(Graphics aoParentGraphics, Point aoLocation)
        {
            Location = aoLocation;
            m_ParentGraphics = aoParentGraphics;
            if (!m_bIsReady)
                Prepare();
            
            if(m_RegionBitmap != null && m_bIsReady)
                aoParentGraphics.DrawImage(m_RegionBitmap, m_Location);
        }

        public override bool IsReady
        {
            get { return base.IsReady; }
            set
            {
                // When this leaves the region not ready, the frame is marked not ready too, so the
                // next Prepare builds a new frame instead of restoring its bitmap.
                base.IsReady = value;
                if (!m_bIsReady && m_FrameRegion != null)
                    m_FrameRegion.IsReady = false;
            }
        }
    }
}
