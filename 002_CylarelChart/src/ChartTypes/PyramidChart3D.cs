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
	/// 3D pyramid of one category: the pyramid's bands as slices of a square pyramid, its base
	/// twice the Pyramid3D layout's MaxRadius across and as high, the value labels in front.
	/// </summary>
	internal class PyramidChart3D : PyramidChart
	{
		static PyramidChart3D()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PyramidChart3D), new FrameworkPropertyMetadata(typeof(PyramidChart3D)));
		}

		public PyramidChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		protected override void ArrangeChart()
		{
			double ldRadius = m_Chart.Layout.ChartSpecific.Pyramid3D.MaxRadius;
			// The base's corners, the farthest points, are the radius times the root of 3 away.
			Begin3DScene(ldRadius * Math.Sqrt(3), 0);
			foreach (FunnelElement loElement in CreatePyramid(m_Chart.Layout.ChartSpecific.Pyramid3D.MinHeight))
			{
				double ldHeight = 2 * ldRadius * loElement.Height;
				double ldY = ldRadius - 2 * ldRadius * loElement.Top - ldHeight / 2;
				double ldTopWidth = 2 * ldRadius * loElement.TopWidth;
				double ldBottomWidth = 2 * ldRadius * loElement.BottomWidth;
				m_ObjectManager.AddObject(new Trapezium3D(new Size3D(ldTopWidth, ldHeight, ldTopWidth), new Size3D(ldBottomWidth, ldHeight, ldBottomWidth)),
					m_Layer.SeriesList[loElement.Index].Fill, m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0, ldY, 0));
				AddLabel3D(m_oCategory, loElement.Index, new TranslateTransform3D(0, ldY, ldBottomWidth / 2 + 0.002));
			}
			End3DScene();
		}
	}
}
