/*
 * Builds a 3D range area chart. Series are taken in pairs, and for each pair a closed spline
 * ribbon with depth is meshed between the curve of the odd series and the curve of the even one.
 * Afterwards, markers and value labels are placed at each plotted point. Render fills
 * m_oaLinePoints through PrepareLinePoints before GetBasePoint reads it, so that order must be
 * kept. Every mesh and label is handed to the object manager rather than drawn here.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
    internal class RangeAreaChart3D : ChartBase3D
    {
        /// <summary>
        /// Projected points indexed as [category, series], where null marks a point with no
        /// position. The code also reads the column at index SeriesList.Count as a fallback line,
        /// so the grid is one column wider than the series list.
        /// </summary>
        private Point3D?[,] m_oaLinePoints = null;

        public RangeAreaChart3D(License aoLicense, Layouts.Chart aoChart, Regions.Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
        }

        /// <summary>
        /// Retrieve the base lines for a point by possibly looking back to neighboring series
        /// </summary>
        private Point3D GetBasePoint(int aiCategory, int aiSeries)
        {
            Point3D? temp = null;

            if (m_oaLinePoints[aiCategory, aiSeries] != null)
            {
                temp = m_oaLinePoints[aiCategory, aiSeries];
            }
            else if (aiSeries % 2 != 0)
            {
                // For an odd series, the point of the even series just before it at the same
                // category is tried first, so a missing point collapses onto the other edge of its
                // pair.
                if (m_oaLinePoints[aiCategory, aiSeries - 1] != null)
                {
                    temp = m_oaLinePoints[aiCategory, aiSeries - 1];
                }
                else
                {
                    // If the partner point is missing too, the fallback column at SeriesList.Count
                    // supplies the point.
                    temp = m_oaLinePoints[aiCategory, m_oLayer.SeriesList.Count];
                }
            }
            else
            {
                temp = m_oaLinePoints[aiCategory, m_oLayer.SeriesList.Count];
            }

            // Value throws InvalidOperationException when every entry looked up is null, so the
            // fallback column must hold a point for any category that reaches it.
            return temp.Value;
        }

        /// <summary>
        /// Render the range area chart
        /// </summary>
        public override void Render()
        {
            // With no series, nothing is prepared or added, and m_oaLinePoints keeps whatever it
            // held before.
            if (m_oLayer.SeriesList.Count > 0)
            {
                double lfClusterFactor = m_Chart.Layout.Parameters3D.Distance;

                // In clustered mode this centres the row of slabs around z = 0. For example, Depth
                // 0.2, Distance 0.1 and 3 series give -(0.3 * 2) / 2 = -0.3.
                double lfBaseOffset = m_Chart.Layout.Parameters3D.Clustered ? -((m_Chart.Layout.Parameters3D.Depth + lfClusterFactor) * (m_Chart.Layout.SeriesList.Count - 1)) / 2.0 : 0.0;

                double lfAdjustedAreaDepth = m_Chart.Layout.Parameters3D.Depth / m_oLayer.SeriesList.Count;
                // LineWidth is scaled down by 200, so a width of 4 gives a radius of 0.02.
                double lfItemRadius = m_Chart.Layout.ChartSpecific.Area.LineWidth / (2.0 * 100.0);

                m_oaLinePoints = PrepareLinePoints(new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, m_Chart.Layout.Parameters3D.CoordinatePlane.Height), lfBaseOffset);
                // Each ribbon uses series i and i + 1. At least three categories are needed
                // because every spline patch takes three consecutive points. With fewer, only the
                // markers and labels below are made. When the series count is odd, i + 1 on the
                // last pass equals SeriesList.Count, so that ribbon's second edge comes from the
                // fallback column.
                for (int i = 0; i < m_oLayer.SeriesList.Count && m_oLayer.Categories.Count >= 3; i += 2)
                {
                    Dimension loSeries = GetSeriesByIndex(i);
                    Layouts.Fill loFill = loSeries.Fill;
                    // When the chart is neither clustered nor stacked, earlier series get thinner
                    // depths. For example, Depth 0.3 with 3 series gives 0.3 - 2 * 0.1 = 0.1 for i
                    // = 0.
                    double lfDepthOffset = (m_Chart.Layout.Parameters3D.Clustered || Layouts.Layout.TypeIsStackedChart(m_oLayer.ChartType)) ? m_Chart.Layout.Parameters3D.Depth : m_Chart.Layout.Parameters3D.Depth - ((m_oLayer.SeriesList.Count - i - 1) * lfAdjustedAreaDepth);
                    // In clustered mode each series is pushed back by one slab plus the gap,
                    // counted from the centred base offset.
                    double lfZOffset = lfBaseOffset + (m_Chart.Layout.Parameters3D.Clustered ? loSeries.Index * (m_Chart.Layout.Parameters3D.Depth + lfClusterFactor) : 0.0);

                    MeshGeometry3D loMesh = new MeshGeometry3D();

                    // Append line segments:
                    Point3D loPoint_0, loPoint_1, loPoint_2;
                    // This array holds one slot per category and is passed to every AddBezierPatch
                    // call of the forward pass.
                    Point3D[][] oaControlPoints = new Point3D[m_oLayer.Categories.Count][];
                    for (int j = 0; j < m_oLayer.Categories.Count - 2; j++)
                    {
                        // The forward pass runs along series i + 1. Each patch spans categories j
                        // to j + 2, and any missing point is replaced through GetBasePoint.
                        if (m_oaLinePoints[j, i + 1] != null)
                            loPoint_0 = m_oaLinePoints[j, i + 1].Value;
                        else
                            loPoint_0 = GetBasePoint(j, i + 1);

                        if (m_oaLinePoints[j + 1, i + 1] != null)
                            loPoint_1 = m_oaLinePoints[j + 1, i + 1].Value;
                        else
                            loPoint_1 = GetBasePoint(j + 1, i + 1);

                        if (m_oaLinePoints[j + 2, i + 1] != null)
                            loPoint_2 = m_oaLinePoints[j + 2, i + 1].Value;
                        else
                            loPoint_2 = GetBasePoint(j + 2, i + 1);

                        AddBezierPatch(loMesh, loPoint_0, loPoint_1, loPoint_2, oaControlPoints, j, lfZOffset, lfDepthOffset, true, m_Chart.Layout.ChartSpecific.Area.SplineTension);
                    }

                    // The last forward patch reuses the final three categories with index Count -
                    // 2 and the flag set to false, giving Count - 1 forward patches in all.
                    if (m_oaLinePoints[m_oLayer.Categories.Count - 3, i + 1] != null)
                        loPoint_0 = m_oaLinePoints[m_oLayer.Categories.Count - 3, i + 1].Value;
                    else
                        loPoint_0 = GetBasePoint(m_oLayer.Categories.Count - 3, i + 1);

                    if (m_oaLinePoints[m_oLayer.Categories.Count - 2, i + 1] != null)
                        loPoint_1 = m_oaLinePoints[m_oLayer.Categories.Count - 2, i + 1].Value;
                    else
                        loPoint_1 = GetBasePoint(m_oLayer.Categories.Count - 2, i + 1);

                    if (m_oaLinePoints[m_oLayer.Categories.Count - 1, i + 1] != null)
                        loPoint_2 = m_oaLinePoints[m_oLayer.Categories.Count - 1, i + 1].Value;
                    else
                        loPoint_2 = GetBasePoint(m_oLayer.Categories.Count - 1, i + 1);
                    AddBezierPatch(loMesh, loPoint_0, loPoint_1, loPoint_2, oaControlPoints, m_oLayer.Categories.Count - 2, lfZOffset, lfDepthOffset, false, m_Chart.Layout.ChartSpecific.Area.SplineTension);

                    // The backward pass runs along series i from the last category down, so the
                    // outline continues where the forward pass ended and forms one loop.
                    for (int j = m_oLayer.Categories.Count - 1; j >= 2; j--)
                    {
                        loPoint_0 = GetBasePoint(j, i);
                        loPoint_1 = GetBasePoint(j - 1, i);
                        loPoint_2 = GetBasePoint(j - 2, i);

                        Point3D[] laControlPoints2 = GetBezierControlPoints(loPoint_0, loPoint_1, loPoint_2, m_Chart.Layout.ChartSpecific.Area.SplineTension, true);

                        AddBezierPatch(loMesh, laControlPoints2, lfZOffset, lfDepthOffset);
                    }

                    // The closing backward patch over categories 2, 1 and 0 uses the flag false,
                    // mirroring the last forward call.
                    loPoint_0 = GetBasePoint(2, i);
                    loPoint_1 = GetBasePoint(1, i);
                    loPoint_2 = GetBasePoint(0, i);
                    {
                        Point3D[] laControlPoints2 = GetBezierControlPoints(loPoint_0, loPoint_1, loPoint_2, m_Chart.Layout.ChartSpecific.Area.SplineTension, false);

                        AddBezierPatch(loMesh, laControlPoints2, lfZOffset, lfDepthOffset);
                    }

                    // The index arithmetic below treats the positions as t from the forward pass
                    // followed by t from the backward pass, with t = (Count - 1) *
                    // POINTS_IN_PATCH. For 4 categories, t is 3 * POINTS_IN_PATCH.
                    int liTessellationCount = (m_oLayer.Categories.Count - 1) * POINTS_IN_PATCH;

                    // These four triangles close the ribbon's two ends. Positions 0 and 1 start
                    // the forward run and 2t - 2 and 2t - 1 end the backward run. Positions t - 2
                    // and t - 1 end the forward run and t and t + 1 start the backward run.
                    loMesh.TriangleIndices.Add(0);
                    loMesh.TriangleIndices.Add(liTessellationCount * 2 - 2);
                    loMesh.TriangleIndices.Add(liTessellationCount * 2 - 1);

                    loMesh.TriangleIndices.Add(0);
                    loMesh.TriangleIndices.Add(liTessellationCount * 2 - 1);
                    loMesh.TriangleIndices.Add(1);

                    loMesh.TriangleIndices.Add(liTessellationCount - 1);
                    loMesh.TriangleIndices.Add(liTessellationCount + 1);
                    loMesh.TriangleIndices.Add(liTessellationCount);

                    loMesh.TriangleIndices.Add(liTessellationCount - 1);
                    loMesh.TriangleIndices.Add(liTessellationCount);
                    loMesh.TriangleIndices.Add(liTessellationCount - 2);

                    // Connect upper and lower surfaces
                    Vector3D loFacingUp = new Vector3D(0, 0, -1);
                    // The two normals point along z, for the flat front and back faces.
                    Vector3D loFacingDown = new Vector3D(0, 0, 1);

                    // The first 2t positions are appended again, so the front and back faces get
                    // their own z normals instead of sharing vertices with the sides. Even copies
                    // face -z and odd copies face +z.
                    for (int j = 0; j < (liTessellationCount * 2); j++)
                    {
                        loMesh.Positions.Add(loMesh.Positions[j]);

                        if (j % 2 == 0)
                        {
                            loMesh.Normals.Add(loFacingUp);
                        }
                        else
                        {
                            loMesh.Normals.Add(loFacingDown);
                        }
                    }

                    // The copies start at index 2t. Each step pairs vertex pair j of the forward
                    // run with its mirror counted from the end of the backward run, and fills the
                    // quad between them with two triangles. This loop uses the odd copies.
                    int liNormalsOffset = liTessellationCount * 2;
                    for (int j = 0; j < liTessellationCount / 2; j++)
                    {
                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j * 2) - 1);
                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j + 1) * 2 - 1);
                        loMesh.TriangleIndices.Add(liNormalsOffset + (j + 1) * 2 + 1);

                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j * 2) - 1);
                        loMesh.TriangleIndices.Add(liNormalsOffset + (j + 1) * 2 + 1);
                        loMesh.TriangleIndices.Add(liNormalsOffset + (j * 2) + 1);

                    }

                    // The same fill is repeated over the even copies for the opposite face.
                    for (int j = 0; j < liTessellationCount / 2; j++)
                    {
                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j + 1) * 2);
                        loMesh.TriangleIndices.Add(liNormalsOffset + j * 2);
                        loMesh.TriangleIndices.Add(liNormalsOffset + (j + 1) * 2);

                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j + 1) * 2);
                        loMesh.TriangleIndices.Add(liNormalsOffset + (j + 1) * 2);
                        loMesh.TriangleIndices.Add(liNormalsOffset + liTessellationCount * 2 - (j + 2) * 2);
                    }

                    Drawing3D.Mesh3D loMesh3D = new Mesh3D(loMesh);
                    // The mesh is added with the series fill and an identity translation, since
                    // its positions are already placed.
                    m_ObjectManager.AddObject(loMesh3D, loFill, m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0.0, 0.0, 0.0));
                }

                // Markers and labels are made for every series, including when the ribbon loop was
                // skipped for having fewer than three categories.
                for (int n = 0; n < m_oLayer.SeriesList.Count; n++)
                {
                    Dimension loSeries = GetSeriesByIndex(n);
                    for (int j = 0; j < m_oLayer.Categories.Count; j++)
                    {
                        Dimension loCategory = m_oLayer.Categories[j];
                        if (m_oaLinePoints[j, n] != null)
                        {
                            Point3D loCenter = m_oaLinePoints[j, n].Value;
                            // A NaN value gets no marker or label even when its grid point exists.
                            if (!Double.IsNaN(m_oLayer.Data[loCategory.Index, loSeries.Index]))
                            {
                                // The per-point flags are indexed by original positions, so
                                // derived dimensions map back through Original when present.
                                int liOriginalCategory = loCategory.Original != null ? loCategory.Original.Index : loCategory.Index;
                                int liOriginalSeries = loSeries.Original != null ? loSeries.Original.Index : loSeries.Index;
                                if (m_Chart.Layout.ChartSpecific.Area.ShowDataPoints && m_Chart.Data.ShowDataPoint[liOriginalCategory, liOriginalSeries])
                                {
                                    // The marker is given twice the line radius as its size and
                                    // the radius itself.
                                    CreateDataPoint(loCenter, loCategory, loSeries, lfItemRadius * 2.0, lfItemRadius);
                                }
                                // value labels
                                if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
                                {
                                    if (m_Chart.Data.ShowLabel[liOriginalCategory, liOriginalSeries])
                                    {
                                        string lsValue = m_oLayer.CreateElementValue(m_oLayer.Data[loCategory.Index, loSeries.Index], loCategory, loSeries, null);
                                        LabelRegion loRegion = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
                                        loRegion.Text = lsValue;

                                        Text3D loText3D = new Text3D(loRegion);
                                        Size loNonRotatedSize = loText3D.Size;
                                        Size loRotatedSize = LabelRegion.GetRotatedSize(loNonRotatedSize, m_Chart.Layout.Element.ElementLabel.Rotation);
                                        Transform3DGroup loRotation = new Transform3DGroup();
                                        // The label is rotated about its own centre around the z
                                        // axis.
                                        loRotation.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), m_Chart.Layout.Element.ElementLabel.Rotation), new Point3D(loNonRotatedSize.Width / 2.0, loNonRotatedSize.Height / 2.0, 0.0)));
                                        // The x term shifts the label right by the radius, minus
                                        // half the width the rotation gains or loses. The y term
                                        // centres the label vertically on the point.
                                        loRotation.Children.Add(new TranslateTransform3D(lfItemRadius - (loNonRotatedSize.Width - loRotatedSize.Width) / 2.0, -loNonRotatedSize.Height / 2.0, 0.0));
                                        // The label is moved onto the point and half the depth
                                        // forward in z. The extra 0.0002 keeps the text off the
                                        // face plane so it is not drawn into it.
                                        loRotation.Children.Add(new TranslateTransform3D(loCenter.X, loCenter.Y, loCenter.Z + m_Chart.Layout.Parameters3D.Depth / 2.0 + .0002));

                                        m_ObjectManager.AddObject(loText3D, m_Chart.Layout.Parameters3D.Material, loRotation);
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
