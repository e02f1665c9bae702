/*
 * A chart region that draws its fill through a single ChartRegionDecorator child, which is created
 * in the constructor and added to the region's children. The fill is fixed at construction, while
 * ShapeParameters can be set at any time. Both are handed to the decorator only during the arrange
 * pass.
 */
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Regions
{
	internal class FilledRegion : BaseChartRegion
	{
		static FilledRegion()
		{
			// Lets a theme style keyed to this type apply instead of the base class's style.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FilledRegion), new FrameworkPropertyMetadata(typeof(FilledRegion)));
		}

		protected ShapeParameters		m_oShapeParameters;
		protected Cylarel.Chart.Layouts.Fill	m_oFill;

		/// <param name="aoLicense">License providing access to Cylarel.Chart implementing application.</param>
		public FilledRegion(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Layouts.Fill aoFill)
			: base(aoLicense, aoChart)
		{
			m_oFill = aoFill;

			m_oDecorator = new ChartRegionDecorator(m_License, m_Chart);
			this.Children.Add(m_oDecorator);
		}

		internal override void UpdateRegion()
		{
			base.UpdateRegion();
		}

		private ChartRegionDecorator	m_oDecorator;

		public override void Dispose()
		{
			// The decorator is disposed only while the region is not yet marked disposed.
			// base.Dispose still runs on every call.
			if (!m_bDisposed)
			{
				m_oDecorator.Dispose();
			}
			base.Dispose();
		}

		public ShapeParameters ShapeParameters
		{
			get { return m_oShapeParameters; }
			// Setting this does not invalidate layout. The new value reaches the decorator on the
			// next arrange pass.
			set { m_oShapeParameters = value; }
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			m_oDecorator.Fill = m_oFill;
			m_oDecorator.ShapeParameters = m_oShapeParameters;
			m_oDecorator.Width = finalSize.Width;
			m_oDecorator.Height = finalSize.Height;
			// Forces the decorator to redraw with the values just assigned, even when its size is
			// unchanged.
			m_oDecorator.InvalidateVisual();

			// The decorator covers the whole region, starting at its top-left corner.
			m_oDecorator.Arrange(new Rect(new Point(0, 0), finalSize));
			Canvas.SetLeft(m_oDecorator, 0);
			Canvas.SetTop(m_oDecorator, 0);

			return base.ArrangeOverride(finalSize);
		}
	}
}
