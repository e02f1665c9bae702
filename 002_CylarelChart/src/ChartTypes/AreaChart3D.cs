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
	/// 3D area chart: each series a solid band of the chart's depth, from the zero line (in a
	/// stacked chart, from the top of the series below) up to a top edge through its values,
	/// straight or curved by the area's spline tension, as AreaChart draws it flat.
	/// </summary>
	internal class AreaChart3D : ChartBase3D
	{
		/// <summary>
		/// The points of the values, [category, series], the last column on the zero line.
		/// </summary>
		private Point3D?[,] m_oaLinePoints;

		public AreaChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer)
			: base(aoLicense, aoChart, aoLayer)
		{
		}

		public override void Render()
		{
			int liSeries = m_oLayer.SeriesList.Count;
			if (liSeries == 0 || m_oLayer.Categories.Count < 2)
			{
				return;
			}
			Parameters3D lo3D = m_Chart.Layout.Parameters3D;
			Area loArea = m_Chart.Layout.ChartSpecific.Area;
			bool lbStacked = Layout.TypeIsStackedChart(m_oLayer.ChartType);
			double ldStartZ = lo3D.Clustered ? -((lo3D.Depth + lo3D.Distance) * (m_Chart.Layout.SeriesList.Count - 1)) / 2 : 0;
			m_oaLinePoints = PrepareLinePoints(new Size(lo3D.CoordinatePlane.Width, lo3D.CoordinatePlane.Height), ldStartZ);

			Point3D[] loaZeroLine = GetEdge(liSeries, loArea.SplineTension);
			Point3D[] loaBelow = loaZeroLine;
			for (int j = 0; j < liSeries; j++)
			{
				Dimension loSeries = GetSeriesByIndex(j);
				Point3D[] loaTop = GetEdge(j, loArea.SplineTension);
				// Side by side the earlier series get the thinner bands, so none hides another;
				// clustered or stacked, every band is of the whole depth.
				double ldDepth = (lo3D.Clustered || lbStacked) ? lo3D.Depth : lo3D.Depth - (liSeries - j - 1) * lo3D.Depth / liSeries;
				m_ObjectManager.AddObject(new Mesh3D(CreateBand(loaTop, lbStacked ? loaBelow : loaZeroLine, GetSeriesZ(loSeries, ldStartZ), ldDepth)),
					loSeries.Fill, lo3D.Material, new TranslateTransform3D(0, 0, 0));
				loaBelow = loaTop;
			}
			AddDataPointsAndLabels(m_oaLinePoints, ldStartZ, loArea.ShowDataPoints, loArea.LineWidth / 200.0);
		}

		/// <summary>
		/// A category's point of the series' top edge: its value's point, or where it has none, the
		/// nearest point of a series below it (stacked) or the zero line. The series after the
		/// last is the zero line itself.
		/// </summary>
		private Point3D GetEdgePoint(int aiCategory, int aiSeries)
		{
			for (int k = aiSeries; k >= 0 && k < m_oLayer.SeriesList.Count; k--)
			{
				if (m_oaLinePoints[aiCategory, k].HasValue)
				{
					return m_oaLinePoints[aiCategory, k].Value;
				}
				if (!Layout.TypeIsStackedChart(m_oLayer.ChartType))
				{
					break;
				}
			}
			return m_oaLinePoints[aiCategory, m_oLayer.SeriesList.Count].Value;
		}

		/// <summary>
		/// The series' top edge in SEGMENTS_X steps a category: Bezier segments through its points,
		/// each curved by the point after it (the last by the one before it), the first control
		/// point of each mirroring the last one of the segment before; with tension 0 the
		/// segments are straight.
		/// </summary>
		private Point3D[] GetEdge(int aiSeries, double adTension)
		{
			int liCategories = m_oLayer.Categories.Count;
			Point3D[] loaPoints = new Point3D[liCategories];
			for (int i = 0; i < liCategories; i++)
			{
				loaPoints[i] = GetEdgePoint(i, aiSeries);
			}
			Point3D[] loaEdge = new Point3D[(liCategories - 1) * SEGMENTS_X + 1];
			Point3D[] loaPrevious = null;
			for (int i = 0; i < liCategories - 1; i++)
			{
				Point3D[] loaControls;
				if (i + 2 < liCategories)
				{
					loaControls = GetBezierControlPoints(loaPoints[i], loaPoints[i + 1], loaPoints[i + 2], adTension, true);
				}
				else if (i > 0)
				{
					loaControls = GetBezierControlPoints(loaPoints[i - 1], loaPoints[i], loaPoints[i + 1], adTension, false);
				}
				else
				{
					loaControls = GetBezierControlPoints(loaPoints[i], loaPoints[i + 1], loaPoints[i + 1], adTension, true);
				}
				if (loaPrevious != null)
				{
					loaControls[1] = loaPoints[i] + (loaPoints[i] - loaPrevious[2]);
				}
				for (int s = 0; s < SEGMENTS_X; s++)
				{
					loaEdge[i * SEGMENTS_X + s] = GetBezierPoint(loaControls, (double)s / SEGMENTS_X);
				}
				loaPrevious = loaControls;
			}
			loaEdge[loaEdge.Length - 1] = loaPoints[liCategories - 1];
			return loaEdge;
		}

		/// <summary>
		/// The solid between two edges of as many points, adDepth deep about adZ: its front and
		/// back faces, its top and bottom and its two ends.
		/// </summary>
		private static MeshGeometry3D CreateBand(Point3D[] aoaTop, Point3D[] aoaBottom, double adZ, double adDepth)
		{
			MeshGeometry3D loMesh = new MeshGeometry3D();
			double ldFront = adZ + adDepth / 2;
			double ldBack = adZ - adDepth / 2;
			int liLast = aoaTop.Length - 1;
			for (int k = 0; k < liLast; k++)
			{
				Shape3D.AddQuad(loMesh, At(aoaBottom[k], ldFront), At(aoaBottom[k + 1], ldFront), At(aoaTop[k + 1], ldFront), At(aoaTop[k], ldFront));
				Shape3D.AddQuad(loMesh, At(aoaTop[k], ldBack), At(aoaTop[k + 1], ldBack), At(aoaBottom[k + 1], ldBack), At(aoaBottom[k], ldBack));
				Shape3D.AddQuad(loMesh, At(aoaTop[k], ldFront), At(aoaTop[k + 1], ldFront), At(aoaTop[k + 1], ldBack), At(aoaTop[k], ldBack));
				Shape3D.AddQuad(loMesh, At(aoaBottom[k], ldBack), At(aoaBottom[k + 1], ldBack), At(aoaBottom[k + 1], ldFront), At(aoaBottom[k], ldFront));
			}
			Shape3D.AddQuad(loMesh, At(aoaBottom[0], ldBack), At(aoaBottom[0], ldFront), At(aoaTop[0], ldFront), At(aoaTop[0], ldBack));
			Shape3D.AddQuad(loMesh, At(aoaBottom[liLast], ldFront), At(aoaBottom[liLast], ldBack), At(aoaTop[liLast], ldBack), At(aoaTop[liLast], ldFront));
			return loMesh;
		}

		private static Point3D At(Point3D aoPoint, double adZ)
		{
			return new Point3D(aoPoint.X, aoPoint.Y, adZ);
		}
	}
}
