#region Using directives

using System;
using System.Windows;
using System.Windows.Shapes;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

#endregion

namespace Cylarel.Chart.Regions
{
    /// <summary>
    /// Implements a logical section of a chart that has shape (like columns or pies).
    /// </summary>
    internal abstract class ShapedRegion : FilledRegion
    {
        #region Constructors

        /// <summary>
        /// Initializes the <see cref="ShapedRegion"/> class.
        /// </summary>
        static ShapedRegion()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ShapedRegion),
                                                                      new FrameworkPropertyMetadata(
                                                                          typeof(ShapedRegion)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapedRegion"/> class.
        /// </summary>
        /// <param name="aoChart">Chart.</param>
        /// <param name="aoLicense">License.</param>
        /// <param name="aoFill">Fill.</param>
        /// <param name="aeShapeDefinition">Shape definition.</param>
        public ShapedRegion(License aoLicense, Layouts.Chart aoChart, Fill aoFill, ShapeDefinition aeShapeDefinition)
            : base(aoLicense, aoChart, aoFill)
        {
            this.m_oShapeDefinition = aeShapeDefinition;
        }

        #endregion Constructors

        // Shape definition.
        protected ShapeDefinition m_oShapeDefinition;

        /// <summary>
        /// Gets the text content size based on layout.
        /// </summary>
        /// <value>Size.</value>
        public abstract Size ContentSize { get; }

        /// <summary>
        /// The full region size is the content size plus the space taken by the border, the shape
        /// corners and the shadow for the current shape type. The setter does nothing.
        /// </summary>
        public virtual Size RegionSize
        {
            get
            {
                Size loSize = ContentSize;

                // Calculate add-ons for border and margin.
                switch (m_oShapeDefinition.ShapeType)
                {
                    case ShapeType.Rectangle:
                        // Add border and rounded corners. Use even number for correct positioning.
                        loSize.Width += ((m_oFill.ShowBorder) ? m_oFill.Border.TotalWidth : 0) +
                                        2 * m_oShapeDefinition.RadiusX;
                        loSize.Height += (m_oFill.ShowBorder) ? m_oFill.Border.TotalHeight : 0;

                        if (m_oFill.ShowShadow)
                        {
                            loSize.Width += m_oFill.ShadowDepth;
                            loSize.Height += m_oFill.ShadowDepth;
                        }
                        break;

                    // The slanted sides lean at 30 degrees. Each side adds Height * tan(30°), so a
                    // height of 20 adds about 23.1 in total.
                    case ShapeType.Trapezium:
                        // Add border and trapezium corners.
                        double lfAngle = Math.Tan(Math.PI / 6);
                        double llFullTrapezyumWidth = 2 * loSize.Height * lfAngle;

                        loSize.Width += llFullTrapezyumWidth +
                                        ((m_oFill.ShowBorder) ? m_oFill.Border.TotalWidth : 0);
                        loSize.Height += (m_oFill.ShowBorder) ? m_oFill.Border.TotalHeight : 0;
                        break;

                    // A pie has to hold the content rectangle inside its circle, so its diameter
                    // is the diagonal. Content of 30 × 40 gives 50, plus the border plus 4 of
                    // padding.
                    case ShapeType.Pie:
                    case ShapeType.Doughnut:
                        // Add border and transform to let's say square due to pie nature.
                        double lfHyspotenuza = Math.Sqrt(loSize.Width * loSize.Width + loSize.Height * loSize.Height) +
                                               ((m_oFill.ShowBorder) ? m_oFill.Border.TotalWidth : 0) + 4;

                        loSize = new Size(lfHyspotenuza, lfHyspotenuza);
                        break;
                }

                return loSize;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the content point.
        /// </summary>
        /// <value>Point.</value>
        public Point ContentPoint
        {
            // This is the offset of the content inside the region. It must stay consistent with
            // the add-ons that RegionSize applies for each shape.
            get
            {
                Size loCellSize = RegionSize;
                Point loCoord = new Point(0, 0);

                switch (m_oShapeDefinition.ShapeType)
                {
                    case ShapeType.Rectangle:
                        if (m_oFill.ShowBorder)
                        {
                            loCoord.X = m_oFill.Border.GetLeftShift(m_oShapeDefinition.RadiusX);
                            loCoord.Y = m_oFill.Border.GetTopShift(0);
                        }
                        else
                        {
                            loCoord.X = m_oShapeDefinition.RadiusX;
                        }
                        break;

                    case ShapeType.Trapezium:
                        if (m_oFill.ShowBorder)
                        {
                            double lfAngle = Math.Tan(Math.PI / 6);
                            // The text is shifted right by one slanted side, Height * tan(30°),
                            // using the full region height including the border.
                            double llHalfTrapezyumWidth = loCellSize.Height * lfAngle;
                            loCoord.X = llHalfTrapezyumWidth + m_oFill.Border.GetLeftShift(0);
                            loCoord.Y = m_oFill.Border.GetTopShift(0);
                        }
                        else
                        {
                            loCoord.X = loCellSize.Height * Math.Tan(Math.PI / 6);
                        }
                        break;

                    case ShapeType.Pie:
                    case ShapeType.Doughnut:
                        Size loContentSize = ContentSize;

                        // The content is centred inside the square that wraps the pie.
                        loCoord.X = (loCellSize.Width - loContentSize.Width) / 2;
                        loCoord.Y = (loCellSize.Height - loContentSize.Height) / 2;
                        break;
                }

                return loCoord;
            }
        }

        #region Methods

        // Define shape parameters of us self.

        /// <summary>
        /// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
        /// </summary>
        /// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
        /// <returns>
        /// The actual size that is used after the element is arranged in layout.
        /// </returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            // The shape geometry comes from RegionSize, not from finalSize, so the region draws at
            // its own computed size.
            Size loRegionSize = RegionSize;

            // Calculate shape parameters based on region's size and shape type.
            switch (m_oShapeDefinition.ShapeType)
            {
                case ShapeType.Rectangle:
                    ShapeParameters = new RectangleParameters(new Rect(0, 0, loRegionSize.Width, loRegionSize.Height), m_oShapeDefinition.RadiusX, m_oShapeDefinition.RadiusY);
                    break;

                case ShapeType.Trapezium:
                    double lfAngle = Math.Tan(Math.PI / 6);
                    double llFullTrapezyumWidth = 2 * loRegionSize.Height * lfAngle;

                    // The top edge is shorter than the full width by both slanted sides.
                    ShapeParameters = new TrapeziumParameters(new Rect(0, 0, loRegionSize.Width, loRegionSize.Height), loRegionSize.Width - llFullTrapezyumWidth, false, false, new Rect());
                    break;

                case ShapeType.Pie:
                case ShapeType.Doughnut:
                    // The radius excludes the border width so that the stroke stays within the
                    // square. The pie spans the full 360 degrees.
                    ShapeParameters = new PieParameters(new Point(loRegionSize.Width / 2, loRegionSize.Height / 2), (loRegionSize.Width - ((m_oFill.ShowBorder) ? m_oFill.Border.TotalWidth : 0)) / 2, 0 /*counterclockwise Start angle in degrees*/, 360 /*counterclockwise End angle in degrees*/);
                    break;
            }

            //init arranging
            return base.ArrangeOverride(finalSize);
        }

        #endregion
    }
}
