/*
 * A chart region that paints a rectangle using an image fill. OnRender lets the base region draw
 * first, then passes the ShapeParameters and Fill to ChartRegionDecorator.DrawImageRectangle.
 */
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
	internal class ImageBorderDecoration : BaseChartRegion
	{
		private Fill m_oFill;

		private ShapeParameters m_oShapeParameters;

		public Fill Fill
		{
			get
			{
				return m_oFill;
			}
			set
			{
				m_oFill = value;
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
				m_oShapeParameters = value;
			}
		}

		public ImageBorderDecoration(License aoLicense, Layouts.Chart aoChart)
			: base(aoLicense, aoChart)
		{
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			return base.ArrangeOverride(finalSize);
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			// ShapeParameters is cast to RectangleParameters here. A non-null value of any other
			// type makes this render throw InvalidCastException.
			ChartRegionDecorator.DrawImageRectangle(drawingContext, (RectangleParameters)m_oShapeParameters, m_oFill);
		}
	}
}
