/*
 * Bundles a quad vertex array, kept by reference, with one normal vector.
 */
namespace Cylarel.Drawing3D
{
    public class QuadSurfaceParameters
    {
        public Vector3[] Quads;
        public Vector3 Normal;
        public QuadSurfaceParameters(Vector3[] c, Vector3 d)
        {
            Quads = c;
            Normal = d;
        }

    }
}
