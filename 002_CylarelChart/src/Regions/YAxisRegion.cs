/*
 * Draws the vertical value axis and its tick marks for one side of the chart, chosen by the
 * alignment passed to the constructor. With Left, the axis line sits at the region's right edge
 * and ticks run from x = 0 to Width − AxisWidth. With Right, the axis sits at the left edge and
 * ticks run from AxisWidth to Width. Any other alignment draws nothing beyond the base render.
 * Major ticks step up from the bottom by MajorTick. Minor ticks step by MinorTick with a pen half
 * as wide, skipping the positions that hold major ticks.
 */
using System.Windows;
using System.Windows.Media;

using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Y Axis 차트 영역 정의 클래스
	/// </summary>
	internal class YAxisRegion : BaseChartRegion
	{
		/// <summary>
		/// YAxisRegion 클래스 초기화
		/// </summary>
		static YAxisRegion() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(YAxisRegion), 
				new FrameworkPropertyMetadata(typeof(YAxisRegion)));
		}

		/// <summary>
		/// Only TextAlignment.Left and TextAlignment.Right lead to drawing in OnRender.
		/// </summary>
		private TextAlignment m_eAlignment;
		private double	m_dMajorTick;
		private double	m_dMinorTick;

		/// <summary>
		/// Y Axis 차트 영역 클래스 초기화
		/// </summary>
		public YAxisRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, TextAlignment aeAlignment): base(aoLicense, aoChart) {
			m_eAlignment = aeAlignment;
		}

		/// <summary>
		/// 차트의 메이저 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MajorTick {
			get {
				return m_dMajorTick;
			}
			set {
				m_dMajorTick = value;
			}
		}
		/// <summary>
		/// 차트의 마이너 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MinorTick {
			get {
				return m_dMinorTick;
			}
			set {
				m_dMinorTick = value;
			}
		}

		protected override void OnRender(DrawingContext dc) {
			base.OnRender (dc);

			// Draw Vertical Axis (Y)
            System.Windows.Media.Pen oLinePen = new System.Windows.Media.Pen(new SolidColorBrush(m_Chart.Layout.ScaleAndGrid.AxisColor), m_Chart.Layout.ScaleAndGrid.AxisWidth);
			// The axis line is inset by half its width, so the whole stroke lies inside the
			// region's width.
			if (m_eAlignment == TextAlignment.Left)
				dc.DrawLine(oLinePen, new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth/2, 0), new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth/2, this.Height));
			else if (m_eAlignment == TextAlignment.Right)
				dc.DrawLine(oLinePen, new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth/2, 0), new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth/2, this.Height));

			// Draw Vertical Axis Value Ticks (Y)
			if (m_dMajorTick>0) {
				// Major ticks start at the bottom, Height, and move up. IsClose(dY, 0) keeps a top
				// tick that lands just below zero. For example, Height 100 and tick 25 give ticks
				// at 100, 75, 50, 25 and 0.
				double	dY = this.Height;
				while (dY>=0 || IsClose(dY, 0)) {
					if (m_eAlignment == TextAlignment.Left) {
						// Ticks at the top (0) or close to the bottom (Height) are drawn
						// AxisWidth/2 lower than their position.
						if (dY == 0 || IsClose(dY, this.Height))
							dc.DrawLine(oLinePen, new Point(0, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
						else
							dc.DrawLine(oLinePen, new Point(0, dY), new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth, dY));
					} else if (m_eAlignment == TextAlignment.Right) {
						if (dY == 0 || IsClose(dY, this.Height))
							dc.DrawLine(oLinePen, new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
						else
							dc.DrawLine(oLinePen, new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth, dY), new Point(this.Width, dY));
					}
					dY -= m_dMajorTick;
				}
			}

			// Draw Vertical Axis Minor Value Ticks (Y)
			if (m_dMinorTick != 0) {
				oLinePen = new System.Windows.Media.Pen(new SolidColorBrush(m_Chart.Layout.ScaleAndGrid.AxisColor), m_Chart.Layout.ScaleAndGrid.AxisWidth/2);
				double	dY = this.Height;
				double dOriginalY = this.Height;
				while (dY>=0) {
					// dOriginalY marks the next major position, starting at Height, and moves up
					// by MajorTick each time it matches. For example, with Height 100, major 25
					// and minor 5, 100 is skipped, 95 to 80 are drawn, and 75 is skipped.
					if (IsClose(dY, dOriginalY)) {
						dOriginalY -= m_dMajorTick;
					} else if (m_eAlignment == TextAlignment.Left) {
						// The top and bottom checks here use exact equality, while the major loop
						// uses IsClose for the bottom.
						if (dY == 0 || dY == this.Height)
							dc.DrawLine(oLinePen, new Point(0, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
						else
							dc.DrawLine(oLinePen, new Point(0, dY), new Point(this.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth, dY));
					} else if (m_eAlignment == TextAlignment.Right) {
						if (dY == 0 || dY == this.Height)
							dc.DrawLine(oLinePen, new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
						else
							dc.DrawLine(oLinePen, new Point(m_Chart.Layout.ScaleAndGrid.AxisWidth, dY), new Point(this.Width, dY));
					}

					// The loop ends once dY drops below 0, so no minor tick is drawn above the
					// region.
					dY -= m_dMinorTick;
				}
			}
		}
	}
}
