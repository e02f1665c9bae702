/*
 * Where a point lies relative to a plane: on it, behind, or in front.
 */
namespace Cylarel.Drawing3D.Software {
#pragma warning disable 1591

    internal enum PointPlaneLocation {
        
        Coinciding = 0,
        
        Behind = 1,
        
        Infront = 2,
    }


#pragma warning restore 1591
}
