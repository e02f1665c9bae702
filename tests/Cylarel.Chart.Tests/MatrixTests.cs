/*
 * Checks the 3D Matrix: the shadow matrix projects a point onto a plane from a point light, and
 * Frustum replaces the cached Inverse.
 */
using Cylarel.Drawing3D;
using Xunit;

namespace Cylarel.Chart.Tests
{
	public class MatrixTests
	{
		[Fact]
		public void CreateShadowMatrix_ProjectsAPointOntoThePlaneAwayFromTheLight()
		{
			// Light at (0, 10, 0), plane y = 0: the ray through (1, 5, 0) meets the plane at (2, 0, 0).
			Matrix loMatrix = new Matrix();
			loMatrix.CreateShadowMatrix(new Vector4(0, 10, 0, 1), new Vector4(0, 1, 0, 0));
			Vector4 loShadow = loMatrix.TransformPoint(new Vector4(1, 5, 0, 1));
			// The transformed point is homogeneous, so each coordinate is divided by W before it
			// is compared to six decimal places.
			Assert.Equal(2, loShadow.X / loShadow.W, 6);
			Assert.Equal(0, loShadow.Y / loShadow.W, 6);
			Assert.Equal(0, loShadow.Z / loShadow.W, 6);
		}

		[Fact]
		public void Frustum_DropsTheInverseTakenBefore()
		{
			Matrix loMatrix = new Matrix();
			Assert.Equal(new Matrix().Data, loMatrix.Inverse);
			loMatrix.Frustum(-1, 1, -1, 1, 1, 3);
			// Comparing with a fresh Matrix built from the same Data shows that Inverse is
			// recomputed after Frustum rather than kept from the identity.
			Assert.Equal(new Matrix(loMatrix.Data).Inverse, loMatrix.Inverse);
		}
	}
}
