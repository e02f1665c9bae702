/*
 * Renders a layer as a 3D bubble chart. Render derives plane geometry and a radius range from the
 * 3D layout parameters, and gets bubble centers from PrepareLinePoints. It then creates one bubble
 * for each series and category cell that has a center, sized from its data value. When values or
 * percentages are shown and that cell's label flag is set, it adds a rotated 3D text label beside
 * the bubble.
 */
using System;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using System.Windows;

namespace Cylarel.Chart.ChartTypes
{
	internal class BubbleChart3D:ChartBase3D
	{
		/// <summary>
		/// Bubble centers indexed [category, series], refilled on each Render; a null entry means
		/// no bubble or label is drawn for that cell.
		/// </summary>
		private System.Nullable<System.Windows.Media.Media3D.Point3D>[,] m_oaLinePoints;

		public BubbleChart3D(License  aoLicense, Layouts.Chart aoChart, Layer aoLayer):base(aoLicense, aoChart, aoLayer)
		{

		}

		public override void Render()
		{
			if(m_oLayer.SeriesList.Count>0)
			{
				double lnTextWidth=(m_Chart.Layout.Parameters3D.TextExtrusion != 0)?0:11;

				double lnDistance=m_Chart.Layout.Parameters3D.Distance;
				double lnBoxThickness=m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;

				double lnPlaneWidth=m_Chart.Layout.Parameters3D.CoordinatePlane.Width;
				double lnPlaneHeight=m_Chart.Layout.Parameters3D.CoordinatePlane.Height;
				// When clustered, each series takes its own Depth+Distance slot along Z. For
				// example, Depth 10, Distance 2 and 3 series give 36, and then BoxHeight is added.
				double lnPlaneThickness=(m_Chart.Layout.Parameters3D.Clustered)?
					(m_Chart.Layout.Parameters3D.Depth+m_Chart.Layout.Parameters3D.Distance)*m_Chart.Layout.SeriesList.Count:
					m_Chart.Layout.Parameters3D.Depth+m_Chart.Layout.Parameters3D.Distance;
				
				lnPlaneThickness+=m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
                
				double lnBoxHalfHeight = lnBoxThickness / 2.0f;
				double lnPlaneHalfHeight = lnPlaneHeight / 2.0f;
				double lnPlaneHalfWidth = lnPlaneWidth / 2.0f;
				double lnPlaneHalfSize = lnPlaneThickness / 2.0f;

				double lnCategoryWidth=(lnPlaneWidth-lnBoxThickness)/m_oLayer.Categories.Count;
				double lnSeriesStart=(m_Chart.Layout.Parameters3D.Clustered)? -((m_Chart.Layout.Parameters3D.Depth+lnDistance)*(m_Chart.Layout.SeriesList.Count-1))/2.0f:0;
				double lnSeriesWidth=m_Chart.Layout.Parameters3D.Depth/m_oLayer.SeriesList.Count;
				double lnScale=lnPlaneHeight/m_oLayer.Scale;
				Bubble oBubble=m_Chart.Layout.ChartSpecific.Bubble;
				double lfMinRadius=oBubble.MinRadius/200.0f;
				double lfMaxRadius=oBubble.MaxRadius/200.0f;
				m_oaLinePoints = PrepareLinePoints(
					new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, m_Chart.Layout.Parameters3D.CoordinatePlane.Height),
					lnSeriesStart);

				int i; // Series index
				int j,jj; // Category index

				jj=m_oLayer.Categories.Count;

				Dimension oSeries;
				Dimension oCategory;

				for(i=0;i<m_oLayer.SeriesList.Count;i++)
				{
					oSeries=GetSeriesByIndex(i);
					System.Windows.Media.Brush oPen = ChartRegionDecorator.GetBrush(oSeries.Fill.Brush);
					if(!m_Chart.Layout.Parameters3D.Clustered  && !Cylarel.Chart.Layouts.Layout.TypeIsStackedChart(m_oLayer.ChartType))
					{
						lnSeriesWidth=(m_Chart.Layout.Parameters3D.Depth)/m_oLayer.SeriesList.Count;
					}
					else
					{
						lnSeriesWidth=m_Chart.Layout.Parameters3D.Depth;
					}
					
					// Uses the series' own Index rather than the loop counter to pick its Z slot.
					double lnBaseCenter=lnSeriesStart+((m_Chart.Layout.Parameters3D.Clustered)?(m_Chart.Layout.Parameters3D.Depth+lnDistance)*oSeries.Index:0);
					for(j=0;j<jj;j++)
					{
						oCategory = m_oLayer.Categories[j];

						if (m_oaLinePoints[j, i].HasValue)
						{
							double lnValue = m_oLayer.Data[oCategory.Index, oSeries.Index];
							// Linear interpolation between the minimum and maximum radius by where
							// the value sits on the layer scale. With radii 0.1 and 0.5 and a
							// value offset of half the Scale, the radius is 0.3.
							double lnRadius = lfMinRadius + (lfMaxRadius - lfMinRadius) * (lnValue - m_oLayer.LowScale - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) / (float)m_oLayer.Scale;
							System.Windows.Media.Media3D.Point3D oLinePoint = m_oaLinePoints[j, i].Value;
							// Replaces the Z from PrepareLinePoints with the series slot center,
							// so series in a cluster sit at separate depths.
							oLinePoint.Z = lnBaseCenter;
							CreateDataPoint(
								oLinePoint, oCategory, oSeries,
								lnRadius * 2, 0, false);

							// Display text
							if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
							{
								// The label flags are looked up by Original indices when a
								// dimension has one, while the data value still uses the current
								// indices.
								int iOriginalCategoryIndex = 
                                    (oCategory.Original != null) ? oCategory.Original.Index : oCategory.Index;
								int iOriginalSeriesIndex = 
                                    (oSeries.Original != null) ? oSeries.Original.Index : oSeries.Index;

								if(m_Chart.Data.ShowLabel[iOriginalCategoryIndex, iOriginalSeriesIndex]==true)
								{
									string strValue=m_oLayer.CreateElementValue(
										m_oLayer.Data[oCategory.Index, oSeries.Index], oCategory, oSeries, null);

									Cylarel.Chart.Drawing3D.Text3D textObject = new Cylarel.Chart.Drawing3D.Text3D(
										new LabelRegion(m_License, m_Chart,
											m_Chart.Layout.Element.ElementLabel)
										{ Text = strValue });

									Size textSize = textObject.Size;
									Size orientedSize = LabelRegion.GetRotatedSize(textSize, m_Chart.Layout.Element.ElementLabel.Rotation);


									// Rotation transformation
									System.Windows.Media.Media3D.Transform3DGroup transforms3DGroup = 
										new System.Windows.Media.Media3D.Transform3DGroup();

									// Puts the label one diameter to the right of the center,
									// corrected for the width change from rotation, and centers it
									// vertically on the point.
									double lnXPos = lnRadius * 2 - (textSize.Width - orientedSize.Width) / 2;
									double lnYPos = -textSize.Height / 2;

									// Order matters: the text is rotated about its own center
									// first, then offset beside the bubble, then moved to the
									// bubble position.
									transforms3DGroup.Children.Add(
                                        new System.Windows.Media.Media3D.RotateTransform3D(
                                            new System.Windows.Media.Media3D.AxisAngleRotation3D(
                                                new System.Windows.Media.Media3D.Vector3D(0, 0, 1),
												m_Chart.Layout.Element.ElementLabel.Rotation), 
                                                new System.Windows.Media.Media3D.Point3D(textSize.Width / 2, textSize.Height / 2, 0)));
									transforms3DGroup.Children.Add(
                                        new System.Windows.Media.Media3D.TranslateTransform3D(lnXPos, lnYPos, 0));
									// Places the label half the Depth plus a small margin in front
									// of the series center on Z.
									transforms3DGroup.Children.Add(
									    new System.Windows.Media.Media3D.TranslateTransform3D(
											oLinePoint.X, oLinePoint.Y,
											oLinePoint.Z + 
												m_Chart.Layout.Parameters3D.Depth / 2 + .0002));

									m_ObjectManager.AddObject(textObject, m_Chart.Layout.Parameters3D.Material, transforms3DGroup);
								}
							}
						}
					}
				}
			}
		}
	}
}
