using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D pie of one category: the pie's slices as solid slices of the chart's depth and of the
	/// Pie3D layout's MaxRadius (each at least its MinAngle), with their value labels on top. Its
	/// face is turned to the camera, the layout's rotation tilting it from there.
	/// </summary>
	internal class PieChart3D : PieChart
	{
		static PieChart3D()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PieChart3D), new FrameworkPropertyMetadata(typeof(PieChart3D)));
		}

		public PieChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		protected override void ArrangeChart()
		{
			double ldRadius = m_Chart.Layout.ChartSpecific.Pie3D.MaxRadius;
			double ldHeight = m_Chart.Layout.Parameters3D.Depth;
			// The slices lie about the vertical axis; turned by 90 degrees their top faces the
			// camera.
			Begin3DScene(Math.Sqrt(ldRadius * ldRadius + ldHeight * ldHeight / 4), 90);
			AddPie(m_oCategory, GetInnerRadius(ldRadius), ldRadius, ldHeight);
			End3DScene();
		}

		/// <summary>
		/// The category's slices between adInnerRadius and adRadius, adHeight high about the
		/// origin, clockwise from the top as seen from above, and their value labels lying on top.
		/// </summary>
		protected void AddPie(Dimension aoCategory, double adInnerRadius, double adRadius, double adHeight)
		{
			double[] ldaAngles;
			List<FunnelElement> loSlices = GetSlices(aoCategory, out ldaAngles);
			double ldLabelRadius = adInnerRadius + (adRadius - adInnerRadius) * LABEL_RADIUS;
			double ldStart = START_ANGLE;
			for (int i = 0; i < loSlices.Count; i++)
			{
				if (ldaAngles[i] > 0)
				{
					m_ObjectManager.AddObject(CreateSlice(adInnerRadius, adRadius, adHeight, ldStart, ldaAngles[i]),
						m_Layer.SeriesList[loSlices[i].Index].Fill, m_Chart.Layout.Parameters3D.Material, new TranslateTransform3D(0, 0, 0));

					double ldMiddle = (ldStart + ldaAngles[i] / 2) * Math.PI / 180;
					Transform3DGroup loPlacement = new Transform3DGroup();
					loPlacement.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), -90)));
					loPlacement.Children.Add(new TranslateTransform3D(ldLabelRadius * Math.Cos(ldMiddle), adHeight / 2 + 0.002, ldLabelRadius * Math.Sin(ldMiddle)));
					AddLabel3D(aoCategory, loSlices[i].Index, loPlacement);
					ldStart += ldaAngles[i];
				}
			}
		}

		/// <summary>
		/// A closed slice: its outer (and inner) wall, its top and bottom and, short of a whole
		/// circle, its two cut faces.
		/// </summary>
		private static Shape3D CreateSlice(double adInnerRadius, double adRadius, double adHeight, double adStart, double adSweep)
		{
			Shape3D loWall = (adInnerRadius > 0)
				? new Doughnut3D(adHeight, adRadius, adInnerRadius, adStart, adSweep)
				: new Drawing3D.Pie3D(adHeight, adRadius, adStart, adSweep);
			MeshGeometry3D loMesh = Shape3D.Combine(loWall.Tessellate(),
				new PartialDisk3D(adInnerRadius, adRadius, adHeight / 2, adStart, adSweep, NormalOrientation.Outside).Tessellate());
			loMesh = Shape3D.Combine(loMesh,
				new PartialDisk3D(adInnerRadius, adRadius, -adHeight / 2, adStart, adSweep, NormalOrientation.Inside).Tessellate());
			if (adSweep < 360)
			{
				MeshGeometry3D loCuts = new MeshGeometry3D();
				foreach (double ldAngle in new double[] { adStart, adStart + adSweep })
				{
					double ldCos = Math.Cos(ldAngle * Math.PI / 180);
					double ldSin = Math.Sin(ldAngle * Math.PI / 180);
					Shape3D.AddQuad(loCuts,
						new Point3D(adInnerRadius * ldCos, -adHeight / 2, adInnerRadius * ldSin),
						new Point3D(adRadius * ldCos, -adHeight / 2, adRadius * ldSin),
						new Point3D(adRadius * ldCos, adHeight / 2, adRadius * ldSin),
						new Point3D(adInnerRadius * ldCos, adHeight / 2, adInnerRadius * ldSin));
				}
				loMesh = Shape3D.Combine(loMesh, loCuts);
			}
			return new Mesh3D(loMesh);
		}
	}
}
