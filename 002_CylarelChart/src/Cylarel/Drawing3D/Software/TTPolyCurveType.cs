/*
 * Segment kinds in a TrueType glyph outline: straight line, quadratic spline or cubic spline.
 */
namespace Cylarel.Drawing3D.Software {
#pragma warning disable 1591

    internal enum TTPolyCurveType {
        
        TT_PRIM_LINE = 1,
        
        TT_PRIM_QSPLINE = 2,
        
        TT_PRIM_CSPLINE = 3,
    }


#pragma warning restore 1591
}
