/*
 * Builds a flat, horizontal mesh at height m_dY: either a full or partial circular disk, or a ring
 * with a hole in it, drawn clockwise from a start angle through a sweep angle. The two
 * constructors store the geometry, and one of them also sets the number of edge segments (100 by
 * default). Tessellate checks the inputs, brings the sweep into the 0 to 360 range and writes
 * those adjusted angles back into the fields. It then emits a triangle fan (no hole) or a strip of
 * vertex pairs (with a hole), with every normal pointing up or down, and freezes the result.
 */
namespace Cylarel.Chart.Drawing3D
{
	using global::System;
	using System.Windows.Media.Media3D;
	using System.Windows;

	/// <summary>
	/// Represents a solid disk, single or double sided with inner hole and partial
	/// arc. Degrees in this partial circle are measured clockwise.
	/// </summary>
	internal class PartialDisk3D : Shape3D
	{
        private double m_dInnerRadius;
        private double m_dOuterRadius;
        private double m_dY;
        private double m_dStartAngle;
        private double m_dSweepAngle;

        private NormalOrientation m_eNormalOrientation;

        /// <summary>
        /// This is the number of segments along the arc, so each sweep is split into this many
        /// equal angular steps.
        /// </summary>
        private int m_iEdges = 100;

        public PartialDisk3D(double adInnerRadius, double adOuterRadius, double adY, double adStartAngle,
                             double adSweepAngle, NormalOrientation aeNormalOrientation)
        {
            m_dInnerRadius = adInnerRadius;
            m_dOuterRadius = adOuterRadius;
            m_dY = adY;
            m_dStartAngle = adStartAngle;
            m_dSweepAngle = adSweepAngle;
            m_eNormalOrientation = aeNormalOrientation;
        }

        public PartialDisk3D(double adInnerRadius, double adOuterRadius, double adY, int aiEdges, double adStartAngle,
                             double adSweepAngle, NormalOrientation aeNormalOrientation)
        {
            m_dInnerRadius = adInnerRadius;
            m_dOuterRadius = adOuterRadius;
            m_dY = adY;
            m_iEdges = aiEdges;
            m_dStartAngle = adStartAngle;
            m_dSweepAngle = adSweepAngle;
            m_eNormalOrientation = aeNormalOrientation;
        }

