/*
 * Shared geometry and label code for the 3D chart types: each subclass implements Render and calls
 * these helpers to turn one layer's data into shapes handed to the chart control's ObjectManager.
 * Bars and columns go through CreateBox, which builds the element shape and records its value
 * label in a category-by-series table. For non-clustered charts those labels are added afterwards
 * by AddElementLabels. Line and band charts first map data to positions with PrepareLinePoints,
 * then chain GetBezierControlPoints, PrepareBezierPatch and AddBezierPatch to append smooth ribbon
 * segments to one MeshGeometry3D, and mark values through AddDataPointsAndLabels and
 * CreateDataPoint. The second AddBezierPatch overload keeps per-category control points in a
 * caller-owned array so that adjacent segments join smoothly, which needs categories fed in
 * increasing order.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using Cylinder3D = Cylarel.Chart.Drawing3D.Cylinder3D;


namespace Cylarel.Chart.ChartTypes
{
    /// <summary>
    /// Abstract base for the 3D renderers; it holds the license, chart, layer, object manager and
    /// label table that a renderer works with.
    /// </summary>
    internal abstract class ChartBase3D
    {
        /// <summary>
        /// Number of equal parameter steps each band curve is sampled into along x; AddBezierPatch
        /// passes it to PrepareBezierPatch, giving 33 positions per row.
        /// </summary>
        protected const int SEGMENTS_X = 32;
        /// <summary>
        /// One step across the band depth, so each patch has just a front row and a back row of
        /// positions.
        /// </summary>
        protected const int SEGMENTS_Z = 1;
        /// <summary>
        /// Equals the position count one AddBezierPatch call appends: (32 + 1) columns times (1 +
        /// 1) rows.
        /// </summary>
        protected const int POINTS_IN_PATCH = 66;//32 * 2 + 1 + 1;

        protected License m_License;
        protected Layouts.Chart m_Chart;
        protected Layer m_oLayer;
        protected ObjectManager m_ObjectManager;
        /// <summary>
        /// Value labels indexed [category, series] by the dimension's Original index where it has
        /// one; the table is sized from the chart layout's category and series counts rather than
        /// the layer's, because it is keyed by those original indices.
        /// </summary>
        protected ElementLabel3DInfo[,] m_oaElementLabels;

        /// <summary>
        /// Implemented by each chart type to build its geometry with the helpers below.
        /// </summary>
        public abstract void Render();

        /// <summary>
        /// The object manager comes from the chart control, so every shape added here goes into
        /// that control's scene.
        /// </summary>
        public ChartBase3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
        {
            m_License = aoLicense;
            m_Chart = aoChart;
            m_oLayer = aoLayer;

            m_ObjectManager = m_Chart.ChartControl.ObjectManager;
            m_oaElementLabels = new ElementLabel3DInfo[m_Chart.Layout.Categories.Count, m_Chart.Layout.SeriesList.Count];
        }

        /// <summary>
        /// Builds one bar or column element of the given size, centred at the origin, places it
        /// with aoTransform (after a turn for horizontal bar types) and records its value label.
        /// afValue and aoaParameters only feed the label text; aoCategory and aoSeries choose the
        /// label slot, and the series shape decides whether a round element ends in a point.
        /// </summary>
        protected void CreateBox(double afWidth, double afHeight, double afDepth, Fill aoFill,
            Transform3D aoTransform, double afValue, Dimension aoCategory, Dimension aoSeries,
            params Object[] aoaParameters)
        {
            Shape3D loBox;
            // Round shapes fit the smaller of width and depth; e.g. width 10 and depth 6 give
            // radius 3.
            double ldRadius = Math.Min(afDepth, afWidth) / 2;

            // Calculate the box model
            switch (m_Chart.Layout.Parameters3D.ShapeType)
            {
                // If we need a "normal" box computation is straightforward
                case ElementShapeType.Box:
                    loBox = new Box3D(afWidth, afHeight, afDepth);
                    break;
                // If we need to create a cylinder we check if the points are triangle-shaped or we need a polyhedron
                case ElementShapeType.Polyhedron:
                    // With a triangle series the cylinder's top radius is 0, making a cone with
                    // PolyhedronEdges sides; only the bottom disk at -afHeight/2, with inward
                    // normals, closes it.
                    if (aoSeries.ShapeDefinition.ShapeType == ShapeType.Triangle)
                    {
                        // Create a cylinder without the upper disk
                        loBox = new Cylinder3D(afHeight, ldRadius, 0, m_Chart.Layout.Parameters3D.PolyhedronEdges);
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, -afHeight / 2, m_Chart.Layout.Parameters3D.PolyhedronEdges,
                            0, 360, NormalOrientation.Inside).Tessellate()));
                    }
                    else
                    {
                        // Otherwise the side is closed by a disk at each end: the top at
                        // +afHeight/2 facing Outside, the bottom at -afHeight/2 facing Inside.
                        // Each Combine tessellates the mesh built so far together with the next
                        // disk.
                        loBox = new Cylinder3D(afHeight, ldRadius, m_Chart.Layout.Parameters3D.PolyhedronEdges);
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, afHeight / 2, m_Chart.Layout.Parameters3D.PolyhedronEdges,
                            0, 360, NormalOrientation.Outside).Tessellate()));
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, -afHeight / 2, m_Chart.Layout.Parameters3D.PolyhedronEdges,
                            0, 360, NormalOrientation.Inside).Tessellate()));
                    }
                    break;
                // For the cylinder calculation of the box model is straightforward, too
                case ElementShapeType.Cylinder:
                    // Same construction as the polyhedron case, using the Cylinder3D and
                    // PartialDisk3D overloads that take no edge count.
                    if (aoSeries.ShapeDefinition.ShapeType == ShapeType.Triangle)
                    {
                        // Create a cylinder without the upper disk
                        loBox = new Cylinder3D(afHeight, ldRadius, 0);
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, -afHeight / 2, 0, 360,
                            NormalOrientation.Inside).Tessellate()));
                    }
                    else
                    {
                        loBox = new Cylinder3D(afHeight, ldRadius);
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, afHeight / 2, 0, 360,
                            NormalOrientation.Outside).Tessellate()));
                        loBox = new Mesh3D(Shape3D.Combine(loBox.Tessellate(),
                            new PartialDisk3D(0, ldRadius, -afHeight / 2, 0, 360,
                            NormalOrientation.Inside).Tessellate()));
                    }
                    break;
                // Any other ShapeType setting throws before anything is added to the scene.
                default:
                    throw new ArgumentException(String.Format("Unsupported shape type: {0}.",
                        m_Chart.Layout.Parameters3D.ShapeType));
            }

            // Children of a Transform3DGroup apply in order, so the local turn and shift happen
            // before the caller's placement in aoTransform.
            Transform3DGroup loTransform = new Transform3DGroup();
            // If it's a bar3D we need to rotate and translate the element for the correct presentation
            if (m_oLayer.ChartType == ChartType.Bar3D ||
                m_oLayer.ChartType == ChartType.Bar3DStacked ||
                m_oLayer.ChartType == ChartType.Bar3D100 ||
                m_oLayer.ChartType == ChartType.ZeroAxisBar3D)
            {
                // A +90° turn about z lays the element's height along the x axis, still spanning
                // -h/2 to +h/2; the shift by h/2 then puts its base at x = 0, e.g. height 8 spans
                // 0 to 8.
                loTransform.Children.Add(new RotateTransform3D(
                    new AxisAngleRotation3D(new Vector3D(0, 0, 1), 90)));
                loTransform.Children.Add(new TranslateTransform3D(afHeight / 2, 0, 0));
            }
            loTransform.Children.Add(aoTransform);

            // The element is drawn whether or not a label follows.
            m_ObjectManager.AddObject(loBox, aoFill, m_Chart.Layout.Parameters3D.Material, loTransform);

            //Store the element labels
            int liCategory = (aoCategory.Original != null) ? aoCategory.Original.Index : aoCategory.Index;
            // Labels are keyed by the original dimension's index when there is one, which keeps
            // them inside the table's layout-sized bounds.
            int liSeries = (aoSeries.Original != null) ? aoSeries.Original.Index : aoSeries.Index;
            // Clearing the slot first means an element without a label leaves nothing from an
            // earlier call for AddElementLabels to pick up.
            m_oaElementLabels[liCategory, liSeries] = null;
            if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
            {
                // Per-cell switch from the chart data; both it and a layout flag must allow the
                // label.
                if (m_Chart.Data.ShowLabel[liCategory, liSeries])
                {
                    string lsText = m_oLayer.CreateElementValue(afValue, aoCategory, aoSeries, aoaParameters);

                    Text3D loText3D = new Text3D(new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel)
                    {
                        Text = lsText
                    });
                    // The text size gives the rotation pivot and the centring shift.
                    Size loSize = loText3D.Size;

                    loTransform = new Transform3DGroup();
                    // The label is turned about its own centre, then moved so that centre sits at
                    // the element's origin and pushed just in front of the front face: half of
                    // Parameters3D.Depth for boxes, the radius for round shapes, plus 0.0001 so
                    // the text does not share the face's plane.
                    loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1),
                        m_Chart.Layout.Element.ElementLabel.Rotation),
                        new Point3D(loSize.Width / 2, loSize.Height / 2, 0)));
                    // The z-fighting issue... The fix is to move the text with a little bit more towards the view plane
                    loTransform.Children.Add(new TranslateTransform3D(-loSize.Width / 2, -loSize.Height / 2,
                        (m_Chart.Layout.Parameters3D.ShapeType == ElementShapeType.Box ?
                            m_Chart.Layout.Parameters3D.Depth / 2 : Math.Min(afDepth, afWidth) / 2) + 0.0001));
                    // Horizontal bars get the same h/2 shift as their element, so the label sits
                    // at the bar's middle; the element's 90° turn is not applied to the label.
                    if (m_oLayer.ChartType == ChartType.Bar3D ||
                        m_oLayer.ChartType == ChartType.Bar3DStacked ||
                        m_oLayer.ChartType == ChartType.Bar3D100 ||
                        m_oLayer.ChartType == ChartType.ZeroAxisBar3D)
                    {
                        // We need to translate it to the correct position for bar3D
                        loTransform.Children.Add(new TranslateTransform3D(afHeight / 2, 0, 0));
                    }
                    loTransform.Children.Add(aoTransform);
                    // Stored in every case; clustered charts also add it at once, the others rely
                    // on AddElementLabels.
                    m_oaElementLabels[liCategory, liSeries] = new ElementLabel3DInfo(loText3D, loTransform);

                    // Add the text straight away if it's a clustered chart
                    // Otherwise the labels are rendered last by AddElementLabels
                    if (m_Chart.Layout.Parameters3D.Clustered)
                    {
                        m_ObjectManager.AddObject(loText3D, m_Chart.Layout.Parameters3D.Material, loTransform);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the labels CreateBox deferred for non-clustered charts, visiting categories in
        /// layer order and skipping slots CreateBox left null. Clustered charts add nothing here
        /// because their labels went in with each element.
        /// </summary>
        protected void AddElementLabels()
        {
            // Add the text for the non-clustered chart elements
            if (m_oaElementLabels != null && !m_Chart.Layout.Parameters3D.Clustered)
            {
                for (int i = 0; i < m_oLayer.Categories.Count; i++)
                {
                    Dimension loCategory = m_oLayer.Categories[i];
                    for (int series = 0; series < m_oLayer.SeriesList.Count; series++)
                    {
                        // Only Bar3D walks the series in reverse; e.g. with 3 series, steps 0, 1,
                        // 2 visit list entries 2, 1, 0.
                        int liSeries = (m_oLayer.ChartType == ChartType.Bar3D) ?
                            m_oLayer.SeriesList.Count - 1 - series : series;
                        Dimension loSeries = m_oLayer.SeriesList[liSeries];
                        int liCategory = (loCategory.Original != null) ? loCategory.Original.Index :
                            loCategory.Index;
                        int liSeriesIndex = (loSeries.Original != null) ?
                            loSeries.Original.Index : loSeries.Index;
                        if (m_oaElementLabels[liCategory, liSeriesIndex] != null)
                        {
                            m_ObjectManager.AddObject(m_oaElementLabels[liCategory, liSeriesIndex].Text3D,
                                m_Chart.Layout.Parameters3D.Material,
                                m_oaElementLabels[liCategory, liSeriesIndex].Transformation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates the Bézier curve defined by all points of oaoControls at parameter adT by
        /// repeated linear interpolation (de Casteljau). Each pass blends neighbours into the first
        /// i entries until loPoints[0] holds the result. Example with controls (0,0,0), (2,0,0),
        /// (2,2,0) and t = 0.5: the first pass gives (1,0,0) and (2,1,0), the second (1.5,0.5,0).
        /// </summary>
        protected Point3D GetBezierPoint(Point3D[] oaoControls, double adT)
        {
            // Holds the control point count.
            int liDegree = oaoControls.Length;
            Point3D[] loPoints = new Point3D[liDegree];
            // Point3D is a struct, so the working copy leaves the caller's control array
            // unchanged.
            Array.Copy(oaoControls, loPoints, liDegree);

            for (int i = liDegree - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    loPoints[j].X = (1 - adT) * loPoints[j].X + adT * loPoints[j + 1].X;
                    loPoints[j].Y = (1 - adT) * loPoints[j].Y + adT * loPoints[j + 1].Y;
                    loPoints[j].Z = (1 - adT) * loPoints[j].Z + adT * loPoints[j + 1].Z;
                }
            }

            return loPoints[0];
        }

        /// <summary>
        /// Samples the x curve and the z curve at evenly spaced parameters, with exact end points,
        /// and combines them into a grid indexed [x step, z step]. Row 0 comes from the z curve and
        /// column 0 from the x curve; any other cell takes X and Y from the x sample, raised by how
        /// far the z sample's Y has moved from the first z control, and Z from the z sample. With
        /// abIncludeLastCurve the grid is aiXSegments + 1 by aiZSegments + 1, otherwise the last
        /// sample in each direction is left out.
        /// </summary>
        protected Point3D[,] PrepareBezierPatch(Point3D[] aoaXControl, int aiXSegments,
            Point3D[] aoaZControl, int aiZSegments, bool abIncludeLastCurve)
        {
            // We calculate the nodes of the curve, the segments are equal
            double ldDiff = 1.0 / aiXSegments;
            double ldZDiff = 1.0 / aiZSegments;
            double ldCurrent = ldDiff;
            Point3D[] loPoints = new Point3D[aiXSegments + 1];
            // End samples are copied from the first and last controls instead of being evaluated
            // at t = 0 and t = 1.
            loPoints[0] = new Point3D(aoaXControl[0].X, aoaXControl[0].Y, aoaXControl[0].Z);
            loPoints[aiXSegments] = new Point3D(aoaXControl[aoaXControl.Length - 1].X,
                aoaXControl[aoaXControl.Length - 1].Y, aoaXControl[aoaXControl.Length - 1].Z);
            for (int i = 1; i < aiXSegments; i++)
            {
                loPoints[i] = GetBezierPoint(aoaXControl, ldCurrent);
                ldCurrent += ldDiff;
            }

            ldCurrent = ldZDiff;
            Point3D[] loZPoints = new Point3D[aiZSegments + 1];
            loZPoints[0] = new Point3D(aoaZControl[0].X, aoaZControl[0].Y, aoaZControl[0].Z);
            loZPoints[aiZSegments] = new Point3D(aoaZControl[aoaZControl.Length - 1].X,
                aoaZControl[aoaZControl.Length - 1].Y, aoaZControl[aoaZControl.Length - 1].Z);
            for (int j = 1; j < aiZSegments; j++)
            {
                loZPoints[j] = GetBezierPoint(aoaZControl, ldCurrent);
                ldCurrent += ldZDiff;
            }

            Point3D[,] loControlPoints;
            if (abIncludeLastCurve)
            {
                loControlPoints = new Point3D[aiXSegments + 1, aiZSegments + 1];
            }
            else
            {
                loControlPoints = new Point3D[aiXSegments, aiZSegments];
            }
            for (int j = 0; j < loControlPoints.GetLength(0); j++)
            {
                for (int z = 0; z < loControlPoints.GetLength(1); z++)
                {
                    if (j == 0)
                    {
                        loControlPoints[j, z] = loZPoints[z];
                    }
                    else if (z == 0)
                    {
                        loControlPoints[j, z] = loPoints[j];
                    }
                    else if (j < aiXSegments && z < aiZSegments || abIncludeLastCurve)
                    {
                        // In AddBezierPatch every z control shares one Y, so this shift is 0 and
                        // the cell only takes the z sample's depth.
                        double ldZTranslate = loZPoints[z].Y - aoaZControl[0].Y;
                        loControlPoints[j, z] = new Point3D(loPoints[j].X,
                            loPoints[j].Y + ldZTranslate, loZPoints[z].Z);
                    }
                }
            }

            return loControlPoints;
        }

        /// <summary>
        /// Appends one band segment to aoGeometry: a ribbon following the curve of the four control
        /// points in the x-y plane, extruded in z from adBaseZ + adBandDepth/2 to adBaseZ -
        /// adBandDepth/2. Only X and Y of the first four entries of aoaControlPoints are read.
        /// Positions, normals and triangle indices go after whatever the mesh already holds, so
        /// several segments can share one mesh.
        /// </summary>
        protected void AddBezierPatch(MeshGeometry3D aoGeometry, Point3D[] aoaControlPoints, double adBaseZ, double adBandDepth)
        {
            // Control points for the band front
            double ldBandDepth = 0.5 * adBandDepth;
            Point3D[] loaXControl = new Point3D[4];
            loaXControl[0] = new Point3D(aoaControlPoints[0].X, aoaControlPoints[0].Y, adBaseZ + ldBandDepth);
            loaXControl[1] = new Point3D(aoaControlPoints[1].X, aoaControlPoints[1].Y, adBaseZ + ldBandDepth);
            loaXControl[2] = new Point3D(aoaControlPoints[2].X, aoaControlPoints[2].Y, adBaseZ + ldBandDepth);
            loaXControl[3] = new Point3D(aoaControlPoints[3].X, aoaControlPoints[3].Y, adBaseZ + ldBandDepth);
            // Control points for the band height
            Point3D[] loaZControl = new Point3D[4];
            // All four z controls sit at the first control's X and Y and differ only in depth, so
            // the two z samples are exactly the front and back depth.
            loaZControl[0] = new Point3D(aoaControlPoints[0].X, aoaControlPoints[0].Y, adBaseZ + ldBandDepth);
            loaZControl[1] = new Point3D(aoaControlPoints[0].X, aoaControlPoints[0].Y, adBaseZ + ldBandDepth);
            loaZControl[2] = new Point3D(aoaControlPoints[0].X, aoaControlPoints[0].Y, adBaseZ - ldBandDepth);
            loaZControl[3] = new Point3D(aoaControlPoints[0].X, aoaControlPoints[0].Y, adBaseZ - ldBandDepth);

            // Calculate the 2d band of points
            Point3D[,] loPoints = PrepareBezierPatch(loaXControl, SEGMENTS_X, loaZControl, SEGMENTS_Z, true);
            int liXSegments = loPoints.GetLength(0);
            int liZSegments = loPoints.GetLength(1);

            // New triangle indices are offset by the positions already in the mesh.
            int liIndex = aoGeometry.Positions.Count;
            // Add the points
            for (int i = 0; i < liXSegments; i++)
            {
                for (int z = 0; z < liZSegments; z++)
                {
                    aoGeometry.Positions.Add(loPoints[i, z]);
                    Vector3D loXVector, loZVector;
                    // Tangents use the next neighbour where one exists and the previous one on the
                    // last column or row, so every vertex gets both directions.
                    if (i < liXSegments - 1 && z < liZSegments - 1)
                    {
                        loXVector = loPoints[i + 1, z] - loPoints[i, z];
                        loZVector = loPoints[i, z + 1] - loPoints[i, z];
                    }
                    else if (i < liXSegments - 1)
                    {
                        loXVector = loPoints[i + 1, z] - loPoints[i, z];
                        loZVector = loPoints[i, z] - loPoints[i, z - 1];
                    }
                    else if (z < liZSegments - 1)
                    {
                        loXVector = loPoints[i, z] - loPoints[i - 1, z];
                        loZVector = loPoints[i, z + 1] - loPoints[i, z];
                    }
                    else
                    {
                        loXVector = loPoints[i, z] - loPoints[i - 1, z];
                        loZVector = loPoints[i, z] - loPoints[i, z - 1];
                    }

                    // The normal is the cross product of the depth and curve tangents; it is not
                    // normalised here, so its length follows the grid spacing.
                    Vector3D loNormal = Vector3D.CrossProduct(loZVector, loXVector);
                    aoGeometry.Normals.Add(loNormal);
                }
            }
            // Add the triangle indices
            for (int i = 0; i < liXSegments - 1; i++)
            {
                for (int j = 0; j < liZSegments - 1; j++)
                {
                    // Two triangles per grid cell, with positions numbered i * liZSegments + j
                    // after liIndex; e.g. with 2 rows the first cell uses 0, 1, 3 and 0, 3, 2.
                    aoGeometry.TriangleIndices.Add(liIndex + i * liZSegments + j);
                    aoGeometry.TriangleIndices.Add(liIndex + i * liZSegments + j + 1);
                    aoGeometry.TriangleIndices.Add(liIndex + (i + 1) * liZSegments + j + 1);

                    aoGeometry.TriangleIndices.Add(liIndex + i * liZSegments + j);
                    aoGeometry.TriangleIndices.Add(liIndex + (i + 1) * liZSegments + j + 1);
                    aoGeometry.TriangleIndices.Add(liIndex + (i + 1) * liZSegments + j);
                }
            }
        }
        /// <summary>
        /// Adds the band segment for category aiCategory from three consecutive line points and
        /// stores its controls in aoaControlPoints[aiCategory]. When the previous category's entry
        /// exists, the second control is replaced by the previous third control mirrored through
        /// this segment's start, so the tangents of adjacent segments line up. A null previous
        /// entry, as after a gap, leaves the segment's own control.
        /// </summary>
        protected void AddBezierPatch(MeshGeometry3D aoGeometry, Point3D aoPoint1, Point3D aoPoint2, Point3D aoPoint3,
            Point3D[][] aoaControlPoints, int aiCategory, double adBaseZ, double adBandDepth, bool abForward,
            double adSplineTension)
        {
            Point3D loPrevForwardControl = new Point3D();
            if (aiCategory > 0 && aoaControlPoints[aiCategory - 1] != null)
            {
                if (abForward)
                {
                    // Example: start (10,5,0) and previous third control (8,4,0) give (12,6,0).
                    loPrevForwardControl = aoPoint1 + (aoPoint1 - aoaControlPoints[aiCategory - 1][2]);
                }
                else
                {
                    // Going backward the segment starts at aoPoint2, so the mirror is taken there.
                    loPrevForwardControl = aoPoint2 + (aoPoint2 - aoaControlPoints[aiCategory - 1][2]);
                }
            }
            aoaControlPoints[aiCategory] = GetBezierControlPoints(aoPoint1, aoPoint2, aoPoint3,
                adSplineTension, abForward);
            // First segment, or the first after a gap: keep the control computed just above.
            if (aiCategory == 0 || aoaControlPoints[aiCategory - 1] == null)
            {
                loPrevForwardControl = aoaControlPoints[aiCategory][1];
            }
            aoaControlPoints[aiCategory][1] = loPrevForwardControl;

            AddBezierPatch(aoGeometry, aoaControlPoints[aiCategory], adBaseZ, adBandDepth);
        }

        /// <summary>
        /// Maps a drawing position to a series; stacked types read the list from its end, e.g. with
        /// 3 series index 0 gives SeriesList[2].
        /// </summary>
        protected Dimension GetSeriesByIndex(int aiSeries)
        {
            Dimension loSeries;
            if (Layout.TypeIsStackedChart(m_oLayer.ChartType))
            {
                loSeries = m_oLayer.SeriesList[m_oLayer.SeriesList.Count - aiSeries - 1];
            }
            else
            {
                loSeries = m_oLayer.SeriesList[aiSeries];
            }

            return loSeries;
        }

        /// <summary>
        /// Turns the layer's data into line positions indexed [category, series], with one extra
        /// last column holding the baseline point of each category. X spreads categories over
        /// aoSize.Width, each in the middle of its slot; Y maps values through the scale from the
        /// bottom of the coordinate plane; every point gets depth adZ. NaN values give null, which
        /// callers treat as a break in the line.
        /// </summary>
        protected virtual Point3D?[,] PrepareLinePoints(Size aoSize, double adZ)
        {
            // Example: width 300 and 3 categories give slots of 100 and x = 50, 150, 250.
            double ldXDiff = aoSize.Width / m_oLayer.Categories.Count;
            double ldCurrentX = ldXDiff * 0.5;

            Point3D?[,] loaPoints = new Point3D?[m_oLayer.Categories.Count, m_oLayer.SeriesList.Count + 1];
            // We need to shift down all the points with the y-value of the base, plus a little bit more which is
            // going to hide all the other lines (if any) moving below this line. The number 0.0001 is a fix for
            // the z-fighting issue when the plane is parallel to the z-axis... Unfortunately there's still a slight
            // chance for the issue to occur well hopefully the chance is not even 1%...
            double ldBase = -m_Chart.Layout.Parameters3D.CoordinatePlane.Height / 2;
            // Example: plane height 100, aoSize.Height 100, Scale 10 and LowScale 0 give ldBase
            // -50 and a baseline at -49.9999.
            double ldOriginY = ldBase - m_oLayer.LowScale * aoSize.Height / m_oLayer.Scale + 0.0001;
            for (int i = 0; i < m_oLayer.Categories.Count; i++)
            {
                loaPoints[i, m_oLayer.SeriesList.Count] = new Point3D(ldCurrentX, ldOriginY, adZ);
                ldCurrentX += ldXDiff;
            }

            // Calculate the band points
            ldCurrentX = ldXDiff * 0.5;
            // Running top of the stack per category, used by stacked types.
            double[] ldLastYCoordinate = new double[m_oLayer.Categories.Count];
            // First for each category ...
            for (int i = 0; i < m_oLayer.Categories.Count; i++)
            {
                Dimension loCategory = m_oLayer.Categories[i];
                // .. and for each series make a curve
                for (int series = 0; series < m_oLayer.SeriesList.Count; series++)
                {
                    Dimension loSeries = GetSeriesByIndex(series);

                    double ldValue = (float)m_oLayer.Data[loCategory.Index, loSeries.Index];

                    // .. if there is gap in the data then we leave the point empty so the
                    // curves are not connected with each other

                    if (Double.IsNaN(ldValue))
                    {
                        loaPoints[i, series] = null;
                    }
                    else
                    {
                        // Limit the value to the scale calculated max and min
                        ldValue = (ldValue >= m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0)
                            ? m_oLayer.ScaleAndGrid.Scale.CalculatedMax : ldValue;
                        // The clamps run in order: down to CalculatedMax when the value reaches it
                        // and that max is not negative, up to CalculatedMin when a minimum is set,
                        // then up to NegativeMin when that is set; e.g. max 100 turns 120 into
                        // 100.
                        ldValue = (ldValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMin && m_oLayer.ScaleAndGrid.Scale.MinPresent)
                            ? m_oLayer.ScaleAndGrid.Scale.CalculatedMin : ldValue;
                        ldValue = (ldValue < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
                            ? m_oLayer.ScaleAndGrid.Scale.NegativeMin : ldValue;

                        // This is the y coordinate for the current point... we want to be low enough so the bands are inside the coordinate plane...
                        double ldCurrentY = ldBase + (ldValue - m_oLayer.LowScale
                            - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * aoSize.Height / m_oLayer.Scale;

                        double ldCurrentX_ = ldCurrentX;

                        // Stacked charts have to be accumulating the series and thus the y coordinates...
                        if (Layout.TypeIsStackedChart(m_oLayer.ChartType) && series > 0)
                        {
                            // If the previous element does not exists then don't add it here since
                            // we don't want to connect with this element to the last
                            if (loaPoints[i, series - 1].HasValue)
                            {
                                // Each stacked value sits on the category's previous top; with
                                // ldBase -50 and 10 units per value, 3 gives -20 and the next
                                // series' 2 gives 0. If the previous series' point is null this
                                // one stays null, so a gap breaks the stack.
                                ldCurrentY = ldLastYCoordinate[i] + (ldValue - m_oLayer.LowScale
                                    - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * aoSize.Height / m_oLayer.Scale;
                                loaPoints[i, series] = new Point3D(ldCurrentX_, ldCurrentY, adZ);
                                ldLastYCoordinate[i] = ldCurrentY;
                            }
                        }
                        // Series = 0 or it's not stacked series
                        else
                        {
                            // The first series, or any series of a non-stacked type, rises from
                            // the plane base on its own.
                            loaPoints[i, series] = new Point3D(ldCurrentX_, ldCurrentY, adZ);
                            ldLastYCoordinate[i] = ldCurrentY;
                        }
                    }
                }
                ldCurrentX += ldXDiff;
            }

            return loaPoints;
        }

        // Calculate control points for bezier curvature between 3 input points
        protected Point3D[] GetBezierControlPoints(Point3D aoP1, Point3D aoP2, Point3D aoP3,
            double adSpilenTension, bool abForward)
        {
            // Forward gives the segment from aoP1 to aoP2, otherwise from aoP2 to aoP3; each inner
            // control moves from an end by half the tension times a difference vector. Example
            // with P1 (0,0,0), P2 (10,10,0), P3 (20,0,0) and tension 1: forward gives (0,0,0),
            // (5,5,0), (0,10,0), (10,10,0); backward gives (10,10,0), (20,10,0), (15,5,0),
            // (20,0,0).
            Point3D[] loPoints = new Point3D[4];
            if (abForward)
            {
                loPoints[0] = new Point3D(aoP1.X, aoP1.Y, aoP1.Z);
                loPoints[3] = new Point3D(aoP2.X, aoP2.Y, aoP2.Z);
                Vector3D loForwardVector = aoP2 - aoP1;
                Vector3D loBackVector = aoP1 - aoP3;
                loPoints[1] = aoP1 + adSpilenTension * 0.5 * loForwardVector;
                loPoints[2] = aoP2 + adSpilenTension * 0.5 * loBackVector;
            }
            else
            {
                loPoints[0] = new Point3D(aoP2.X, aoP2.Y, aoP2.Z);
                loPoints[3] = new Point3D(aoP3.X, aoP3.Y, aoP3.Z);
                Vector3D loForwardVector = aoP2 - aoP3;
                Vector3D loBackVector = aoP3 - aoP1;
                loPoints[1] = aoP2 + adSpilenTension * 0.5 * loBackVector;
                loPoints[2] = aoP3 + adSpilenTension * 0.5 * loForwardVector;
            }

            return loPoints;
        }

        /// <summary>
        /// Lowers the marker by default and uses the series fill.
        /// </summary>
        protected void CreateDataPoint(Point3D aoPoint, Dimension aoCategory, Dimension aoSeries,
            double adWidth, double adLineWidth)
        {
            CreateDataPoint(aoPoint, aoCategory, aoSeries, adWidth, adLineWidth, true, null);
        }

        /// <summary>
        /// Same with a chosen vertical shift and the series fill.
        /// </summary>
        protected void CreateDataPoint(Point3D aoPoint, Dimension aoCategory, Dimension aoSeries,
            double adWidth, double adLineWidth, bool abShiftY)
        {
            CreateDataPoint(aoPoint, aoCategory, aoSeries, adWidth, adLineWidth, abShiftY, null);
        }

        /// <summary>
        /// Adds one marker centred at aoPoint, adWidth across and Parameters3D.Depth deep. The fill
        /// is a new Fill built from aoElementFill when given, else from the series fill, and types
        /// with solid data points force its alpha to 255. Individual-shape types take the series
        /// shape, or the category's when the series shape is None; other types take the layout's
        /// shape for the chart type.
        /// </summary>
        protected void CreateDataPoint(Point3D aoPoint, Dimension aoCategory, Dimension aoSeries,
            double adWidth, double adLineWidth, bool abShiftY, Fill aoElementFill)
        {
            Fill loFill = ((aoElementFill == null) ? new Fill(null, null, aoSeries.Fill) : new Fill(null, null, aoElementFill));
            if (Layout.TypeHasSolidDataPoints(m_oLayer.ChartType))
            {
                loFill.Brush.Color = Color.FromArgb(255, loFill.Brush.Color.R, loFill.Brush.Color.G, loFill.Brush.Color.B);
            }

            // Calculate shape
            ShapeDefinition loShape = null;
            var loSeries = (aoSeries.Original != null) ? aoSeries.Original : aoSeries;
            var loCategory = (aoCategory.Original != null) ? aoCategory.Original : aoCategory;
            if (Layout.TypeHasIndividualShape(m_oLayer.ChartType))
            {
                var optType = loSeries.ShapeDefinition.ShapeType;
                // A series without a shape of its own (None) takes each category's marker shape.
                if (optType == ShapeType.None)
                    loShape = loCategory.ShapeDefinition;
                else
                    loShape = loSeries.ShapeDefinition;
            }
            else
            {
                loShape = m_Chart.Layout.GetShapeType(m_oLayer.ChartType);
            }

            Shape3D loPoly = null;
            var loTransform = new Transform3DGroup();
            // Shapes are built centred at the origin; only Rectangle, Pie and Triangle produce a
            // mesh, and any other value, None included, leaves loPoly null so nothing is added.
            switch (loShape.ShapeType)
            {
                case ShapeType.Rectangle:
                    loPoly = new Box3D(adWidth, adWidth, m_Chart.Layout.Parameters3D.Depth);
                    break;
                case ShapeType.Pie:
                    // A disc Depth thick and adWidth across, closed at both ends like the round
                    // elements in CreateBox.
                    loPoly = new Cylinder3D(m_Chart.Layout.Parameters3D.Depth, adWidth / 2);
                    loPoly = new Mesh3D(Shape3D.Combine(loPoly.Tessellate(),
                        new PartialDisk3D(0, adWidth / 2, m_Chart.Layout.Parameters3D.Depth / 2, 0, 360,
                        NormalOrientation.Outside).Tessellate()));
                    loPoly = new Mesh3D(Shape3D.Combine(loPoly.Tessellate(),
                        new PartialDisk3D(0, adWidth / 2, -m_Chart.Layout.Parameters3D.Depth / 2, 0, 360,
                        NormalOrientation.Inside).Tessellate()));
                    // The cylinder is aligned with the z axis so it has to be rotated to be toward to the viewpoint
                    loTransform.Children.Add(new RotateTransform3D(
                        new AxisAngleRotation3D(new Vector3D(1, 0, 0), 90)));
                    break;
                case ShapeType.Triangle:
                    // The two sizes differ only in width, 0 and adWidth, so the shape tapers from
                    // one to the other.
                    loPoly = new Trapezium3D(new System.Windows.Media.Media3D.Size3D(0, adWidth, m_Chart.Layout.Parameters3D.Depth),
                        new System.Windows.Media.Media3D.Size3D(adWidth, adWidth, m_Chart.Layout.Parameters3D.Depth));
                    break;
                case ShapeType.None:
                    // Don't create element
                    break;
            }
            // The shift comes after any turn in the group. With abShiftY the marker drops by
            // (adWidth - adLineWidth) / 2; e.g. width 4 and line width 2 lower it by 1.
            loTransform.Children.Add(new TranslateTransform3D(
                aoPoint.X, aoPoint.Y - (abShiftY ? (adWidth - adLineWidth) / 2 : 0), aoPoint.Z));

            if (loPoly != null)
            {
                m_ObjectManager.AddObject(loPoly, loFill, m_Chart.Layout.Parameters3D.Material, loTransform);
            }
        }

        /// <summary>
        /// Depth of a series' middle: clustered, the series stand one behind another from
        /// adStartZ, each Depth + Distance further; otherwise all at adStartZ.
        /// </summary>
        protected double GetSeriesZ(Dimension aoSeries, double adStartZ)
        {
            // Example: clustered, Depth 10, Distance 5 and series Index 2 give adStartZ + 30; the
            // series' own Index is used, not Original.
            return adStartZ + (m_Chart.Layout.Parameters3D.Clustered ?
                (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * aoSeries.Index : 0);
        }

        /// <summary>
        /// Marks each value of the points (as PrepareLinePoints gives them) at its series' depth:
        /// with its data point where abShowDataPoints and the data show it, and with its value
        /// label, beside the point by the line's width and in front of the series, where the
        /// element layout shows values and the data the label.
        /// </summary>
        protected void AddDataPointsAndLabels(Point3D?[,] aoaPoints, double adStartZ, bool abShowDataPoints, double adLineWidth)
        {
            double ldRotation = m_Chart.Layout.Element.ElementLabel.Rotation;
            for (int j = 0; j < m_oLayer.SeriesList.Count; j++)
            {
                Dimension loSeries = GetSeriesByIndex(j);
                // Markers and labels take the series' depth rather than the Z stored in aoaPoints.
                double ldZ = GetSeriesZ(loSeries, adStartZ);
                int liSeries = (loSeries.Original != null) ? loSeries.Original.Index : loSeries.Index;
                for (int i = 0; i < m_oLayer.Categories.Count; i++)
                {
                    Dimension loCategory = m_oLayer.Categories[i];
                    double ldValue = m_oLayer.Data[loCategory.Index, loSeries.Index];
                    // Null points (gaps) and NaN data get neither marker nor label.
                    if (!aoaPoints[i, j].HasValue || Double.IsNaN(ldValue))
                    {
                        continue;
                    }
                    Point3D loPoint = new Point3D(aoaPoints[i, j].Value.X, aoaPoints[i, j].Value.Y, ldZ);
                    int liCategory = (loCategory.Original != null) ? loCategory.Original.Index : loCategory.Index;
                    if (abShowDataPoints && m_Chart.Data.ShowDataPoint[liCategory, liSeries])
                    {
                        // Markers are twice the line width, so the default shift lowers them by
                        // half a line width.
                        CreateDataPoint(loPoint, loCategory, loSeries, adLineWidth * 2, adLineWidth);
                    }
                    if ((m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages) && m_Chart.Data.ShowLabel[liCategory, liSeries])
                    {
                        Text3D loText = new Text3D(new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel)
                        {
                            Text = m_oLayer.CreateElementValue(ldValue, loCategory, loSeries)
                        });
                        Size loSize = loText.Size;
                        Size loRotatedSize = LabelRegion.GetRotatedSize(loSize, ldRotation);
                        // Turned about its centre; the shift keeps the turned text starting one
                        // line width right of the point, centred on its height.
                        Transform3DGroup loTransform = new Transform3DGroup();
                        loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), ldRotation),
                            new Point3D(loSize.Width / 2, loSize.Height / 2, 0)));
                        // Example: text width 40, turned width 20, line width 2, point x 100: x =
                        // 100 + 2 - 10 = 92, and the turned text spanning 10 to 30 lands at 102 to
                        // 122. The extra 0.0002 puts it just in front of the series' front face.
                        loTransform.Children.Add(new TranslateTransform3D(loPoint.X + adLineWidth - (loSize.Width - loRotatedSize.Width) / 2,
                            loPoint.Y - loSize.Height / 2, ldZ + m_Chart.Layout.Parameters3D.Depth / 2 + 0.0002));
                        m_ObjectManager.AddObject(loText, m_Chart.Layout.Parameters3D.Material, loTransform);
                    }
                }
            }
        }

        /// <summary>
        /// Clamps a value into the scale range the same way PrepareLinePoints does: to
        /// CalculatedMax when at or above it and that max is not negative, to CalculatedMin when
        /// below it and a minimum is present, then to NegativeMin when below it and that is
        /// present. Example: max 100 with min 0 present turns 120 into 100 and -5 into 0.
        /// </summary>
        protected double ScaleValue(double adValue)
        {
            // Limit the value to the scale calculated max and min
            double ldScaledValue = adValue;
            ldScaledValue = (ldScaledValue >= m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0)
                ? m_oLayer.ScaleAndGrid.Scale.CalculatedMax : ldScaledValue;
            ldScaledValue = (ldScaledValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMin && m_oLayer.ScaleAndGrid.Scale.MinPresent)
                ? m_oLayer.ScaleAndGrid.Scale.CalculatedMin : ldScaledValue;
            ldScaledValue = (ldScaledValue < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
                ? m_oLayer.ScaleAndGrid.Scale.NegativeMin : ldScaledValue;

            return ldScaledValue;
        }

        /// <summary>
        /// Pairs a label's text with its finished placement so CreateBox can store it and
        /// AddElementLabels can add it later unchanged.
        /// </summary>
        protected class ElementLabel3DInfo
        {
            private Text3D m_oText3D;
            private Transform3DGroup m_oTransformation;

            public ElementLabel3DInfo(Text3D aoText3D, Transform3DGroup aoTransformation)
            {
                m_oText3D = aoText3D;
                m_oTransformation = aoTransformation;
            }

            public Text3D Text3D
            {
                get { return m_oText3D; }
            }

            public Transform3DGroup Transformation
            {
                get { return m_oTransformation; }
            }
        }
    }
}
