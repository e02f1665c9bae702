/*
 * Paints a chart region as a filled shape. The region holds a Fill, a ShapeParameters describing
 * the geometry and an image flag. On each render it passes all three to
 * ChartRegionDecorator.DrawShapeNoImageBorder. Assigning Fill also sets or clears the element's
 * BitmapEffect from the fill's bevel.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// This is the base class for all geometry, like pie, donut, arrow and trapezium
	/// It contains everything except the text
	/// </summary>
	internal class GeometryDecoration : BaseChartRegion
	{
		private Fill m_oFill;
        private ShapeParameters m_oShapeParameters;
        /// <summary>
        /// Starts true and is passed unchanged to the draw call on every render.
        /// </summary>
        private bool m_bShowImage = true;

        public GeometryDecoration(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart)
            : base(aoLicense, aoChart)
        {
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return base.ArrangeOverride(finalSize);
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // The base output is drawn first, so the shape drawn next lands on top of it.
            base.OnRender(drawingContext);
            ChartRegionDecorator.DrawShapeNoImageBorder(drawingContext, m_oShapeParameters, m_oFill, m_bShowImage);
        }

        public Fill Fill
        {
            get
            {
                return m_oFill;
            }
            set
            {
                m_oFill = value;
                // A bevel width of 0 sets BitmapEffect to null, so a bevel from an earlier Fill
                // does not stay on the element.
                if (m_oFill.BevelEffect.BevelWidth != 0)
                {
                    BitmapEffect = m_oFill.BevelEffect.Effect;
                }
                else
                {
                    BitmapEffect = null;
                }
            }
        }

        public ShapeParameters ShapeParameters
        {
            get
            {
                return m_oShapeParameters;
            }
            set
            {
                // Only stores the value and asks for no redraw, so a new shape appears at the next
                // render.
                m_oShapeParameters = value;
            }
        }

        public bool ShowImage
        {
            get
            {
                return m_bShowImage;
            }
            set
            {
                m_bShowImage = value;
            }
        }
    }
}
