/*
 * Builds WPF triangle meshes for cylinder-like solids. Shape3D gives every shape a Tessellate
 * contract plus helpers: Combine merges two meshes into a new one, and AddQuad appends a flat face
 * with its own vertices. Cylinder3D lays rings of vertices from bottom to top, then stitches each
 * pair of neighbouring rings into triangles. Only the side wall is generated, so the ends stay
 * open, and the result is frozen before it is returned.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.Drawing3D
{
    internal abstract class Shape3D
    {
        public abstract MeshGeometry3D Tessellate();

        internal double DegToRad(double degrees)
        {
            // Example: 360 gives 2π and 90 gives π/2.
            return (degrees / 180) * Math.PI;
        }

        /// <summary>
        /// Builds a fresh mesh rather than changing either input, so frozen meshes such as
        /// Tessellate's result can be merged. X's data is copied as is, then Y's data is appended
        /// after it.
        /// </summary>
        public static MeshGeometry3D Combine(MeshGeometry3D aoGeometryX, MeshGeometry3D aoGeometryY)
        {
            MeshGeometry3D oResult = new MeshGeometry3D();

            foreach (Point3D oPoint in aoGeometryX.Positions)
            {
                oResult.Positions.Add(oPoint); 
            }

            foreach (Vector3D oVector in aoGeometryX.Normals)
            {
                oResult.Normals.Add(oVector);
            }

            foreach (Point oPoint in aoGeometryX.TextureCoordinates)
            {
                oResult.TextureCoordinates.Add(oPoint);
            }

            foreach (int iIndex in aoGeometryX.TriangleIndices)
            {
                oResult.TriangleIndices.Add(iIndex);
            }

            {
                // here is the magic, y.m_TriangleIndices index into y.m_positions, which must start at index x.m_position.count...
                int iCount = aoGeometryX.Positions.Count ;

                foreach (Point3D oPoint in aoGeometryY.Positions)
                {
                    oResult.Positions.Add(oPoint);
                }

                foreach (Vector3D oVector in aoGeometryY.Normals)
                {
                    oResult.Normals.Add(oVector);
                }

                foreach (Point oPoint in aoGeometryY.TextureCoordinates)
                {
                    oResult.TextureCoordinates.Add(oPoint);
                }

                foreach (int iIndex in aoGeometryY.TriangleIndices)
                {
                    // Y's indices must be shifted past X's vertices. For example, if X has 4
                    // positions, Y's index 0 becomes 4.
                    oResult.TriangleIndices.Add(iIndex + iCount);
                }

                return oResult; 
            }
        }

        /// <summary>
        /// Adds a flat four-cornered face, its corners counterclockwise as seen from its front,
        /// with vertices of its own (so it keeps its own normal) and the brush stretched over it.
        /// </summary>
        internal static void AddQuad(MeshGeometry3D aoMesh, Point3D aoP1, Point3D aoP2, Point3D aoP3, Point3D aoP4)
        {
            int liIndex = aoMesh.Positions.Count;
            // The normal points toward the side from which P1→P2→P3 runs counterclockwise.
            Vector3D loNormal = Vector3D.CrossProduct(aoP2 - aoP1, aoP3 - aoP1);
            // Collinear or repeated corners give a zero cross product, which is left unnormalized
            // and stored as a zero vector.
            if (loNormal.LengthSquared > 0)
            {
                loNormal.Normalize();
            }
            Point3D[] loaCorners = { aoP1, aoP2, aoP3, aoP4 };
            // The corner order maps the brush as P1 to bottom-left, P2 to bottom-right, P3 to
            // top-right and P4 to top-left.
            Point[] loaTexture = { new Point(0, 1), new Point(1, 1), new Point(1, 0), new Point(0, 0) };
            for (int i = 0; i < 4; i++)
            {
                aoMesh.Positions.Add(loaCorners[i]);
                aoMesh.Normals.Add(loNormal);
                aoMesh.TextureCoordinates.Add(loaTexture[i]);
            }
            // The face is split into the triangles (0,1,2) and (0,2,3), so both keep the same
            // winding as the corners.
            foreach (int liCorner in new int[] { 0, 1, 2, 0, 2, 3 })
            {
                aoMesh.TriangleIndices.Add(liIndex + liCorner);
            }
        }
    }

    internal class Cylinder3D : Shape3D
    {
        private double m_dHeight;
        private double m_dBaseRadius;
        private double m_dTopRadius;
        /// <summary>
        /// This is the number of segments around the circumference; a higher value gives a rounder
        /// wall and more vertices.
        /// </summary>
        private int m_iEdges = 100;

        public Cylinder3D(double adHeight, double adRadius)
        {
            m_dHeight = adHeight;
            m_dBaseRadius = adRadius;
            m_dTopRadius = adRadius;
        }

        public Cylinder3D(double adHeight, double adBaseRadius, double adTopRadius)
        {
            m_dHeight = adHeight;
            m_dBaseRadius = adBaseRadius;
            m_dTopRadius = adTopRadius;
        }

        public Cylinder3D(double adHeight, double adRadius, int aiEdges)
            : this(adHeight, adRadius)
        {
            m_iEdges = aiEdges;
        }

        public Cylinder3D(double adHeight, double adBaseRadius, double adTopRadius, int aiEdges)
            : this(adHeight, adBaseRadius, adTopRadius)
        {
            m_iEdges = aiEdges;
        }

        internal Point3D GetPosition(double t, double y, double adRadius)
        {
            // The circle lies in the XZ plane, so y is the cylinder's axis.
            double x = adRadius * Math.Cos(t);
            double z = adRadius * Math.Sin(t);

            return new Point3D(x, y, z);
        }

        private Vector3D GetNormal(double t, double y)
        {
            // The normal is the unit radial direction and has no y component, even when the base
            // and top radii differ.
            double x = Math.Cos(t);
            double z = Math.Sin(t);

            return new Vector3D(x, 0, z);
        }

        private Point GetTextureCoordinate(double t, double y)
        {
            Matrix m = new Matrix();
            // The angle t from 0 to 2π maps to u from 0 to 1. For example, t = π gives u = 0.5,
            // and v is -0.5·y.
            m.Scale(0.5 / Math.PI, -0.5);

            Point p = new Point(t, y);

            p *= m;

            return p;
        }

        public override MeshGeometry3D Tessellate()
        {
            int iNumberOfRectangles = this.m_iEdges;
            // Three slices give four rings of vertices along the height.
            int iNumberOfSlices = 3;

            double dLongitudeRange = DegToRad(360.0);
            // The shape is centred on the origin. For example, a height of 6 puts the rings at y =
            // -3, -1, 1 and 3.
            double dStartPosition = -this.m_dHeight/2.0;
            double dEndPosition = m_dHeight/2.0;
            double dLongitudeStep = dLongitudeRange / iNumberOfRectangles;
            double dHeightOfStep = (dEndPosition - dStartPosition) / iNumberOfSlices;
            double dChangeOnEveryStepInRectangle = this.m_dBaseRadius - this.m_dTopRadius;

            MeshGeometry3D oMesh = new MeshGeometry3D();
            
            for (int i = 0; i <= iNumberOfSlices; ++i)
            {
                double y = dStartPosition + i * dHeightOfStep;
                // The radius changes linearly from base to top. For example, base 2 and top 1 give
                // 2, 1.667, 1.333 and 1.
                double dRadius = m_dBaseRadius - (dChangeOnEveryStepInRectangle * i / iNumberOfSlices);
                
                // Each ring has Edges + 1 vertices, because the vertex at t = 2π repeats t = 0
                // with u = 1. This lets the texture wrap without jumping back to 0.
                for (int j = 0; j <= iNumberOfRectangles; ++j)
                {
                    double t = j * dLongitudeStep;
                    oMesh.Positions.Add(GetPosition(t, y, dRadius));
                    oMesh.Normals.Add(GetNormal(t, y));
                    oMesh.TextureCoordinates.Add(GetTextureCoordinate(t, y));
                }
            }

            for (int i = 0; i < iNumberOfSlices; ++i)
            {
                for (int j = 0; j < iNumberOfRectangles; ++j)
                {
                    int iFirstIndexOfMainTriangle = j;
                    int iSecondIndexOfMainTriangle = j + 1;

                    // Ring i starts at i·(Edges + 1). With the default of 100 edges, ring 1 starts
                    // at index 101.
                    int iFirstIndexOfFirstRow = i * (iNumberOfRectangles + 1);
                    int iFirstIndexOfSecondRow = (i + 1) * (iNumberOfRectangles + 1);

                    // Each rectangle between angle j and j+1 is split into two triangles that
                    // share the edge from the upper vertex at j to the lower vertex at j+1.
                    oMesh.TriangleIndices.Add(iFirstIndexOfMainTriangle + iFirstIndexOfFirstRow);
                    oMesh.TriangleIndices.Add(iFirstIndexOfMainTriangle + iFirstIndexOfSecondRow);
                    oMesh.TriangleIndices.Add(iSecondIndexOfMainTriangle + iFirstIndexOfFirstRow);

                    oMesh.TriangleIndices.Add(iSecondIndexOfMainTriangle + iFirstIndexOfFirstRow);
                    oMesh.TriangleIndices.Add(iFirstIndexOfMainTriangle + iFirstIndexOfSecondRow);
                    oMesh.TriangleIndices.Add(iSecondIndexOfMainTriangle + iFirstIndexOfSecondRow);
                }
            }

            // Freezing makes the mesh read-only. Callers that need to add geometry must build a
            // new mesh, for example with Combine.
            oMesh.Freeze();

            return oMesh;
        }
    }
}
