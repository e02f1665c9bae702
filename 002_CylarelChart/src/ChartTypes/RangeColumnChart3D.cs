using System;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D range column chart: each pair of series (the first one's value at one end, the second
	/// one's at the other) is a column a category, from the lower of the two values to the higher,
	/// in the pair's place as ZeroAxisColumnChart3D places its pairs; its label shows both values.
	/// </summary>
	internal class RangeColumnChart3D : ChartBase3D
	{
		public RangeColumnChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
		}

		public override void Render()
		{
			if (m_oLayer.SeriesList.Count < 2)
			{
				return;
			}
			Parameters3D lo3D = m_Chart.Layout.Parameters3D;
			CoordinatePlane loPlane = lo3D.CoordinatePlane;
			double ldMaxWidth = m_Chart.Layout.ChartSpecific.Column.MaxWidth;
			double ldCategoryWidth = (loPlane.Width - loPlane.BoxHeight) / m_oLayer.Categories.Count;
			// Clustered, a column takes its category's whole place, one pair behind another;
			// otherwise the pairs stand side by side in it.
			double ldColumnWidth = lo3D.Clustered ? ldCategoryWidth * ldMaxWidth : 2 * ldCategoryWidth / m_oLayer.SeriesList.Count * ldMaxWidth;
			double ldStartZ = lo3D.Clustered ? -((lo3D.Depth + lo3D.Distance) * (m_Chart.Layout.SeriesList.Count - 1)) / 2 : 0;
			double ldUnitHeight = loPlane.Height / m_oLayer.Scale;
			double ldLeft = ldCategoryWidth * (1 - ldMaxWidth) / 2;

			for (int i = 0; i < m_oLayer.Categories.Count; i++)
			{
				Dimension loCategory = m_oLayer.Categories[i];
				for (int j = 0; j + 1 < m_oLayer.SeriesList.Count; j += 2)
				{
					Dimension loSeries = m_oLayer.SeriesList[j];
					double ldValue = m_oLayer.Data[loCategory.Index, loSeries.Index];
					double ldOtherValue = m_oLayer.Data[loCategory.Index, m_oLayer.SeriesList[j + 1].Index];
					if (Double.IsNaN(ldValue) || Double.IsNaN(ldOtherValue) || (ldValue == 0 && ldOtherValue == 0))
					{
						continue;
					}
					// Heights above the plane's bottom, the values held to the scale.
					double ldBottom = (ScaleValue(Math.Min(ldValue, ldOtherValue)) - m_oLayer.LowScale - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
					double ldTop = (ScaleValue(Math.Max(ldValue, ldOtherValue)) - m_oLayer.LowScale - m_oLayer.ScaleAndGrid.Scale.CalculatedMin) * ldUnitHeight;
					if (ldTop > ldBottom)
					{
						int liPair = j / 2;
						double ldX = (lo3D.Clustered ? ldLeft : ldLeft + liPair * ldColumnWidth) + ldColumnWidth / 2 + loPlane.BoxHeight / 2;
						double ldZ = ldStartZ + (lo3D.Clustered ? (lo3D.Depth + lo3D.Distance) * liPair : 0);
						CreateBox(ldColumnWidth, ldTop - ldBottom, lo3D.Depth, loSeries.Fill,
							new TranslateTransform3D(ldX, -loPlane.Height / 2 + (ldBottom + ldTop) / 2, ldZ),
							ldValue, loCategory, loSeries, ldOtherValue);
					}
				}
				ldLeft += ldCategoryWidth;
			}
			AddElementLabels();
		}
	}
}
