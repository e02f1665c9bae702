/*
 * Draws a layer as 3D Renko bricks through the base class's CreateBox, one brick per category and
 * per group of three series, then adds element labels. Categories get equal horizontal slots.
 * Clustered mode puts each group in its own depth row; otherwise the groups share the slot side by
 * side.
 */
using System;
using Cylarel.Chart.Layouts;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
    class RenkoChart3D : ChartBase3D
    {
        public RenkoChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
        }

        public override void Render()
        {
            // Without series, neither bricks nor labels are drawn.
            if (m_oLayer.SeriesList.Count > 0)
            {
                double lfHalfTextExtrusion = m_Chart.Layout.Parameters3D.TextExtrusion;
                double lfHalfDistance = m_Chart.Layout.Parameters3D.Distance;
                double lfHalfBoxHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
                double lfHalfWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
                double lfHalfHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
                double lfHalfDepth = m_Chart.Layout.Parameters3D.Clustered ? ((m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight :
                                                                (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;

                double lfHalfCoordinatePlaneHeight = lfHalfBoxHeight / 2.0;
                double lfHalfCoordinatePlaneHeightSize = lfHalfHeight / 2.0;
                double lfHalfCoordinatePlaneWidth = lfHalfWidth / 2.0;
                double lfHalfCoordinatePlaneDepth = lfHalfDepth / 2.0;


                // Width minus box height, split evenly per category: width 10, box height 2 and 4
                // categories give slots of 2.
                double lfPartWidth = (lfHalfWidth - lfHalfBoxHeight) / m_oLayer.Categories.Count;
                double lfRealPartWidth;
                if (m_Chart.Layout.Parameters3D.Clustered)
                {
                    lfRealPartWidth = lfPartWidth * m_Chart.Layout.ChartSpecific.Column.MaxWidth;
                }
                else
                {
                    // Groups share the slot: 6 series make 2 groups, so a slot of 2 gives bricks 1
                    // × MaxWidth wide.
                    lfRealPartWidth = 3 * lfPartWidth / m_oLayer.SeriesList.Count * m_Chart.Layout.ChartSpecific.Column.MaxWidth;
                }

                // Centres clustered depth rows on zero: with 3 layout series, depth 1 and distance
                // 0.5 it is -1.5, and lfTopMargin then adds 1.5 per c.Index.
                double lfDistanceCorrection = ((m_Chart.Layout.Parameters3D.Clustered) ? -((m_Chart.Layout.Parameters3D.Depth + lfHalfDistance) * (m_Chart.Layout.SeriesList.Count - 1)) / 2.0 : 0);
                double lfCurWidthPosition = lfPartWidth * 0.5;


                double lfCurHeight = -lfHalfCoordinatePlaneHeightSize;
                double lfScale = lfHalfHeight / m_oLayer.Scale;
                // Every brick is one box size tall: height 10, layer scale 100 and box size 5 give
                // 0.5.
                double lfSize = m_Chart.Layout.ChartSpecific.Renko.BoxSize * lfScale;

                double lfOpen;
                double lfClose;
                Fill oFill;

                for (int j = 0; j < m_oLayer.Categories.Count; j++)
                {
                    Dimension r = m_oLayer.Categories[j];
                    // Series come in triples of open, close and fill flag; a count not divisible
                    // by three makes the i + 1 or i + 2 lookup overrun.
                    for (int i = 0; i < m_oLayer.SeriesList.Count; i += 3)
                    {
                        Dimension c = m_oLayer.SeriesList[i];

                        lfOpen = m_oLayer.Data[r.Index, c.Index];
                        lfClose = m_oLayer.Data[r.Index, m_oLayer.SeriesList[i + 1].Index];

                        // The close value sets the brick's bottom edge: -Height/2 + (close -
                        // LowScale - CalculatedMin) × lfScale.
                        double lfBoxBottom = lfCurHeight - (m_oLayer.LowScale + m_oLayer.ScaleAndGrid.Scale.CalculatedMin - lfClose) * lfScale;

                        double lfTopMargin = lfDistanceCorrection + (m_Chart.Layout.Parameters3D.Clustered ? (m_Chart.Layout.Parameters3D.Depth + lfHalfDistance) : 0) * c.Index;
                        // Unclustered x is the slot's left edge plus the group centre, e.g. slot
                        // 2, 6 series and i = 3 in the first slot give 1.5.
                        double lfBoxX = m_Chart.Layout.Parameters3D.Clustered ? lfCurWidthPosition : lfCurWidthPosition - lfPartWidth * 0.5 + (i / 3 + 0.5) * 3 * lfPartWidth / m_oLayer.SeriesList.Count;

                        // A flag above zero picks WhiteFill; otherwise BlackFill is used.
                        oFill = m_oLayer.Data[r.Index, m_oLayer.SeriesList[i + 2].Index] > 0 ? m_Chart.Layout.ChartSpecific.Renko.WhiteFill : m_Chart.Layout.ChartSpecific.Renko.BlackFill;

                        // The translation targets the brick centre, half a brick above its bottom.
                        CreateBox(lfRealPartWidth, lfSize, m_Chart.Layout.Parameters3D.Depth, oFill,
                                   new TranslateTransform3D(lfBoxX, lfBoxBottom + lfSize / 2.0, lfTopMargin), lfOpen,
                                   r,
                                   c,
                                   m_oLayer.Data[r.Index, m_oLayer.SeriesList[i + 1].Index]
                            );

                    }
                    // In clustered layout all series of one category share the same horizontal position.
                    lfCurWidthPosition += lfPartWidth;
                }
                AddElementLabels();
            }
        }
    }
}
