/*
 * Abstract base for a render object built on a U-by-V grid of Vector3 control points, with colour,
 * transparency, centroid and polygon-offset state kept alongside it. Subclasses must supply the
 * bounding box, and the grid is reached only through a bounds-checked two-index indexer.
 */
using System.Runtime.InteropServices;

namespace Cylarel.Drawing3D
{
	public abstract class NURBSSurface : IRenderObject
	{
		int			  m_iUDim;
		int			  m_iVDim;

		float		  m_fThikness;
		float		  m_fSplineTension;
		ColorValue	  m_ColorValue;

		bool		  m_bIsTransparent;

		Vector4		  m_vCentroid;

		bool		  m_bPolygonOffsetEnabled;

		Vector3[,]	  m_vaControlPoints;

		public abstract BoundingBox	BBox			{ get; }

		public virtual void Dispose() {}

		/// <summary>
		/// Valid indices run from 0 to m_iUDim - 1 and from 0 to m_iVDim - 1. A read outside that
		/// range returns (0, 0, 0) and a write outside it is silently dropped, so e.g. [-1, 0]
		/// never throws.
		/// </summary>
		public Vector3 this[int aiU, int aiV]
		{
			get
			{
				if (aiU > -1 && aiU < m_iUDim && aiV > -1 && aiV < m_iVDim)
					return m_vaControlPoints[aiU, aiV];
				else
					return new Vector3(0, 0, 0);
			}

			set
			{
				if (aiU > -1 && aiU < m_iUDim && aiV > -1 && aiV < m_iVDim)
					m_vaControlPoints[aiU, aiV] = value;
			}
		}

		public virtual bool IsTransparent
		{
			// MarshalAs U1 passes the bool to unmanaged code as a single byte instead of the
			// default four-byte form.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bIsTransparent; }
		}

		public virtual Vector4 Centroid
		{
			get { return m_vCentroid; }
		}

		public virtual bool PolygonOffsetEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bPolygonOffsetEnabled; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_bPolygonOffsetEnabled = value; }
		}
	}
}
