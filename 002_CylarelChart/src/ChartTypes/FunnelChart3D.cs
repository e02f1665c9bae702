using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;
using Cylinder3D = Cylarel.Chart.Drawing3D.Cylinder3D;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D funnel of one category: the funnel's bands as round slices of a cone, 2 high and of
	/// radius 1 at the top, the trunk a cylinder below, the value labels in front.
	/// </summary>
	internal class FunnelChart3D : FunnelChart
	{
		static FunnelChart3D()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FunnelChart3D), new FrameworkPropertyMetadata(typeof(FunnelChart3D)));
		}

		public FunnelChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		protected override void ArrangeChart()
		{
			List<FunnelElement> loElements = CreateFunnel();
			double ldTrunkHeight = 2 * TrunkHeight;
			double ldBodyHeight = 2 - ldTrunkHeight;
			Begin3DScene(Math.Sqrt(2), 0);
			for (int i = 0; i < loElements.Count; i++)
			{
				FunnelElement loElement = loElements[i];
				Fill loFill = m_Layer.SeriesList[loElement.Index].Fill;
				double ldHeight = ldBodyHeight * loElement.Height;
				double ldY = 1 - ldBodyHeight * loElement.Top - ldHeight / 2;
				m_ObjectManager.AddObject(CreateFrustum(ldHeight, loElement.BottomWidth, loElement.TopWidth), loFill,
					m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0, ldY, 0));
				if (i == loElements.Count - 1 && ldTrunkHeight > 0)
				{
					m_ObjectManager.AddObject(CreateFrustum(ldTrunkHeight, loElement.BottomWidth, loElement.BottomWidth), loFill,
						m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0, ldTrunkHeight / 2 - 1, 0));
				}
				AddLabel3D(m_oCategory, loElement.Index, new TranslateTransform3D(0, ldY, Math.Max(loElement.TopWidth, loElement.BottomWidth) + 0.002));
			}
			End3DScene();
		}

		/// <summary>
		/// A closed slice of a cone, adHeight high about the origin, of adBaseRadius at its
		/// bottom and adTopRadius at its top.
		/// </summary>
		private static Shape3D CreateFrustum(double adHeight, double adBaseRadius, double adTopRadius)
		{
			MeshGeometry3D loMesh = Shape3D.Combine(new Cylinder3D(adHeight, adBaseRadius, adTopRadius).Tessellate(),
				new PartialDisk3D(0, adTopRadius, adHeight / 2, 0, 360, NormalOrientation.Outside).Tessellate());
			return new Mesh3D(Shape3D.Combine(loMesh,
				new PartialDisk3D(0, adBaseRadius, -adHeight / 2, 0, 360, NormalOrientation.Inside).Tessellate()));
		}
	}
}
