/*
 * Copies the first three floats of one array into another, like a 3D vector.
 */
namespace Cylarel.Drawing3D.Software
{
	using System.Windows.Forms;

	static class Utilities
	{
		public static void CopyV3(float[] avDest, float[] avSrc)
		{
			avDest[0] = avSrc[0];
			avDest[1] = avSrc[1];
			avDest[2] = avSrc[2];
		}
	}
}
