/*
 * Orders and splits screen primitives for a software 3D renderer. Each primitive holds indices
 * into a vertex list that all primitives share. CalculateZOrder must run first: it stores the
 * context and fills the depth range, the whole-pixel screen bounding box, the camera distance and
 * the plane. CompareTo, the side tests and Split all read those values. CompareTo puts lines
 * first, falls back to distance when screen boxes do not overlap, and otherwise casts rays along
 * -Z from the view plane. ChooseDividingPrimitive, CalculateSide and Split cut a set by one
 * primitive's plane, and Edge creates the new vertex where an edge crosses that plane.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Cylarel.Drawing3D.GDI;

namespace Cylarel.Drawing3D.Software
{
    /// <summary>
    /// Implements IComparable so a list of primitives can be sorted with CompareTo, and IDisposable
    /// to release the GDI+ region and path that subclasses may create.
    /// </summary>
    internal abstract class PrimitiveBase : IComparable<PrimitiveBase>, IDisposable
    {
        /// <summary>
        /// The viewer sits at z = 10, and every ray test starts from this depth and runs toward -Z.
        /// </summary>
        private const int ViewPlaneZ=10;
        /// <summary>
        /// Used by ClassifyPoint as the reference point that defines which side of a plane counts
        /// as in front.
        /// </summary>
        private readonly Vector3 ViewerLocation=new Vector3(0, 0, ViewPlaneZ);
        private const double MINIMUMRELATION = 0.8;
        private const double MINRELATIONSCALE = 2.0;
        /// <summary>
        /// m_iType is compared against this value to pick the polygon branches in CompareTo.
        /// </summary>
        private const int PolygonType=9;

        /// <summary>
        /// One profiler is shared by all primitives and created once by the static constructor.
        /// CompareTo times only its bounding box overlap test with it.
        /// </summary>
        public static Profiler m_Profiler;

        protected int m_iType;
        protected List<Vertex> m_VertexBuffer;
        /// <summary>
        /// Indices into m_VertexBuffer. Two entries make a line, three a triangle and four a quad.
        /// Several methods assume at least two entries.
        /// </summary>
        protected int[] m_iIndices;

        /// <summary>
        /// Plane as (X, Y, Z, W), where X*x+Y*y+Z*z+W is zero for points on the plane.
        /// CalculateZOrder normalizes it, so the value is a signed distance. Split overwrites it on
        /// the pieces it creates.
        /// </summary>
        protected Vector4 m_Plane;
        protected double m_fBaseDistance;
        /// <summary>
        /// Length of the plane normal after normalization: 1 for a proper triangle, or 0 when the
        /// three chosen points are collinear.
        /// </summary>
        protected float m_fPlainLenght;

        /// <summary>
        /// Stays +infinity until CalculateZOrder runs with indices, so such a primitive compares as
        /// the farthest one in CompareNotIntersect.
        /// </summary>
        protected double m_fCameraDistance=double.PositiveInfinity;
        protected double m_fFarZOrder;
        protected double m_fNearZOrder;

        protected Region m_Region;
        protected GraphicsPath m_Path;

        protected Context m_Context;

        /// <summary>
        /// Screen bounding box with Y flipped (Height-Y-1). CalculateZOrder rounds it outward to
        /// whole pixels.
        /// </summary>
        protected PointF m_MinPoint;
        protected PointF m_MaxPoint;

        /// <summary>
        /// Marks a primitive as already used as a divider, so ChooseDividingPrimitive skips it.
        /// </summary>
        private bool m_bIsDivider;

        static PrimitiveBase()
        {
            m_Profiler=new Profiler();
            m_Profiler.Init();
        }

        public PrimitiveBase(int aiType, List<Vertex> aoVertexBuffer)
        {
            m_iType=aiType;
            m_VertexBuffer=aoVertexBuffer;
        }
        /// <summary>
        /// Copies the source's type and indices, shifting each index by aiIndexShift. Example:
        /// indices {0,1,2} with shift 30 become {30,31,32} in aoVertexBuffer. The copy has no plane
        /// or depth until CalculateZOrder runs.
        /// </summary>
        public PrimitiveBase(PrimitiveBase aoPrimitive, List<Vertex> aoVertexBuffer, int aiIndexShift)
        {
            m_iType=aoPrimitive.m_iType;
            m_VertexBuffer=aoVertexBuffer;
            m_iIndices=new int[aoPrimitive.m_iIndices.Length];
            System.Array.Copy(aoPrimitive.m_iIndices, m_iIndices, m_iIndices.Length);
            for (int i=0; i<m_iIndices.Length; i++)
            {
                m_iIndices[i]+=aiIndexShift;
            }
        }

        /// <summary>
        /// Must be called before CompareTo or any side test. It gathers depth, bounds and camera
        /// distance from every vertex, then builds the plane from three of them. With null indices,
        /// only the context is stored.
        /// </summary>
        public void CalculateZOrder(Context ctx)
        {
            // CompareTo reads FrontBuffer.Height through this stored context.
            m_Context=ctx;
            if (m_iIndices!=null)
            {
                GetRegion(ctx);

                m_fFarZOrder=double.NegativeInfinity;
                m_fNearZOrder=double.PositiveInfinity;

                m_MinPoint=new PointF(float.PositiveInfinity, float.PositiveInfinity);
                m_MaxPoint=new PointF(float.NegativeInfinity, float.NegativeInfinity);
                // Each vertex's world position is taken relative to (0,0,10), the viewer point.
                Vector4 viewer=new Vector4(0, 0, ViewPlaneZ, 0);
                Vector4 camera=new Vector4(0, 0, 0, 0);

                for (int i=0; i<m_iIndices.Length; i++)
                {
                    Vertex oVertex=m_VertexBuffer[m_iIndices[i]];
                    m_fFarZOrder=Math.Max(m_fFarZOrder, oVertex.ZOrder);
                    m_fNearZOrder=Math.Min(m_fNearZOrder, oVertex.ZOrder);
                    m_MinPoint.X=Math.Min(m_MinPoint.X, oVertex.Location.X);
                    // Flips Y to match the rounding and flipping done in CompareTo. Example: with
                    // Height 100, a vertex at Y = 10 is stored as 89.
                    m_MinPoint.Y=Math.Min(m_MinPoint.Y, m_Context.FrontBuffer.Height-oVertex.Location.Y-1);
                    m_MaxPoint.X=Math.Max(m_MaxPoint.X, oVertex.Location.X);
                    m_MaxPoint.Y=Math.Max(m_MaxPoint.Y, m_Context.FrontBuffer.Height-oVertex.Location.Y-1);
                    // Each offset is added to the running value and the result halved, so later
                    // vertices weigh more. For offsets a, b, c the result is a/8 + b/4 + c/2.
                    Vector4 oVector4=oVertex.TransformedWorld-viewer;
                    camera+=oVector4;
                    camera/=2;
                }

                // W is cleared so Length measures only the 3D offset from the viewer.
                camera.W=0;
                m_fCameraDistance=camera.Length;
                // Rounds the box outward, so floor for the minimum and ceiling for the maximum.
                // Example: X from 3.2 to 7.6 becomes 3 to 8.
                m_MinPoint.X=(float)Math.Floor(m_MinPoint.X);
                m_MinPoint.Y=(float)Math.Floor(m_MinPoint.Y);
                m_MaxPoint.X=(float)Math.Ceiling(m_MaxPoint.X);
                m_MaxPoint.Y=(float)Math.Ceiling(m_MaxPoint.Y);

                // Lines stop here and get no plane of their own. Split later assigns them the
                // parent primitive's plane.
                if (m_iIndices.Length==2)
                {
                    return;
                }

                Vertex pV1, pV2, pV3;

                if (m_iIndices.Length==3)
                {
                    pV1=m_VertexBuffer[m_iIndices[0]];
                    pV2=m_VertexBuffer[m_iIndices[1]];
                    pV3=m_VertexBuffer[m_iIndices[2]];
                }
                else if (m_iIndices.Length==4)
                {
                    // For a quad, vertices 0, 1 and 3 are used, which skips the corner opposite
                    // vertex 0.
                    pV1=m_VertexBuffer[m_iIndices[0]];
                    pV2=m_VertexBuffer[m_iIndices[1]];
                    pV3=m_VertexBuffer[m_iIndices[3]];
                }
                else
                {
                    // in more complex cases, plane is properly calculated on bigger triangle, not on quads
                    pV1=m_VertexBuffer[m_iIndices[0]];
                    // Example: with six indices, vertices 0, 3 and 5 are used.
                    pV2=m_VertexBuffer[m_iIndices[m_iIndices.Length/2]];
                    pV3=m_VertexBuffer[m_iIndices[m_iIndices.Length-1]];
                }

                Vector3 v1=new Vector3(pV1.TransformedWorld.X, pV1.TransformedWorld.Y, pV1.TransformedWorld.Z);
                Vector3 v2=new Vector3(pV2.TransformedWorld.X, pV2.TransformedWorld.Y, pV2.TransformedWorld.Z);
                Vector3 v3=new Vector3(pV3.TransformedWorld.X, pV3.TransformedWorld.Y, pV3.TransformedWorld.Z);

                // Normal equal to (v2-v1)×(v3-v1), written out in full. Example: (0,0,5), (1,0,5),
                // (0,1,5) gives (0,0,1).
                Vector3 oCross=new Vector3(v1.Y*(v2.Z-v3.Z)+v2.Y*(v3.Z-v1.Z)+v3.Y*(v1.Z-v2.Z),
                    v1.Z*(v2.X-v3.X)+v2.Z*(v3.X-v1.X)+v3.Z*(v1.X-v2.X),
                    v1.X*(v2.Y-v3.Y)+v2.X*(v3.Y-v1.Y)+v3.X*(v1.Y-v2.Y));
                double fSpanLen=oCross.Length;

                // W makes the plane value zero at all three points. For the example above W = -5,
                // so the plane is z-5 = 0.
                m_Plane=new Vector4(oCross.X, oCross.Y, oCross.Z,
                    v1.X*(v3.Y*v2.Z-v2.Y*v3.Z)+v2.X*(v1.Y*v3.Z-v3.Y*v1.Z)+v3.X*(v2.Y*v1.Z-v1.Y*v2.Z));
                // This divides by the normal's length to get a unit normal, so plane values read
                // as signed distances. With a zero-area triangle fSpanLen is 0 and the plane is
                // left as it is.
                if (fSpanLen>0)
                {
                    m_Plane/=fSpanLen;
                }
                // Example: after normalization, (0,0,1,-5) gives 1.
                m_fPlainLenght=(float)Math.Sqrt(m_Plane.X*m_Plane.X+m_Plane.Y*m_Plane.Y+m_Plane.Z*m_Plane.Z);

                // Plane value at (0,0,-10). Example: plane (0,0,1,-5) gives -10-5 = -15.
                m_fBaseDistance=-ViewPlaneZ*m_Plane.Z+m_Plane.W;
            }
        }

        /// <summary>
        /// Orders primitives so that a negative result sorts this one first. It returns 0 only when
        /// compared with itself. Both primitives' indices are looked up in this primitive's
        /// m_VertexBuffer, so they must share one vertex list.
        /// </summary>
        public int CompareTo(PrimitiveBase other)
        {
            if (!object.ReferenceEquals(other, this))
            {
                // Lines sort before every non-line primitive, whatever their depth.
                if (m_iType==PrimitiveIndices.Line && other.m_iType!=PrimitiveIndices.Line)
                {
                    return -1;
                }
                if (m_iType!=PrimitiveIndices.Line && other.m_iType==PrimitiveIndices.Line)
                {
                    return 1;
                }
                if (m_iType==PrimitiveIndices.Line && other.m_iType==PrimitiveIndices.Line)
                {
                    // Two lines are ordered by their far Z, reversed in sign.
                    return -m_fFarZOrder.CompareTo(other.m_fFarZOrder);
                }

                m_Profiler.Start();

                bool bIntersects=false;
                // Checks whether any of the other primitive's projected vertices falls inside this
                // primitive's pixel box. The second loop checks the reverse. A single contained
                // vertex counts as overlap.
                foreach (int iIndex in other.m_iIndices)
                {
                    Vertex t2=m_VertexBuffer[iIndex];
                    PointF p2=t2.Location;
                    // Y is rounded to one decimal and then flipped the same way as in
                    // CalculateZOrder. Example: Height 100 and Y 10.04 give 89.
                    p2.Y=m_Context.FrontBuffer.Height-(float)Math.Round(p2.Y, 1)-1;
                    if (p2.X>=m_MinPoint.X && p2.Y>=m_MinPoint.Y &&
                        p2.X<=m_MaxPoint.X && p2.Y<=m_MaxPoint.Y)
                    {
                        bIntersects=true;
                        break;
                    }
                }
                // Boxes can overlap without either containing a vertex of the other, for example
                // two crossing strips. That case is still treated as non-overlapping.
                if (!bIntersects)
                {
                    foreach (int iIndex in m_iIndices)
                    {
                        Vertex t1=m_VertexBuffer[iIndex];
                        PointF p1=t1.Location;
                        p1.Y=m_Context.FrontBuffer.Height-(float)Math.Round(p1.Y, 1)-1;
                        if (p1.X>=other.m_MinPoint.X && p1.Y>=other.m_MinPoint.Y &&
                            p1.X<=other.m_MaxPoint.X && p1.Y<=other.m_MaxPoint.Y)
                        {
                            bIntersects=true;
                            break;
                        }
                    }
                }

                m_Profiler.Stop();

                if (!bIntersects)
                {
                    return CompareNotIntersect(other);
                }

                double t;
                // Two type-9 primitives are ordered by near Z alone: the larger near Z sorts
                // first.
                if (m_iType==PolygonType && other.m_iType==PolygonType)
                {
                    return -m_fNearZOrder.CompareTo(other.m_fNearZOrder);
                }
                else if (m_iType==PolygonType)
                {
                    // For each vertex of the other primitive that is not shared with this one, a
                    // ray is cast from the view plane at z = 10 straight down -Z to find where
                    // this plane lies above that vertex.
                    Vector3 Dir=new Vector3(0, 0, -1);
                    foreach (int oIndex in other.m_iIndices)
                    {
                        Vertex oOtherVertex=m_VertexBuffer[oIndex];
                        bool bOnPlane=false;
                        foreach (int iIndex in m_iIndices)
                        {
                            Vertex oThisVertex=m_VertexBuffer[iIndex];
                            if (AreClose(oOtherVertex, oThisVertex))
                            {
                                bOnPlane=true;
                                break;
                            }
                        }
                        if (!bOnPlane)
                        {
                            Vector3 oStart=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, ViewPlaneZ);
                            Vector3 oEnd=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, oOtherVertex.TransformedWorld.Z);
                            Ray ray=new Ray(oStart, Dir);
                            t=0;
                            bIntersects=ray.IntersectPlane(m_Plane, out t);
                            // The plane is hit before the ray reaches the vertex's own depth,
                            // |z-10|. So this plane lies between the viewer and that vertex, and
                            // this primitive sorts first.
                            if (bIntersects && t<(oEnd-oStart).Length)
                            {
                                return -1;
                            }
                        }
                    }
                    // No vertex of the other primitive lies under this plane, so this primitive
                    // sorts after it.
                    return 1;
                }
                else if (other.m_iType==PolygonType)
                {
                    // Same ray test with the roles swapped: this primitive's vertices are cast
                    // against the other's plane, and the results are reversed.
                    Vector3 Dir=new Vector3(0, 0, -1);
                    foreach (int iIndex in m_iIndices)
                    {
                        Vertex oOtherVertex=m_VertexBuffer[iIndex];
                        bool bOnPlane=false;
                        foreach (int oIndex in other.m_iIndices)
                        {
                            Vertex oThisVertex=m_VertexBuffer[oIndex];
                            if (AreClose(oOtherVertex, oThisVertex))
                            {
                                bOnPlane=true;
                                break;
                            }
                        }
                        if (!bOnPlane)
                        {
                            Vector3 oStart=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, ViewPlaneZ);
                            Vector3 oEnd=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, oOtherVertex.TransformedWorld.Z);
                            Ray ray=new Ray(oStart, Dir);
                            t=0;
                            bIntersects=ray.IntersectPlane(other.m_Plane, out t);
                            if (bIntersects && t<(oEnd-oStart).Length)
                            {
                                return 1;
                            }
                        }
                    }
                    return -1;
                }
                else
                {
                    // Neither is type 9. First this primitive's vertices are tested against the
                    // other's plane, then the other's against this one. The first vertex hidden by
                    // a plane decides the order.
                    Vector3 Dir=new Vector3(0, 0, -1);
                    foreach (int iIndex in m_iIndices)
                    {
                        Vertex oOtherVertex=m_VertexBuffer[iIndex];
                        bool bOnPlane=false;
                        foreach (int oIndex in other.m_iIndices)
                        {
                            Vertex oThisVertex=m_VertexBuffer[oIndex];
                            if (AreClose(oOtherVertex, oThisVertex))
                            {
                                bOnPlane=true;
                                break;
                            }
                        }
                        // Vertices already on the other plane are skipped, because any hit there
                        // would be at their own depth.
                        if (!bOnPlane && !IsVertexOnPlane(other.m_Plane, oOtherVertex))
                        {
                            Vector3 oStart=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, ViewPlaneZ);
                            Vector3 oEnd=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, oOtherVertex.TransformedWorld.Z);
                            Ray ray=new Ray(oStart, Dir);
                            t=0;
                            bIntersects=ray.IntersectPlane(other.m_Plane, out t);
                            if (bIntersects && t<(oEnd-oStart).Length)
                            {
                                return -1;
                            }
                        }
                    }
                    // None of this primitive's vertices was under the other plane, so the reverse
                    // direction is checked.
                    foreach (int iIndex in other.m_iIndices)
                    {
                        Vertex oOtherVertex=m_VertexBuffer[iIndex];
                        bool bOnPlane=false;
                        foreach (int oIndex in m_iIndices)
                        {
                            Vertex oThisVertex=m_VertexBuffer[oIndex];
                            if (AreClose(oOtherVertex, oThisVertex))
                            {
                                bOnPlane=true;
                                break;
                            }
                        }
                        if (!bOnPlane && !IsVertexOnPlane(m_Plane, oOtherVertex))
                        {
                            Vector3 oStart=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, ViewPlaneZ);
                            Vector3 oEnd=new Vector3(oOtherVertex.TransformedWorld.X, oOtherVertex.TransformedWorld.Y, oOtherVertex.TransformedWorld.Z);
                            Ray ray=new Ray(oStart, Dir);
                            t=0;
                            bIntersects=ray.IntersectPlane(m_Plane, out t);
                            if (bIntersects && t<(oEnd-oStart).Length)
                            {
                                return 1;
                            }
                        }
                    }
                    // Neither ray pass decided the order, so the distance and bounding box tie
                    // breaks are used.
                    return CompareNotIntersect(other);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns Behind when the point is on the opposite side of the plane from the viewer at
        /// (0,0,10), Infront when on the same side. Example: plane (0,0,1,-5) gives the viewer +5,
        /// so (0,0,0) at -5 is Behind and (0,0,7) at +2 is Infront.
        /// </summary>
        internal PointPlaneLocation ClassifyPoint(Vector3 aoPoint)
        {
            Vector3 oNormal=new Vector3(m_Plane.X, m_Plane.Y, m_Plane.Z);
            double fViewerDistance=oNormal*ViewerLocation+m_Plane.W;
            double fPointDistance=oNormal*aoPoint+m_Plane.W;
            // Points within 1e-6 of the plane count as lying on it. For a normalized plane that is
            // a distance.
            if (Math.Abs(fPointDistance)<1e-6)
            {
                return PointPlaneLocation.Coinciding;
            }
            else if (fPointDistance*fViewerDistance<0)
            {
                return PointPlaneLocation.Behind;
            }
            return PointPlaneLocation.Infront;
        }
        /// <summary>
        /// True only if every vertex of aoOther is strictly in front of this plane. A vertex lying
        /// on the plane makes it false.
        /// </summary>
        internal bool IsPrimitiveInfront(PrimitiveBase aoOther)
        {
            foreach (int iIndex in aoOther.m_iIndices)
            {
                Vertex oVertex=m_VertexBuffer[iIndex];
                Vector3 oPoint=new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, oVertex.TransformedWorld.Z);
                if (ClassifyPoint(oPoint)!=PointPlaneLocation.Infront)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Tests every ordered pair of non-line primitives with IsPrimitiveInfront. An empty list,
        /// a single primitive or only lines returns true. The cost grows with the square of the
        /// count.
        /// </summary>
        internal static bool IsConvexSet(List<PrimitiveBase> aoPolygonSet)
        {
            for (int t1=0; t1<aoPolygonSet.Count; t1++)
            {
                for (int t2=0; t2<aoPolygonSet.Count; t2++)
                {
                    if (t1!=t2 &&
                        aoPolygonSet[t1].m_iType!=PrimitiveIndices.Line &&
                        aoPolygonSet[t2].m_iType!=PrimitiveIndices.Line &&
                        !aoPolygonSet[t1].IsPrimitiveInfront(aoPolygonSet[t2]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Ray test between two primitives. First it checks whether any of this primitive's
        /// vertices lies under the other's plane, which returns Behind. Then it checks whether any
        /// of the other's vertices lies under this plane, which returns Infront. If neither
        /// happens, aeDefault is returned.
        /// </summary>
        internal PrimitiveSide CalculateRayTraceSide(PrimitiveBase aoOther, PrimitiveSide aeDefault)
        {
            Vector3 oDir=new Vector3(0, 0, -1);
            foreach (int iIndex in m_iIndices)
            {
                Vertex oVertex=m_VertexBuffer[iIndex];

                bool bOnPlane=false;
                foreach (int oIndex in aoOther.m_iIndices)
                {
                    Vertex oOtherVertex=m_VertexBuffer[oIndex];
                    if (AreClose(oVertex, oOtherVertex))
                    {
                        bOnPlane=true;
                        break;
                    }
                }
                if (!bOnPlane && !IsVertexOnPlane(aoOther.m_Plane, oVertex))
                {
                    Vector3 oStart=new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, ViewPlaneZ);
                    Vector3 oEnd=new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, oVertex.TransformedWorld.Z);
                    Ray ray=new Ray(oStart, oDir);
                    double t=0;
                    bool bIntersects=ray.IntersectPlane(aoOther.m_Plane, out t);
                    if (bIntersects && t<(oEnd-oStart).Length)
                    {
                        return PrimitiveSide.Behind;
                    }
                }
            }

            // Mirror pass: the other primitive's vertices are cast against this primitive's plane.
            foreach (int iIndex in aoOther.m_iIndices)
            {
                Vertex oVertex=m_VertexBuffer[iIndex];

                bool bOnPlane=false;
                foreach (int oIndex in m_iIndices)
                {
                    Vertex oOtherVertex=m_VertexBuffer[oIndex];
                    if (AreClose(oVertex, oOtherVertex))
                    {
                        bOnPlane=true;
                        break;
                    }
                }
                if (!bOnPlane && !IsVertexOnPlane(m_Plane, oVertex))
                {
                    Vector3 oStart=new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, ViewPlaneZ);
                    Vector3 oEnd=new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, oVertex.TransformedWorld.Z);
                    Ray ray=new Ray(oStart, oDir);
                    double t=0;
                    bool bIntersects=ray.IntersectPlane(m_Plane, out t);
                    if (bIntersects && t<(oEnd-oStart).Length)
                    {
                        return PrimitiveSide.Infront;
                    }
                }
            }
            return aeDefault;
        }

        /// <summary>
        /// Classifies the other primitive's vertices against this plane. Vertices on the plane are
        /// counted in neither tally.
        /// </summary>
        internal PrimitiveSide CalculateSide(PrimitiveBase aoOther)
        {
            int iInfrontCount=0;
            int iBehindCount=0;
            foreach (int iIndex in aoOther.m_iIndices)
            {
                Vertex oVertex=m_VertexBuffer[iIndex];
                Vector3 oPoint=new Vector3(oVertex.TransformedWorld.X,
                    oVertex.TransformedWorld.Y, oVertex.TransformedWorld.Z);
                PointPlaneLocation eLocation=ClassifyPoint(oPoint);
                if (eLocation==PointPlaneLocation.Infront)
                {
                    iInfrontCount++;
                }
                else if (eLocation==PointPlaneLocation.Behind)
                {
                    iBehindCount++;
                }
            }
            // Example: two vertices in front and one on the plane give Infront. One in front and
            // one behind give Spanning. All on the plane give Coinciding.
            if (iInfrontCount>0 && iBehindCount==0)
            {
                return PrimitiveSide.Infront;
            }
            else if (iInfrontCount==0 && iBehindCount>0)
            {
                return PrimitiveSide.Behind;
            }
            else if (iInfrontCount==0 && iBehindCount==0)
            {
                return PrimitiveSide.Coinciding;
            }
            else
            {
                return PrimitiveSide.Spanning;
            }
        }

        /// <summary>
        /// Set by the caller that partitions the set. Read by ChooseDividingPrimitive.
        /// </summary>
        internal bool IsDivider
        {
            get {return m_bIsDivider;}
            set {m_bIsDivider=value;}
        }

        /// <summary>
        /// Returns null when the set is already convex, which includes an empty list. Otherwise it
        /// picks a non-line primitive that is not a divider. It can also return null when every
        /// primitive is a line or a divider.
        /// </summary>
        internal static PrimitiveBase ChooseDividingPrimitive(List<PrimitiveBase> aoPolygonSet)
        {
            if (IsConvexSet(aoPolygonSet))
            {
                return null;
            }
            PrimitiveBase oBestPrimitive=null;
            if (aoPolygonSet.Count>0)
            {
                // Starts from the middle element. Example: Count 5 or 4 both pick index 2.
                oBestPrimitive=aoPolygonSet[(int)(aoPolygonSet.Count/2)];
                if (oBestPrimitive.IsDivider || oBestPrimitive.m_iType==PrimitiveIndices.Line)
                {
                    oBestPrimitive=null;
                    foreach (PrimitiveBase other in aoPolygonSet)
                    {
                        if (!other.IsDivider && other.m_iType!=PrimitiveIndices.Line)
                        {
                            oBestPrimitive=other;
                            break;
                        }
                    }
                }
                return oBestPrimitive;
            }
            return null;
        }

        /// <summary>
        /// Cuts this polygon by the divider's plane into front and back pieces. New vertices where
        /// edges cross the plane come from Edge.GetIntersectionPoint and are used as indices into
        /// the shared vertex list. Example: triangle A (front), B (behind), C (front). Edge AB adds
        /// N1 and edge BC adds N2, so front gets A, N1, N2, C as a quad and back gets N1, B, N2 as
        /// a triangle.
        /// </summary>
        internal void Split(Context aoContext, PrimitiveBase aoDivider, out PrimitiveBase[] aoFront, out PrimitiveBase[] aoBack)
        {
            // Closed loop of edges: edge i joins vertex i to vertex i+1, and the last edge wraps
            // back to vertex 0.
            Edge[] aoEdges=new Edge[m_iIndices.Length];
            int i=0;
            for (i=0; i<m_iIndices.Length; i++)
            {
                if (i<m_iIndices.Length-1)
                {
                    aoEdges[i]=new Edge(m_VertexBuffer, m_iIndices[i], m_iIndices[i+1]);
                }
                else
                {
                    aoEdges[i]=new Edge(m_VertexBuffer, m_iIndices[i], m_iIndices[0]);
                }
            }
            List<int> aoFrontIndices=new List<int>();
            List<int> aoBackIndices=new List<int>();
            foreach (Edge oEdge in aoEdges)
            {
                PointPlaneLocation eLocation1=aoDivider.ClassifyPoint(oEdge.Point1);
                PointPlaneLocation eLocation2=aoDivider.ClassifyPoint(oEdge.Point2);
                // The edge crosses the plane only when its two ends lie strictly on opposite
                // sides. The new vertex closes the starting side's list and opens the other side's
                // list, which keeps loop order.
                if (eLocation1!=eLocation2 && eLocation1!=PointPlaneLocation.Coinciding && eLocation2!=PointPlaneLocation.Coinciding)
                {
                    int iNewVertex=oEdge.GetIntersectionPoint(aoContext, aoDivider);
                    if (eLocation1==PointPlaneLocation.Infront)
                    {
                        AddIndex(aoFrontIndices, oEdge.Index1);
                        AddIndex(aoFrontIndices, iNewVertex);
                        AddIndex(aoBackIndices, iNewVertex);
                        AddIndex(aoBackIndices, oEdge.Index2);
                    }
                    else if (eLocation1==PointPlaneLocation.Behind)
                    {
                        AddIndex(aoBackIndices, oEdge.Index1);
                        AddIndex(aoBackIndices, iNewVertex);
                        AddIndex(aoFrontIndices, iNewVertex);
                        AddIndex(aoFrontIndices, oEdge.Index2);
                    }
                }
                else if (eLocation1==PointPlaneLocation.Infront || eLocation2==PointPlaneLocation.Infront ||
                    (eLocation1==PointPlaneLocation.Coinciding && eLocation2==PointPlaneLocation.Coinciding))
                {
                    // An edge with one end on the plane and the other in front, or both ends on
                    // the plane, goes wholly to the front list.
                    AddIndex(aoFrontIndices, oEdge.Index1);
                    AddIndex(aoFrontIndices, oEdge.Index2);
                }
                else if (eLocation1==PointPlaneLocation.Behind || eLocation2==PointPlaneLocation.Behind)
                {
                    // An edge with one end on the plane and the other behind goes to the back
                    // list.
                    AddIndex(aoBackIndices, oEdge.Index1);
                    AddIndex(aoBackIndices, oEdge.Index2);
                }
            }
            // The piece type follows from the vertex count. Cutting a quad can leave five vertices
            // on one side, and those are split into a triangle and a quad that share vertices 0
            // and 2.
            switch (aoFrontIndices.Count)
            {
                case 2:
                    aoFront=new PrimitiveBase[] {
						new LinePrimitive(PrimitiveIndices.Line, m_VertexBuffer, aoFrontIndices[0], aoFrontIndices[1])};
                    break;
                case 3:
                    aoFront=new PrimitiveBase[] {
						new TrianglePrimitive(PrimitiveIndices.Triangle, m_VertexBuffer, aoFrontIndices[0], aoFrontIndices[1], aoFrontIndices[2])};
                    break;
                case 4:
                    aoFront=new PrimitiveBase[] {
						new QuadPrimitive(PrimitiveIndices.Quad, m_VertexBuffer, aoFrontIndices[0], aoFrontIndices[1], aoFrontIndices[2], aoFrontIndices[3])};
                    break;
                case 5:
                    // pentagon -> triangle + quad
                    aoFront=new PrimitiveBase[] {
						new TrianglePrimitive(PrimitiveIndices.Triangle, m_VertexBuffer, aoFrontIndices[0], aoFrontIndices[1], aoFrontIndices[2]),
						new QuadPrimitive(PrimitiveIndices.Quad, m_VertexBuffer, aoFrontIndices[2], aoFrontIndices[3], aoFrontIndices[4], aoFrontIndices[0])};
                    break;
                default:
                    // shall NEVER happen
                    aoFront=null;
                    break;
            }
            switch (aoBackIndices.Count)
            {
                case 2:
                    aoBack=new PrimitiveBase[] {
						new LinePrimitive(PrimitiveIndices.Line, m_VertexBuffer, aoBackIndices[0], aoBackIndices[1])};
                    break;
                case 3:
                    aoBack=new PrimitiveBase[] {
						new TrianglePrimitive(PrimitiveIndices.Triangle, m_VertexBuffer, aoBackIndices[0], aoBackIndices[1], aoBackIndices[2])};
                    break;
                case 4:
                    aoBack=new PrimitiveBase[] {
						new QuadPrimitive(PrimitiveIndices.Quad, m_VertexBuffer, aoBackIndices[0], aoBackIndices[1], aoBackIndices[2], aoBackIndices[3])};
                    break;
                case 5:
                    // pentagon -> triangle + quad
                    aoBack=new PrimitiveBase[] {
						new TrianglePrimitive(PrimitiveIndices.Triangle, m_VertexBuffer, aoBackIndices[0], aoBackIndices[1], aoBackIndices[2]),
						new QuadPrimitive(PrimitiveIndices.Quad, m_VertexBuffer, aoBackIndices[2], aoBackIndices[3], aoBackIndices[4], aoBackIndices[0])};
                    break;
                default:
                    // shall NEVER happen
                    aoBack=null;
                    break;
            }

            if (aoFront!=null)
            {
                foreach (PrimitiveBase oPrimitive in aoFront)
                {
                    oPrimitive.CalculateZOrder(aoContext);
                    // Each piece takes the parent's plane. Line pieces get no plane from
                    // CalculateZOrder, so this gives them one for later side tests.
                    oPrimitive.Plane=new Vector4(Plane);
                }
            }
            if (aoBack!=null)
            {
                foreach (PrimitiveBase oPrimitive in aoBack)
                {
                    oPrimitive.CalculateZOrder(aoContext);
                    oPrimitive.Plane=new Vector4(Plane);
                }
            }
        }

        /// <summary>
        /// Adds an index only if it is not already present. Neighboring edges share end vertices,
        /// so without this check every vertex would appear twice. First appearance keeps loop
        /// order.
        /// </summary>
        private void AddIndex(List<int> aoIndices, int aiIndex)
        {
            if (!aoIndices.Contains(aiIndex))
            {
                aoIndices.Add(aiIndex);
            }
        }

        /// <summary>
        /// Tie break for primitives whose boxes do not overlap. The larger camera distance sorts
        /// first, then the smaller box X, then the smaller box Y, then the second vertex index.
        /// This needs at least two indices on both primitives. Example: distances 5 and 3 return -1
        /// for the primitive at 5.
        /// </summary>
        private int CompareNotIntersect(PrimitiveBase other)
        {
            if (m_fCameraDistance!=other.m_fCameraDistance)
            {
                return -m_fCameraDistance.CompareTo(other.m_fCameraDistance);
            }
            else if (m_MinPoint.X!=other.m_MinPoint.X)
            {
                return m_MinPoint.X.CompareTo(other.m_MinPoint.X);
            }
            else if (m_MinPoint.Y!=other.m_MinPoint.Y)
            {
                return m_MinPoint.Y.CompareTo(other.m_MinPoint.Y);
            }
            else
            {
                // Uses the second vertex index as the final tie break, which gives a fixed order
                // when every geometric key is equal.
                return m_iIndices[1].CompareTo(other.m_iIndices[1]);
            }
        }

        public abstract void Draw(Context ctx);

        public abstract Region GetRegion(Context ctx);

        /// <summary>
        /// Evaluates the plane at the vertex's World position and at the same x, y with z = 10. It
        /// returns true when both values have the same sign or either is zero. The absolute plane
        /// value at the vertex is passed out as the distance.
        /// </summary>
        private bool Intersect(Vertex aoVertex, out double afDistance)
        {
            double fValue=-1;
            double fX=aoVertex.World.X;
            double fY=aoVertex.World.Y;
            double fZ=aoVertex.World.Z;
            double fClip=m_Plane.X*fX+m_Plane.Y*fY+m_Plane.Z*fZ+m_Plane.W;
            double fView=m_Plane.X*fX+m_Plane.Y*fY+ViewPlaneZ*m_Plane.Z+m_Plane.W;
            afDistance=Math.Abs(fClip);
            fValue=fClip*fView;
            if (fValue>=0.0)
            {
                return true;
            }
            return false;
        }

        public Vector4 Plane
        {
            get {return m_Plane;}
            set {m_Plane=value;}
        }

        /// <summary>
        /// Scalar tolerance of 1e-6, used for plane values and plane components.
        /// </summary>
        internal static bool AreClose(double afNum1, double afNum2)
        {
            return Math.Abs(afNum1-afNum2)<1e-6;
        }
        /// <summary>
        /// Squared distance below 1e-4 means the points are within 0.01 of each other. Example:
        /// points 0.005 apart count as close, points 0.02 apart do not.
        /// </summary>
        internal static bool AreClose(Vertex aoVertex1, Vertex aoVertex2)
        {
            return (aoVertex1.TransformedWorld-aoVertex2.TransformedWorld).LengthSqr<1e-4;
        }

        internal static bool AreClose(Vector3 aoVertex1, Vector3 aoVertex2)
        {
            return (aoVertex1-aoVertex2).LengthSqr<1e-4;
        }

        /// <summary>
        /// Planes match only if all four components are within 1e-6. A plane and its negation
        /// therefore do not match.
        /// </summary>
        internal static bool IsSamePlane(Vector4 aoPlane1, Vector4 aoPlane2)
        {
            return AreClose(aoPlane1.X, aoPlane2.X) &&
                AreClose(aoPlane1.Y, aoPlane2.Y) &&
                AreClose(aoPlane1.Z, aoPlane2.Z) &&
                AreClose(aoPlane1.W, aoPlane2.W);
        }

        internal static bool IsVertexOnPlane(Vector4 aoPlane, Vertex aoVertex)
        {
            // This uses TransformedWorld coordinates, like the ray tests that call it.
            double fValue=aoPlane.X*aoVertex.TransformedWorld.X+aoPlane.Y*aoVertex.TransformedWorld.Y+
                aoPlane.Z*aoVertex.TransformedWorld.Z+aoPlane.W;
            return AreClose(fValue, 0);
        }

        /// <summary>
        /// True when any vertex of this primitive is within 0.01 of any vertex of aoOther, for
        /// example when they share a corner.
        /// </summary>
        protected bool Close(PrimitiveBase aoOther)
        {
            foreach (int iIndex in m_iIndices)
            {
                foreach (int oIndex in aoOther.m_iIndices)
                {
                    if (AreClose(m_VertexBuffer[iIndex], m_VertexBuffer[oIndex]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Releases the GDI+ region and path if they were created.
        /// </summary>
        public void Dispose()
        {
            if (m_Region!=null)
            {
                m_Region.Dispose();
            }
            if (m_Path!=null)
            {
                m_Path.Dispose();
            }
        }
    }

    /// <summary>
    /// One side of a polygon, given as two indices into the shared vertex list. Split uses it to
    /// find where that side crosses a dividing plane.
    /// </summary>
    internal class Edge
    {
        private List<Vertex> m_VertexBuffer;

        public int Index1;
        public int Index2;

        public Edge(List<Vertex> aoVertexBuffer, int aiVertex1, int aiVertex2)
        {
            m_VertexBuffer=aoVertexBuffer;
            Index1=aiVertex1;
            Index2=aiVertex2;
        }

        private Vector3 GetPoint(int aiIndex)
        {
            Vertex oVertex=m_VertexBuffer[aiIndex];
            Vector3 o=(new Vector3(oVertex.TransformedWorld.X, oVertex.TransformedWorld.Y, oVertex.TransformedWorld.Z));
            return o;
        }

        /// <summary>
        /// Each access reads the vertex's current TransformedWorld position, which is the same
        /// space the planes are built in.
        /// </summary>
        public Vector3 Point1 {get {return GetPoint(Index1);}}
        public Vector3 Point2 {get {return GetPoint(Index2);}}

        /// <summary>
        /// Casts a ray from Point1 along Point2-Point1. The hit is rejected when the plane is
        /// missed or when fDistance exceeds 1. Otherwise Point1 plus oDir scaled by fDistance is
        /// passed to the context, and the index it returns names the new vertex. Failure returns
        /// -1.
        /// </summary>
        public int GetIntersectionPoint(Context aoContext, PrimitiveBase aoDivider)
        {
            Vector3 oDir=Point2-Point1;
            Ray oRay=new Ray(Point1, oDir);
            double fDistance=0;
            if (!oRay.IntersectPlane(aoDivider.Plane, out fDistance))
            {
                return -1;
            }
            // fDistance scales oDir, so values above 1 lie past Point2 and are rejected.
            if (fDistance>1)
            {
                return -1;
            }
            Vector3 oNewPoint=Point1+oDir*fDistance;
            // The new point is passed together with the edge's first vertex. Split adds the
            // returned value to its index lists.
            int iNewIndex=aoContext.VertexRunStage(oNewPoint,
                m_VertexBuffer[Index1]);
            return iNewIndex;
        }
    }
}
