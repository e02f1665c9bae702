using System.Windows;
using System.Windows.Media;

using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// X Axis 차트 영역 정의 클래스
	/// </summary>
	internal class XAxisRegion : BaseChartRegion
	{
		/// <summary>
		/// XAxisRegion 클래스 초기화
		/// </summary>
		static XAxisRegion() {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(XAxisRegion), 
				new FrameworkPropertyMetadata(typeof(XAxisRegion)));
		}

		private int	m_iSign = 1;
		private double	m_dMajorShift;
		private double	m_dMajorTick;
		private double	m_dMinorTick;
		private DimensionList	m_oCategories;

		/// <summary>
		/// X Axis 차트 영역 클래스 초기화
		/// </summary>
		public XAxisRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart): base(aoLicense, aoChart) {
		}

		/// <summary>
		/// 차트의 메이저 시작 위치 값 가져오거나 설정하기
		/// </summary>
		public double MajorShift {
			get {
				return m_dMajorShift;
			}
			set {
				m_dMajorShift = value;
			}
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
		/// <summary>
		/// 축 처리 방향 부호 값 가져오거나 설정하기
		/// </summary>
		public int Sign {
			get {
				return m_iSign;
			}
			set {
				m_iSign = value;
			}
		}
		/// <summary>
		/// 분류항목 정보 가져오거나 설정하기
		/// </summary>
		public DimensionList Categories {
			get {
				return m_oCategories;
			}
			set {
				m_oCategories = value;
			}
		}

		protected override void OnRender(DrawingContext dc) {
			base.OnRender (dc);

			// Draw Horizontal Axis (X)
            System.Windows.Media.Pen oLinePen = new System.Windows.Media.Pen(new SolidColorBrush(m_Chart.Layout.ScaleAndGrid.AxisColor), m_Chart.Layout.ScaleAndGrid.AxisWidth);
			dc.DrawLine(oLinePen, new Point(0, 0), new Point(this.Width, 0));

			// Draw Horizontal Axis Catagory Ticks (X)
			double dStartPosition = (m_dMajorShift == 0 ? m_Chart.Layout.ScaleAndGrid.AxisWidth/2 : m_Chart.Layout.ScaleAndGrid.AxisWidth) + m_dMajorShift * m_dMajorTick;
			if (m_dMajorTick>0) {
				int	iIndex = 0;
				bool	bTerminated = false;
				for (double dX = dStartPosition; dX <= this.Width && !bTerminated; iIndex++) {
					// On the last tick that still fits, the line is nudged by half the axis width
					// in the Sign direction so it lines up with the closing edge instead of being
					// half clipped.
					if (dX + m_dMajorTick > this.Width) {
						dX += m_iSign * m_Chart.Layout.ScaleAndGrid.AxisWidth/2;
						bTerminated = true;
					}

					// Can category be rendered on tick?
					if (m_oCategories == null || (m_oCategories != null && (iIndex < m_oCategories.Count && m_oCategories[iIndex].ShowLabel)))
						dc.DrawLine(oLinePen, new Point(dX, m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(dX, this.Height));
					
					// The first tick was inset by half the axis width, so later ticks are shifted
					// by the same amount to stay evenly spaced from the axis.
					if (dX == dStartPosition && m_dMajorShift == 0)
						dX += m_Chart.Layout.ScaleAndGrid.AxisWidth/2;
					dX += m_dMajorTick;
				}
			}

			// Draw Horizontal Axis Minor Ticks (X)
			if (m_dMinorTick!=0) {
				oLinePen = new System.Windows.Media.Pen(new SolidColorBrush(m_Chart.Layout.ScaleAndGrid.AxisColor), m_Chart.Layout.ScaleAndGrid.AxisWidth/2);

				// Undoes the extra half-width added for a shifted start, so minor positions match
				// the major positions used by IsClose below.
				if (m_dMajorShift != 0)
					dStartPosition -= m_Chart.Layout.ScaleAndGrid.AxisWidth/2;
				double dX = dStartPosition;
				double dOldX = dStartPosition;
				while (dX <= this.Width) {
					// Minor positions that coincide with a major tick are skipped and the next
					// major position is moved ahead.
					if (IsClose(dX, dOldX)) {
						dOldX += m_dMajorTick;
					} else {
						// Outside/overlap chart
						if (!(dX + m_dMinorTick > this.Width)) {
							dc.DrawLine(oLinePen, new Point(dX + m_Chart.Layout.ScaleAndGrid.AxisWidth/2, m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(dX + m_Chart.Layout.ScaleAndGrid.AxisWidth/2, this.Height));
							if (dX == dStartPosition && m_dMajorShift == 0)
								dX += m_Chart.Layout.ScaleAndGrid.AxisWidth/2;
						}
					}
					dX += m_dMinorTick;
				}
			}
		}
	}
}
