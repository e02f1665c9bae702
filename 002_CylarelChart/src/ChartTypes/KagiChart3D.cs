using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Data;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;


namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// The Kagi chart is similar to a line chart. 
	/// It is used for Timing Entries, and the Exit decision
	/// for stock purchases (for some Stock investors). In a Kagi Chart, 
	/// a thin straight line indicates that the price at a given moment is
	/// lower than the price at the given moment more than the time of trade before.
	/// A thick line indicates that the price at the given moment is much higher
	/// than what it was the preceeding moment. A Shoulder is the result of a trade
	/// just before the movement. A waist is the result of trade at the beginning of
	/// a movement.
	/// </summary>
	internal class KagiChart3D:ChartBase3D
	{
		#region Ctor
		/// <summary>
		/// Constructs a new instance of the KagiChart3D class.
		/// </summary>
		/// <param name="aoLicense">The license the class is used with.</param>
		/// <param name="aoChart">The chart the class is used with.</param>
		/// <param name="aoLayer">The layer the class is used with.</param>
		public KagiChart3D(License aoLicense,Layouts.Chart aoChart,Layer aoLayer):base(aoLicense,aoChart,aoLayer){}
		#endregion
		
		// array of points created for the kagi lines
		private Point3D?[,] m_oaLinePoints;

		#region Render
		/// <summary>
		/// Renders the chart.
		/// </summary>
		public override void Render()
		{
			// ensure we have at least one series to render
			if (m_oLayer.SeriesList.Count > 0)
			{
				// get the extrusion value in order to get the margin
				double textClearance = m_Chart.Layout.Parameters3D.TextExtrusion;
				// get the margin in order to calculate the coordinates well
				double margin = m_Chart.Layout.Parameters3D.Distance;
				// get the depth of the box
				double boxDepth = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
				// get the width of the chart
				double width = m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
				// get the height of the chart
				double height = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
				// calculate depth for chart
				double depth = (m_Chart.Layout.Parameters3D.Clustered
				                ? (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)*m_Chart.Layout.SeriesList.Count
				                : m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
				// calculate the left left of the chart
				double left = (boxDepth / 2) - (width / 2);
				// calculate the down of the chart
				double down =  - (height / 2);
				// calculate the back of the chart
				double back = - (depth / 2);
				// calculate the width of the columns
				double columnWidth = (width - boxDepth)/m_oLayer.Categories.Count;
				// calculate start position if the chart is clustered
				double start = m_Chart.Layout.Parameters3D.Clustered ? -((m_Chart.Layout.Parameters3D.Depth+margin)*(m_Chart.Layout.SeriesList.Count-1))/2:0;
				// calculate depth of series
				double seriesDepth = m_Chart.Layout.Parameters3D.Depth / m_oLayer.SeriesList.Count;

				// get the width of the line
				double lineWidth = m_Chart.Layout.ChartSpecific.Kagi.LineWidth/200;
				
				// prepare line points array
				m_oaLinePoints = PrepareLinePoints(new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width,m_Chart.Layout.Parameters3D.CoordinatePlane.Height),start);
				Kagi oKagi = m_Chart.Layout.ChartSpecific.Kagi;
				// go through all series
				for (int seriesIndex = 0;seriesIndex<m_oLayer.SeriesList.Count;seriesIndex++)
				{
					// get the series of the series list in order to achieve the original series
					Dimension originalSeries = GetSeriesByIndex(seriesIndex);

					// get the value of the first data point
					double value = m_oLayer.Data[0,originalSeries.Index];
					// value as already plotted
					double plottedValue = double.NaN;
					// previous value as already plotted
					double plottedPreviousValue = double.NaN;
					// last point of line as already plotted
					Point3D lastLinePoint = new Point3D(0,0,0);
					// last point of line as already plotted before last point
					Point3D lastLinePreviousPoint = new Point3D(0,0,0);
					// value used for drawing shoulder or waist or small line
					int waist = m_oLayer.Categories.Count > 1 && m_oLayer.Data[0,originalSeries.Index] > m_oLayer.Data[1,originalSeries.Index]?-1:1;
					// color of line
					Color color = waist<0?oKagi.ThinColor:oKagi.ThickColor;
					// fill for shape
					Fill shapeFill = new Fill(null,null);
					// One Fill is reused for every box and marker of this series; its brush colour
					// is switched whenever the Kagi direction turns thin or thick.
					shapeFill.Brush.Color = color;
					// flag indicating if we should create a series line
					bool createSeriesLine = true;
					// calculate series depth value
					double zCoordinate = start+(m_Chart.Layout.Parameters3D.Clustered ? (m_Chart.Layout.Parameters3D.Depth+margin):0)*originalSeries.Index;
					// go through all categories
					double posNeg;
					// Starts at 1 because each pass joins the previous category's point to the
					// current one.
					for (int categoryIndex = 1;categoryIndex<m_oLayer.Categories.Count;categoryIndex++)
					{
						// get the series of the categories list
						Dimension category = m_oLayer.Categories[categoryIndex];
						// get the original value
						posNeg = m_oLayer.Data[category.Index,originalSeries.Index];
						// limit the value according to the minimum and maximum values
						posNeg = posNeg >= m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0?m_oLayer.ScaleAndGrid.Scale.CalculatedMax:posNeg;
						// The lower clamp applies only when a minimum is set, just as the upper
						// clamp above applies only when the maximum is not negative.
						posNeg = posNeg < m_oLayer.ScaleAndGrid.Scale.CalculatedMin && m_oLayer.ScaleAndGrid.Scale.MinPresent?m_oLayer.ScaleAndGrid.Scale.CalculatedMin:posNeg;
						// Runs after the CalculatedMin clamp, so it only changes the value when
						// NegativeMin is the higher bound. Example: -50 with CalculatedMin -20 and
						// NegativeMin -10 ends at -10.
						posNeg = posNeg < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent?m_oLayer.ScaleAndGrid.Scale.NegativeMin:posNeg;
						// skip the step when either category has no point in this series
						if (!m_oaLinePoints[categoryIndex-1,seriesIndex].HasValue || !m_oaLinePoints[categoryIndex,seriesIndex].HasValue)
							continue;
						// get the points for the previous and current category in this series
						Point3D point1 = m_oaLinePoints[categoryIndex-1,seriesIndex].Value;
						// Value needs a point for both categories in this pass; empty slots
						// are skipped above.
						Point3D point2 = m_oaLinePoints[categoryIndex,seriesIndex].Value;
						
						// determine the new value
						int lastWaist = waist;
						waist = value>posNeg?-1:1;
						
						// if the value is waist
						if (waist==-1)
						{
							// A fall below the lower end of the last rise breaks the run, and
							// the line is thin from that level on.
							if (!double.IsNaN(plottedPreviousValue) && posNeg<plottedPreviousValue)
							{
								// Horizontal step at the previous level. The extra lineWidth lets
								// the box reach half a line past each end so the corners close.
								// Example: X from 1 to 3 with lineWidth 0.05 gives a width of 2.05
								// centred at 2.
								Box3D shape = new Box3D(point2.X-point1.X+lineWidth,lineWidth,m_Chart.Layout.Parameters3D.Depth);
								Transform3DGroup transformGroup = new Transform3DGroup();
								transformGroup.Children.Add(new TranslateTransform3D((point1.X + point2.X)/2,point1.Y,zCoordinate));
								m_ObjectManager.AddObject(shape,shapeFill,m_Chart.Layout.Parameters3D.Material,transformGroup);
								
								// Vertical part down to the old low, still in the old colour.
								shape = new Box3D(lineWidth,Math.Abs(lastLinePreviousPoint.Y-point1.Y)+lineWidth,m_Chart.Layout.Parameters3D.Depth);
								transformGroup = new Transform3DGroup();
								transformGroup.Children.Add(new TranslateTransform3D(point2.X,(point1.Y + lastLinePreviousPoint.Y)/2,zCoordinate));
								m_ObjectManager.AddObject(shape,shapeFill,m_Chart.Layout.Parameters3D.Material,transformGroup);
								
								// The common vertical below then starts at the old low, so only
								// the part beyond it gets the thin colour.
								point1 = new Point3D(point2.X,lastLinePreviousPoint.Y,point2.Z);
								color = oKagi.ThinColor;
								shapeFill.Brush.Color = color;
								// The horizontal is already drawn at the old level; drawing it
								// again from the moved point1 would put it at the wrong height.
								createSeriesLine = false;
							}
							if (!double.IsNaN(value) && (lastWaist != -1 || double.IsNaN(plottedValue)))
							{
								// plottedValue and lastLinePoint hold the upper end of the last
								// rise, set where a fall starts; plottedPreviousValue and
								// lastLinePreviousPoint the lower end of the last fall, set where
								// a rise starts. Further steps the same way keep both. Comparisons
								// with NaN are false, so a NaN value takes the rising branch and
								// these are left unchanged.
								plottedValue = value;
								lastLinePoint = m_oaLinePoints[categoryIndex-1,seriesIndex].Value;
							}
						}
						else
						{
							// Mirror case: a rise above the upper end of the last rise switches
							// to the thick colour.
							if (!double.IsNaN(plottedValue) && posNeg>plottedValue)
							{
								Box3D shape = new Box3D(point2.X-point1.X+lineWidth,lineWidth,m_Chart.Layout.Parameters3D.Depth);
								Transform3DGroup transformGroup = new Transform3DGroup();
								transformGroup.Children.Add(new TranslateTransform3D((point1.X + point2.X)/2,point1.Y,zCoordinate));
								m_ObjectManager.AddObject(shape,shapeFill,m_Chart.Layout.Parameters3D.Material,transformGroup);
								
								// Vertical part up to the old high in the old colour; point1 then
								// moves there so the rest of the rise is thick.
								shape = new Box3D(lineWidth,Math.Abs(lastLinePoint.Y-point1.Y)+lineWidth,m_Chart.Layout.Parameters3D.Depth);
								transformGroup = new Transform3DGroup();
								transformGroup.Children.Add(new TranslateTransform3D(point2.X,(point1.Y + lastLinePoint.Y)/2,zCoordinate));
								m_ObjectManager.AddObject(shape,shapeFill,m_Chart.Layout.Parameters3D.Material,transformGroup);
								
								point1 = new Point3D(point2.X,lastLinePoint.Y,point2.Z);
								color = oKagi.ThickColor;
								shapeFill.Brush.Color = color;
								createSeriesLine = false;
							}
							if (!double.IsNaN(value) && (lastWaist != 1 || double.IsNaN(plottedPreviousValue)))
							{
								// Where a rise starts, the previous value is the lower end of
								// the last fall.
								plottedPreviousValue = value;
								lastLinePreviousPoint = m_oaLinePoints[categoryIndex-1,seriesIndex].Value;
							}
						}
						// Normal step: horizontal at the previous level, unless a break already
						// drew it.
						if (createSeriesLine)
						{
							Box3D shape = new Box3D(point2.X-point1.X+lineWidth,lineWidth,m_Chart.Layout.Parameters3D.Depth);
							Transform3DGroup transformGroup = new Transform3DGroup();
							transformGroup.Children.Add(new TranslateTransform3D((point1.X + point2.X)/2,point1.Y,zCoordinate));
							m_ObjectManager.AddObject(shape,shapeFill,m_Chart.Layout.Parameters3D.Material,transformGroup);
						}

						// create a vertical line between both points
						Box3D verticalShape = new Box3D(lineWidth,Math.Abs(point2.Y-point1.Y)+lineWidth,m_Chart.Layout.Parameters3D.Depth);
						// Vertical at the current category from the possibly moved point1 to
						// point2; the extra lineWidth covers both corners. Example: Y from 2 to 5
						// gives a box 3 + lineWidth high centred at 3.5.
						Transform3DGroup verticalTransformGroup = new Transform3DGroup();
						verticalTransformGroup.Children.Add(new TranslateTransform3D(point2.X,(point1.Y + point2.Y)/2,zCoordinate));
						m_ObjectManager.AddObject(verticalShape,shapeFill,m_Chart.Layout.Parameters3D.Material,verticalTransformGroup);
						createSeriesLine = true;
						// The next step compares against the clamped value.
						value = posNeg;
					}
					// plot the values
					value = m_oLayer.Data[0,originalSeries.Index];
					// The second pass only recomputes colours so markers and labels match the
					// line; the last-point trackers are not read there.
					plottedValue = double.NaN;
					plottedPreviousValue = double.NaN;
					// value used for drawing shoulder or waist or small line
					waist = m_oLayer.Categories.Count > 1 && m_oLayer.Data[0,originalSeries.Index] > m_oLayer.Data[1,originalSeries.Index]?-1:1;
					// color of line
					color = waist<0?oKagi.ThinColor:oKagi.ThickColor;
					// go through all categories
					for (int categoryIndex = 0;categoryIndex<m_oLayer.Categories.Count;categoryIndex++)
					{
						// make sure we have a point for the value
						if (m_oaLinePoints[categoryIndex,seriesIndex].HasValue)
						{
							// get the series of the categories list
							Dimension category = m_oLayer.Categories[categoryIndex];
							// get the original value
							posNeg = m_oLayer.Data[category.Index,originalSeries.Index];
							// determine the new value
							int lastWaist = waist;
							waist = value>posNeg?-1:1;

							// Same break rules as the drawing pass, without drawing. Category 0
							// compares the first value with itself and so takes the rising branch.
							if (waist==-1)
							{
								if (!double.IsNaN(plottedPreviousValue) && posNeg<plottedPreviousValue)
								{
									color = oKagi.ThinColor;
								}
								if (!double.IsNaN(value) && (lastWaist != -1 || double.IsNaN(plottedValue)))
								{
									plottedValue = value;
								}
							}
							else
							{
								if (!double.IsNaN(plottedValue) && posNeg>plottedValue)
								{
									color = oKagi.ThickColor;
								}
								if (!double.IsNaN(value) && (lastWaist != 1 || double.IsNaN(plottedPreviousValue)))
								{
									plottedPreviousValue = value;
								}
							}
							
							// make sure the original value is valid
							if (posNeg <= m_oLayer.ScaleAndGrid.Scale.CalculatedMax &&
							    posNeg >= (posNeg < 0 ? m_oLayer.ScaleAndGrid.Scale.NegativeMin : m_oLayer.ScaleAndGrid.Scale.CalculatedMin))
							{
								// get the point
								Point3D point = m_oaLinePoints[categoryIndex,seriesIndex].Value;

								// make sure the data point is valid
								if (!double.IsNaN(m_oLayer.Data[category.Index,originalSeries.Index]))
								{
									// plot data point
									int originalCategoryIndex = category.Original!=null?category.Original.Index:category.Index;
									// Visibility flags are indexed by the original category and
									// series when the dimension has one.
									int originalSeriesIndex = originalSeries.Original!=null?originalSeries.Original.Index:originalSeries.Index;
		
									if (m_Chart.Layout.ChartSpecific.Kagi.ShowDataPoints &&
									    m_Chart.Data.ShowDataPoint[originalCategoryIndex,originalSeriesIndex])
									{
										// The shared fill may still hold a later colour from the
										// drawing pass, so it is set to this category's colour
										// first.
										shapeFill.Brush.Color = color;
										CreateDataPoint(point,category,originalSeries,lineWidth*2,lineWidth,false,shapeFill);
									}
									
									//create element label
									if ((m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages) &&
									    m_Chart.Data.ShowLabel[originalCategoryIndex,originalSeriesIndex])
									{
										// get string value of the element
										string elementText = m_oLayer.CreateElementValue(m_oLayer.Data[category.Index,originalSeries.Index],category,originalSeries,null);
						
										// create the string
										Text3D elementLabel = new Text3D(new LabelRegion(m_License,m_Chart,m_Chart.Layout.Element.ElementLabel){Text = elementText});
										// get the size
										Size size = elementLabel.Size;
										// get the rotated size
										Size rotatedSize = LabelRegion.GetRotatedSize(size,m_Chart.Layout.Element.ElementLabel.Rotation);
										// create the transform
										Transform3DGroup shapeTransform = new Transform3DGroup();
										// Rotate the label about its own centre around the Z axis.
										shapeTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0,0,1), m_Chart.Layout.Element.ElementLabel.Rotation),new Point3D(size.Width / 2, size.Height / 2, 0)));
										// Shift so the rotated bounds start lineWidth right of the
										// point and the text is vertically centred. Example: a
										// width of 10 that rotates to a width of 4 spans 3 to 7,
										// so it moves by lineWidth - 3.
										shapeTransform.Children.Add(new TranslateTransform3D(lineWidth-(size.Width-rotatedSize.Width)/2, -size.Height / 2,0));
										// Half the series depth in front of the point, plus 0.0002
										// so the text does not share a plane with the box face and
										// z-fight.
										shapeTransform.Children.Add(new TranslateTransform3D(point.X,point.Y,point.Z+m_Chart.Layout.Parameters3D.Depth/2+0.0002));
										// add the alternative shape
										m_ObjectManager.AddObject(elementLabel, m_Chart.Layout.Parameters3D.Material, shapeTransform);
									}
								}
							}
							// set value to the original value
							value = posNeg;
						}
					}
				}
			}
		}
		#endregion
	}
}
