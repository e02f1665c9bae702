using System;
using System.Collections.Generic;
using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Pyramid of one category: the series stacked in their order from the apex down to the base,
	/// each as high as its value's share (at least the layout's MinHeight percent), the pyramid
	/// widening evenly from nothing at the apex to the full width at the base.
	/// </summary>
	internal class PyramidChart : SingleCategoryChartRegion
	{
		static PyramidChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PyramidChart), new FrameworkPropertyMetadata(typeof(PyramidChart)));
		}

		public PyramidChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		/// <summary>
		/// The pyramid's elements, each with its band in parts of the chart's height and width.
		/// </summary>
		protected List<FunnelElement> CreatePyramid(int aiMinHeight)
		{
			List<FunnelElement> loElements = GetElements(m_oCategory);
			loElements.RemoveAll(aoElement => aoElement.Value == 0);
			double[] ldaHeights = GetParts(loElements, 1, aiMinHeight / 100.0);
			double ldTop = 0;
			for (int i = 0; i < loElements.Count; i++)
			{
				loElements[i].Top = ldTop;
				loElements[i].Height = ldaHeights[i];
				loElements[i].TopWidth = ldTop;
				ldTop += ldaHeights[i];
				loElements[i].BottomWidth = ldTop;
			}
			return loElements;
		}

		protected override void ArrangeChart()
		{
			foreach (FunnelElement loElement in CreatePyramid(m_Chart.Layout.ChartSpecific.Pyramid.MinHeight))
			{
				double ldBottomWidth = Width * loElement.BottomWidth;
				double ldHeight = Height * loElement.Height;
				Rect loRect = new Rect((Width - ldBottomWidth) / 2, Height * loElement.Top, ldBottomWidth, ldHeight);
				ArrangeElement(loElement.Index, new TrapeziumParameters(new Rect(0, 0, ldBottomWidth, ldHeight), Width * loElement.TopWidth, false, false, new Rect()), loRect);
				ArrangeLabel(loElement.Index, new Point(Width / 2, loRect.Y + ldHeight / 2));
			}
		}
	}
}
