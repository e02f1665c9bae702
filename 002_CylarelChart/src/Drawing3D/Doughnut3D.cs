using System;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows;

namespace Cylarel.Chart.Drawing3D
{
    // Summary:
    //     This class describes a doughnut made of triangles
    //
    internal class Doughnut3D : Shape3D
    {
        private double m_dHeight;
        private double m_dBaseRadius;
        private double m_dTopRadius;
        private double m_dInnerBaseRadius;
        private double m_dInnerTopRadius;
        private double m_dStartAngle;
        private double m_dSweepAngle;
        /// <summary>
        /// This is the number of segments along the arc. With a 90° sweep, each segment spans 0.9°.
        /// </summary>
        private int m_iEdges = 100;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="adHeight">The height of the doughnut</param>
        /// <param name="adBaseRadius">The base radius of the outer surface</param>
        /// <param name="adTopRadius">The top radius of the outer surface</param>
        /// <param name="adInnerBaseRadius">The base radius of the inner surface</param>
        /// <param name="adInnerTopRadius">The top radius of the inner surface</param>
        /// <param name="adStartAngle">The start angle</param>
        /// <param name="adSweepAngle">The sweep angle</param>
        public Doughnut3D(double adHeight, double adBaseRadius, double adTopRadius, double adInnerBaseRadius, double adInnerTopRadius, double adStartAngle, double adSweepAngle)
        {
            m_dHeight = adHeight;
            m_dBaseRadius = adBaseRadius;
            m_dTopRadius = adTopRadius;
            m_dInnerBaseRadius = adInnerBaseRadius;
            m_dInnerTopRadius = adInnerTopRadius;
            m_dStartAngle = adStartAngle;
            m_dSweepAngle = adSweepAngle;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="adHeight">The height of the doughnut</param>
        /// <param name="adBaseRadius">The base radius of the outer surface</param>
        /// <param name="adInnerBaseRadius">The base radius of the inner surface</param>
        /// <param name="adStartAngle">The start angle</param>
        /// <param name="adSweepAngle">The sweep angle</param>
        public Doughnut3D(double adHeight, double adBaseRadius, double adInnerBaseRadius, double adStartAngle, double adSweepAngle)
            : this(adHeight, adBaseRadius, adBaseRadius, adInnerBaseRadius, adInnerBaseRadius, adStartAngle, adSweepAngle)
        {
        }

        // Summary:
        //     Returns the position at the angle t, y position and radius.
        //
        internal Point3D GetPosition(double t, double y, double adRadius)
        {
            // The circle lies in the XZ plane with Y as the height axis. Angle 0 points along +X.
            var cosComp = adRadius * Math.Cos(t);
            var sinComp = adRadius * Math.Sin(t);
            return new Point3D(cosComp, y, sinComp);
        }

        // Summary:
        //     Returns the normal given the angle t, y position and normal sign (adSign).
        //
        private Vector3D GetNormal(double t, double y, double adSign)
        {
            double cosComp =
                adSign * Math.Cos(t);
            double sinComp =
                adSign * Math.Sin(t);
            // The normal is radial and horizontal, so it ignores the wall's slope when the base
            // and top radii differ. A sign of 1 points outward and -1 points inward.
            return new Vector3D(cosComp, 0, sinComp);
        }


        // Summary:
        //     Returns the texture coordinate at the angle t, and y position.
        //
        private Point GetTextureCoordinate(double t, double y)
        {
            Matrix m = new Matrix();
            // u = t/(2π), so a full turn maps to 0..1. v = -y/2, so higher points get a smaller v.
            m.Scale(1 / (2 * Math.PI), -0.5);
            Point tc = new Point(t, y);
            tc *= m;
            return tc;
        }


        // Summary:
        //     Tessellates the doughnut into a geometry mesh
        //
        public override MeshGeometry3D Tessellate()
        {
            int numOfRevolutionEdges = m_iEdges;
            // The height is split into 3 bands, which gives 4 rings of vertices per wall.
            int numOfLevels = 3;

            double startAngle = DegToRad(m_dStartAngle);
            double sweepAngle = DegToRad(m_dSweepAngle);

            double bottom = -m_dHeight / 2;
            double top = m_dHeight / 2;

            double theta = sweepAngle / numOfRevolutionEdges;
            double deltaY = (top - bottom) / numOfLevels;
            // This is the radius change from the base to the top, spread linearly across the
            // levels. At i = numOfLevels, r equals m_dTopRadius.
            double deltaR = (m_dBaseRadius - m_dTopRadius);
            double deltaR2 = (m_dInnerBaseRadius - m_dInnerTopRadius);

            MeshGeometry3D m = new MeshGeometry3D();
            // Vertex layout per level: numOfRevolutionEdges+1 outer vertices, then the same number
            // of inner vertices. That is 2*(edges+1) per level, and 808 in total with the
            // defaults. The index arithmetic below depends on this order.
            for (int i = 0; i <= numOfLevels; i++)
            {
                double y = bottom + i * deltaY;
                double r = m_dBaseRadius - (deltaR * i) / numOfLevels;
                int j;
                for (j = 0; j <= numOfRevolutionEdges; j++)
                {
                    // outside layer
                    double alpha = startAngle + j * theta;
                    m.Positions.Add(GetPosition(alpha, y, r));
                    m.Normals.Add(GetNormal(alpha, y, 1));
                    m.TextureCoordinates.Add(GetTextureCoordinate(alpha, y));
                }

                double r2 = m_dInnerBaseRadius - (deltaR2 * i) / numOfLevels;
                for (j = 0; j <= numOfRevolutionEdges; j++)
                {
                    // inside layer
                    double alpha = startAngle + j * theta;
                    m.Positions.Add(GetPosition(alpha, y, r2));
                    m.Normals.Add(GetNormal(alpha, y, -1));
                    m.TextureCoordinates.Add(GetTextureCoordinate(alpha, y));
                }
            }

            // then according to the points, connect them and make a triangle
            for (int i = 0; i < numOfLevels; i++)
            {
                int j;
                for (j = 0; j < numOfRevolutionEdges; j++)
                {
                    int jp = j; int jpPlus = j + 1;
                    // delta is the first vertex of this level. deltaPlus is the first vertex of
                    // the level above.
                    int delta = i * (numOfRevolutionEdges + 1) * 2;
                    int deltaPlus = (i + 1) * (numOfRevolutionEdges + 1) * 2;
                    m.TriangleIndices.Add(jp + delta);
                    m.TriangleIndices.Add(jp + deltaPlus);
                    m.TriangleIndices.Add(jpPlus + delta);

                    m.TriangleIndices.Add(jpPlus + delta);
                    m.TriangleIndices.Add(jp + deltaPlus);
                    m.TriangleIndices.Add(jpPlus + deltaPlus);
                }
                // This loop covers the inner wall's vertex range. j stops at 2*edges, so jpPlus
                // reaches at most the last inner vertex (2*edges+1) and never wraps into the next
                // level.
                for (j = numOfRevolutionEdges + 1; j < 2 * numOfRevolutionEdges + 1; j++)
                {
                    int jp = j; int jpPlus = j + 1;
                    int delta = i * (numOfRevolutionEdges + 1) * 2;
                    int deltaPlus = (i + 1) * (numOfRevolutionEdges + 1) * 2;
                    // Each segment becomes two triangles spanning the current ring and the ring
                    // above, wound the other way round from the outer wall's so that they face the
                    // hole, as the inner normals do.
                    m.TriangleIndices.Add(jp + delta);
                    m.TriangleIndices.Add(jpPlus + delta);
                    m.TriangleIndices.Add(jp + deltaPlus);

                    m.TriangleIndices.Add(jpPlus + delta);
                    m.TriangleIndices.Add(jpPlus + deltaPlus);
                    m.TriangleIndices.Add(jp + deltaPlus);
                }
            }
            // Freezing makes the mesh read-only, so it can be shared and used across threads in
            // WPF.
            m.Freeze();
            return m;
        }
    }
}
