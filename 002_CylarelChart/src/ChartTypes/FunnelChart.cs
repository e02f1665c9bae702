using System;
using System.Collections.Generic;
using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Funnel of one category: the series stacked from the largest value at the top down to the
	/// smallest, which runs on into the trunk (TrunkWidth and TrunkHeight percent of the chart's
	/// width and height) below the funnel's body.
	/// </summary>
	internal class FunnelChart : SingleCategoryChartRegion
	{
		static FunnelChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(FunnelChart), new FrameworkPropertyMetadata(typeof(FunnelChart)));
		}

		public FunnelChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		/// <summary>
		/// The trunk's height in parts of the chart's height.
		/// </summary>
		protected double TrunkHeight
		{
			get { return Math.Min(100, Math.Max(0, m_Chart.Layout.ChartSpecific.Funnel.TrunkHeight)) / 100.0; }
		}

		/// <summary>
		/// The funnel's elements, largest value first, each with its band in parts of the body's
		/// height and the chart's width. By Height, each is as high as its value's share (at least
		/// MinHeight percent), the body narrowing evenly from the full width to the trunk's; by
		/// Width, all are of one height, each as wide at its top as its value against the largest
		/// and narrowing to the next one's width (the last to the trunk's, or less).
		/// </summary>
		protected List<FunnelElement> CreateFunnel()
		{
			Funnel loFunnel = m_Chart.Layout.ChartSpecific.Funnel;
			double ldTrunkWidth = Math.Min(100, Math.Max(0, loFunnel.TrunkWidth)) / 100.0;
			List<FunnelElement> loElements = GetElements(m_oCategory);
			loElements.RemoveAll(aoElement => aoElement.Value == 0);
			if (loElements.Count > 0)
			{
				loElements.Sort(loElements[0]);
				double[] ldaHeights = GetParts(loElements, 1, loFunnel.MinHeight / 100.0);
				double ldTop = 0;
				for (int i = 0; i < loElements.Count; i++)
				{
					FunnelElement loElement = loElements[i];
					loElement.Top = ldTop;
					if (loFunnel.Type == FunnelType.Height)
					{
						loElement.Height = ldaHeights[i];
						loElement.TopWidth = 1 - (1 - ldTrunkWidth) * ldTop;
						loElement.BottomWidth = 1 - (1 - ldTrunkWidth) * (ldTop + loElement.Height);
					}
					else
					{
						loElement.Height = 1.0 / loElements.Count;
						loElement.TopWidth = loElement.Value / loElements[0].Value;
						loElement.BottomWidth = (i + 1 < loElements.Count) ? loElements[i + 1].Value / loElements[0].Value : Math.Min(ldTrunkWidth, loElement.TopWidth);
					}
					ldTop += loElement.Height;
				}
			}
			return loElements;
		}

		protected override void ArrangeChart()
		{
			List<FunnelElement> loElements = CreateFunnel();
			double ldTrunkHeight = Height * TrunkHeight;
			double ldBodyHeight = Height - ldTrunkHeight;
			for (int i = 0; i < loElements.Count; i++)
			{
				FunnelElement loElement = loElements[i];
				double ldTopWidth = Width * loElement.TopWidth;
				double ldBottomWidth = Width * loElement.BottomWidth;
				double ldHeight = ldBodyHeight * loElement.Height;
				// The last element takes the trunk hanging from its short side.
				bool lbTrunk = (i == loElements.Count - 1) && ldTrunkHeight > 0;
				Rect loRect = new Rect((Width - ldTopWidth) / 2, ldBodyHeight * loElement.Top, ldTopWidth, ldHeight + (lbTrunk ? ldTrunkHeight : 0));
				ArrangeElement(loElement.Index, new TrapeziumParameters(new Rect(0, 0, ldTopWidth, ldHeight), ldBottomWidth, true, lbTrunk,
					new Rect((ldTopWidth - ldBottomWidth) / 2, ldHeight, ldBottomWidth, ldTrunkHeight)), loRect);
				ArrangeLabel(loElement.Index, new Point(Width / 2, loRect.Y + ldHeight / 2));
			}
		}
	}
}
