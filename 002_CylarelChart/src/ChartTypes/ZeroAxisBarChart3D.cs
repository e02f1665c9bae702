/*
 * Draws a 3D bar chart for one layer. Render walks every category and the layer's series in pairs,
 * computing shared widths, offsets and a length per scale unit, then hands each data point to
 * DrawBar. DrawBar reads the value, clamps it to the scale, picks a start and length along the
 * value axis from the scale's flags, and calls CreateBox with a translation placing the bar.
 * Element labels are added after all bars.
 */
using System;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.ChartTypes
{
	#region ZeroAxisBarChart3D

	internal class ZeroAxisBarChart3D: ChartBase3D
	{
		public ZeroAxisBarChart3D(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Layer aoLayer) : base(aoLicense, aoChart, aoLayer) {}
		/// <summary>
		/// Nothing is drawn, and no labels are added, when the layer has no series.
		/// </summary>
		public override void Render()
		{
			int			   series , i;

			if ( m_oLayer.SeriesList.Count > 0 )
			{
				double dist = m_Chart.Layout.Parameters3D.Distance, fAxisHeight = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, fAxisWidth = m_Chart.Layout.Parameters3D.CoordinatePlane.Width, fAxisDepth = m_Chart.Layout.Parameters3D.CoordinatePlane.Height;


				double fHalfPlaneHeight	= fAxisHeight/2;
				
				double fHorizontalSpacing		= fAxisDepth/m_oLayer.Categories.Count;
				double fHeightTick				= 0.001f;
				double fBoxWidth;
				if(m_Chart.Layout.Parameters3D.Clustered)
				{
					fBoxWidth		= fHorizontalSpacing*m_Chart.Layout.ChartSpecific.Column.MaxWidth;
				}
				else
				{
					// Unclustered pairs sit side by side, one slot per pair, hence 2/count:
					// spacing 10, 4 series, MaxWidth 0.8 gives width 4, so two slots fill 8 of the
					// 10.
					fBoxWidth		= (2 * fHorizontalSpacing / m_oLayer.SeriesList.Count) * m_Chart.Layout.ChartSpecific.Column.MaxWidth;
				}
				// Clustered series are spread in depth, Depth+dist apart, and this start centres
				// them, counted from the chart layout's series list: 3 series give -(Depth+dist).
				double fBoxLeft		= m_Chart.Layout.Parameters3D.Clustered ? -(m_Chart.Layout.Parameters3D.Depth+dist)*(m_Chart.Layout.SeriesList.Count-1)  / 2f : 0f;
				// Margin that centres the bars in a category slot: spacing 10 and MaxWidth 0.8
				// give 1. It advances by one spacing per category below.
				double fBoxLeft1		= fHorizontalSpacing*((1 - m_Chart.Layout.ChartSpecific.Column.MaxWidth )/2);
				
				double fPlaneWidth = fAxisHeight/2;
				double fAxisLength	= (fAxisWidth - fAxisHeight)/m_oLayer.Scale;
				

				for ( i=0; i<m_oLayer.Categories.Count; i++ )
				{
					Dimension loCategory = m_oLayer.Categories[i];
					// Series come in pairs; with an odd count the last series draws alone.
					// Both of a pair share slot series/2 and so draw at the same position.
					for ( series=0; series<m_oLayer.SeriesList.Count; series+=2 )
					{
						Dimension loSeries  = m_oLayer.SeriesList[series];
						
						DrawBar( loCategory, loSeries, fBoxLeft, dist, fPlaneWidth, fAxisLength, fBoxLeft1,
							fBoxWidth, fHeightTick, fHalfPlaneHeight, fAxisDepth, fAxisHeight, series/2 );

						if ( series+1 < m_oLayer.SeriesList.Count )
						{
							loSeries  = m_oLayer.SeriesList[series+1];
							DrawBar( loCategory, loSeries, fBoxLeft, dist, fPlaneWidth, fAxisLength, fBoxLeft1,
								fBoxWidth, fHeightTick, fHalfPlaneHeight, fAxisDepth, fAxisHeight, series/2 );
						}
					}
					fBoxLeft1 += fHorizontalSpacing;
				}

				AddElementLabels( );
			}
		}

		/// <summary>
		/// Arguments bind by position from Render: fYBase is half the box height, fHeightTick the
		/// length per unit, fBoxLeft the category margin, fBarDistance 0.001, fAxisHeight the plane
		/// Height, fPlaneHeight the box height, iSeries the pair slot.
		/// </summary>
		void DrawBar( Dimension loCategory, Dimension loSeries, double fBaseZ, double fDistance, double fYBase, double fHeightTick, double fBoxLeft, 
			double fBoxWidth, double fBarDistance, double fHalfPlaneHeight, double fAxisHeight, double fPlaneHeight, int iSeries)
		{
			double fValue = m_oLayer.Data[loCategory.Index, loSeries.Index];

			if ( double.IsNaN(fValue) )
				return;

			double fTemp;
			// The unclamped value is what CreateBox receives for the bar.
			float fVal				= (float)fValue;
			double fBaseValue		= fBaseZ+(m_Chart.Layout.Parameters3D.Clustered ? m_Chart.Layout.Parameters3D.Depth + fDistance : 0)*iSeries;  //variable references depth


			// Clamp to the scale: above a non-negative maximum becomes that maximum, below
			// NegativeMin (when present) becomes NegativeMin.
			fValue = fValue >= m_oLayer.ScaleAndGrid.Scale.CalculatedMax && m_oLayer.ScaleAndGrid.Scale.CalculatedMax >= 0 ? m_oLayer.ScaleAndGrid.Scale.CalculatedMax : fValue; 
			fValue = fValue < m_oLayer.ScaleAndGrid.Scale.NegativeMin && m_oLayer.ScaleAndGrid.Scale.NegativeMinPresent ? m_oLayer.ScaleAndGrid.Scale.NegativeMin : fValue;

			// Default start on the value axis, moved back by LowScale plus the calculated minimum
			// in axis units.
			fTemp = fYBase - (m_oLayer.LowScale+m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick ;

			// Unclustered pair slots step by width plus the 0.001 gap, while clustered bars share
			// the margin. Adding half the width and subtracting half the plane Height centres the
			// bar.
			double fBaseVal = (m_Chart.Layout.Parameters3D.Clustered ? fBoxLeft : iSeries*(fBoxWidth + fBarDistance) + fBoxLeft) + fBoxWidth/2 - fAxisHeight/2;
			double fDepth	= m_Chart.Layout.Parameters3D.Depth;

			// A value that is zero after clamping draws no box.
			if(fValue != 0)
			{
				// With a minimum set, only values above it draw, measured from CalculatedMin: min
				// 0, tick 2, value 50 gives height 100.
				if(m_oLayer.ScaleAndGrid.Scale.MinPresent)
				{
					if(fValue > m_oLayer.ScaleAndGrid.Scale.CalculatedMin)
					{
						if(m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0)
						{
							if(fValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
							{
								double fHeight = (fValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * fHeightTick;
								CreateBox(fBoxWidth , Math.Abs(fHeight), fDepth , loSeries.Fill, new TranslateTransform3D(fTemp+(fHeight < 0 ? fHeight : 0), fBaseVal, fBaseValue), fVal, loCategory, loSeries);
							}
						}
						else
						{
							fTemp = fPlaneHeight;
							double fHeight	= (fValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
							CreateBox(fBoxWidth , Math.Abs(fHeight), fDepth , loSeries.Fill, new TranslateTransform3D(fTemp+(fHeight<0?fHeight : 0), fBaseVal, fBaseValue), fVal, loCategory, loSeries);
						}
					}
				}
				else
				{
					// On an all-negative scale only values below the maximum draw, measured from
					// it.
					if(m_oLayer.ScaleAndGrid.Scale.CalculatedMax < 0)
					{
						if(fValue < m_oLayer.ScaleAndGrid.Scale.CalculatedMax)
						{
							fTemp = fAxisHeight/2;
							// Height is negative, so the translation shifts the box by it and the
							// box ends at the start: start 5, height -3 spans 2 to 5.
							double fHeight = (fValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMax)* fHeightTick;
							CreateBox(fBoxWidth , Math.Abs(fHeight), fDepth , loSeries.Fill, new TranslateTransform3D(fTemp+(fHeight<0 ? fHeight : 0), fBaseVal, fBaseValue), fVal, loCategory, loSeries);
						}
					}
					else
					{
						double fHeight = (fValue - m_oLayer.ScaleAndGrid.Scale.CalculatedMin)*fHeightTick;
						CreateBox(fBoxWidth , Math.Abs(fHeight), fDepth , loSeries.Fill, new TranslateTransform3D(fTemp+(fHeight<0?fHeight : 0), fBaseVal, fBaseValue), fVal, loCategory, loSeries);
					}
				}
			}	
		}
	}
	#endregion
}
