using System;
using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// 3D stacked pie: every category of the layer in one chart, as the 2D stacked pie rings them,
	/// each a ring of 3D slices, the first the outermost; the radius is split into one step more
	/// than the categories, the last step left as a hole in the middle.
	/// </summary>
	internal class PieStackedChart3D : PieChart3D
	{
		static PieStackedChart3D()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PieStackedChart3D), new FrameworkPropertyMetadata(typeof(PieStackedChart3D)));
		}

		public PieStackedChart3D(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		protected override void ArrangeChart()
		{
			double ldRadius = m_Chart.Layout.ChartSpecific.Pie3D.MaxRadius;
			double ldHeight = m_Chart.Layout.Parameters3D.Depth;
			double ldStep = ldRadius / (m_Layer.Categories.Count + 1);
			Begin3DScene(Math.Sqrt(ldRadius * ldRadius + ldHeight * ldHeight / 4), 90);
			for (int i = 0; i < m_Layer.Categories.Count; i++)
			{
				Dimension loCategory = m_Layer.Categories[i];
				AddPie((loCategory.Original != null) ? loCategory.Original : loCategory, ldRadius - (i + 1) * ldStep, ldRadius - i * ldStep, ldHeight);
			}
			End3DScene();
		}
	}
}
