/*
 * Paints a four-vertex face taken by index from a shared vertex buffer. GetRegion builds a closed
 * path from the four locations with Y flipped, and a region from that path. Draw fills the stored
 * path with a solid brush when all corners share a colour. Otherwise it uses a gradient from the
 * first vertex's colour to the third's, angled along one edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Cylarel.Drawing3D.Software
{
    class QuadPrimitive : PrimitiveBase
    {
        /// <summary>
        /// Argument order fixes the winding and decides which vertices set the gradient's colours
        /// and angle.
        /// </summary>
        public QuadPrimitive(int aiType, List<Vertex> aoVertexBuffer, int aiIdx1, int aiIdx2, int aiIdx3, int aiIdx4)
            : base(aiType, aoVertexBuffer)
        {
            m_iIndices = new int[4];
            m_iIndices[0] = aiIdx1;
            m_iIndices[1] = aiIdx2;
            m_iIndices[2] = aiIdx3;
            m_iIndices[3] = aiIdx4;
        }

        public QuadPrimitive(PrimitiveBase aoPrimitive, List<Vertex> aoVertexBuffer, int aiIndexShift)
            : base(aoPrimitive, aoVertexBuffer, aiIndexShift)
        {
        }

        public override Region GetRegion(Context ctx)
        {
            if(m_Path != null)
                m_Path.Dispose();
            Vertex vPt = m_VertexBuffer[m_iIndices[0]];
            Vertex vPt2 = m_VertexBuffer[m_iIndices[1]];
            Vertex vPt3 = m_VertexBuffer[m_iIndices[2]];
            Vertex vPt4 = m_VertexBuffer[m_iIndices[3]];
            PointF[] oPoints = new PointF[4] { vPt.Location, vPt2.Location, vPt3.Location, vPt4.Location };
            // Y is rounded to one decimal before the flip: height 100 and Y 20.46 give 100 - 20.5
            // - 1 = 78.5. Draw does not round.
            for (int i = 0; i < oPoints.Length; i++)
                oPoints[i].Y = (ctx.FrontBuffer.Height -(float)Math.Round(oPoints[i].Y,1)) -1;
            m_Path = new GraphicsPath();
            m_Path.AddPolygon(oPoints);
            m_Path.CloseFigure();
            if (m_Region != null)
                m_Region.Dispose();
            m_Region = new Region(m_Path);
            return m_Region;
        }

        public override void Draw(Context ctx)
        {
            Vertex vPt = m_VertexBuffer[m_iIndices[0]];
            Vertex vPt2 = m_VertexBuffer[m_iIndices[1]];
            Vertex vPt3 = m_VertexBuffer[m_iIndices[2]];
            Vertex vPt4 = m_VertexBuffer[m_iIndices[3]];

            bool bAproximation = false;
            PointF[] oPoints = new PointF[4] { vPt.Location, vPt2.Location, vPt3.Location, vPt4.Location };
            for (int i = 0; i < oPoints.Length; i++)
            {
                oPoints[i].Y = ctx.FrontBuffer.Height - oPoints[i].Y - 1;
                if (float.IsInfinity(oPoints[i].X) || float.IsInfinity(oPoints[i].Y))
                {
                    bAproximation = true;
                    break;
                }
            }

            // The mode stays set on the shared Graphics after this returns, so later drawing on
            // the same context keeps it.
            ctx.FrontGraphics.SmoothingMode = SmoothingMode.HighSpeed;
            
            if (!bAproximation)
            {
                Brush oBrush;

                if (vPt.GDIColor == vPt2.GDIColor && vPt2.GDIColor == vPt3.GDIColor && vPt3.GDIColor == vPt4.GDIColor)
                {
                    oBrush = new SolidBrush(vPt.GDIColor);
                }
                else
                {
                    // The gradient box spans m_MinPoint to m_MaxPoint rather than the flipped
                    // points.
                    RectangleF rRect = new RectangleF(m_MinPoint, new SizeF(m_MaxPoint.X - m_MinPoint.X, m_MaxPoint.Y - m_MinPoint.Y));
                    float fAngle = 0;
                    // The angle follows the edge from point 0 to point 1 in flipped coordinates:
                    // (0,0) to (10,10) gives atan(1) = 45 degrees.
                    if (oPoints[0].X != oPoints[1].X)
                    {
                        fAngle = (float)(Math.Atan((oPoints[1].Y - oPoints[0].Y) / (oPoints[1].X - oPoints[0].X)) * 180.0 / Math.PI);
                        oBrush = new LinearGradientBrush(rRect, vPt.GDIColor, vPt3.GDIColor, fAngle, true);

                    }
                    else if (oPoints[0].X != oPoints[3].X)
                    {
                        // If edge 0 to 1 is vertical, edge 0 to 3 is used instead, as 180 minus
                        // its slope angle: (0,0) to (10,0) gives 180 degrees. If both edges are
                        // vertical, the fill is solid.
                        fAngle = (float)((Math.PI - Math.Atan((oPoints[3].Y - oPoints[0].Y) / (oPoints[3].X - oPoints[0].X))) * 180.0 / Math.PI);
                        oBrush = new LinearGradientBrush(rRect, vPt.GDIColor, vPt3.GDIColor, fAngle, true);
                    }
                    else
                        oBrush = new SolidBrush(vPt.GDIColor);
                }
                ctx.FrontGraphics.FillPath(oBrush, m_Path);

                // A new brush is made and disposed on each call.
                oBrush.Dispose();
            }
        }
    }
}
