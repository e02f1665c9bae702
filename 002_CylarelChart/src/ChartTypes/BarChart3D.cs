/*
 * Draws horizontal 3D bars by turning each non-NaN value of every category and series into a box
 * through CreateBox, with its X length set by the value, its Y position set by the category slot,
 * and its Z position set by the series when the chart is clustered. The Bar3D type clamps each
 * value to the scale and draws it from a scale edge. Every other type stacks the values, keeping
 * separate running negative and positive totals and end positions per category, which are reset
 * before the next category. Element labels are added once all boxes exist.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Displays 3d horizontal bar chart or stacked bar chart
	/// </summary>
	internal class BarChart3D : ChartBase3D
	{
		public BarChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer)
		{
		}

		/// <summary>
		/// Render the Bar Chart
		/// </summary>
		public override void Render()
		{
			// With no series nothing is drawn, and the method returns before creating boxes or
			// labels.
			if(m_oLayer.SeriesList.Count <= 0)
				return;
			double oTextExtrusion = m_Chart.Layout.Parameters3D.TextExtrusion;
			double oDistance = m_Chart.Layout.Parameters3D.Distance;
			double oDepth = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
			double oWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
			double oHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
			// Z extent of the box. Clustered with Depth 10, Distance 5, 3 series and BoxHeight 20
			// gives (10+5)*3+20 = 65. Unclustered it gives 10+5+20 = 35.
			double oTotalBoxZ = (m_Chart.Layout.Parameters3D.Clustered ?
				(m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count :
				m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)
				 + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
			double oBoxAdvance = oDepth/2; 
			double oBoxAltura = oHeight/2;
			double oBoxAncho = oWidth/2;
			double oBoxZMedia = oTotalBoxZ/2;

			// Get dimentions
			double oHOffset = oHeight/m_oLayer.Categories.Count;	// height of drawing area / number of categories
			// Small gap added per slot between neighbouring bars of one category when Bar3D is not
			// clustered.
			double oColAdvance = 0.001;
			double oCalculatedWidth;
			// Stacked bars and clustered bars each fill MaxWidth of a category slot. Unclustered
			// side-by-side bars split the slot by series count. With height 300, 3 categories,
			// MaxWidth 0.8 and 3 series, oHOffset is 100, giving a bar width of 80, or 26.67 when
			// split.
			if(Layouts.Layout.TypeIsStackedChart(m_oLayer.ChartType))
				oCalculatedWidth = oHOffset * m_Chart.Layout.ChartSpecific.Column.MaxWidth;
			else
			{
				if(m_Chart.Layout.Parameters3D.Clustered)
					oCalculatedWidth = oHOffset * m_Chart.Layout.ChartSpecific.Column.MaxWidth;
				else
					oCalculatedWidth = (oHOffset/m_oLayer.SeriesList.Count)*m_Chart.Layout.ChartSpecific.Column.MaxWidth;
			}
				
			// Scene units per data unit along X, using the width left after the depth. Width 500,
			// depth 20 and Scale 96 give 5.
			double oScaleChart = (oWidth - oDepth)/m_oLayer.Scale;
			// Starting Z offset that centres clustered series around zero. With 3 series, Depth 10
			// and Distance 5 it is -15, so series indexes 0, 1 and 2 land at -15, 0 and 15.
			double oSeriesHOffset = (m_Chart.Layout.Parameters3D.Clustered ? (-(m_Chart.Layout.Parameters3D.Depth + oDistance) * (m_Chart.Layout.SeriesList.Count - 1)/2) : 0);
			// Top margin inside the current category slot: half of the unused slot fraction. A
			// slot of 100 with MaxWidth 0.8 gives 10. It grows by one slot per category.
			double oAux = oHOffset * ((1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2);
			double oServicePointX = oDepth/2;
			// Starting X for the positive stack, shifted left by LowScale in scene units. The
			// negative stack starts from the same point.
			double oServicePointXPos = oServicePointX - m_oLayer.LowScale * oScaleChart;
			double oServicePointXPosBar = oServicePointX - m_oLayer.LowScale * oScaleChart;
			double oDataBarXNeg = 0;
			double oDataBarXPos = 0;
			for(int i=0; i < m_oLayer.Categories.Count; i++)
			{
				Dimension oDim = m_oLayer.Categories[i];
				for(int j=0; j< m_oLayer.SeriesList.Count; j++)
				{
					// Bar3D gives series j the slot counted from the end, so series 0 takes the
					// last slot in its category.
					int iIndex = (m_oLayer.ChartType == ChartType.Bar3D ? m_oLayer.SeriesList.Count - 1 - j : j);
					Dimension oSer = m_oLayer.SeriesList[j];
					// Data is indexed by the Index of the category and series, not by loop
					// position.
					double data = m_oLayer.Data[oDim.Index,oSer.Index];
					if(!double.IsNaN(data))
					{
						Fill oFill = oSer.Fill;
						// Z translation of the box. When clustered, each series is pushed by
						// Depth+Distance times its Index from the centred start; otherwise it is
						// zero.
						double oSerModel = oSeriesHOffset + (m_Chart.Layout.Parameters3D.Clustered ? m_Chart.Layout.Parameters3D.Depth+oDistance : 0)*oSer.Index;
						// Keeps the unclamped value, which goes to CreateBox while data may be
						// clamped or trimmed below.
						double oDato = data;
						if(m_oLayer.ChartType == ChartType.Bar3D)
						{
							// Clamps to CalculatedMax only when that maximum is positive, and to
							// NegativeMin only when one is present.
							data = ((data > m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax > 0)? m_oLayer.ScaleAndGrid.Scale.CalculatedMax : data);
							data = data < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent ? m_oLayer.ScaleAndGrid.Scale.NegativeMin : data;
							double oScaleChartXPos = oServicePointX - (m_oLayer.LowScale + m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
							// Y centre of the bar, shifted by half the drawing height so the plot
							// is centred on zero. Unclustered, slot iIndex adds
							// iIndex*(width+0.001).
							double oDynHOffset = (m_Chart.Layout.Parameters3D.Clustered ? oAux : iIndex*(oCalculatedWidth+oColAdvance) + oAux) + (oCalculatedWidth/2) - oBoxAltura;
							// Zero values produce no box.
							if(data != 0)
							{
								// With a minimum present, a bar is drawn only above CalculatedMin.
								// When the maximum is negative, the value must also be below
								// CalculatedMax.
								if(m_oLayer.ScaleAndGrid.Scale.MinPresent)
								{
									if(data > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
									{
										if(m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0)
										{
											if(data < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
											{
												double width = (data - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
												CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oScaleChartXPos + (width < 0? width : 0), oDynHOffset, oSerModel), oDato, oDim, oSer);
											}
										}
										else{	
											// For a non-negative maximum the bar starts at oDepth
											// rather than at the scale-based position.
											oScaleChartXPos = oDepth;
											double width = (data - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
											CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oScaleChartXPos + (width < 0 ? width : 0), oDynHOffset, oSerModel), oDato, oDim, oSer);
										}
									}
								}else if(m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0){
									if(data < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
									{
										// No minimum and a negative maximum: the bar is anchored
										// at the right edge, and its negative width shifts the box
										// leftward from there.
										oScaleChartXPos = oWidth - oDepth/2;
										double width = (data - m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * oScaleChart;
										CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oScaleChartXPos + (width < 0? width : 0), oDynHOffset, oSerModel), oDato, oDim, oSer);
									}
								}else{
									// A negative width moves the translation left by that width,
									// so the box always has a positive size and ends at the start
									// point.
									double width = (data - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
									CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oScaleChartXPos + (width < 0 ? width : 0), oDynHOffset, oSerModel), oDato, oDim, oSer);
								}
							}
						}else{	
							// Stacked segments of one category share a single vertical position.
							double oDynHOffset = oAux + (oCalculatedWidth/2) - oBoxAltura;
							double oModelo3D = 0;
							double oServiceOffset = 0;
							// Gap percent halved and scaled. Gap 10 gives 0.05, which shortens
							// each segment: it is added to negative widths and subtracted from
							// positive ones.
							double oSpace = (this.m_Chart.Layout.Element.Gap > 0 ? this.m_Chart.Layout.Element.Gap : 0d)/200;
							// Negative values build a separate stack leftward from the shared
							// start, tracked by oDataBarXNeg and oServicePointXPosBar.
							if(data < 0)
							{
								if(m_oLayer.ScaleAndGrid.Scale.MinPresent)
								{
									// With a minimum present, negative values are only accumulated
									// and never drawn.
									oDataBarXNeg += data;
								}else{
									if(m_oLayer.ScaleAndGrid.Scale.MaxPresent)
									{
										// A segment is drawn only once the running negative total
										// would go below CalculatedMax; otherwise the value is
										// just accumulated.
										if(oDataBarXNeg + data < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
										{
											if(m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
											{	
												// The stack crosses NegativeMin here, so only the
												// part down to NegativeMin is drawn. For a previous
												// total of -3, data -4 and NegativeMin -5, the total
												// becomes -7 and data becomes -|(-7+4)+5| = -2.
												if(oDataBarXNeg + data < m_oLayer.ScaleAndGrid.Scale.NegativeMin)
												{
													// Once the stack is already past NegativeMin, later
													// values are only accumulated.
													if(oDataBarXNeg < m_oLayer.ScaleAndGrid.Scale.NegativeMin)
														oDataBarXNeg += data;
													else if(oDataBarXNeg < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
													{
														oDataBarXNeg += data;
														data = -Math.Abs(oDataBarXNeg - data - m_oLayer.ScaleAndGrid.Scale.NegativeMin);
														double width = data * oScaleChart;
														oServicePointXPosBar += width;
														oModelo3D = oServicePointXPosBar + oServiceOffset;
														width += oSpace;
														// Width is negative at this point, so the box is
														// translated to the new left end without
														// subtraction.
														CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
													}else
													{
														oDataBarXNeg += data;
														data = -Math.Abs(oDataBarXNeg - data - m_oLayer.ScaleAndGrid.Scale.NegativeMin);
														oServicePointXPosBar += data * oScaleChart;
														oModelo3D = oServicePointXPosBar - Math.Abs(data - m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * oScaleChart + oServiceOffset;
														double width = (data - m_oLayer.ScaleAndGrid.Scale.CalculatedMax) * oScaleChart;
														width += oSpace;
														CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
													}
												}else{
													if(oDataBarXNeg < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
													{
														oDataBarXNeg += data;
														double width = (data) * oScaleChart;
														oServicePointXPosBar +=  width;
														oModelo3D = oServicePointXPosBar + oServiceOffset;
														width += oSpace;
														CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
													}else
													{
														oDataBarXNeg += data;
														// The drawn length becomes |CalculatedMax - data|,
														// and the start point first moves by CalculatedMax
														// in scene units.
														data = -Math.Abs(m_oLayer.ScaleAndGrid.Scale.CalculatedMax - data);
														double width = (data) * oScaleChart;
														oServicePointXPosBar += m_oLayer.ScaleAndGrid.Scale.CalculatedMax * oScaleChart + width;
														oModelo3D = oServicePointXPosBar + oServiceOffset;
														width += oSpace;
														CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
													}
												}
											}else
											{
												// While the previous total is still above
												// CalculatedMax, the end position advances but no
												// box is drawn.
												if(oDataBarXNeg > m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
												{	
													oDataBarXNeg += data;
													oServicePointXPosBar += data * oScaleChart;
													oModelo3D = oServicePointXPosBar - Math.Abs(data) * oScaleChart;
												}else
												{
													oDataBarXNeg += data;
													double width = (data) * oScaleChart;
													oServicePointXPosBar += width;
													oModelo3D = oServicePointXPosBar + oServiceOffset;
													width += oSpace;
													CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
												}
											}
										}else{
											oDataBarXNeg += data;
										}
									}else{
										// Without a maximum, only NegativeMin, when present,
										// limits the negative stack, using the same trimming as
										// above.
										if(m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent)
										{
											if(oDataBarXNeg + data < m_oLayer.ScaleAndGrid.Scale.NegativeMin)
											{
												if(oDataBarXNeg < m_oLayer.ScaleAndGrid.Scale.NegativeMin)
													oDataBarXNeg += data;
												else{
													oDataBarXNeg += data;
													data = -Math.Abs(oDataBarXNeg - data - m_oLayer.ScaleAndGrid.Scale.NegativeMin);
													double width = data * oScaleChart;
													oServicePointXPosBar += width;
													oModelo3D = oServicePointXPosBar + oServiceOffset;
													width += oSpace;
													CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
												}
											}else{
												oDataBarXNeg += data;
												double width = (data) * oScaleChart;
												oServicePointXPosBar += width;
												oModelo3D = oServicePointXPosBar + oServiceOffset;
												width += oSpace;
												CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
											}
										}else
										{
											oDataBarXNeg += data;
											double width = (data) * oScaleChart;
											oServicePointXPosBar += width;
											oModelo3D = oServicePointXPosBar + oServiceOffset;
											width += oSpace;
											CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
										}
									}
								}
							}
							else if(data != 0)
							{
								// With a maximum present, positive segments are drawn only while
								// the running total is below CalculatedMax, trimmed so the stack
								// ends there. For CalculatedMax 10, a total of 7 and data 5, 7+5
								// exceeds 10, so data becomes 5-2 = 3.
								if(m_oLayer.ScaleAndGrid.Scale.MaxPresent)
								{
									if(oDataBarXPos < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
									{
										data = (data > m_oLayer.ScaleAndGrid.Scale.CalculatedMax)? m_oLayer.ScaleAndGrid.Scale.CalculatedMax : data;
										if(oDataBarXPos + data > m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
										{
											data -= oDataBarXPos + data - m_oLayer.ScaleAndGrid.Scale.CalculatedMax;
										}
										// Once the stack is past CalculatedMin, the whole segment
										// is drawn. Otherwise only the part above CalculatedMin is
										// drawn: a minimum of 2, a total of 0 and data 5 give a
										// width of (5-2)*oScaleChart.
										if(oDataBarXPos > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
										{
											oDataBarXPos += data;
											double width = data * oScaleChart;
											oServicePointXPos += width;
											oModelo3D = oServicePointXPos + oServiceOffset;
											width -= oSpace;
											// A positive width is subtracted, so the box spans
											// from the previous end to the new end of the stack.
											CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
										}else{
											oDataBarXPos += data;
											if(oDataBarXPos > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
											{
												double width = (oDataBarXPos - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
												oServicePointXPos += width;
												oModelo3D = oServicePointXPos + oServiceOffset;
												width -= oSpace;
												CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
											}
										}
									}
								}else{
									// Without a maximum, the positive stack is limited only by
									// CalculatedMin, as in the branch above.
									if(oDataBarXPos > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
									{
										oDataBarXPos += data;
										double width = data * oScaleChart;
										oServicePointXPos += width;
										oModelo3D = oServicePointXPos + oServiceOffset;
										width -= oSpace;
										CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
									}else{
										oDataBarXPos += data;
										if(oDataBarXPos > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
										{
											double width = (oDataBarXPos - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * oScaleChart;
											oServicePointXPos += width;
											oModelo3D = oServicePointXPos + oServiceOffset;
											width -= oSpace;
											CreateBox(oCalculatedWidth, Math.Abs(width), m_Chart.Layout.Parameters3D.Depth, oFill, new TranslateTransform3D(oModelo3D-(width>0?width:(0)), oDynHOffset, oSerModel), oDato, oDim, oSer);
										}
									}
								}
							}
						}
					}
				}
				// Moves to the next category slot and resets both stacks, so totals never carry
				// across categories.
				oAux += oHOffset;
				oServicePointXPos = oServicePointX - m_oLayer.LowScale * oScaleChart;
				oServicePointXPosBar = oServicePointX - m_oLayer.LowScale * oScaleChart;
				oDataBarXNeg = 0;
				oDataBarXPos = 0;
			}
			// Runs after all boxes are created, once per render.
			AddElementLabels();
		}
	}
}
