/*
 * Enumerates nine primitive shape kinds, numbered from box at zero to sphere at eight.
 */
namespace Cylarel.Drawing3D
{
	public enum QuadricType
	{
		Pie = 5,
		Sphere = 8,
		Doughnut = 7,
		QuadSurface = 6,
		Cone = 4,
		ClosedCylinder = 3,
		Cylinder = 2,
		Trapezium = 1,
		Box = 0
	}
}
