/*
 * Where a primitive lies against a plane, with Spanning and Unknown added to the three point
 * cases.
 */
namespace Cylarel.Drawing3D.Software {
#pragma warning disable 1591

    internal enum PrimitiveSide {
        
        Coinciding = 0,
        
        Behind = 1,
        
        Infront = 2,
        
        Spanning = 3,
        
        Unknown = 4,
    }


#pragma warning restore 1591
}
