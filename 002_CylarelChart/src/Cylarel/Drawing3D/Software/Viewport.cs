/*
 * Holds a viewport's place, size and depth range, and builds from them a matrix that scales by
 * half the size and offsets by the centre.
 */
using System.Drawing;

namespace Cylarel.Drawing3D.Software
{
    class Viewport
    {
        private Point m_Location;
        private Size m_Size;
        private float m_fNear;
        private float m_fFar =1;
        private Matrix m_mWindowMap = new Matrix();

        public Viewport()
        {
        }

        /// <summary>
        /// The setters don't touch the matrix, so this must be called again after any change. Width
        /// 200 at X 10 gives a scale of 100 and an offset of 110.
        /// </summary>
        public void CreateViewportMatrix(Context ctx)
        {
            m_mWindowMap.Data[0] = m_Size.Width/2f;
            m_mWindowMap.Data[12] = m_mWindowMap.Data[0]+m_Location.X;

            m_mWindowMap.Data[5] =m_Size.Height/2f;
            m_mWindowMap.Data[13] = m_mWindowMap.Data[5]+m_Location.Y;
  
            // With the defaults Near 0 and Far 1, both depth entries are MaxDepth / 2.
            m_mWindowMap.Data[10] = ctx.MaxDepth * ((m_fFar - m_fNear) / 2);
            m_mWindowMap.Data[14] = ctx.MaxDepth * ((m_fFar - m_fNear) / 2 + m_fNear);
        }

        public Point Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }
        public Size Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
        public float Near
        {
            get { return m_fNear; }
            set { m_fNear = value; }
        }
        public float Far
        {
            get { return m_fFar; }
            set { m_fFar = value; }
        }
        public Matrix WindowMap
        {
            get { return m_mWindowMap;}
        }
    }
}
