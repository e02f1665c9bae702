/*
 * Renders a 3D column chart layer whose series are taken in pairs, with each pair drawn into one
 * slot per category. Render derives the plane geometry once from the chart's 3D layout parameters.
 * It then walks the categories left to right, moving a running left edge, and calls DrawColumn for
 * both members of each pair; element labels are added last. DrawColumn reads one value, clamps it
 * to the scale and places it by slot index, either in depth when clustered or side by side
 * otherwise. It then picks a baseline and height depending on whether the scale has a set minimum
 * and lies wholly below zero.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.ChartTypes {
    /// <summary>
    /// Zero axis column chart type
    /// </summary>
    class ZeroAxisColumnChart3D : ChartBase3D {
        #region PublicConstructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public ZeroAxisColumnChart3D(Licensing.License aoLicense, Layouts.Chart aoChart, Regions.Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer) {
        }
        #endregion

        #region Methods
        #region public
        public override void Render() {
            // An empty series list leaves the layer without columns or labels.
            if (m_oLayer.SeriesList.Count <= 0) {
                return;
            }
            double fDistance = m_Chart.Layout.Parameters3D.Distance;
            double fBoxHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
            double fPlaneWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
            double fPlaneHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
            double fHalfBoxHeight = fBoxHeight/2;
            double fHalfPlaneHeight = fPlaneHeight/2;
            // The box height is reserved out of the plane width before the rest is split evenly
            // among categories.
            double fCategoryWidth = (fPlaneWidth - fBoxHeight)/m_oLayer.Categories.Count;
            double fBarDistance = 0.001f;
            double fBoxWidth;
            if (m_Chart.Layout.Parameters3D.Clustered) {
                fBoxWidth = fCategoryWidth*m_Chart.Layout.ChartSpecific.Column.MaxWidth;
            } else {
                // Without clustering the pairs sit side by side, so the width is shared by
                // SeriesList.Count/2 slots; category width 10, 4 series and MaxWidth 0.8 give
                // 2*10/4*0.8 = 4 per slot.
                fBoxWidth = ((2f*fCategoryWidth)/m_oLayer.SeriesList.Count)*m_Chart.Layout.ChartSpecific.Column.MaxWidth;
            }
            // Clustered slots step back by Depth plus Distance each, and starting at minus half
            // the total spread centres them around z = 0.
            double fBasedZ =
                (m_Chart.Layout.Parameters3D.Clustered
                     ? ((-((m_Chart.Layout.Parameters3D.Depth + fDistance)*(m_Chart.Layout.SeriesList.Count-1))/2f))
                     : 0);
            // Indents the first columns by half the unused category width; width 10 and MaxWidth
            // 0.8 give 1.
            double fBoxLeft = fCategoryWidth*((1-m_Chart.Layout.ChartSpecific.Column.MaxWidth)/2);
            double fYBase = -fHalfPlaneHeight;
            // Plane units per scale unit, used to turn data values into heights.
            double fHeightTick = fPlaneHeight/m_oLayer.Scale;
            for (int liCategory = 0; liCategory < m_oLayer.Categories.Count; ++liCategory) {
                Dimension loCategory = m_oLayer.Categories[liCategory];
                // Both members of a pair get slot index liSeries/2, so they share one x and z
                // position.
                for (int liSeries = 0; liSeries < m_oLayer.SeriesList.Count; liSeries += 2) {
                    Dimension loSeries = m_oLayer.SeriesList[liSeries];
                    DrawColumn(loCategory, loSeries, fBasedZ, fDistance, fYBase, fHeightTick, fBoxLeft, fBoxWidth,
                               fBarDistance, fHalfBoxHeight, fPlaneHeight, fBoxHeight, liSeries/2);
                    loSeries = m_oLayer.SeriesList[liSeries+1];
                    DrawColumn(loCategory, loSeries, fBasedZ, fDistance, fYBase, fHeightTick, fBoxLeft, fBoxWidth,
                               fBarDistance, fHalfBoxHeight, fPlaneHeight, fBoxHeight, liSeries/2);
                }
                fBoxLeft += fCategoryWidth;
            }
            AddElementLabels();
        }
        #endregion

        #region private
        /// <summary>
        /// The parameters receive different values from what their names say: fHalfPlaneHeight gets
        /// half the box height, fAxisHeight gets the plane height and fPlaneHeight gets the box
        /// height.
        /// </summary>
        private void DrawColumn(Dimension loCategory, Dimension loSeries, double fBaseZ, double fDistance, double fYBase,
                                double fHeightTick, double fBoxLeft, double fBoxWidth, double fBarDistance,
                                double fHalfPlaneHeight, double fAxisHeight, double fPlaneHeight, int iSeries) {
            double fYValue = m_oLayer.Data[loCategory.Index, loSeries.Index];
            if (double.IsNaN(fYValue)) {
                return;
            }
            // The unclamped value goes to CreateBox, while fYValue is clamped to the scale range
            // below.
            float lfYValue = (float) fYValue;
            if (fYValue >= m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0) {
                fYValue = m_oLayer.ScaleAndGrid.Scale.CalculatedMax;
            }
            if (fYValue < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent) {
                fYValue = m_oLayer.ScaleAndGrid.Scale.NegativeMin;
            }
            double lfValueToZero = 0;
            double fZ = fBaseZ + (m_Chart.Layout.Parameters3D.Clustered ? m_Chart.Layout.Parameters3D.Depth + fDistance : 0)*iSeries;
            double fY = fYBase - (m_oLayer.LowScale + m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
            var fX = (m_Chart.Layout.Parameters3D.Clustered
                          ? fBoxLeft
                          : (iSeries*(fBoxWidth + fBarDistance) + fBoxLeft)) + fBoxWidth/2 + fHalfPlaneHeight;
            // This check runs after clamping, so a zero value produces no box.
            if (fYValue == 0)
                return;
            // With a set minimum, values at or below CalculatedMin draw nothing.
            if (m_oLayer.ScaleAndGrid.Scale.MinPresent) {
                if (fYValue > m_oLayer.ScaleAndGrid.Scale.CalculatedMin) {
                    if (m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0) {
                        if (fYValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMax) {
                            lfValueToZero = (fYValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
                            CreateBox(fBoxWidth, Math.Abs(lfValueToZero), m_Chart.Layout.Parameters3D.Depth,
                                      loSeries.Fill,
                                      new TranslateTransform3D(fX, fY + lfValueToZero/2, fZ), lfYValue, loCategory,
                                      loSeries);
                        }
                    } else {
                        // Here the baseline comes from the plane and box heights instead of the
                        // scale-derived fY.
                        fY = -fAxisHeight/2 + fPlaneHeight;
                        lfValueToZero = (fYValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
                        CreateBox(fBoxWidth, Math.Abs(lfValueToZero), m_Chart.Layout.Parameters3D.Depth, loSeries.Fill,
                                  new TranslateTransform3D(fX, fY + lfValueToZero/2, fZ), lfYValue, loCategory, loSeries);
                    }
                }
            } else {
                if (m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0) {
                    if (fYValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMax) {
                        // An all-negative scale without a set minimum hangs columns from the top.
                        // For example, max -10, value -30 and tick 2 give lfValueToZero -40, a box
                        // 40 tall centred 20 below fAxisHeight/2.
                        fY = fAxisHeight/2;
                        lfValueToZero = (fYValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMax)*fHeightTick;
                        CreateBox(fBoxWidth, Math.Abs(lfValueToZero), m_Chart.Layout.Parameters3D.Depth, loSeries.Fill,
                                  new TranslateTransform3D(fX, fY + lfValueToZero/2, fZ), lfYValue, loCategory, loSeries);
                    }
                } else {
                    // A value below CalculatedMin gives a negative height, and Math.Abs keeps the
                    // size positive while the centre moves below fY.
                    lfValueToZero = (fYValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
                    CreateBox(fBoxWidth, Math.Abs(lfValueToZero), m_Chart.Layout.Parameters3D.Depth, loSeries.Fill,
                              new TranslateTransform3D(fX, fY + lfValueToZero/2, fZ), lfYValue, loCategory, loSeries);
                }
            }
        }
        #endregion
        #endregion
    }
}
