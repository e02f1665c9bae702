using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.Drawing3D
{
    /// <summary>
    /// A ray is an origin plus a direction. The direction is not normalized unless
    /// WithNormalizedDirection is used.
    /// </summary>
    internal class Ray
    {

        private Point3D m_vPos;
        private Vector3D m_vDir;

        // Vertex offsets of the triangles that make up the box faces
        private static readonly int[,] m_iaBoxFaces = new int[12, 3] {       {0,1,2},{0,2,3},   //lower faces  
                                                               {4,5,1},{4,1,0},   //back faces.  
                                                               {7,3,2},{7,2,6},   //right faces  
                                                               {4,5,7},{5,6,7},   //top  
                                                               {5,1,2},{5,2,6},   //front faces  
                                                               {0,4,7},{0,7,1} }; //left faces 

        public Ray(Point3D avPosition, Vector3D avDirection)
        {
            m_vPos = avPosition;
            m_vDir = avDirection;
        }

        /// <summary>
        /// The distance is in units of the direction's length, so it equals the true distance only
        /// when the direction is a unit vector.
        /// </summary>
        public Point3D GetPointAt(double distance)
        {
            // Returns the position of the ray at the distance 't'
            return m_vPos + (m_vDir) * distance;
        }

        internal static Boolean AreClose
            (Point3D aoVertex1, Point3D aoVertex2)
        {
            // A squared-length limit of 0.0001 means the points are closer than 0.01.
            return ((aoVertex1 - aoVertex2).LengthSquared < 0.0001);
        }

        #region Calculations
        // Calculations here are based on the Moller-Trumbore ray-triangle intersection tests.

        public Boolean IntersectTriangle
        (Point3D vert0, Point3D vert1, Point3D vert2,
            ref double t, ref double u, ref double v, Boolean abTestCull)
        {
            // 
            // Calculates if the ray intersects with the given triangle. The calculations are
            // implemented using the Moller-Trumbore algorithm. This
            // implementation uses the method for possible culling of the ray and a non-culling
            // version. The difference between the 2 is, pretty much, in the calculation of the
            // barycentric coordinate s(u).

            if
            (
                AreClose(m_vPos, vert0) ||
                AreClose(m_vPos, vert1) ||
                AreClose(m_vPos, vert2)
            )
            {
                // An origin within 0.01 of any vertex counts as a hit at t = 0, before the real
                // test runs; u and v are left as the caller passed them.
                t = 0;
                return (true);
            }

            //Find vectors for two edges sharing vert0
            Vector3D vEdge1 = (vert1 - vert0);
            Vector3D vEdge2 = (vert2 - vert0);
            // Begin calculating determinant- also used to calculate U parameter:
            Vector3D vPVec = Vector3D.CrossProduct(m_vDir, vEdge2);

            Vector3D vTVec;

            double det = Vector3D.DotProduct(vEdge1, vPVec);

            if (abTestCull)
            {
                // Do the culling we don't want to be culling the object if it in inside of it
                // Basically the ray cast should always start outside of the object for this
                // to work....
                if ((det > -0.000001) && (det < 0.000001)) return (false);
                // Calculate distance from vert0 to ray origin
                vTVec = (m_vPos - vert0);

                // Calculate the u parameter and test bound
                u = Vector3D.DotProduct(vTVec, vPVec);

                // The intersection lies outside of the triangle
                if (u < -0.000001 || u > det) return (false);

                // Prepare to test v parameter
                Vector3D vQVec = Vector3D.CrossProduct(vTVec, vEdge1);

                // Calculate the V parameter
                v = Vector3D.DotProduct(m_vDir, vQVec);

                // the intersection lies outside of the triangle
                if (v < -0.000001 || u + v > det) return (false);

                // Calculate t scale, then we have intersection
                t = Vector3D.DotProduct(vEdge2, vQVec);
                // In this branch, u and v were bounded against det before scaling, so only one
                // division is needed. After it they lie in the same 0..1 range as in the other
                // branch.
                double fdiv = (1 / det);
                t *= fdiv;
                u *= fdiv;
                v *= fdiv;
            }
            else // calc without culling
            {
                // If determinant is near zero, ray lies in the plane of the triangle
                if ((det > -0.000001) && (det < 0.000001)) return (false);
                double fdiv = (1 / det);
                // Calculate distance from vert0 to ray origin

                vTVec = (m_vPos - vert0);
                // Calculate U parameter and test bound
                u = Vector3D.DotProduct(vTVec, vPVec) * fdiv;

                // The lower bound allows a small tolerance below zero, but the upper bound of 1.0
                // has none.
                if ((u < -0.000001) || (u > 1.0)) return (false);

                // Prepare to test v parameter
                Vector3D vQVec = Vector3D.CrossProduct(vTVec, vEdge1);

                v = Vector3D.DotProduct(m_vDir, vQVec) * fdiv;

                // the intersection lies outside of the triangle
                if ((v < -0.000001) || ((u + v) > 1.0)) return (false);

                // Calculate t scale, then we have intersection
                t = Vector3D.DotProduct(vEdge2, vQVec) * fdiv;
            }

            return (true);
        }

        // Using normal plane equation calculate intersect for a point, not necessarily in plane
        private Boolean IntersectPlane(Point3D vert0, Point3D vert1, Point3D vert2, ref Point3D aoIntersect)
        {
            Vector3D vEdge1 = vert1 - vert0;
            Vector3D vEdge2 = vert2 - vert0;
            Vector3D vNormal = Vector3D.CrossProduct(vEdge1, vEdge2);
            Vector3D vPosVert = m_vPos - vert0;
            double t;
            double tn = -(Vector3D.DotProduct(vNormal, vPosVert));
            double td = Vector3D.DotProduct(vNormal, m_vDir);
            // When td is near zero, the ray runs parallel to the triangle's plane, or the triangle
            // is degenerate.
            if (Math.Abs(td) < 0.00000001) return false;
            t = tn / td;
            // Planes behind the origin are rejected, so only the forward half of the line counts.
            if (t < 0.0f) return false;
            aoIntersect = m_vPos + t * m_vDir;
            return true;
        }

        private Boolean IntersectRayTriangle(Point3D vert0, Point3D vert1, Point3D vert2, ref Point3D aoIntersect)
        {
            Vector3D vEdge1 = vert1 - vert0;
            Vector3D vEdge2 = vert2 - vert0;
            Vector3D vNormal = Vector3D.CrossProduct(vEdge1, vEdge2);
            Vector3D vPosVert = m_vPos - vert0;
            double t;
            double tn = -(Vector3D.DotProduct(vNormal, vPosVert));
            double td = Vector3D.DotProduct(vNormal, m_vDir);
            if (Math.Abs(td) < 0.00000001) return false;
            t = tn / td;
            if (t < 0.0f) return false;
            aoIntersect = m_vPos + t * m_vDir;

            // Now we know the point of intersection lies on the plane of the triangle
            // set-up edges from vert0
            double uu = Vector3D.DotProduct(vEdge1, vEdge1);
            double uv = Vector3D.DotProduct(vEdge1, vEdge2);
            double vv = Vector3D.DotProduct(vEdge2, vEdge2);

            Vector3D vIntersectEdge = aoIntersect - vert0;

            double wu = Vector3D.DotProduct(vIntersectEdge, vEdge1);
            double wv = Vector3D.DotProduct(vIntersectEdge, vEdge2);

            // In exact arithmetic d equals -|vNormal|², so a degenerate triangle has already
            // returned at the td test above and d is not zero here.
            double d = (uv * uv - uu * vv);

            // These are barycentric coordinates. With vert0 at the origin, edges (1,0,0) and
            // (0,1,0) and a hit at (0.25,0.5,0): uu=1, uv=0, vv=1, wu=0.25, wv=0.5, d=-1, so
            // s=0.25 and t=0.5, which is inside.
            double pointIntersectS = (uv * wv - vv * wu) / d;

            if (pointIntersectS < 0.0f || pointIntersectS > 1.0f) return false;


            double pointIntersectT = (uv * wu - uu * wv) / d;
            if (pointIntersectT < 0.0f || (pointIntersectS + pointIntersectT) > 1.0f) return false;


            return true;
        }


        public bool IntersectRectangle(Point3D[] aoRectangle)
        {
            bool intersect = false;
            // aoRectangle needs at least 8 corners, since the face table indexes up to 7. The loop
            // stops at the first triangle that is hit.
            for (int i = 0; i < 12; ++i)
            {
                Point3D intersectionPoint = new Point3D();
                if (IntersectRayTriangle(aoRectangle[m_iaBoxFaces[i, 0]], aoRectangle[m_iaBoxFaces[i, 1]], aoRectangle[m_iaBoxFaces[i, 2]], ref intersectionPoint))
                {
                    intersect = true;
                    break;
                }
            }
            return intersect;
        }

        public bool IntersectRectanglePlane(Point3D[] aoRectangle)
        {
            bool intersect = false;
            // This tests each triangle's whole plane, not the triangle itself. It is true as soon
            // as any of the 12 planes is ahead of the origin.
            for (int i = 0; i < 12; ++i)
            {
                Point3D intersectionPoint = new Point3D();
                if (IntersectPlane(aoRectangle[m_iaBoxFaces[i, 0]], aoRectangle[m_iaBoxFaces[i, 1]], aoRectangle[m_iaBoxFaces[i, 2]], ref intersectionPoint))
                {
                    intersect = true;
                    break;
                }
            }
            return intersect;
        }

        // Intersects the ray with a plane given by its (a, b, c, d) coefficients
        // Only intersections along the ray from its position onwards count
        public bool IntersectPlane(Quaternion aoPlane, out double afDistance)
        {
            double a, b, c, d = 0.0f;
            a = aoPlane.X;
            b = aoPlane.Y;
            c = aoPlane.Z;
            d = aoPlane.W;

            Vector3D vNormal = new Vector3D(a, b, c);
            // The out value has to be assigned before the early returns below.
            afDistance = 0.0f;

            double fe = Vector3D.DotProduct(m_vDir, vNormal);
            if (Math.Abs(fe) < 0.000001) { return false; }

            double temp = -(Vector3D.DotProduct(m_vPos - (new Point3D(0.0f, 0.0f, 0.0f)), vNormal) + d);
            // t is measured in lengths of the direction vector. For plane (0,0,1,-5) and a ray
            // from the origin along (0,0,2): fe=2, temp=5, t=2.5, which reaches (0,0,5).
            double t = temp / fe;

            if (t < 0.0f) { return false; }

            afDistance = t;

            return true;
        }

        public Point3D Position
        {
            get
            {
                return m_vPos;
            }
        }

        public Vector3D Direction
        {
            get
            {
                return m_vDir;
            }
        }

        public Ray WithNormalizedDirection
        {
            get
            {
                // This returns a new Ray and leaves the current one's direction as it is.
                Vector3D normed_dir = new Vector3D(m_vDir.X, m_vDir.Y, m_vDir.Z);
                normed_dir.Normalize();

                return new Ray(
                    m_vPos,
                    normed_dir);
            }
        }

        /// <summary>
        /// Equals compares components exactly with no tolerance, so this hash stays consistent with
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            return m_vPos.GetHashCode() ^ m_vDir.GetHashCode();
        }

        public Boolean Equals(Ray other)
        {
            if (other == null)
            {
                return false;
            }

            return
                other.m_vPos.Equals(m_vPos) &&
                other.m_vDir.Equals(m_vDir);
        }

        public override bool Equals(object obj)
        {
            return
                obj is Ray &&
                Equals(((Ray)(obj)));
        }

        public override string ToString()
        {
            return "[P: " + m_vPos.ToString() + " N:" + m_vDir.ToString() + "]";
        }

        #endregion
    }
}
