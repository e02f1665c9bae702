/*
 * Orders Object3D items so that opaque ones come before transparent ones. Opaque items are sorted
 * by descending ZPosition and transparent ones by ascending ZPosition.
 */
using System.Collections;

namespace Cylarel.Drawing3D
{
	public class ZOrderTransparentComparer : IComparer
	{
		public ZOrderTransparentComparer()
		{
		}

		public virtual int Compare(object x, object y)
		{
			if (x is Object3D && y is Object3D)
			{
				Object3D o3d1 = x as Object3D;
				Object3D o3d2 = y as Object3D;
				
				if (o3d1.IsTransparent && o3d2.IsTransparent)
				{
					if (o3d1.ZPosition < o3d2.ZPosition)
						return -1;
					else if (o3d1.ZPosition == o3d2.ZPosition)
						return 0;
					else
						return 1;
				}
				else if (o3d1.IsTransparent && !o3d2.IsTransparent)
					return 1;
				else if (!o3d1.IsTransparent && o3d2.IsTransparent)
					return -1;
				else
				{
					// For an opaque pair the larger ZPosition sorts first, e.g. Z 5 against Z 2
					// returns -1.
					if (o3d1.ZPosition > o3d2.ZPosition)
						return -1;
					else if (o3d1.ZPosition == o3d2.ZPosition)
						return 0;
					else
						return 1;
				}
			}

			// Any pair that includes a non-Object3D, null among them, is treated as equal.
			return 0;
		}
	}
}
