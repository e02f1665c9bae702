/*
 * Defines drawable objects exposing transparency, centroid, bounding box, a settable
 * polygon-offset flag, rendering and disposal.
 */
using System.Runtime.InteropServices;

namespace Cylarel.Drawing3D
{
	public interface IRenderObject
	{
		bool IsTransparent
		{
			// These bools marshal as a single byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		Vector4 Centroid
		{
			get;
		}

		BoundingBox BBox
		{
			get;
		}

		bool PolygonOffsetEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		void Render();

		void Dispose();
	}
}
