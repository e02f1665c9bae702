/*
 * Wraps one render object with its own transform and an optional group transform, and draws it by
 * pushing those matrices on the renderer's context around the object's Render call. It also tracks
 * a centroid whose Z is exposed as ZPosition. Each transform setter moves that point directly when
 * the bounding box has zero size; otherwise it transforms the box and takes the box's far point.
 * The constructor that takes a render object seeds the centroid and box from it.
 */
using Cylarel.Drawing3D.Common;

namespace Cylarel.Drawing3D
{
	/// <summary>
	/// Summary description for Object3D.
	/// </summary>
	public class Object3D
	{
		private IRenderObject m_RenderObject ;
		private Cylarel.Drawing3D.Common.I3DRenderer m_Renderer ;
		private Matrix m_Transform = new Matrix ();
        /// <summary>
        /// Stays null until GroupTransform is set; Render skips it while it is null or identity.
        /// </summary>
        private Matrix m_GroupTransform ;
        private Vector4 m_Centroid = new Vector4();
        private BoundingBox m_BoundingBoxMultiplied ;
        
		public Object3D(Cylarel.Drawing3D.Common.I3DRenderer renderer)
		{
			m_Renderer = renderer ;
		}

		public Object3D(Cylarel.Drawing3D.Common.I3DRenderer renderer, IRenderObject ro) : this(renderer)
		{
			m_RenderObject = ro ;
            // With no render object the centroid is the origin and the box has zero size, so later
            // transforms move the centroid point instead of the box.
            m_Centroid = ro!= null ? ro.Centroid : new Vector4 (0,0,0,0) ;
            m_BoundingBoxMultiplied = ro!= null ? ro.BBox : new BoundingBox (new Vector3 (0,0,0),new Vector3(0,0,0));
		}

        public void Render ()
		{
			if(m_RenderObject != null)
			{
                // The group matrix is pushed first and the object's own second. The pops below run
                // in reverse, leaving the context's matrix stack as it was.
                if(m_GroupTransform != null && !m_GroupTransform.IsIdentity)
                {
                    m_Renderer.Context.PushMatrix ();
                    m_Renderer.Context.MultMatrixd (m_GroupTransform.Data);
                }
				// An identity matrix is skipped, so nothing is pushed for it; the same test guards
				// the matching pop, keeping pushes and pops paired.
				if(!m_Transform.IsIdentity)
				{
					m_Renderer.Context.PushMatrix ();
					m_Renderer.Context.MultMatrixd (m_Transform.Data);
				}

				m_RenderObject.Render ();

				if(!m_Transform.IsIdentity)
				{
					m_Renderer.Context.PopMatrix ();
				}
                if(m_GroupTransform != null && !m_GroupTransform.IsIdentity)
                {
                    m_Renderer.Context.PopMatrix ();
                }
			}
		}
		public void Dispose ()
		{
			if(m_RenderObject != null)
				m_RenderObject.Dispose ();
		}

        #region properties
        public Matrix Transform
		{
			get {return m_Transform;}
			set 
            {
                m_Transform = value;
                // Each set builds on the current centroid or box, not the untransformed one. For
                // example, setting a translation by (1,0,0) twice on a zero-size object moves the
                // centroid's X from 0 to 2.
                if(m_BoundingBoxMultiplied.IsZeroSize)
                {
                    m_Centroid = value.TransformPoint(m_Centroid) ;
                }
                else
                {
                    m_BoundingBoxMultiplied.Transform (value);
                    Vector3 v = m_BoundingBoxMultiplied.GetFarPoint();
                        // The far point of the transformed box becomes the centroid, with W=0.
                        m_Centroid = new Vector4 (v.X ,v.Y ,v.Z,0);
                }
            }
		}

        /// <summary>
        /// Write-only: it moves the centroid or box like Transform but does not store the matrix,
        /// so Render never applies it.
        /// </summary>
        public Matrix ExternalTransform
		{
			set 
			{
				if(m_BoundingBoxMultiplied.IsZeroSize)
				{
					m_Centroid = value.TransformPoint(m_Centroid) ;
				}
				else
				{
					m_BoundingBoxMultiplied.Transform (value);
					Vector3 v = m_BoundingBoxMultiplied.GetFarPoint();
					m_Centroid = new Vector4 (v.X ,v.Y ,v.Z,0);
				}
			}
		}
        public Matrix GroupTransform
        {
            set 
            {
                // The matrix is stored for Render and also folded into the centroid or box, on top
                // of any earlier transforms.
                m_GroupTransform = value;
                if(m_BoundingBoxMultiplied.IsZeroSize)
                {
                    m_Centroid = value.TransformPoint(m_Centroid) ;
                }
                else
                {
                    m_BoundingBoxMultiplied.Transform (value);
                    Vector3 v = m_BoundingBoxMultiplied.GetFarPoint();
                    m_Centroid = new Vector4 (v.X ,v.Y ,v.Z,0);
                }
            }
        }
        public bool IsTransparent
        {
            // Without a render object the object counts as not transparent.
            get {return m_RenderObject == null ? false : m_RenderObject.IsTransparent ;}
        }

        public double ZPosition
        {
            get {return m_Centroid.Z ;}
        }
        public IRenderObject RenderObject
        {
            get {return m_RenderObject ;}
            // Replacing the render object does not recompute the centroid or box, which still come
            // from the constructor's object.
            set {m_RenderObject = value;}
        }
        #endregion
    }
}
