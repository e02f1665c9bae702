/*
 * Builds one ElementRegion for each category and series pair, plus an optional LabelRegion for
 * each pair, and places them on the chart canvas as plain side-by-side columns or as stacked
 * columns. UpdateRegion fills both lists in category-major order, and ArrangeElements reads them
 * back by the index i * SeriesList.Count + j, so UpdateRegion must run before ArrangeElements.
 * Plain columns are clipped to the calculated scale bounds and measured from the baseline. Stacked
 * columns keep running totals within each category, so each segment starts where the previous one
 * of the same sign ended. OnRender adds a zero line when the scale crosses zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// A column chart
	/// </summary>
	internal class ColumnChart : ChartBase
	{
		static ColumnChart()
		{
			// Points WPF's default style lookup at the ColumnChart style rather than at the base
			// class style.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof (ColumnChart), new FrameworkPropertyMetadata(typeof (ColumnChart)));
		}

		/// <summary>
		/// Holds element regions
		/// </summary>
		private System.Collections.Generic.List<ElementRegion> m_oElementRegions = new System.Collections.Generic.List<ElementRegion>();
		/// <summary>
		/// holds element's labels
		/// </summary>
		private System.Collections.Generic.List<LabelRegion> m_oElementLabels = new System.Collections.Generic.List<LabelRegion>();


		/// <summary>
		/// Instanciates a new instance of a Column Chart
		/// </summary>
		/// <param name="aoLicense">License</param>
		/// <param name="aoChart">Chart</param>
		/// <param name="aoLayer">Layer</param>
		public ColumnChart(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer)
		{
		}
		/// <summary>
		/// Updates the regions within the chart.
		/// </summary>
		internal override void UpdateRegion()
		{
			// The base class refreshes first, then this chart rebuilds its own element and label
			// regions on top of it.
			base.UpdateRegion();

			// Both lists are emptied so that, once rebuilt, their positions match the loop order
			// that ArrangeElements uses to index them.
			m_oElementRegions.Clear();
			m_oElementLabels.Clear();

			// Category-major order: with 3 series, category 1 and series 2 land at index 1 * 3 + 2
			// = 5, which is the index ArrangeElements computes.
			for (int i = 0; i < m_Layer.Categories.Count; i++)
			{
				Dimension oCategory = m_Layer.Categories[i];
				for (int j = 0; j < m_Layer.SeriesList.Count; j++)
				{
					Dimension oSeries = m_Layer.SeriesList[j];
					
					ElementRegion oRegion = new ElementRegion(m_License, m_Chart, m_Layer, oCategory, oSeries);

					//add the region to our list of regions
					m_oElementRegions.Add(oRegion);
					//make sure it is drawn
					Children.Add(oRegion);
				}
			}

			// Label regions exist only when values or percentages are shown. ArrangeElements
			// checks the same two flags before it indexes m_oElementLabels, so the two checks must
			// stay in step.
			if (this.m_Chart.Layout.Element.ShowValues || this.m_Chart.Layout.Element.ShowPercentages)
			{
				for (int i = 0; i < m_Layer.Categories.Count; i++)
				{
					Dimension oCategory = m_Layer.Categories[i];
					for (int j = 0; j < m_Layer.SeriesList.Count; j++)
					{
						Dimension oSeries = m_Layer.SeriesList[j];

						// Data is indexed by each Dimension's own Index, not by its loop position.
						double value = m_Layer.Data[oCategory.Index, oSeries.Index];
						
						string dataPointText = this.m_Layer.CreateElementValue(value, oCategory, oSeries);

						LabelRegion oLabelRegion = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
						oLabelRegion.Text = dataPointText;

						// if tooltip is set
						if (! string.IsNullOrEmpty(this.m_Chart.Layout.Values.Tooltip.Format) )
						{
							// The percentage is only worked out when a tooltip format is set,
							// because it is used for nothing else.
							double percentage = m_Layer.CalculatePercentage(value, oCategory, oSeries);
							oLabelRegion.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare( oCategory.Title, oSeries.Title, value, percentage );
						}
						// add the region to our list of element labels
						m_oElementLabels.Add(oLabelRegion);
						//make sure it is drawn
						Children.Add(oLabelRegion);

					}
				}
			}
		}

		/// <summary>
		/// Arrange the elements within the chart.
		/// </summary>
		internal override void ArrangeElements()
		{
			// The base class arranges first, then the columns are sized and positioned against
			// this chart's Width and Height.
			base.ArrangeElements();

			//least wide width of a category slot
			double categoryWidth = this.Width / m_Layer.Categories.Count; 
			//size of spot within a category slot
			Size seriesSize;

			//stacked chart means the bars don't have to resize themselves for equal space for each series
			if (Layout.TypeIsStackedChart(m_Layer.ChartType) )
			{
				// A stacked chart has one column per category, so it takes the full slot times
				// MaxWidth. For example, Width 600 over 4 categories gives 150, and MaxWidth 0.8
				// gives 120.
				seriesSize = new Size(categoryWidth * m_Chart.Layout.ChartSpecific.Column.MaxWidth, 0);
			}
			else
			{
				// Side-by-side columns split the slot between the series first. With the same 150
				// slot and 3 series, each column is 50 * 0.8 = 40 wide.
				seriesSize = new Size((categoryWidth / m_Layer.SeriesList.Count) * m_Chart.Layout.ChartSpecific.Column.MaxWidth, 0);
			}

			Point elementOrigin = new Point(0, 0);	//element canvas point
			
			// Centres the group of columns in its slot: 150 * (1 - 0.8) / 2 = 15 of empty space on
			// the left.
			double xoffset = categoryWidth * ((1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2);		//x offset for a given series

			// Both baselines start at the pixel Y of the low end of the scale, lifted by half the
			// axis width. Height / Scale is pixels per unit, so with Height 400, Scale 100 and
			// LowScale -25 this gives 400 - 100 = 300, minus half the axis.
			double yoffsetPositive = ((this.Height + ( m_Layer.LowScale * this.Height / m_Layer.Scale ) - (m_Layer.ScaleAndGrid.AxisWidth / 2)));
			// Kept separately from yoffsetPositive because negative stacked segments move this one
			// downward while positive segments move the other upward.
			double yoffsetNegative = ((this.Height + ( m_Layer.LowScale * this.Height / m_Layer.Scale ) - (m_Layer.ScaleAndGrid.AxisWidth / 2)));

			// The names are used as they stand: accumulatedPositive collects the negative values
			// of the stack and accumulatedNegative collects the positive ones. Both are reset
			// after each category.
			double accumulatedPositive = 0.0d;
			double accumulatedNegative = 0.0d;

			for (int i = 0; i < m_Layer.Categories.Count; i++)
			{
				Dimension oCategory = m_Layer.Categories[i];
				for (int j = 0; j < m_Layer.SeriesList.Count; j++)
				{
					Dimension series = m_Layer.SeriesList[j];
					
					// Same category-major index that UpdateRegion used to fill the list.
					ElementRegion region = m_oElementRegions[i * m_Layer.SeriesList.Count + j];

					// A NaN value skips both the column and its label for this pair.
					double dataPoint = m_Layer.Data[oCategory.Index, series.Index];

					//data point is not NaN -> draw the element
					if (!Double.IsNaN(dataPoint))
					{
						//CoulmnChart
						if (m_Layer.ChartType == ChartType.Column)
						{
							// Caps the value at CalculatedMax, but only when that maximum is
							// positive.
							dataPoint = dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMax && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0 ? m_Layer.ScaleAndGrid.Scale.CalculatedMax : dataPoint;
							// Raises the value to NegativeMin when a NegativeMin is set and the
							// value lies below it.
							dataPoint = dataPoint < m_Layer.ScaleAndGrid.Scale.NegativeMin && m_Layer.ScaleAndGrid.Scale.NegativeMinPresent ? m_Layer.ScaleAndGrid.Scale.NegativeMin : dataPoint;

							// The height is measured from CalculatedMin, or from CalculatedMax
							// when the whole scale is negative. For example, min 0, value 40,
							// Height 400 and Scale 100 give 40 * 4 = 160 pixels.
							seriesSize.Height = ( m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0 ?  Math.Abs( dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax) : Math.Abs(dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMin)) * this.Height / m_Layer.Scale ;

							// A negative value hangs down from the baseline, so its top sits on
							// the baseline. A positive value's top sits one column height above
							// the baseline.
							elementOrigin.Y = dataPoint < 0 ?  this.Height + (m_Layer.LowScale * this.Height / m_Layer.Scale ) : this.Height + ( m_Layer.LowScale * this.Height / m_Layer.Scale ) - seriesSize.Height;
							
							// Series j is placed j column widths into the slot. With the numbers
							// above, category 1 and series 2 give xoffset 150 + 15 plus 2 * 40,
							// which is 245.
							elementOrigin.X = (j) * seriesSize.Width  + xoffset;

							// When the whole scale is negative, a nonzero value above
							// CalculatedMax gets zero height and is not arranged. With MinPresent
							// set, the value must also be above CalculatedMin.
							if (dataPoint != 0)
							{
								if( m_Layer.ScaleAndGrid.Scale.MinPresent )
								{
									if (dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMin  && m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0 &&  dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMax)
									{
										seriesSize.Height = 0;
									}
								}
								else if (m_Layer.ScaleAndGrid.Scale.CalculatedMax < 0 &&  dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMax)
								{
									seriesSize.Height = 0;
								}
							}
						}
						else // Stacked Column
						{
							//assign the x position of the element
							elementOrigin.X = (i + (1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2) * categoryWidth;

							// A positive Gap is shared between neighbouring segments. Each top
							// moves down by half the gap and each height shrinks by the full gap.
							// A Gap of zero or less gives no spacing.
							double spaceBetween = m_Chart.Layout.Element.Gap > 0 ? m_Chart.Layout.Element.Gap / 2: 0;
							double spaceBetweenMore = m_Chart.Layout.Element.Gap > 0 ? m_Chart.Layout.Element.Gap: 0;
							//negative value drawing
							if (dataPoint < 0)
							{
								// With a minimum set, a negative stacked value is added to the
								// other running total and gets no height, so it is not drawn.
								if (m_Layer.ScaleAndGrid.Scale.MinPresent)
								{
									accumulatedNegative += dataPoint;

									seriesSize.Height = 0;
								}
								else if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
								{
									// With a maximum set, a negative value is drawn only if the
									// stack total after adding it stays below CalculatedMax.
									// Otherwise it only updates the total.
									if (accumulatedPositive + dataPoint < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
									{
										if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent)
										{
											// The segment would cross NegativeMin. If the stack
											// already lies below that bound, nothing is drawn;
											// otherwise only the part above the bound is drawn.
											if (accumulatedPositive  + dataPoint < m_Layer.ScaleAndGrid.Scale.NegativeMin)
											{
												if (accumulatedPositive < m_Layer.ScaleAndGrid.Scale.NegativeMin)
												{
													accumulatedPositive += dataPoint;
													seriesSize.Height = 0;
												}
												else if (accumulatedPositive < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
												{
													accumulatedPositive += dataPoint;
													// Shortens the segment to the part between the old
													// total and NegativeMin. For example, old total -10,
													// value -30 and NegativeMin -25 give -|-10 - (-25)|
													// = -15.
													dataPoint = -Math.Abs(accumulatedPositive - dataPoint - m_Layer.ScaleAndGrid.Scale.NegativeMin);
													// dataPoint is negative, so the negative baseline
													// moves down by the segment's pixel height, and the
													// next negative segment starts below this one.
													yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

													seriesSize.Height = Math.Abs(dataPoint) * this.Height / m_Layer.Scale - spaceBetweenMore;
													// The top of the segment is the previous bottom,
													// shifted by half the axis width and half the gap.
													elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) * this.Height / m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;

												}
												else
												{
													accumulatedPositive += dataPoint;
													dataPoint = -Math.Abs(accumulatedPositive - dataPoint - m_Layer.ScaleAndGrid.Scale.NegativeMin);
													yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

													// Here the stack total was not below CalculatedMax
													// before this value was added, so the height is
													// taken as the distance between the value and
													// CalculatedMax.
													seriesSize.Height = Math.Abs(dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Height / m_Layer.Scale - spaceBetweenMore;
													elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Height / m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
												}
											}
											else if (accumulatedPositive < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
											{
												accumulatedPositive += dataPoint;

												yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

												seriesSize.Height = Math.Abs(dataPoint) *  this.Height / m_Layer.Scale - spaceBetweenMore;
												elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) *  this.Height / m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
											}
											else
											{
												accumulatedPositive += dataPoint;

												yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

												seriesSize.Height = Math.Abs(dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Height / m_Layer.Scale - spaceBetweenMore;
												elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax) * this.Height / m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
											}
										}
										else if (accumulatedPositive > m_Layer.ScaleAndGrid.Scale.CalculatedMax)
										{
											// The stack total is above CalculatedMax. The offset
											// still advances so later segments line up, but this
											// one gets zero height.
											accumulatedPositive += dataPoint;

											yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

											elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) * this.Height /m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2);
											seriesSize.Height = 0;
										}
										else
										{
											accumulatedPositive += dataPoint;

											yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

											seriesSize.Height = Math.Abs(dataPoint) *  this.Height / m_Layer.Scale - spaceBetweenMore;
											elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) *  this.Height / m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
										}
									}
									else
									{
										// The new total does not stay below CalculatedMax, so only
										// the running total is updated and nothing is drawn.
										accumulatedPositive += dataPoint;

										seriesSize.Height = 0;
									}
								}
								else if (m_Layer.ScaleAndGrid.Scale.NegativeMinPresent)
								{
									// Same NegativeMin clipping as above, used when no maximum is
									// set.
									if (accumulatedPositive + dataPoint < m_Layer.ScaleAndGrid.Scale.NegativeMin)
									{
										if (accumulatedPositive < m_Layer.ScaleAndGrid.Scale.NegativeMin)
										{
											accumulatedPositive += dataPoint;
											seriesSize.Height = 0;
										}
										else
										{
											accumulatedPositive += dataPoint;
											dataPoint = -Math.Abs(accumulatedPositive - dataPoint - m_Layer.ScaleAndGrid.Scale.NegativeMin);
											yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

											seriesSize.Height = Math.Abs(dataPoint) *  this.Height /m_Layer.Scale - spaceBetweenMore;
											elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) *  this.Height /m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
										}
									}
									else
									{
										accumulatedPositive += dataPoint;

										yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;

										seriesSize.Height = Math.Abs(dataPoint) * this.Height /m_Layer.Scale - spaceBetweenMore;
										elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) *  this.Height /m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
									}
								}
								else
								{
									// With no bounds set, negative segments simply stack downward
									// from the baseline.
									accumulatedPositive += dataPoint;

									yoffsetNegative -= dataPoint * this.Height / m_Layer.Scale;




									seriesSize.Height = Math.Abs(dataPoint) *  this.Height /m_Layer.Scale - spaceBetweenMore;
									elementOrigin.Y = yoffsetNegative - Math.Abs(dataPoint) *  this.Height /m_Layer.Scale + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;

								}
							}
							else //positive value
							{
								// With a maximum set, positive values are clipped so that the
								// positive stack never rises past CalculatedMax.
								if (m_Layer.ScaleAndGrid.Scale.MaxPresent)
								{
									if (accumulatedNegative < m_Layer.ScaleAndGrid.Scale.CalculatedMax)
									{
										dataPoint = dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMax ? m_Layer.ScaleAndGrid.Scale.CalculatedMax : dataPoint;

										if (accumulatedNegative + dataPoint > m_Layer.ScaleAndGrid.Scale.CalculatedMax)
										{
											// Trims the part above the maximum. For example, max
											// 100, running total 70 and value 50 give 50 - (120 -
											// 100) = 30.
											dataPoint -= accumulatedNegative + dataPoint - m_Layer.ScaleAndGrid.Scale.CalculatedMax;
										}

										// When the stack is already above CalculatedMin, the whole
										// value is drawn.
										if (accumulatedNegative > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
										{
											accumulatedNegative += dataPoint;
											// The positive baseline moves up by the segment
											// height, so the segment's top becomes the baseline
											// for the next positive value.
											yoffsetPositive -= Math.Abs(dataPoint) * this.Height / m_Layer.Scale;

											seriesSize.Height = dataPoint * this.Height / m_Layer.Scale - spaceBetweenMore;
											elementOrigin.Y = yoffsetPositive + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;

										}
										else
										{
											accumulatedNegative += dataPoint;

											if (accumulatedNegative > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
											{
												// The stack was at or below the minimum, so only the
												// part that rises above CalculatedMin is drawn. For
												// example, min 20, old total 5 and value 30 give a
												// new total of 35, and 15 units are drawn.
												yoffsetPositive -= Math.Abs(accumulatedNegative - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Height / m_Layer.Scale;
												seriesSize.Height = Math.Abs(accumulatedNegative - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Height / m_Layer.Scale - spaceBetweenMore;
												elementOrigin.Y = yoffsetPositive + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
											}
											else
											{
												seriesSize.Height = 0;
											}
										}
									}
									else
									{
										// The stack already reached CalculatedMax, so this value
										// gets zero height.
										seriesSize.Height = 0;
									}
								}
								else
								{
									// Same minimum handling as above, without the cap at the
									// maximum.
									if (accumulatedNegative > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
									{
										accumulatedNegative += dataPoint;
										yoffsetPositive -= Math.Abs(dataPoint) * this.Height / m_Layer.Scale;

										seriesSize.Height = dataPoint * this.Height / m_Layer.Scale - spaceBetweenMore;
										elementOrigin.Y = yoffsetPositive + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;

									}
									else
									{
										accumulatedNegative += dataPoint;

										if (accumulatedNegative > m_Layer.ScaleAndGrid.Scale.CalculatedMin)
										{
											yoffsetPositive -= Math.Abs(accumulatedNegative - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Height / m_Layer.Scale;
											seriesSize.Height = Math.Abs(accumulatedNegative - m_Layer.ScaleAndGrid.Scale.CalculatedMin) * this.Height / m_Layer.Scale - spaceBetweenMore;
											elementOrigin.Y = yoffsetPositive + (m_Layer.ScaleAndGrid.AxisWidth / 2) + spaceBetween;
										}
										else
										{
											seriesSize.Height = 0;
										}
									}
								}
							}
						}

						//only draw a rectangle if the height is greater than zero
						if (seriesSize.Height > 0)
						{
							//set width of element regions
							region.Width = seriesSize.Width;
							// Segments with zero or negative height are never arranged, so hidden
							// or clipped values take no space.
							region.Height = seriesSize.Height;

							//do the the actual arranging of my element region
							region.Arrange(new Rect(elementOrigin, seriesSize));

							// canvas arranging needed to position the element region on the chart
							Canvas.SetLeft(region, elementOrigin.X);
							// The region lives on a Canvas, so besides Arrange it needs Left and
							// Top set to show at elementOrigin.
							Canvas.SetTop(region, elementOrigin.Y);
						}

						// Uses the same flags as UpdateRegion, so the label list is present
						// whenever it is read here.
						if (this.m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
						{
							LabelRegion oLabelRegion = m_oElementLabels[i * m_Layer.SeriesList.Count + j];

							// The label is fitted into the column's own rectangle, so a
							// zero-height column gives its label a zero-height area.
							Size area = new Size(seriesSize.Width, seriesSize.Height);

							// When a shadow is shown, each side shrinks by the shadow depth, but
							// only if that side is larger than the depth.
							if ( m_Chart.Layout.Element.ShowShadow || series.Fill.ShowShadow )
							{
								if (area.Width > series.Fill.ShadowDepth)
								{
									area.Width -= series.Fill.ShadowDepth;
								}

								if (area.Height > series.Fill.ShadowDepth)
								{
									area.Height -= series.Fill.ShadowDepth;
								}
							}

							// ShowLabel is indexed by the Original dimension's Index when one
							// exists, and by the dimension's own Index otherwise.
							int oCatIndex = oCategory.Original != null ? oCategory.Original.Index : oCategory.Index;
							int oSerIndex = series.Original != null ? series.Original.Index : series.Index;

							this.ArrangeElementLabel( this.m_Chart.Data.ShowLabel[oCatIndex,oSerIndex], oLabelRegion, elementOrigin, area, m_Chart.Layout.Element.ElementLabel.Rotation);
						}
					}
				}

				// Moves the side-by-side column group to the next category slot.
				xoffset += categoryWidth;

				// Both baselines and both running totals are reset so that each category starts a
				// fresh stack.
				yoffsetPositive = ((this.Height + ( m_Layer.LowScale * this.Height / m_Layer.Scale ) - (m_Layer.ScaleAndGrid.AxisWidth / 2)));
				yoffsetNegative = ((this.Height + ( m_Layer.LowScale * this.Height / m_Layer.Scale ) - (m_Layer.ScaleAndGrid.AxisWidth / 2)));
				accumulatedNegative = 0;
				accumulatedPositive = 0;
			}
		}

		/// <summary>
		/// Renders the chart and draws the zero line when the scale crosses zero.
		/// </summary>
		protected override void OnRender(System.Windows.Media.DrawingContext dc)
		{
			base.OnRender(dc);

			// The zero line is drawn only when there is at least one series and the scale runs
			// from below zero to above zero.
			if (m_Layer.SeriesList.Count > 0 && m_Layer.LowScale < 0 && m_Layer.ScaleAndGrid.Scale.CalculatedMax > 0 )
			{
				DrawZeroLine(dc);
			}

		}
	}
}