        public override MeshGeometry3D Tessellate()
        {
            var mesh = new MeshGeometry3D();
            // Inputs that cannot form a disk (fewer than 2 edges, a non-positive outer radius, a
            // negative inner radius or an inner radius larger than the outer one) give an empty
            // mesh that is not frozen.
            if ((m_iEdges < 2) || (m_dOuterRadius <= 0.0) || m_dInnerRadius < 0.0 || m_dInnerRadius > m_dOuterRadius)
            {
                return mesh;
            }

            // Adjust the sweep angle if necessary
            if (m_dSweepAngle < -360.0)
            {
                m_dSweepAngle = 360.0;
            }
            if (m_dSweepAngle > 360.0)
            {
                m_dSweepAngle = 360.0;
            }
            if (m_dSweepAngle < 0.0)
            {
                // A negative sweep is turned into the same arc going forward. For example, start
                // 90 and sweep -30 become start 60 and sweep 30.
                m_dStartAngle = m_dStartAngle + m_dSweepAngle;
                m_dSweepAngle = -m_dSweepAngle;
            }

            double angle;
			var normal = (m_eNormalOrientation == NormalOrientation.Outside ? new Vector3D (0.0, 1.0, 0.0) : new Vector3D(0.0, -1.0, 0.0));
            // A downward disk takes each triangle the other way round, so that its front face
            // points down like its normal.
            bool facesDown = m_eNormalOrientation != NormalOrientation.Outside;
            // Texture coordinates map the outer radius to 0.5 around the centre (0.5, 0.5), and
            // the inner ring is scaled in proportion. For example, inner 1 and outer 2 give 0.25.
            double texScale = m_dInnerRadius / m_dOuterRadius / 2.0;
            double texRadius = 0.5;

            if (m_dInnerRadius == 0.0) // Disk
            {
                // Vertex 0 is the centre of the fan, and the rim vertices follow at indices 1 to
                // m_iEdges + 1.
                mesh.Positions.Add(new Point3D(0, m_dY, 0));
                mesh.Normals.Add(normal);
                mesh.TextureCoordinates.Add(new Point(0.5, 0.5));
                angle = m_dStartAngle / 180.0 * Math.PI;
                for (int i = 0; i <= m_iEdges; i++)
                {
                    // The angle advances linearly from the start through the sweep. With a sweep
                    // of 90 and 100 edges, each step is 0.9 degrees in radians.
                    var angleCur = angle + Math.PI * m_dSweepAngle / 180.0 * i / m_iEdges;
                    double z, x;
                    // On a full 360 degree sweep the last vertex is given the start angle, so it
                    // meets the first vertex exactly.
                    if (i < m_iEdges || m_dSweepAngle < 360.0)
                    {
                        z = Math.Sin(angleCur);
                        x = Math.Cos(angleCur);
                    }
                    else
                    {
                        z = Math.Sin(angle);
                        x = Math.Cos(angle);
                    }
                    // Points lie in the XZ plane, with cos on X and sin on Z, at the fixed height
                    // m_dY.
                    mesh.Positions.Add(new Point3D(m_dOuterRadius * x, m_dY, m_dOuterRadius * z));
                    mesh.Normals.Add(normal);
                    mesh.TextureCoordinates.Add(new Point(texRadius * z + 0.5, texRadius * x + 0.5));
                    if (i > 0)
                    {
                        // Each step adds one triangle made of the centre and two neighbouring rim
                        // vertices, so the disk has m_iEdges triangles.
                        mesh.TriangleIndices.Add(0);
                        mesh.TriangleIndices.Add(facesDown ? i : i + 1);
                        mesh.TriangleIndices.Add(facesDown ? i + 1 : i);
                    }
                }
            }
            else
            {
                angle = m_dStartAngle / 180.0 * Math.PI;
                for (int i = 0; i <= m_iEdges; i++)
                {
                    double angleCur = angle + Math.PI * m_dSweepAngle / 180.0 * i / m_iEdges;
                    double z, x;
                    if (i < m_iEdges || m_dSweepAngle < 360.0)
                    {
                        z = Math.Sin(angleCur);
                        x = Math.Cos(angleCur);
                    }
                    else
                    {
                        z = Math.Sin(angle);
                        x = Math.Cos(angle);
                    }
                    // In the ring case each step adds an inner vertex at index 2i and an outer
                    // vertex at 2i + 1. With 100 edges that gives 202 vertices.
                    mesh.Positions.Add(new Point3D(m_dInnerRadius * x, m_dY, m_dInnerRadius * z));
                    mesh.Normals.Add(normal);
                    mesh.TextureCoordinates.Add(new Point(texScale * z + 0.5, texScale * x + 0.5));

                    mesh.Positions.Add(new Point3D(m_dOuterRadius * x, m_dY, m_dOuterRadius * z));
                    mesh.Normals.Add(normal);
                    mesh.TextureCoordinates.Add(new Point(texRadius * z + 0.5, texRadius * x + 0.5));
                    if (i > 0)
                    {
                        // Each step joins the previous and current vertex pairs with two
                        // triangles, so the ring has 2 * m_iEdges triangles.
                        mesh.TriangleIndices.Add(2 * (i - 1));
                        mesh.TriangleIndices.Add(facesDown ? 2 * i + 1 : 2 * i);
                        mesh.TriangleIndices.Add(facesDown ? 2 * i : 2 * i + 1);
                        mesh.TriangleIndices.Add(2 * (i - 1));
                        mesh.TriangleIndices.Add(facesDown ? 2 * i - 1 : 2 * i + 1);
                        mesh.TriangleIndices.Add(facesDown ? 2 * i + 1 : 2 * i - 1);
                    }
                }
            }
            // Freezing makes the mesh read-only, which also lets it be used from threads other
            // than the one that created it.
            mesh.Freeze();

            return mesh;
        }
	}
}
