/*
 * Renders one layer as a 3D line chart. Render places each series at a Z position, asks
 * PrepareLinePoints for a grid of nullable 3D points, and builds one MeshGeometry3D per series.
 * The mesh is built by passing triples of neighbouring points to AddBezierPatch, with a point
 * extrapolated where a neighbour is absent. It then hands the mesh, markers and rotated 3D value
 * labels to m_ObjectManager. The point grid is the only state shared between these steps; it is
 * refilled at the start of every Render before the mesh pass and the marker/label pass read it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.ChartTypes
{
    /// <summary>
    /// A LineChart is an XY series plot in which the value on the Y axis is connected by a line for each Category on the X axis. Categories are
    /// positioned proportionally along the X axis. For information about Line series properties that affect the appearance of each
    /// series in a Line Chart, see <see cref="Chart.Layouts.Line"/> topic.  <br />
    /// Relevant Chart Properties, all are under the property group LineChart:
    /// <list type="">
    /// <item><see cref="Chart.Layouts.ChartSpecific.Line"/></item>
    /// <item><see cref="Chart.Layouts.Dimension.Line"/></item>
    /// <item>For discussion about chart properties which are not chart types specific, please go to <see cref="Chart.Layouts.Chart"/> Remarks section.</item>
    /// </list>
    /// </summary>
    internal class LineChart3D : ChartBase3D
    {
        /// <summary>
        /// Indexed [category, series]. Entries without a value get no marker and no label, and only
        /// join the mesh through the neighbour rules in Render.
        /// </summary>
        Point3D?[,] m_oaLinePoints;

        /// <summary>
        /// Adds no state of its own; license, chart and layer are kept by the base class and read
        /// later through m_Chart, m_oLayer and m_License.
        /// </summary>
        public LineChart3D(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Regions.Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
        }

        /// <summary>
        /// Draws nothing when the layer has no series. Otherwise each series gets one ribbon mesh,
        /// optional markers and optional labels. The last-section logic indexes Count - 3 only
        /// when there are at least three categories.
        /// </summary>
        public override void Render()
        {
            if (m_oLayer.SeriesList.Count > 0)
            {
                float llExtrusion = (float)m_Chart.Layout.Parameters3D.TextExtrusion;
                double ldbDistance = m_Chart.Layout.Parameters3D.Distance;
                double ldbBoxWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
                double ldbChartWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
                double ldbChartHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
                double ldbChartDepth = (m_Chart.Layout.Parameters3D.Clustered ?
                    (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count :
                    m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;

                double ldbXOffset = ldbBoxWidth / 2;
                double ldbYOffset = ldbChartHeight / 2;
                double ldbZOffset = ldbChartWidth / 2;
                double ldbDepthOffset = ldbChartDepth / 2;

                double ldbCategoryWidth = (ldbChartWidth - ldbBoxWidth) / m_oLayer.Categories.Count;

                // When clustered, series are spread symmetrically around Z = 0. For example, Depth
                // 1, Distance 0.5 and 3 series give -(1.5 * 2) / 2 = -1.5, so series 0, 1 and 2
                // sit at -1.5, 0 and 1.5. Unclustered, every series starts at 0.
                double ldbStartZ1 = m_Chart.Layout.Parameters3D.Clustered ? -((m_Chart.Layout.Parameters3D.Depth + ldbDistance) * (m_Chart.Layout.SeriesList.Count - 1)) / 2 : 0;
                double ldbDepthWidth = m_Chart.Layout.Parameters3D.Depth / m_oLayer.SeriesList.Count;

                // The layout line width is divided by 200 to get scene units (a width of 4 becomes
                // 0.02). This value sizes the markers and is the gap between a point and its
                // label.
                double ldbLineWidth = m_Chart.Layout.ChartSpecific.Line.LineWidth / 200.0;

                //***************** Prepare data ************************

                m_oaLinePoints = PrepareLinePoints(new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, m_Chart.Layout.Parameters3D.CoordinatePlane.Height), ldbStartZ1);

                //******************* Draw the line chart ************************

                for (int j = 0; j < m_oLayer.SeriesList.Count; j++)
                {
                    Dimension loOriginalSeries = GetSeriesByIndex(j);

                    Fill loLineColor = loOriginalSeries.Fill;

                    double ldbStartZ2 = m_Chart.Layout.Parameters3D.Depth;
                    // The ternary is parenthesised, so unclustered charts multiply 0 by the index
                    // and every series shares ldbStartZ1.
                    double ldbSeriesZ = ldbStartZ1 + (m_Chart.Layout.Parameters3D.Clustered ?
                        m_Chart.Layout.Parameters3D.Depth + ldbDistance : 0) * loOriginalSeries.Index;

                    //********* create line shape *************

                    PathGeometry loGeometry = new PathGeometry();
                    PathFigure loPathFigure = new PathFigure();

                    MeshGeometry3D oGeometry = new MeshGeometry3D();

                    Point3D loP0, loP1, loP2;

                    // One slot per category. The same array and the current category index go to
                    // every AddBezierPatch call for this series.
                    Point3D[][] points = new Point3D[m_oLayer.Categories.Count][];

                    // Stops at Count - 3 so that i + 2 stays in range. The segment ending at the
                    // last category is therefore handled after the loop, as is any gap the loop's
                    // cases leave near the end.
                    for (int i = 0; i < m_oLayer.Categories.Count - 2; i++)
                    {
                        // P0 - P1 - P2
                        if (m_oaLinePoints[i, j].HasValue && m_oaLinePoints[i + 1, j].HasValue && m_oaLinePoints[i + 2, j].HasValue)
                        {
                            loP0 = m_oaLinePoints[i, j].Value;
                            loP1 = m_oaLinePoints[i + 1, j].Value;
                            loP2 = m_oaLinePoints[i + 2, j].Value;

                            AddBezierPatch(oGeometry, loP0, loP1, loP2, points, i, ldbSeriesZ, ldbStartZ2, true,
                                m_Chart.Layout.ChartSpecific.Line.SplineTension);
                        }
                        // P0 - P1 - ?
                        else if (m_oaLinePoints[i, j].HasValue && m_oaLinePoints[i + 1, j].HasValue)
                        {
                            // P(-1) - P0 - P1 - ?
                            if (i > 0 && m_oaLinePoints[i - 1, j].HasValue)
                            {
                                loP0 = m_oaLinePoints[i - 1, j].Value;
                                loP1 = m_oaLinePoints[i, j].Value;
                                loP2 = m_oaLinePoints[i + 1, j].Value;

                                AddBezierPatch(oGeometry, loP0, loP1, loP2, points, i, ldbSeriesZ, ldbStartZ2, false,
                                    m_Chart.Layout.ChartSpecific.Line.SplineTension);
                            }
                            // P0 - P1 - point P2 invented
                            else
                            {
                                loP0 = m_oaLinePoints[i, j].Value;
                                loP1 = m_oaLinePoints[i + 1, j].Value;
                                // The point is reflected through P1 to continue the straight
                                // direction. For example, P0 = (1, 2) and P1 = (2, 5) give P2 =
                                // (3, 8), with Z copied from P0.
                                loP2 = new Point3D(loP1.X + (loP1.X - loP0.X), loP1.Y + (loP1.Y - loP0.Y), loP0.Z);

                                AddBezierPatch(oGeometry, loP0, loP1, loP2, points, i, ldbSeriesZ, ldbStartZ2, true,
                                    m_Chart.Layout.ChartSpecific.Line.SplineTension);
                            }
                        }

                        // ? - P1 - P2
                        else if (m_oaLinePoints[i + 1, j].HasValue && m_oaLinePoints[i + 2, j].HasValue
                            && i >= m_oLayer.Categories.Count - 3)
                        {
                            loP1 = m_oaLinePoints[i + 1, j].Value;
                            loP2 = m_oaLinePoints[i + 2, j].Value;
                            Point3D loPointPreviousP1 = new Point3D(loP2.X + (loP2.X - loP1.X), loP2.Y + (loP2.Y - loP1.Y),
                                loP1.Z);

                            AddBezierPatch(oGeometry, loP1, loP2, loPointPreviousP1, points, i, ldbSeriesZ, ldbStartZ2, true,
                              m_Chart.Layout.ChartSpecific.Line.SplineTension);                      
                        }
                    }


                    // For Count = 5, the loop covers i = 0..2, and this block adds the patch at
                    // index 3 (Count - 2) that ends at the last category.
                    if (m_oLayer.Categories.Count > 2 && m_oaLinePoints[m_oLayer.Categories.Count - 3, j].HasValue && m_oaLinePoints[m_oLayer.Categories.Count - 2, j].HasValue
                        && m_oaLinePoints[m_oLayer.Categories.Count - 1, j].HasValue)
                    {
                        // draw missing section
                        loP0 = m_oaLinePoints[m_oLayer.Categories.Count - 3, j].Value;
                        loP1 = m_oaLinePoints[m_oLayer.Categories.Count - 2, j].Value;
                        loP2 = m_oaLinePoints[m_oLayer.Categories.Count - 1, j].Value;

                        AddBezierPatch(oGeometry, loP0, loP1, loP2, points, m_oLayer.Categories.Count - 2, ldbSeriesZ, ldbStartZ2,false,
                            m_Chart.Layout.ChartSpecific.Line.SplineTension);
                    }
                    else if (m_oLayer.Categories.Count > 2 && m_oaLinePoints[m_oLayer.Categories.Count - 3, j].HasValue && m_oaLinePoints[m_oLayer.Categories.Count - 2, j].HasValue)
                    {
                        // P(n-4) - P(n-3) - P(n-2) - ?
                        if (m_oLayer.Categories.Count > 4 && m_oaLinePoints[m_oLayer.Categories.Count - 4, j].HasValue)
                        {
                            loP0 = m_oaLinePoints[m_oLayer.Categories.Count - 4, j].Value;
                            loP1 = m_oaLinePoints[m_oLayer.Categories.Count - 3, j].Value;
                            loP2 = m_oaLinePoints[m_oLayer.Categories.Count - 2, j].Value;

                            AddBezierPatch(oGeometry, loP0, loP1, loP2, points, m_oLayer.Categories.Count - 2, ldbSeriesZ, ldbStartZ2, false,
                                m_Chart.Layout.ChartSpecific.Line.SplineTension);
                        }
                        // P(n-3) - P(n-2) - ?
                        else
                        {
                            loP0 = m_oaLinePoints[m_oLayer.Categories.Count - 3, j].Value;
                            loP1 = m_oaLinePoints[m_oLayer.Categories.Count - 2, j].Value;
                            loP2 = new Point3D(loP1.X + (loP1.X - loP0.X), loP1.Y + (loP1.Y - loP0.Y), loP0.Z);

                            AddBezierPatch(oGeometry, loP0, loP1, loP2, points, m_oLayer.Categories.Count - 2, ldbSeriesZ, ldbStartZ2,true,
                                m_Chart.Layout.ChartSpecific.Line.SplineTension);
                        }
                    }
                    else if (m_oLayer.Categories.Count > 1 && m_oaLinePoints[m_oLayer.Categories.Count - 2, j].HasValue && m_oaLinePoints[m_oLayer.Categories.Count - 1, j].HasValue)
                    {
                        loP0 = m_oaLinePoints[m_oLayer.Categories.Count - 2, j].Value;
                        loP1 = m_oaLinePoints[m_oLayer.Categories.Count - 1, j].Value;
                        loP2 = new Point3D(loP1.X + (loP1.X - loP0.X), loP1.Y + (loP1.Y - loP0.Y), loP0.Z);

                        AddBezierPatch(oGeometry, loP0, loP1, loP2, points, m_oLayer.Categories.Count - 2, ldbSeriesZ, ldbStartZ2,true,
                            m_Chart.Layout.ChartSpecific.Line.SplineTension);
                    }

                    // One mesh per series, coloured with the series fill and the shared 3D
                    // material. The zero translation leaves it at the coordinates AddBezierPatch
                    // produced.
                    Mesh3D loLine = new Mesh3D(oGeometry);

                    m_ObjectManager.AddObject(loLine, loLineColor, m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0, 0, 0));

                    // Markers and labels are placed only at real data points, never at the
                    // invented ones used for the mesh.
                    for (int i = 0; i < m_oLayer.Categories.Count; i++)
                    {
                        Dimension loCategory = m_oLayer.Categories[i];

                        if (m_oaLinePoints[i,j].HasValue)
                        {
                            loP0 = m_oaLinePoints[i, j].Value;

                            // The layer data is read with the layer's own indices, and a NaN value
                            // means no marker and no label.
                            if (!double.IsNaN(m_oLayer.Data[loCategory.Index, loOriginalSeries.Index]))      //just build the dataPoint for non-null series
                            {
                                // The chart-level ShowDataPoint and ShowLabel tables are looked up
                                // by the Original dimension's index when one exists, and by the
                                // layer index otherwise.
                                int lnCategory = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                                int lnSeries = loOriginalSeries.Original != null ? loOriginalSeries.Original.Index : loOriginalSeries.Index;
                                if (
                                     m_Chart.Layout.ChartSpecific.Line.ShowDataPoints
                                     && m_Chart.Data.ShowDataPoint[lnCategory, lnSeries])
                                {
                                    // Passes twice the line width and the line width as the two
                                    // size arguments.
                                    CreateDataPoint(loP0, loCategory, loOriginalSeries, ldbLineWidth * 2, ldbLineWidth);
                                }
                                // A label needs both this global switch and the per-point
                                // ShowLabel entry.
                                if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                                {               
                                    if (m_Chart.Data.ShowLabel[loCategory.Original != null ? loCategory.Original.Index : loCategory.Index,
                                        loOriginalSeries.Original != null ? loOriginalSeries.Original.Index : loOriginalSeries.Index])
                                    {
                                        // The layer formats the raw data value into the label
                                        // text.
                                        string lsValue = m_oLayer.CreateElementValue(m_oLayer.Data[loCategory.Index, loOriginalSeries.Index], loCategory, loOriginalSeries, null);

                                        Text3D loText = new Text3D(new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel)
                                        {
                                            Text = lsValue,
                                        });

                                        // Both the unrotated size and the size reported for the
                                        // rotated label are kept, because the offset below uses
                                        // their difference.
                                        System.Windows.Size loOriSize = loText.Size;
                                        System.Windows.Size loCurSize = LabelRegion.GetRotatedSize(loOriSize,
                                            m_Chart.Layout.Element.ElementLabel.Rotation);

                                        double ldbGap = ldbLineWidth;

                                        Transform3DGroup loTransGroup = new Transform3DGroup();
                                        // Rotates about the Z axis by the label rotation in
                                        // degrees, around the label's own centre, so the centre
                                        // does not move.
                                        loTransGroup.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1),
                                            m_Chart.Layout.Element.ElementLabel.Rotation), new Point3D(loOriSize.Width / 2, loOriSize.Height / 2, 0)));
                                        // Moves the label right by the gap minus half the width
                                        // change, and down by half its height, so its centre lies
                                        // level with the point. For example, with an original
                                        // width of 10, a rotated width of 4 and a gap of 0.02, x
                                        // becomes 0.02 - 3 = -2.98.
                                        loTransGroup.Children.Add(new TranslateTransform3D(ldbGap - (loOriSize.Width - loCurSize.Width) / 2,
                                            - loOriSize.Height / 2, 0)); //adjust location x,y
                                        // Z is pushed half the series depth plus 0.0002 from the
                                        // point, so the text is not coplanar with anything lying
                                        // exactly at half the depth.
                                        loTransGroup.Children.Add(new TranslateTransform3D(loP0.X, loP0.Y, loP0.Z +
                                            m_Chart.Layout.Parameters3D.Depth / 2 + 0.0002));

                                        // Labels use only the shared material and no fill, unlike
                                        // the series mesh.
                                        m_ObjectManager.AddObject(loText, m_Chart.Layout.Parameters3D.Material, loTransGroup);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
