/*
 * Draws a line segment between two 3D points as a cylinder whose length is the distance between
 * them. The Transform property places that cylinder: it first moves the shape to the segment's
 * midpoint, then turns it about that midpoint so that its local +Y axis points from start to end.
 */
using System;

using System.Windows;
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.Drawing3D
{
    class Line3D : Cylinder3D
    {
	    Point3D m_oStart = new Point3D();
	    Point3D m_oEnd = new Point3D();
	    double m_dThickness = 1;

	    public Line3D(Point3D aoStart, Point3D aoEnd, double adThickness)
            : base((aoEnd - aoStart).Length, adThickness)
	    {
		    m_oStart = aoStart;
		    m_oEnd = aoEnd;
		    m_dThickness = adThickness;
	    }

	    public double Thickness
	    {
		    get { return m_dThickness; }
		    set { m_dThickness = value; }
	    }
	
	    public Transform3DGroup Transform
	    {
		    get
		    {
                Vector3D loVector = m_oEnd - m_oStart;
                Point3D loMidPt = m_oStart + (0.5 * loVector);

                Transform3DGroup loTransform = new Transform3DGroup();
                loTransform.Children.Add(new TranslateTransform3D(loMidPt.X, loMidPt.Y, loMidPt.Z));

			    // The rotation axis is perpendicular to both +Y and the segment, and the angle
			    // comes from the normalized dot product, converted to degrees below. For a segment
			    // along +X, the axis is (0,0,-1) and the angle is 90°.
			    Vector3D loTargetVectorRotation = new Vector3D(0, 1, 0);
			    Vector3D loCrossProduct = Vector3D.CrossProduct(loTargetVectorRotation, loVector);
			    double ldDotProduct = Vector3D.DotProduct(loTargetVectorRotation, loVector);
			    double ldCosAngle = ldDotProduct / (loTargetVectorRotation.Length * loVector.Length);
			    double ldAngle = Math.Acos(ldCosAngle);

                loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(loCrossProduct, ldAngle * 180 / Math.PI), loMidPt));			    

			    return loTransform;
		    }
	    }

    }
}
