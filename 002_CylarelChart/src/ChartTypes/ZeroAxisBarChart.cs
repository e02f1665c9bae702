#if (!SILVERLIGHT)

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Cylarel.Chart;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// This class handles drawing a bar chart.
	/// </summary>
	internal class ZeroAxisBarChart   : ChartBase
	{
		static ZeroAxisBarChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ZeroAxisBarChart), new FrameworkPropertyMetadata(typeof(ZeroAxisBarChart)));
		}
		List<ElementRegion>	m_oElementRegions	= new List<ElementRegion>();
		List<LabelRegion>	m_oElementLabels	= new List<LabelRegion>();

		public ZeroAxisBarChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer)
		{ }

		#region regions
		internal override void UpdateRegion()
		{
			base.UpdateRegion();

			m_oElementRegions.Clear();
			m_oElementLabels.Clear();

			// create element regions
			for(int i=0;i<m_Layer.Categories.Count;++i)
			{
				Dimension loCategory	= m_Layer.Categories[i];

				for(int j=0;j<m_Layer.SeriesList.Count;++j)
				{
					Dimension oSeries	= m_Layer.SeriesList[j];

					ElementRegion	loElementRegion	= new ElementRegion(m_License, m_Chart, m_Layer, loCategory, oSeries);
					m_oElementRegions.Add(loElementRegion);

					Children.Add(loElementRegion);
				}
			}

			// create element labels
			if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
			{
				for(int i=0;i<m_Layer.Categories.Count;++i)
				{
					Dimension loCategory = m_Layer.Categories[i];

					for(int j=0;j<m_Layer.SeriesList.Count;++j)
					{
						Dimension loSeries	= m_Layer.SeriesList[j];

						double dValue = m_Layer.Data[loCategory.Index, loSeries.Index];
						string text = m_Layer.CreateElementValue(dValue, loCategory, loSeries);

						LabelRegion	loLabel	= new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
						loLabel.Text = text;
						if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
						{
							double dPercentage = m_Layer.CalculatePercentage(dValue, loCategory, loSeries);

							loLabel.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare( loCategory.Title, loSeries.Title, dValue, dPercentage );
						}

						m_oElementLabels.Add(loLabel);
						Children.Add(loLabel);
					}
				}
			}
		}
		#endregion

		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			// calculate znak bulkastych
			double	ctgrWidth				= Height / m_Layer.Categories.Count;
			Size	columnSize				= new Size(0, 2.0 * ctgrWidth / m_Layer.SeriesList.Count * m_Chart.Layout.ChartSpecific.Column.MaxWidth);
			double	seriesLeft				= Height - ctgrWidth + ctgrWidth * (1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth)/2;
			
			// draw znak bulkastych
			for(int i=0;i<m_Layer.Categories.Count;++i)
			{
				Dimension ctgr = m_Layer.Categories[i];

				for(int x=0;x<m_Layer.SeriesList.Count;x+=2)
				{
					// CATEGORY - SERIES 1
					Dimension ser1 = m_Layer.SeriesList[x];
					ElementRegion el1 = m_oElementRegions[i*m_Layer.SeriesList.Count+x];
					this.ArrangeBar(el1, ctgr, ser1, columnSize, seriesLeft, i, x);
					// CATEGORY - SERIES 2
					if (x+1 < m_Layer.SeriesList.Count)
					{
						ser1 = m_Layer.SeriesList[x+1];
						el1 = m_oElementRegions[i*m_Layer.SeriesList.Count+x+1];
						this.ArrangeBar(el1, ctgr, ser1, columnSize, seriesLeft, i, x+1);
					}
				}
				// calculate new series left position
				seriesLeft -= ctgrWidth;
			}
		}

		private void ArrangeBar(ElementRegion aoElement, Dimension aoCategory, Dimension aoSeries, Size aoBarSize, double adSeriesLeft, int aiCategory, int aiSeriesCounter )
		{
			double	dValue	= m_Layer.Data[aoCategory.Index,aoSeries.Index];

			if (!Double.IsNaN(dValue))
			{
				dValue = dValue > m_Layer.ScaleAndGrid.Scale.CalculatedMax && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0 ? m_Layer.ScaleAndGrid.Scale.CalculatedMax : dValue;
				dValue = dValue < m_Layer.ScaleAndGrid.Scale.NegativeMin && m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : dValue;

				// Seriaes
				int x = (aiSeriesCounter % 2) == 0 ? aiSeriesCounter/2 : (aiSeriesCounter-1)/2;
				Point	pos	= new Point	(	dValue < 0 ? Math.Abs(m_Layer.LowScale - dValue) * Width  / m_Layer.Scale : Math.Abs(m_Layer.LowScale) * Width  / m_Layer.Scale + m_Chart.Layout.ScaleAndGrid.Grid.ZeroLineWidth/2,
										adSeriesLeft + (aoBarSize.Height * x) );
				if (dValue != 0)
				{
					aoBarSize.Width = 0;
					if (m_Layer.ScaleAndGrid.Scale.MinPresent)
					{
						if (dValue > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
						{
							if (m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0)
							{
								if (dValue < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
								{ aoBarSize.Width = Math.Abs(dValue - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * Width / m_Layer.Scale ; }
							}
							else
							{
								aoBarSize.Width = Math.Abs(dValue - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * Width / m_Layer.Scale ;
							}
						}
					}
					else
					{
						if (m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0)
						{
							if (dValue < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
							{ aoBarSize.Width = Math.Abs(dValue - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * Width / m_Layer.Scale ; }
						}
						else
						{
							aoBarSize.Width = dValue < 0 ?	Math.Abs(m_Layer.LowScale) * Width / m_Layer.Scale - pos.X :
															Width - Math.Abs(dValue - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * Width / m_Layer.Scale - pos.X;
						}
					}
					
					aoBarSize.Width -= m_Chart.Layout.ScaleAndGrid.Grid.ZeroLineWidth/2;

					// Column
					if(	aoBarSize.Width > 0	)
					{
						aoElement.Width = aoBarSize.Width;
						aoElement.Height = aoBarSize.Height;
						aoElement.Arrange(	new Rect	(	pos, 
															aoBarSize));
						Canvas.SetLeft(aoElement, pos.X);
						Canvas.SetTop(aoElement,  pos.Y);
					}

					// Label
					if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
					{
						LabelRegion	loLabel		= m_oElementLabels[aiCategory * m_Layer.SeriesList.Count + aiSeriesCounter];
						Size size = new Size(aoBarSize.Width, aoBarSize.Height);
						if (m_Chart.Layout.Element.ShowShadow || aoSeries.Fill.ShowShadow)
						{
							if (size.Width > aoSeries.Fill.ShadowDepth) size.Width -= aoSeries.Fill.ShadowDepth;
							if (size.Height > aoSeries.Fill.ShadowDepth) size.Height -= aoSeries.Fill.ShadowDepth;
						}

						int ctgIndex = aoCategory.Original != null ? aoCategory.Original.Index : aoCategory.Index;
						int serIndex = aoSeries.Original != null ? aoSeries.Original.Index : aoSeries.Index;

						ArrangeElementLabel(m_Chart.Data.ShowLabel[ctgIndex, serIndex], loLabel, pos, size, m_Chart.Layout.Element.ElementLabel.Rotation);
					}
				}
			}
		}

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender (dc);

			if (m_Layer.SeriesList.Count > 0 && m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0)
			{
				this.DrawZeroLine(dc);
			}
		}
	}
}
#endif
