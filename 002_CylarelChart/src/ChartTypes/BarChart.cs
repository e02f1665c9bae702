/*
 * Builds and lays out a horizontal bar chart on a canvas-style panel: UpdateRegion rebuilds one
 * ElementRegion per category and series pair, plus optional value labels. It adds all of them as
 * children in category-major order. ArrangeElements then reads both lists back by the same index
 * (category * seriesCount + series), so UpdateRegion must run after any change to categories or
 * series and before arranging. Values become pixels through Width / Scale, measured from the zero
 * axis at |LowScale|, and categories fill equal horizontal bands from the bottom up. OnRender adds
 * a zero line when the scale crosses zero.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Documents;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Represents the Bar Chart
	/// </summary>
	internal class BarChart : ChartBase
	{
		#region Fields (2) 

		/// <summary>
		/// Element labels of this chart instance
		/// </summary>
		private List<LabelRegion> m_oElementLabels = new List<LabelRegion>();
		/// <summary>
		/// Element regions of this chart instance
		/// </summary>
		private List<ElementRegion> m_oElementRegions = new List<ElementRegion>();

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Initializes a new instance of the BarChart class.
		/// </summary>
		/// <param name="aoChart">Chart layout information</param>
		/// <param name="aoLayer">Layer layout information</param>
		public BarChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer)
		{

		}

		/// <summary>
		/// Overriding the default style key makes WPF look up a style keyed to BarChart rather than
		/// inheriting the base chart's template.
		/// </summary>
		static BarChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(BarChart),
				new FrameworkPropertyMetadata(typeof(BarChart)));
		}

		#endregion Constructors 

		#region Methods (3) 

		// Internal Methods (2) 

		/// <summary>
		/// Updates the regions of this chart
		/// </summary>
		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			// Both lists are emptied so each call rebuilds them from scratch; ArrangeElements
			// indexes them by position, so stale entries would shift every index.
			m_oElementRegions.Clear();
			m_oElementLabels.Clear();
			// Category-major order: with 3 series, category 1 / series 2 lands at index 1 * 3 + 2
			// = 5, matching the lookup in ArrangeElements.
			for (int x = 0; x < m_Layer.Categories.Count; x++)
			{
				Dimension oCat = m_Layer.Categories[x];
				for (int y = 0; y < m_Layer.SeriesList.Count; y++)
				{
					Dimension oSer = m_Layer.SeriesList[y];
					ElementRegion oEr = new ElementRegion(m_License, m_Chart, m_Layer, oCat, oSer);
					m_oElementRegions.Add(oEr);
					Children.Add(oEr);
				}
			}

			// Labels exist only when values or percentages are shown; ArrangeElements checks the
			// same two flags before indexing m_oElementLabels, so they must not change between the
			// two calls.
			if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
			{
				for (int x = 0; x < m_Layer.Categories.Count; x++)
				{
					Dimension oCat = m_Layer.Categories[x];
					for (int y = 0; y < m_Layer.SeriesList.Count; y++)
					{
						Dimension oSer = m_Layer.SeriesList[y];
						// Data is indexed by each dimension's own Index, not by the loop position,
						// so reordered or filtered dimensions still read their own cell.
						double val = m_Layer.Data[oCat.Index, oSer.Index];

						string labelValue = m_Layer.CreateElementValue(val, oCat, oSer);

						LabelRegion oelm = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
						oelm.Text = labelValue;

						// The percentage is computed only when a tooltip format exists, because it
						// is used for nothing else here.
						if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
						{
							double percent = m_Layer.CalculatePercentage(val, oCat, oSer);
							oelm.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(oCat.Title, oSer.Title, val, percent);
						}

						m_oElementLabels.Add(oelm);
						Children.Add(oelm);
					}
				}
			}
		}

		/// <summary>
		/// Places elements in their correct regions
		/// </summary>
		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			// Each category gets an equal band, e.g. Height 300 with 3 categories gives 100 px per
			// band.
			double elementRegionHeight = this.Height / m_Layer.Categories.Count;
			Size sizeOfBar;

			//element width depends on whether its a stacked bar chart
			if (Layout.TypeIsStackedChart(m_Layer.ChartType))
			{
				// Stacked types draw one bar per category, so it takes the MaxWidth fraction of
				// the whole band, e.g. 100 * 0.8 = 80 px.
				sizeOfBar = new Size(0, elementRegionHeight * m_Chart.Layout.ChartSpecific.Column.MaxWidth);
			}
			else
			{
				// Clustered bars share the band between series, e.g. (100 / 4) * 0.8 = 20 px per
				// bar.
				sizeOfBar = new Size(0, (elementRegionHeight / m_Layer.SeriesList.Count) * m_Chart.Layout.ChartSpecific.Column.MaxWidth);
			}
			//positions element must be draw
			Point elementPosition = new Point(0, 0);

			//positions of bars in stacked bar charts
			double linePixelsStartPositionPositive = System.Math.Abs(m_Layer.LowScale) * this.Width / m_Layer.Scale;
			double linePixelPositionNegative = System.Math.Abs(m_Layer.LowScale) * this.Width / m_Layer.Scale;

			// Running sums of the stacked values within the current category; they and both
			// cursors are reset after each category.
			double valueNegative = 0;
			double valuePositive = 0;

			for (int x = 0; x < m_Layer.Categories.Count; x++)
			{
				Dimension oCat = m_Layer.Categories[x];
				for (int y = 0; y < m_Layer.SeriesList.Count; y++)
				{
					Dimension oSer = m_Layer.SeriesList[y];
					// Same category-major index used when the regions were created.
					ElementRegion oEr = m_oElementRegions[x * m_Layer.SeriesList.Count + y];
					double val = m_Layer.Data[oCat.Index, oSer.Index];

					// NaN values skip both bar arrangement and label placement, so their region
					// keeps whatever layout it had.
					if (!double.IsNaN(val))
					{

						// Only the plain Bar type takes this clustered path; every other chart
						// type takes the stacked path below.
						if (m_Layer.ChartType == ChartType.Bar)
						{
							// The value is clamped to CalculatedMax (only when that is positive)
							// and to NegativeMin (only when present), then rounded through float.
							val = (float)(val > m_Layer.ScaleAndGrid.Scale.CalculatedMax && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0
								? m_Layer.ScaleAndGrid.Scale.CalculatedMax : val);
							val = (float)(val < m_Layer.ScaleAndGrid.Scale.NegativeMin && m_Layer.ScaleAndGrid.Scale.NegativeMinPresent
								? m_Layer.ScaleAndGrid.Scale.NegativeMin : val);

							if (val < 0)
							{
								// Negative bars start at their value's pixel position, e.g.
								// LowScale -20, val -10, Width 500, Scale 100 gives |-20 + 10| * 5
								// = 50 px.
								elementPosition.X = System.Math.Abs(m_Layer.LowScale - val) * this.Width / m_Layer.Scale;
							}
							else
							{
								elementPosition.X = System.Math.Abs(m_Layer.LowScale) * this.Width / m_Layer.Scale;
							}

							sizeOfBar.Width = 0;
							// Bands are counted from the bottom, with half the unused band width
							// as a margin. E.g. Height 300, band 100, MaxWidth 0.8, bar 20 px:
							// category 0, series 1 gives 200 + 10 + 20 = 230.
							elementPosition.Y = this.Height - (elementRegionHeight * (x + 1))
								+ (elementRegionHeight * (1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2)
								+ sizeOfBar.Height * (y);

							// A zero value leaves width 0, so the region is not arranged below.
							if (val != 0)
							{
								// Width is measured from CalculatedMin, or from CalculatedMax when
								// the whole scale is negative. With MinPresent, values at or below
								// CalculatedMin get no width.
								if (m_Layer.ScaleAndGrid.Scale.MinPresent)
								{
									if ((val > m_Layer.ScaleAndGrid.Scale.CalculatedMin))
									{
										if (m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0)
										{
											if (val < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
											{
												sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Width / m_Layer.Scale;
											}
										}
										else
										{
											sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Width / m_Layer.Scale;
										}
									}
								}
								else
								{
									if (m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0)
									{
										if (val < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
										{
											sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Width / m_Layer.Scale;
										}
									}
									else
									{
										sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Width / m_Layer.Scale;
									}
								}
							}

						}
						else
						{

							// The stacked bar is centred in its band, e.g. (100 - 80) / 2 = 10 px
							// from the band's top edge.
							elementPosition.Y = this.Height - (elementRegionHeight * (x + 1)) + (elementRegionHeight - sizeOfBar.Height) / 2;
							sizeOfBar.Width = 0;

							// Each segment is inset by half the gap and shortened by the full gap,
							// leaving Gap pixels between neighbouring segments.
							double gap = m_Chart.Layout.Element.Gap > 0 ? m_Chart.Layout.Element.Gap / 2 : 0;
							double expGap = m_Chart.Layout.Element.Gap > 0 ? m_Chart.Layout.Element.Gap : 0;

							if (val < 0)//if value is negative
							{
								// The negative running sum decides clipping. When MinPresent is
								// set, this branch assigns no width, so negative segments get no
								// bar.
								valueNegative += val;
								if (!m_Layer.ScaleAndGrid.Scale.MinPresent)
								{
									if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
									{
										if (valueNegative < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
										{
											if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent)
											{
												if (valueNegative < m_Layer.ScaleAndGrid.Scale.NegativeMin)
												{
													// A segment crossing NegativeMin is trimmed to the
													// part before the limit. E.g. NegativeMin -50, prior
													// sum -40, val -20: sum -60, and val becomes -|-40 +
													// 50| = -10. Segments starting past the limit get no
													// width.
													if ((valueNegative - val) >= m_Layer.ScaleAndGrid.Scale.NegativeMin)
													{
														if (valueNegative < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
														{
															val = -System.Math.Abs(valueNegative - val - m_Layer.ScaleAndGrid.Scale.NegativeMin);
															// The negative cursor moves left by the segment's
															// length and the segment is drawn rightwards from
															// the new cursor, so segments abut.
															linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
															elementPosition.X = linePixelPositionNegative + gap;

															sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
														}
														else
														{
															val = -System.Math.Abs(valueNegative - val - m_Layer.ScaleAndGrid.Scale.NegativeMin);
															linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
															elementPosition.X = linePixelPositionNegative + gap;

															sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMax)
																* this.Width / m_Layer.Scale - expGap;
														}
													}
												}
												else
												{
													if (valueNegative < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
													{
														linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
														elementPosition.X = linePixelPositionNegative + gap;

														sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
													}
													else
													{
														val = -System.Math.Abs(valueNegative - val);
														linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
														elementPosition.X = linePixelPositionNegative + gap;

														sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMax)
															* this.Width / m_Layer.Scale - expGap;
													}
												}
											}
											else
											{
												if (valueNegative < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
												{
													linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
													elementPosition.X = linePixelPositionNegative + gap;

													sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
												}
												else
												{
													linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
													elementPosition.X = linePixelPositionNegative + gap;

													sizeOfBar.Width = System.Math.Abs(val - m_Layer.ScaleAndGrid.Scale.CalculatedMax)
														* this.Width / m_Layer.Scale - expGap;
												}
											}
										}
									}
									else
									{
										// Without MaxPresent the CalculatedMax test is dropped,
										// but the same NegativeMin trimming applies.
										if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent)
										{
											if (valueNegative < m_Layer.ScaleAndGrid.Scale.NegativeMin)
											{
												if ((valueNegative - val) >= m_Layer.ScaleAndGrid.Scale.NegativeMin)
												{
													val = -System.Math.Abs(valueNegative - val - m_Layer.ScaleAndGrid.Scale.NegativeMin);
													linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
													elementPosition.X = linePixelPositionNegative + gap;

													sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
												}
											}
											else
											{
												linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
												elementPosition.X = linePixelPositionNegative + gap;

												sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
											}
										}
										else
										{
											linePixelPositionNegative -= System.Math.Abs(val) * this.Width / m_Layer.Scale;
											elementPosition.X = linePixelPositionNegative + gap;

											sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
										}
									}
								}
							}
							else
							{
								// With MaxPresent, segments stop once the positive sum reaches
								// CalculatedMax; later segments in the category get no width.
								if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
								{
									if (valuePositive < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
									{
										// The value is capped and then trimmed to what fits, e.g.
										// CalculatedMax 100, sum 80, val 30 gives val 20.
										val = val > m_Layer.ScaleAndGrid.Scale.CalculatedMax ? m_Layer.ScaleAndGrid.Scale.CalculatedMax : val;
										if ((valuePositive + val) > m_Layer.ScaleAndGrid.Scale.CalculatedMax)
										{
											val -= ((valuePositive + val) - m_Layer.ScaleAndGrid.Scale.CalculatedMax);
										}
										// If the sum is already above CalculatedMin, the whole
										// segment is drawn. Otherwise only the part of the new sum
										// above CalculatedMin is drawn, e.g. CalculatedMin 10, sum
										// 0, val 25 gives 15 units.
										if (valuePositive > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
										{
											valuePositive += val;

											// The cursor advances to the segment's right end, and
											// X steps back by the segment length, plus the
											// half-gap inset.
											linePixelsStartPositionPositive += (val * this.Width / m_Layer.Scale);
											elementPosition.X = linePixelsStartPositionPositive -
												System.Math.Abs((val * this.Width / m_Layer.Scale)) + gap;
											sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
										}
										else
										{
											valuePositive += (float)val;
											if (valuePositive > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
											{
												linePixelsStartPositionPositive +=
													System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Width / m_Layer.Scale;
												elementPosition.X = linePixelsStartPositionPositive
													- System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Width / m_Layer.Scale + gap;
												sizeOfBar.Width = System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin)
													* this.Width / m_Layer.Scale - expGap;
											}
										}
									}
								}
								else
								{
									// Same as the MaxPresent branch but with no upper cap on the
									// running sum.
									if (valuePositive > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
									{
										valuePositive += val;

										linePixelsStartPositionPositive += System.Math.Abs(val) * this.Width / m_Layer.Scale;
										elementPosition.X = linePixelsStartPositionPositive
												- System.Math.Abs((val) * this.Width / m_Layer.Scale) + gap;
										sizeOfBar.Width = System.Math.Abs(val) * this.Width / m_Layer.Scale - expGap;
									}
									else
									{
										valuePositive += val;
										if (valuePositive > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
										{
											linePixelsStartPositionPositive +=
													System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Width / m_Layer.Scale;
											elementPosition.X = linePixelsStartPositionPositive
												- System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin)
												* this.Width / m_Layer.Scale + gap;
											sizeOfBar.Width = System.Math.Abs(valuePositive - m_Layer.ScaleAndGrid.Scale.CalculatedMin)
												* this.Width / m_Layer.Scale - expGap;
										}
									}
								}
							}


						}

						// Only positive widths are applied; zero-width, clipped or gap-swallowed
						// segments stay unarranged.
						if (sizeOfBar.Width > 0)
						{
							oEr.Width = sizeOfBar.Width;
							oEr.Height = sizeOfBar.Height;
							oEr.Arrange(new Rect(elementPosition, sizeOfBar));
							Canvas.SetLeft(oEr, elementPosition.X);
							Canvas.SetTop(oEr, elementPosition.Y);
						}

						if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
						{
							LabelRegion oelm = m_oElementLabels[x * m_Layer.SeriesList.Count + y];
							// The label area is the bar's size, shrunk by the shadow depth in each
							// dimension only when that dimension exceeds the depth.
							Size szLabel = new Size(sizeOfBar.Width, sizeOfBar.Height);

							if (m_Chart.Layout.Element.ShowShadow || oSer.Fill.ShowShadow)
							{
								if (szLabel.Width > oSer.Fill.ShadowDepth)
								{
									szLabel.Width -= oSer.Fill.ShadowDepth;
								}
								if (szLabel.Height > oSer.Fill.ShadowDepth)
								{
									szLabel.Height -= oSer.Fill.ShadowDepth;
								}
							}

							// Label visibility is looked up by the original dimension's index when
							// one exists, so it follows the source data positions.
							int categoryIndex = oCat.Original != null ? oCat.Original.Index : oCat.Index;
							int seriesIndex = oSer.Original != null ? oSer.Original.Index : oSer.Index;

							bool showLabel = m_Chart.Data.ShowLabel[categoryIndex, seriesIndex];
							ArrangeElementLabel(showLabel, oelm, elementPosition, szLabel,
								m_Chart.Layout.Element.ElementLabel.Rotation);
						}

					}

				}
				// Cursors and sums are reset per category so stacks never carry over between
				// bands.
				linePixelsStartPositionPositive = System.Math.Abs(m_Layer.LowScale) * this.Width / m_Layer.Scale;
				linePixelPositionNegative = System.Math.Abs(m_Layer.LowScale) * this.Width / m_Layer.Scale;
				valueNegative = 0;
				valuePositive = 0;
			}
		}

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);
			// The zero line is drawn only when there is at least one series and the scale spans
			// zero (LowScale negative and CalculatedMax positive).
			if ((m_Layer.SeriesList.Count > 0) && (m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0))
			{
				DrawZeroLine(dc);
			}
		}
		#endregion Methods 
	}
}
