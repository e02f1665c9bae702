/*
 * Wraps a render object with transform matrices and keeps a depth estimate current. Each matrix
 * setter moves the centroid: when the bounding box has zero size it transforms the point itself,
 * otherwise it transforms the box by the matrix's transpose and takes the box's far point.
 * ZPosition exposes that centroid's Z, and IsTransparent forwards the render object's flag, or
 * false when none is set, so callers can order objects by depth and transparency.
 */
#region Using directives

using System.Runtime.InteropServices;
using Tao.Platform.Windows;
using Tao.OpenGl;
using Cylarel.Renderer;

#endregion

namespace Cylarel.Drawing3D
{
	public class Object3D
	{

		IRenderObject m_IRenderObject;

		Matrix m_Transform, m_Rotation, m_Translation;
		Vector4 m_Centroid;
		BoundingBox m_BBox;
		/// <summary>
		/// Cleared by Transform and set by Rotation and Translation, recording whether the last
		/// matrix given was a combined one or a separate part.
		/// </summary>
		bool m_bUseSeparateMatrix;

		public void Dispose()
		{
			if (m_IRenderObject != null)
				m_IRenderObject.Dispose();
		}

		public bool IsTransparent
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return ( m_IRenderObject != null ) ?
					m_IRenderObject.IsTransparent : false;
			}
		}
		public float ZPosition
		{
			get { return m_Centroid.Z; }
		}

		public Matrix Transform
		{
			get { return m_Transform; }
			set
			{
				m_Transform = value;

				// Each setter works on the box as earlier setters left it, so successive matrices
				// build up on the box and centroid rather than starting again from the
				// untransformed shape.
				if ( m_BBox.IsZeroSize )
					m_Centroid = value.TransformPoint( m_Centroid );
				else
				{
					Matrix lTransform = value.Transpose;
					m_BBox.Transform( lTransform );
					Vector3 v = m_BBox.GetFarPoint();
					m_Centroid = new Vector4( v.X, v.Y, v.Z, 0.0f );
				}

				m_bUseSeparateMatrix = false;
			}
		}

		public Matrix Rotation
		{
			get { return m_Rotation; }
			set
			{
				m_Rotation = value;

				if ( m_BBox.IsZeroSize )
					m_Centroid = value.TransformPoint( m_Centroid );
				else
				{
					Matrix lTransform = value.Transpose;
					m_BBox.Transform( lTransform );
					Vector3 v = m_BBox.GetFarPoint();
					m_Centroid = new Vector4( v.X, v.Y, v.Z, 0.0f );
				}

				m_bUseSeparateMatrix = true;
			}
		}

		public Matrix Translation
		{
			get { return m_Translation; }
			set
			{
				m_Translation = value;

				if ( m_BBox.IsZeroSize )
					m_Centroid = value.TransformPoint( m_Centroid );
				else
				{
					Matrix lTransform = value.Transpose;
					m_BBox.Transform( lTransform );
					Vector3 v = m_BBox.GetFarPoint();
					m_Centroid = new Vector4( v.X, v.Y, v.Z, 0.0f );
				}

				m_bUseSeparateMatrix = true;
			}
		}

		public IRenderObject RenderObject
		{
			get {	return m_IRenderObject;   }
			set {  m_IRenderObject = value;   }
		}

		public Matrix ExternalTransform
		{
			set
			{
				if ( m_BBox.IsZeroSize )
					m_Centroid = value.TransformPoint( m_Centroid );
				else
				{
					Matrix lTransform = value.Transpose;
					m_BBox.Transform( lTransform );
					Vector3 v = m_BBox.GetFarPoint();
					m_Centroid = new Vector4(  v.X, v.Y, v.Z,  0.0f );
				}
			}
		}
	}
}
