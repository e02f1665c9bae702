namespace Cylarel.Chart.Drawing3D
{
	using global::System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Media3D;
	/// <summary>
	/// Represents a solid whose horizontal cross-sections are parallel discs.
	/// </summary>
	internal class Pie3D : Shape3D
	{
        private double m_dHeight;
        private double m_dBaseRadius;
        private double m_dTopRadius;
        private double m_dStartAngle;
        private double m_dSweepAngle;
        private int m_iEdges = 100;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="adHeight">Height of the truncated cone ( &gt;= 0)</param>
        /// <param name="adBaseRadius">Base radius - ( &gt;= 0)</param>
        /// <param name="adTopRadius">Top radius - ( &gt;= 0)</param>
        /// <param name="adStartAngle">Start angle of the partial circle in degree</param>
        /// <param name="adSweepAngle">Sweep angle of the parial circle in degree</param>
        public Pie3D(double adHeight, double adBaseRadius, double adTopRadius, double adStartAngle, double adSweepAngle)
        {
            m_dHeight = adHeight;
            m_dBaseRadius = adBaseRadius;
            m_dTopRadius = adTopRadius;
            m_dStartAngle = adStartAngle;
            m_dSweepAngle = adSweepAngle;
        }

        /// <summary>
        /// Constructor for a cylinder.
        /// </summary>
        /// <param name="adHeight">Height of the cylinder (0 or greater)</param>
        /// <param name="adBaseRadius">Radius of the cylinder (0 or greater)</param>
        public Pie3D(double adHeight, double adBaseRadius, double adStartAngle, double adSweepAngle)
            : this(adHeight, adBaseRadius, adBaseRadius, adStartAngle, adSweepAngle)
        {
        }

        /// <summary>
        /// Returns a point on the truncated cone at the angle (t) parameter,
        /// and the height position (y) in 3D space given a radius.
        /// </summary>
        /// <param name="t">Angle parameter, in radians</param>
        /// <param name="y">Height position</param>
        /// <param name="adRadius">radius at height y</param>
        /// <returns>Point3D on tube surface</returns>
        internal Point3D GetPosition(double t, double y, double adRadius)
        {
            // The angle is measured in the XZ plane, with y as the vertical axis.
            double x = adRadius * Math.Cos(t);
            double z = adRadius * Math.Sin(t);
            return new Point3D(x, y, z);
        }

        /// <summary>
        /// Returns a normal vector at the angle (t) parameter.
        /// </summary>
        /// <param name="t">angle in radians</param>
        /// <param name="y">position at y</param>
        /// <returns>Outward pointing normal 3D vector corresponding to a point on a truncated cone</returns>
        private Vector3D GetNormal(double t, double y, double adSign)
        {
            double x = adSign * Math.Cos(t);
            double z = adSign * Math.Sin(t);

            return new Vector3D(x, 0.0, z);
        }

        private Point GetTextureCoordinate(double t, double y)
        {
            // apply a transform matrix to derive the texture
            // coordinate from the angle and height
            var m = new System.Windows.Media.Matrix();
            // scale 1.0/2*pi(to have the full range of the brush)
            m.Scale(1.0 / (2.0 * Math.PI), -1.0/2.0);  // flip vertically

            var ptTexCoord = new Point(t, y);
            ptTexCoord *= m;

            return ptTexCoord;
        }

        /// <summary>
        /// Produce a TruncatedCone mesh given the parameters for the Mesh object.
        /// </summary>
        /// <returns>Meshgeometry3D for the TruncatedCone</returns>
        public override MeshGeometry3D Tessellate()
        {
            // Fixed at 100 segments along the arc; a larger count gives a smoother curve at the
            // cost of more vertices.
            int nbEdge = m_iEdges;          // along circular part of tube
            int nbRing = 3;                       // along height of cone
            var aRadStart = DegToRad(m_dStartAngle);       // tube will start here
            var aRadSweep = DegToRad(m_dSweepAngle); // degree of arc (2 pi = circle)
            // The solid is centred on the origin vertically, so a height of 4 spans y from -2 to
            // 2.
            double minHeight = -m_dHeight / 2.0;      // with respect to (0,0,0)
            double maxHeight = m_dHeight / 2.0;       // with respect to (0,0,0)
            // A sweep of 90 degrees gives pi/2 / 100, about 0.0157 radians per segment.
            double angleStep = aRadSweep / nbEdge;        // angle in radians to turn along profile
            // Four rings (0 to 3) split the height into three bands; a zero height puts all rings
            // at y = 0.
            double heightStep = (maxHeight - minHeight) / nbRing; // vertical distance between each ring
            double deltaRadius = m_dBaseRadius - m_dTopRadius;

            var mesh = new MeshGeometry3D();

            // Build the cone
            for (int ring = 0; ring <= nbRing; ++ring)
            {
                double y = minHeight + ring * heightStep;
                // The radius steps linearly from base to top, so base 2 and top 1 give 2, 1.67,
                // 1.33 and 1.
                double radius = m_dBaseRadius - (deltaRadius * ring / nbRing);
                // The loop includes nbEdge, so each ring holds nbEdge + 1 vertices and the last
                // one closes the arc.
                for (int edge=0; edge<=nbEdge; ++edge)
                {
                    double t = aRadStart + (edge * angleStep);               
                    mesh.Positions.Add(GetPosition(t, y, radius));
                    // The normal is horizontal and ignores the slope of the cone, so shading
                    // treats the side as a cylinder even when the radii differ.
                    mesh.Normals.Add(GetNormal(t, y, 1.0));
                    mesh.TextureCoordinates.Add(GetTextureCoordinate(t, y));
                }
            }
            
            // Connect the dots generated (with triangles)
            for (int ring = 0; ring < nbRing; ++ring)
            {
                for (int edge = 0; edge < nbEdge; ++edge)
                {
                    int i = edge;
                    int j = edge + 1;
                    // k and l are the first vertex indices of this ring and the next, since each
                    // ring holds nbEdge + 1 vertices.
                    int k = (ring) * (nbEdge + 1);
                    int l = (ring + 1) * (nbEdge + 1);

                    // Each quad between two rings becomes two triangles, and their vertex order
                    // fixes which side faces outward.
                    mesh.TriangleIndices.Add(i+k);
                    mesh.TriangleIndices.Add(i+l);
                    mesh.TriangleIndices.Add(j+k); 
                    mesh.TriangleIndices.Add(j+k);
                    mesh.TriangleIndices.Add(i+l);
                    mesh.TriangleIndices.Add(j+l);  
                }
            }

            // The mesh is frozen, so callers cannot change it afterwards.
            mesh.Freeze();

            return mesh;
        }
	}
}
