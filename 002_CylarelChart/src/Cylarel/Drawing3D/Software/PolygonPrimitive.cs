/*
 * Fills one or more polygons whose vertices are consecutive entries of a shared vertex buffer.
 * GetRegion rebuilds the path and a region from it on each call, flipping Y to the buffer's
 * top-down rows. Draw fills the path held in m_Path, which this class builds only in GetRegion, so
 * GetRegion must run first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Cylarel.Drawing3D.Software
{
    class PolygonPrimitive : PrimitiveBase
    {
        public PolygonPrimitive(int aiType, List<Vertex> aoVertexBuffer, int aiStartIdx, int aiCount) :
            base(aiType, aoVertexBuffer)
        {
            // A start of 10 with a count of 3 gives indices 10, 11 and 12.
            m_iIndices = new int[aiCount];
            for (int i = 0; i < aiCount; i++)
                m_iIndices[i] = aiStartIdx + i;
        }
        public PolygonPrimitive(PrimitiveBase aoPrimitive, List<Vertex> aoVertexBuffer, int aiIndexShift)
            : base(aoPrimitive, aoVertexBuffer, aiIndexShift)
        {
        }

        public override Region GetRegion(Context ctx)
        {
            if(m_Path != null)
                m_Path.Dispose();
            m_Path = new GraphicsPath();

            List<PointF> oPointPath = new List<PointF>();
            for (int i = 0; i < m_iIndices.Length; i++)
            {
                Vertex vPt = m_VertexBuffer[m_iIndices[i]];

                PointF rPoint = vPt.Location;

                // Y flip: with a buffer height of 100, Y 0 becomes 99 and Y 99 becomes 0.
                rPoint.Y = ctx.FrontBuffer.Height - rPoint.Y - 1;
                oPointPath.Add(rPoint);
                // A vertex flagged CloseFigure ends one polygon and starts the next; points after
                // the last flagged vertex never reach the path.
                if (vPt.CloseFigure)
                {
                    m_Path.AddPolygon(oPointPath.ToArray());
                    m_Path.CloseFigure();
                    oPointPath.Clear();
                }
            }
            if(m_Region != null)
                m_Region.Dispose();
            m_Region = new Region(m_Path);
            return m_Region;
        }

        public override void Draw(Context ctx)
        {
            bool bAproximation = false;
            for (int i = 0; i < m_iIndices.Length; i++)
            {
                Vertex vPt = m_VertexBuffer[m_iIndices[i]];

                PointF rPoint = vPt.Location;

                rPoint.Y = ctx.FrontBuffer.Height - rPoint.Y - 1;
                // A single infinite coordinate skips the whole fill.
                if (float.IsInfinity(rPoint.X) || float.IsInfinity(rPoint.Y))
                {
                    bAproximation = true;
                    break;
                }
            }

            if (!bAproximation)
            {
                // Only the first vertex's colour is used for the fill.
                SolidBrush oBrush = new SolidBrush(m_VertexBuffer[m_iIndices[0]].GDIColor);
                ctx.FrontGraphics.FillPath(oBrush, m_Path);
                oBrush.Dispose();
            }
        }
    }
}
