using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Column chart whose series come in pairs, the two of a pair in one slot of their category:
	/// each column stands on the zero line, up to a positive value and down to a negative one, as
	/// ZeroAxisBarChart draws its bars across.
	/// </summary>
	internal class ZeroAxisColumnChart : ChartBase
	{
		static ZeroAxisColumnChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ZeroAxisColumnChart), new FrameworkPropertyMetadata(typeof(ZeroAxisColumnChart)));
		}

		/// <summary>
		/// Element regions and their labels in category-major order: the one of category i and
		/// series j at i * SeriesList.Count + j.
		/// </summary>
		private List<ElementRegion> m_oElementRegions = new List<ElementRegion>();
		private List<LabelRegion> m_oElementLabels = new List<LabelRegion>();

		public ZeroAxisColumnChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
		}

		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			CreateElements(m_Layer.Categories, m_oElementRegions, m_oElementLabels);
		}

		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			if (m_Layer.SeriesList.Count > 0 && m_Layer.Categories.Count > 0 && Width > 0 && Height > 0)
			{
				Size loPlotSize = new Size(Width, Height);
				double ldMaxWidth = m_Chart.Layout.ChartSpecific.Column.MaxWidth;
				double ldCategoryWidth = Width / m_Layer.Categories.Count;
				// A pair shares one column's place: a slot of 100 with 4 series and MaxWidth 0.8
				// gives columns 40 wide.
				double ldColumnWidth = 2 * ldCategoryWidth / m_Layer.SeriesList.Count * ldMaxWidth;
				double ldZero = Math.Min(Height, Math.Max(0, Height - m_Layer.GetNumberDistance(loPlotSize, 0)));
				double ldLeft = ldCategoryWidth * (1 - ldMaxWidth) / 2;

				for (int i = 0; i < m_Layer.Categories.Count; i++)
				{
					Dimension loCategory = m_Layer.Categories[i];
					for (int j = 0; j < m_Layer.SeriesList.Count; j++)
					{
						Dimension loSeries = m_Layer.SeriesList[j];
						double ldValue = m_Layer.Data[loCategory.Index, loSeries.Index];
						if (double.IsNaN(ldValue) || ldValue == 0)
						{
							continue;
						}
						double ldEnd = Math.Min(Height, Math.Max(0, Height - m_Layer.GetNumberDistance(loPlotSize, ScaleValue(ldValue))));
						Rect loRect = new Rect(ldLeft + (j / 2) * ldColumnWidth, Math.Min(ldZero, ldEnd), ldColumnWidth, Math.Abs(ldZero - ldEnd));

						if (loRect.Height > 0)
						{
							ElementRegion loRegion = m_oElementRegions[i * m_Layer.SeriesList.Count + j];
							loRegion.Width = loRect.Width;
							loRegion.Height = loRect.Height;
							loRegion.Arrange(loRect);
							Canvas.SetLeft(loRegion, loRect.X);
							Canvas.SetTop(loRegion, loRect.Y);
						}

						if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
						{
							// The label is centred on the column less its shadow, where the column
							// is larger than the shadow.
							Size loArea = loRect.Size;
							if (m_Chart.Layout.Element.ShowShadow || loSeries.Fill.ShowShadow)
							{
								if (loArea.Width > loSeries.Fill.ShadowDepth) loArea.Width -= loSeries.Fill.ShadowDepth;
								if (loArea.Height > loSeries.Fill.ShadowDepth) loArea.Height -= loSeries.Fill.ShadowDepth;
							}
							ArrangeElementLabel(IsLabelShown(loCategory, loSeries), m_oElementLabels[i * m_Layer.SeriesList.Count + j],
								loRect.TopLeft, loArea, m_Chart.Layout.Element.ElementLabel.Rotation);
						}
					}
					ldLeft += ldCategoryWidth;
				}
			}
		}

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);

			if (m_Layer.SeriesList.Count > 0 && m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
			{
				DrawZeroLine(dc);
			}
		}
	}
}
