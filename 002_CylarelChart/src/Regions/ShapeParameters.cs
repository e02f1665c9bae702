using System;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using System.Windows;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Base class for all types of shapes
	/// </summary>
	public abstract class ShapeParameters
	{
        /// <summary>
        /// The shape type is fixed when the object is built, and each subclass passes its own
        /// value. The renderer can therefore switch on Type instead of testing the runtime class.
        /// </summary>
        private ShapeType m_eShapeType;

        public ShapeParameters(ShapeType aeShapeType)
        {
            this.m_eShapeType = aeShapeType;
        }

        public ShapeType Type
        {
            get
            {
                return this.m_eShapeType;
            }
        }
	}

    /// <summary>
    /// Parameters for an Rectangle related to ChartPoint
    /// </summary>
    public class RectangleParameters : ShapeParameters
    {
        private Rect m_Rectangle;
        private double m_dRadiusX;
        private double m_dRadiusY;

        /// <summary>
        /// RadiusX and RadiusY round the corners. Zero for both gives square corners.
        /// </summary>
        public RectangleParameters(Rect aoRectangle, double adRadiusX, double adRadiusY)
            : base(ShapeType.Rectangle)
        {
            this.m_Rectangle = aoRectangle;
            this.m_dRadiusX = adRadiusX;
            this.m_dRadiusY = adRadiusY;
        }

        /// <summary>
        /// Bounds of the rectangle
        /// </summary>
        public Rect Rectangle
        {
            get
            {
                return m_Rectangle;
            }
        }


        public double RadiusX
        {
            get
            {
                return m_dRadiusX;
            }
        }

        public double RadiusY
        {
            get
            {
                return m_dRadiusY;
            }
        }



    }

    /// <summary>
    /// Parameters for an Triangle related to ChartPoint
    /// </summary>
    public class TriangleParameters : ShapeParameters
    {
        private Point m_oVertex1;
        private Point m_oVertex2;
        private Point m_oVertex3;

        public TriangleParameters(Point aoVertex1, Point aoVertex2, Point aoVertex3)
            : base(ShapeType.Triangle)
		{
            this.m_oVertex1 = aoVertex1;
            this.m_oVertex2 = aoVertex2;
            this.m_oVertex3 = aoVertex3;
		}

		/// <summary>
		/// First vertex of the triangle
		/// </summary>
		public Point Vertex1
		{
			get
			{
				return m_oVertex1;
			}
		}
		/// <summary>
		/// Second vertex of the triangle
		/// </summary>
		public Point Vertex2
		{
			get
			{
				return m_oVertex2;
			}
		}
		/// <summary>
		/// Third vertex of the triangle
		/// </summary>
		public Point Vertex3
		{
			get
			{
				return m_oVertex3;
			}
		}
	}

    /// <summary>
    /// Parameters for an Pie related to ChartPoint
    /// </summary>
    public class PieParameters : ShapeParameters
    {
        private Point m_oCenter;
        private double m_dRadius;
        /// <summary>
        /// Angles are held in radians. For example, a quarter slice runs from 0 to 1.5708 (π/2).
        /// </summary>
        private double m_dStart;
        private double m_dEnd;

        /// <summary>
        /// The public constructor always yields a Pie. Doughnuts come through the internal
        /// overload, which lets DoughnutParameters reuse center, radius and angles under its own
        /// shape type.
        /// </summary>
        public PieParameters(Point aoCenter, double adRadius, double adStart, double adEnd)
            : base(ShapeType.Pie)
        {
            this.m_oCenter = aoCenter;
            this.m_dRadius = adRadius;
            this.m_dStart = adStart;
            this.m_dEnd = adEnd;
        }

        /// <param name="aoCenter">Center of the pie (and donut)</param>
        /// <param name="adRadius">Radius</param>
        /// <param name="adStart">Start angle in radians</param>
        /// <param name="adEnd">End angle in radians</param>
        /// <param name="aeShapeType">Type of the shape - donut or pie</param>
        internal PieParameters(Point aoCenter, double adRadius, double adStart, double adEnd, ShapeType aeShapeType)
            : base(aeShapeType)
        {
            this.m_oCenter = aoCenter;
            this.m_dRadius = adRadius;
            this.m_dStart = adStart;
            this.m_dEnd = adEnd;
        }

        /// <summary>
        /// Center of the Pie/Doughnut
        /// </summary>
        public Point Center
        {
            get
            {
                return m_oCenter;
            }
        }

        /// <summary>
        /// Radius
        /// </summary>
        public double Radius
        {
            get
            {
                return m_dRadius;
            }
        }
        
        /// <summary>
        /// Start angle in radians
        /// </summary>
        public double Start
        {
            get
            {
                return m_dStart;
            }
        }

        /// <summary>
        /// End angle in radians
        /// </summary>
        public double End
        {
            get
            {
                return m_dEnd;
            }
        }
    }

    /// <summary>
    /// Parameters for a Doughnut related to ChartPoint - subclass of PieParameters
    /// </summary>
    public class DoughnutParameters : PieParameters
    {
        private double m_dInnerRadius;

        /// <summary>
        /// The inner radius comes between the outer radius and the angles here, while the base
        /// constructor takes the angles straight after the radius.
        /// </summary>
        public DoughnutParameters(Point aoCenter, double adRadius, double adInnerRadius, double adStart, double adEnd)
            : base(aoCenter, adRadius, adStart, adEnd, ShapeType.Doughnut)
        {
            this.m_dInnerRadius = adInnerRadius;
        }

        /// <summary>
        /// Inner radius - used for donuts
        /// </summary>
        public double InnerRadius
        {
            get
            {
                return m_dInnerRadius;
            }
        }
    }

    /// <summary>
    /// Parameters for an Arrow geometry type
    /// </summary>
    public class ArrowParameters : ShapeParameters
    {
        private Rect m_Rectangle;
        private bool m_bIsVertical;

        public ArrowParameters(Rect aoRectangle, bool abIsVertical)
            : base(ShapeType.Arrow)
		{
			this.m_Rectangle = aoRectangle;
            this.m_bIsVertical = abIsVertical;
		}

        /// <summary>
        /// Rectangle that contains the arrow
        /// </summary>
        public Rect Rectangle
        {
            get
            {
                return m_Rectangle;
            }
        }

        /// <summary>
        /// True if the arrow is vertical
        /// </summary>
        public bool IsVertical
        {
            get
            {
                return m_bIsVertical;
            }
        }
	}

    /// <summary>
    /// Contains the canonical size and location of a Trapezium geometry type
    /// </summary>
    public class TrapeziumParameters : ShapeParameters
    {
        private Rect m_Rectangle;
        private double m_dLowSide;
        /// <summary>
        /// This is set when the point's y value is negative, so the trapezium is drawn flipped.
        /// </summary>
        private bool m_bReverse;
        private bool m_bShowTrunk;
        /// <summary>
        /// The trunk rectangle is kept even when ShowTrunk is false, and is used only when a trunk
        /// is painted.
        /// </summary>
        private Rect m_oTrunkRect;

        public TrapeziumParameters(Rect aoRectangle, double adLowSide, bool abReverse, bool abShowTrunk, Rect aoTrunkRect)
            : base(ShapeType.Trapezium)
		{
			this.m_Rectangle = aoRectangle;
            this.m_dLowSide = adLowSide;
            this.m_bReverse = abReverse;
            this.m_bShowTrunk = abShowTrunk;
			this.m_oTrunkRect = aoTrunkRect;
		}

        /// <summary>
        /// Rectangle that contains the trapezium
        /// </summary>
        public Rect Rectangle
        {
            get
            {
                return m_Rectangle;
            }
        }

        /// <summary>
        /// Low side of the trapezium
        /// </summary>
        public double LowSide
        {
            get
            {
                return m_dLowSide;
            }
        }

        /// <summary>
        /// True if the y value is negative
        /// </summary>
        public bool Reverse
        {
            get
            {
                return m_bReverse;
            }
        }

        /// <summary>
        /// True if a trunk is painted
        /// </summary>
        public bool ShowTrunk
        {
            get
            {
                return m_bShowTrunk;
            }
        }

		/// <summary>
		/// Rectangle of the trunk if there is one
		/// </summary>
		public Rect TrunkRect
		{
			get
			{
				return m_oTrunkRect;
			}
		}
	}
}
