using System;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D step line chart: as StepLineChart draws it, from each value across at its height to the
	/// next category and then up or down to the next value, here in bars of the line's width and
	/// the chart's depth; a missing value breaks the line.
	/// </summary>
	internal class StepLineChart3D : ChartBase3D
	{
		public StepLineChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
		}

		public override void Render()
		{
			if (m_oLayer.SeriesList.Count == 0)
			{
				return;
			}
			Parameters3D lo3D = m_Chart.Layout.Parameters3D;
			StepLine loStepLine = m_Chart.Layout.ChartSpecific.StepLine;
			// A LineWidth of 4 gives bars 0.02 thick, as the other 3D lines have it.
			double ldLineWidth = loStepLine.LineWidth / 200.0;
			double ldStartZ = lo3D.Clustered ? -((lo3D.Depth + lo3D.Distance) * (m_Chart.Layout.SeriesList.Count - 1)) / 2 : 0;
			Point3D?[,] loaPoints = PrepareLinePoints(new Size(lo3D.CoordinatePlane.Width, lo3D.CoordinatePlane.Height), ldStartZ);

			for (int j = 0; j < m_oLayer.SeriesList.Count; j++)
			{
				Dimension loSeries = GetSeriesByIndex(j);
				double ldZ = GetSeriesZ(loSeries, ldStartZ);
				for (int i = 1; i < m_oLayer.Categories.Count; i++)
				{
					if (loaPoints[i - 1, j].HasValue && loaPoints[i, j].HasValue)
					{
						Point3D loFrom = loaPoints[i - 1, j].Value;
						Point3D loTo = loaPoints[i, j].Value;
						Point3D loCorner = new Point3D(loTo.X, loFrom.Y, ldZ);
						AddLine(loFrom, loCorner, ldLineWidth, ldZ, loSeries.Fill);
						AddLine(loCorner, loTo, ldLineWidth, ldZ, loSeries.Fill);
					}
				}
			}
			AddDataPointsAndLabels(loaPoints, ldStartZ, loStepLine.ShowDataPoints, ldLineWidth);
		}

		/// <summary>
		/// A bar of the line from one point to another straight across or up, one line width
		/// longer so the bars meet at the corners.
		/// </summary>
		private void AddLine(Point3D aoFrom, Point3D aoTo, double adLineWidth, double adZ, Fill aoFill)
		{
			Box3D loBar = new Box3D(Math.Abs(aoTo.X - aoFrom.X) + adLineWidth, Math.Abs(aoTo.Y - aoFrom.Y) + adLineWidth,
				m_Chart.Layout.Parameters3D.Depth);
			m_ObjectManager.AddObject(loBar, aoFill, m_Chart.Layout.Parameters3D.Material,
				new TranslateTransform3D((aoFrom.X + aoTo.X) / 2, (aoFrom.Y + aoTo.Y) / 2, adZ));
		}
	}
}
