using System;
using System.Windows;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Circular gauge of one category: a dial, the ring of BandWidth round the gauge, open over the
	/// sweep that starts at SweepAngleStart and runs SweepAngleLength degrees (clockwise from the
	/// right, so the defaults leave the 20 degrees at the bottom open); the layer's scale runs
	/// clockwise round the dial from the sweep's end to its start. Each series is a pointer from
	/// the centre to its value, under the pin point; the value labels stand one under another
	/// below the pin point.
	/// </summary>
	internal class CircularGaugeChart : SingleCategoryChartRegion
	{
		private FilledRegion m_oPinPoint;

		static CircularGaugeChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CircularGaugeChart), new FrameworkPropertyMetadata(typeof(CircularGaugeChart)));
		}

		public CircularGaugeChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			m_oPinPoint = new FilledRegion(m_License, m_Chart, m_Chart.Layout.ChartSpecific.CircularGauge.PinPoint.Fill);
			Children.Add(m_oPinPoint);
		}

		/// <summary>
		/// Where the scale starts, in degrees clockwise from the right.
		/// </summary>
		private double DialStart
		{
			get { return m_Chart.Layout.ChartSpecific.CircularGauge.SweepAngleStart + SweepLength; }
		}

		/// <summary>
		/// How far round the scale runs; a whole circle stops just short, so its ring can be drawn.
		/// </summary>
		private double DialLength
		{
			get { return Math.Min(359.99, 360 - SweepLength); }
		}

		private double SweepLength
		{
			get { return Math.Min(360, Math.Max(0, m_Chart.Layout.ChartSpecific.CircularGauge.SweepAngleLength)); }
		}

		protected override void ArrangeChart()
		{
			CircularGauge loGauge = m_Chart.Layout.ChartSpecific.CircularGauge;
			Point loCentre = new Point(Width / 2, Height / 2);
			// The pointers reach the dial's inside.
			double ldLength = Math.Max(0, Math.Min(Width, Height) / 2 - loGauge.BandWidth);
			double ldWidth = loGauge.Pointer.Width;
			double ldPinRadius = loGauge.PinPoint.Radius;
			double ldLabelTop = loCentre.Y + ldPinRadius;
			for (int i = 0; i < m_Layer.SeriesList.Count; i++)
			{
				double ldValue = GetValue(m_oCategory, i);
				if (Double.IsNaN(ldValue))
				{
					continue;
				}
				// The value's place on the scale, from 0 at its bottom to 1 at its top.
				double ldPart = Math.Min(1, Math.Max(0, m_Layer.GetNumberDistance(new Size(1, 1), ScaleValue(ldValue))));
				ElementRegion loPointer = ArrangeElement(i, CreatePointer(loGauge.Pointer.Type, ldWidth, ldLength),
					new Rect(loCentre.X - ldWidth / 2, loCentre.Y - ldLength, ldWidth, ldLength));
				// Drawn upright, pointing at -90 degrees, it turns about its foot, the centre.
				loPointer.RenderTransform = new RotateTransform(DialStart + ldPart * DialLength + 90, ldWidth / 2, ldLength);

				if (i < m_oElementLabels.Count)
				{
					Size loSize = m_oElementLabels[i].RotatedSize;
					ArrangeLabel(i, new Point(loCentre.X, ldLabelTop + loSize.Height / 2));
					ldLabelTop += loSize.Height;
				}
			}
			m_oPinPoint.ShapeParameters = new PieParameters(new Point(ldPinRadius, ldPinRadius), ldPinRadius, 0, 360);
			m_oPinPoint.Width = 2 * ldPinRadius;
			m_oPinPoint.Height = 2 * ldPinRadius;
			m_oPinPoint.Arrange(new Rect(loCentre.X - ldPinRadius, loCentre.Y - ldPinRadius, 2 * ldPinRadius, 2 * ldPinRadius));
			System.Windows.Controls.Canvas.SetLeft(m_oPinPoint, loCentre.X - ldPinRadius);
			System.Windows.Controls.Canvas.SetTop(m_oPinPoint, loCentre.Y - ldPinRadius);
		}

		/// <summary>
		/// An upright pointer of the type, its foot at the bottom of the rectangle it fills.
		/// </summary>
		private static ShapeParameters CreatePointer(PointerType aePointerType, double adWidth, double adLength)
		{
			switch (aePointerType)
			{
				case PointerType.Block:
					return new RectangleParameters(new Rect(0, 0, adWidth, adLength), 0, 0);
				case PointerType.Arrow:
					return new ArrowParameters(new Rect(0, 0, adWidth, adLength), true);
				default:
					return new TriangleParameters(new Point(0, adLength), new Point(adWidth, adLength), new Point(adWidth / 2, 0));
			}
		}

		/// <summary>
		/// Draws the dial in the axis's colour.
		/// </summary>
		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);

			double ldRadius = Math.Min(Width, Height) / 2;
			if (ldRadius > 0)
			{
				Fill loFill = new Fill((ChartControl)null, (BaseLayoutComponent)null);
				loFill.Brush.Color = m_Layer.ScaleAndGrid.AxisColor;
				ChartRegionDecorator.DrawShape(dc, new DoughnutParameters(new Point(Width / 2, Height / 2), ldRadius,
					Math.Max(0, ldRadius - m_Chart.Layout.ChartSpecific.CircularGauge.BandWidth), DialStart, DialStart + DialLength), loFill);
			}
		}
	}
}
