/*
 * Draws the chart's background grid in OnRender, in four passes: major vertical lines, minor
 * vertical lines, major horizontal lines and minor horizontal lines. Tick spacings, the major
 * shift and Sign are set on the region from outside before it renders. When
 * Layout.TypeIsVerticalValue is true, the lines laid along X use the category colors and styles
 * and the lines laid along Y use the value ones; otherwise the two are swapped. Each pen takes its
 * thickness from the line style, or from AxisWidth (AxisWidth/2 for minor lines) when that
 * thickness is NaN. A comma-separated dash string becomes the pen's dash array.
 */
using System;
using System.Windows;
using System.Windows.Media;

using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Grid 차트 영역 정의 클래스
	/// </summary>
	internal class GridRegion : BaseChartRegion
	{
		/// <summary>
		/// GridRegion 클래스 초기화
		/// </summary>
		static GridRegion() {
			// Registers GridRegion as its own default style key, so WPF looks up a style keyed by
			// this type rather than the base region's.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(GridRegion), 
				new FrameworkPropertyMetadata(typeof(GridRegion)));
		}

		/// <summary>
		/// Multiplies the AxisWidth/2 nudge applied to the last major vertical line, so 1 moves
		/// that line right and -1 moves it left.
		/// </summary>
		private int		m_iSign = 1;
		/// <summary>
		/// Counted in ticks: the first major vertical line sits at (shift + 1) *
		/// MajorHorizontalTick.
		/// </summary>
		private double	m_dMajorHorizontalShift;
		private double	m_dMajorHorizontalTick;
		private double	m_dMinorHorizontalTick;
		private double	m_dMajorVerticalTick;
		private double	m_dMinorVerticalTick;

		/// <summary>
		/// Grid 차트 영역 클래스 초기화
		/// </summary>
		public GridRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart): base(aoLicense, aoChart) {
		}

		/// <summary>
		/// 차트의 Horizontal 메이저 시작 위치 값 가져오거나 설정하기
		/// </summary>
		public double MajorHorizontalShift {
			get {
				return m_dMajorHorizontalShift;
			}
			set {
				m_dMajorHorizontalShift = value;
			}
		}
		/// <summary>
		/// 차트의 Horizontal 메이저 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MajorHorizontalTick {
			get {
				return m_dMajorHorizontalTick;
			}
			set {
				m_dMajorHorizontalTick = value;
			}
		}
		/// <summary>
		/// 차트의 Horizontal 마이너 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MinorHorizontalTick {
			get {
				return m_dMinorHorizontalTick;
			}
			set {
				m_dMinorHorizontalTick = value;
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
		/// 차트의 수직 메이저 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MajorVerticalTick {
			get {
				return m_dMajorVerticalTick;
			}
			set {
				m_dMajorVerticalTick = value;
			}
		}
		/// <summary>
		/// 차트의 수직 마이너 데이타 간격 값 가져오거나 설정하기
		/// </summary>
		public double MinorVerticalTick {
			get {
				return m_dMinorVerticalTick;
			}
			set {
				m_dMinorVerticalTick = value;
			}
		}

		protected override void OnRender(DrawingContext dc) {
			base.OnRender (dc);

			// Draw Horizontal Grid Lines along Vertical Axis (X)
			Color oColor;
			double dThickness;
			double[] aoDashStyle = null;
			// Selects the category or the value styling for lines that cross the X direction,
			// depending on the layout type.
			if (Cylarel.Chart.Layouts.Layout.TypeIsVerticalValue(m_Chart.Layout.Type)) {
				oColor = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorColor;
				// A NaN thickness means "not set" and falls back to the full axis width.
				dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.Thickness) ? 
					m_Chart.Layout.ScaleAndGrid.AxisWidth : m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.Thickness;
				// An empty DashStyle leaves aoDashStyle null, which keeps the pen solid. Otherwise
				// "4,2", for example, becomes {4, 2}, and each entry goes through
				// ResourceLoader.GetDouble with 0 as its fallback.
				if (m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.DashStyle != String.Empty) {
					String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.DashStyle.Split(',');
					aoDashStyle = Array.ConvertAll(asDashStyle, 
						new Converter<string, double>(
							delegate(string asValue) {
								return ResourceLoader.GetDouble(asValue, 0d);
							}));
				}
			} else {
				oColor = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorColor;
				dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.Thickness) ? 
					m_Chart.Layout.ScaleAndGrid.AxisWidth : m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.Thickness;
				if (m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.DashStyle != String.Empty) {
					String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.DashStyle.Split(',');
					aoDashStyle = Array.ConvertAll(asDashStyle, 
						new Converter<string, double>(
							delegate(string asValue) {
								return ResourceLoader.GetDouble(asValue, 0d);
							}));
				}
			}
			Pen oGridPen = new Pen(new SolidColorBrush(oColor), dThickness);
			if (aoDashStyle != null)
				oGridPen.DashStyle = new DashStyle(aoDashStyle, 0);

			// For example, a shift of 1 with a tick of 40 puts the first major line at 80.
			double dbZero = (m_dMajorHorizontalShift + 1) * m_dMajorHorizontalTick;

			// A tick of zero or less is rejected here, because the loop only advances by adding
			// the tick.
			if (m_dMajorHorizontalTick>0) {
				for (double dX = dbZero; dX < this.Width; dX += m_dMajorHorizontalTick) {
					// Only the final line, the one after which the next tick would pass Width, is
					// moved by Sign * AxisWidth / 2. For example, with Width 210, tick 50,
					// AxisWidth 2 and Sign 1, the line at 200 is drawn at 201.
					if (dX + m_dMajorHorizontalTick > this.Width)
						dX += m_iSign * m_Chart.Layout.ScaleAndGrid.AxisWidth/2;
					dc.DrawLine(oGridPen, new Point(dX, 0), new Point(dX, this.Height));
				}
			}
			// Minor lines reuse the same pen variables, so the dash array is reset first;
			// otherwise a dash from the major style would carry over.
			if (m_dMinorHorizontalTick!=0) {
				aoDashStyle = null;
				if (Cylarel.Chart.Layouts.Layout.TypeIsVerticalValue(m_Chart.Layout.Type)) {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorColor;
					// An unset minor thickness falls back to half the axis width, so minor lines
					// are thinner than major ones by default.
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth / 2d : m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
								delegate(string asValue) {
									return ResourceLoader.GetDouble(asValue, 0d);
								}));
					}
				} else {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorColor;
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth / 2d : m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
								delegate(string asValue) {
									return ResourceLoader.GetDouble(asValue, 0d);
								}));
					}
				}
				oGridPen = new Pen(new SolidColorBrush(oColor), dThickness);
				if (aoDashStyle != null)
					oGridPen.DashStyle = new DashStyle(aoDashStyle, 0);

				// Minor lines start one minor tick from the left edge. dbOriginalZero tracks the
				// next major position: a minor position that IsClose matches against it is
				// skipped, and the tracker moves one major tick on. For example, with shift 0,
				// major 50 and minor 10, lines are drawn at 10 to 40, 50 is skipped, then 60 to
				// 90.
				dbZero = m_dMinorHorizontalTick;
				double dX = dbZero;
				double dbOriginalZero = (m_dMajorHorizontalShift + 1) * m_dMajorHorizontalTick;
				// The IsClose test against Width also stops a minor line from being drawn on the
				// right edge itself.
				while (dX < this.Width && !(IsClose(dX, this.Width))) {
					if (IsClose(dX, dbOriginalZero)) {
						dbOriginalZero += m_dMajorHorizontalTick;
					} else {
						dc.DrawLine(oGridPen, new Point(dX, 0), new Point(dX, this.Height));
					}
					dX += m_dMinorHorizontalTick;
				}
			}

			// Draw Vertical Grid Lines along Horizontal Axis (Y)
			if (m_dMajorVerticalTick > 0) {
				// Horizontal major lines swap the styling used by the vertical pass: value styles
				// when the layout type is vertical-value, category styles otherwise.
				aoDashStyle = null;
				if (Cylarel.Chart.Layouts.Layout.TypeIsVerticalValue(m_Chart.Layout.Type)) {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorColor;
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth : m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
							delegate(string asValue) {
								return ResourceLoader.GetDouble(asValue, 0d);
							}));
					}
				} else {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorColor;
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth : m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
								delegate(string asValue) {
									return ResourceLoader.GetDouble(asValue, 0d);
								}));
					}
				}
				oGridPen = new Pen(new SolidColorBrush(oColor), dThickness);
				if (aoDashStyle != null)
					oGridPen.DashStyle = new DashStyle(aoDashStyle, 0);

				// Lines run upward from one tick above the bottom. IsClose(dY, 0) still lets a
				// value that lands just below zero through. For example, with Height 200 and tick
				// 50, lines are drawn at 150, 100, 50 and 0. A line at exactly 0 is moved down by
				// AxisWidth/2; WPF centres a pen on its line, so otherwise half the stroke would
				// lie above the top edge.
				for (double dY = this.Height - m_dMajorVerticalTick; dY >= 0 || IsClose(dY, 0); dY -= m_dMajorVerticalTick) {
					if (dY == 0)
						dc.DrawLine(oGridPen, new Point(0, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
					else
						dc.DrawLine(oGridPen, new Point(0, dY), new Point(this.Width, dY));
				}
			}
			// Draw Horizontal Grid Lines along Horizontal Axis (Y)
			if (m_dMinorVerticalTick != 0) {
				// Unlike the major horizontal pass, this pass runs whenever the minor tick is
				// nonzero. The major tick is still used below to find the positions to skip.
				aoDashStyle = null;
				if (Cylarel.Chart.Layouts.Layout.TypeIsVerticalValue(m_Chart.Layout.Type)) {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorColor;
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth / 2d : m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
								delegate(string asValue) {
									return ResourceLoader.GetDouble(asValue, 0d);
								}));
					}
				} else {
					oColor = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorColor;
					dThickness = Double.IsNaN(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.Thickness) ? 
						m_Chart.Layout.ScaleAndGrid.AxisWidth / 2d : m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.Thickness;
					if (m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.DashStyle != String.Empty) {
						String[] asDashStyle = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorLineStyle.DashStyle.Split(',');
						aoDashStyle = Array.ConvertAll(asDashStyle, 
							new Converter<string, double>(
								delegate(string asValue) {
									return ResourceLoader.GetDouble(asValue, 0d);
								}));
					}
				}
				oGridPen = new Pen(new SolidColorBrush(oColor), dThickness);
				if (aoDashStyle != null)
					oGridPen.DashStyle = new DashStyle(aoDashStyle, 0);

				// Both values start at Height, so the bottom position always matches the major
				// tracker and is skipped. For example, with Height 200, major 50 and minor 10,
				// lines are drawn at 190 to 160, 150 is skipped, and so on down to 0, which
				// matches as a major and is skipped too.
				double dY = this.Height;
				double dbOriginalY = this.Height;
				// The loop ends once dY drops below 0.
				while (dY >= 0) {
					if (IsClose(dY, dbOriginalY)) {
						dbOriginalY -= m_dMajorVerticalTick;
					} else if (dY == 0 || dY == this.Height) {
						dc.DrawLine(oGridPen, new Point(0, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2), new Point(this.Width, dY + m_Chart.Layout.ScaleAndGrid.AxisWidth/2));
					} else {
						dc.DrawLine(oGridPen, new Point(0, dY), new Point(this.Width, dY));
					}
					dY -= m_dMinorVerticalTick;
				}
			}
		}
	}
}
