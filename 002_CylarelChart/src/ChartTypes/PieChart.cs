using System;
using System.Collections.Generic;
using System.Windows;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// Pie of one category: a slice a series, its angle the value's share of the category (each at
	/// least the layout's MinAngle), clockwise from the top, with its value label inside it. As a
	/// ring of the stacked pie, where CategoryListChart sets InnerRadius, the slices leave a hole
	/// of that radius; the doughnut types leave theirs.
	/// </summary>
	internal class PieChart : SingleCategoryChartRegion
	{
		/// <summary>
		/// Where the first slice starts: the top, in the shapes' angles (degrees clockwise from
		/// the right).
		/// </summary>
		protected const double START_ANGLE = -90;

		/// <summary>
		/// How far out between the hole (or the centre) and the edge the labels stand.
		/// </summary>
		protected const double LABEL_RADIUS = 0.6;

		private double m_dInnerRadius;

		static PieChart()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PieChart), new FrameworkPropertyMetadata(typeof(PieChart)));
		}

		public PieChart(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, aoCategory)
		{
		}

		/// <summary>
		/// Radius of the hole in the middle, in pixels.
		/// </summary>
		public double InnerRadius
		{
			get { return m_dInnerRadius; }
			set { m_dInnerRadius = value; }
		}

		/// <summary>
		/// The smallest angle of a slice: the doughnut's (2D or 3D), the 3D pie's or the pie's.
		/// </summary>
		protected double MinAngle
		{
			get
			{
				if (Layout.Get2DChart(m_Layer.ChartType) == ChartType.Doughnut)
					return m_Chart.Layout.ChartSpecific.Doughnut.MinAngle;
				return Layout.TypeIs3D(m_Layer.ChartType) ? m_Chart.Layout.ChartSpecific.Pie3D.MinAngle : m_Chart.Layout.ChartSpecific.Pie.MinAngle;
			}
		}

		/// <summary>
		/// The hole's radius in a pie of adRadius: the doughnut layout's InnerRadius percent of it
		/// for a doughnut (2D or 3D), otherwise InnerRadius.
		/// </summary>
		protected double GetInnerRadius(double adRadius)
		{
			if (Layout.Get2DChart(m_Layer.ChartType) == ChartType.Doughnut)
				return adRadius * Math.Min(100, Math.Max(0, m_Chart.Layout.ChartSpecific.Doughnut.InnerRadius)) / 100;
			return Math.Min(m_dInnerRadius, adRadius);
		}

		/// <summary>
		/// The category's slices: each element with its value's angle (0 for a value of 0).
		/// </summary>
		protected List<FunnelElement> GetSlices(Dimension aoCategory, out double[] adaAngles)
		{
			List<FunnelElement> loElements = GetElements(aoCategory);
			adaAngles = GetParts(loElements, 360, MinAngle);
			return loElements;
		}

		protected override void ArrangeChart()
		{
			double ldRadius = Math.Min(Width, Height) / 2;
			double ldInnerRadius = GetInnerRadius(ldRadius);
			Rect loRect = new Rect(Width / 2 - ldRadius, Height / 2 - ldRadius, 2 * ldRadius, 2 * ldRadius);
			Point loCentre = new Point(ldRadius, ldRadius);
			double ldLabelRadius = ldInnerRadius + (ldRadius - ldInnerRadius) * LABEL_RADIUS;

			double[] ldaAngles;
			List<FunnelElement> loSlices = GetSlices(m_oCategory, out ldaAngles);
			double ldStart = START_ANGLE;
			for (int i = 0; i < loSlices.Count; i++)
			{
				if (ldaAngles[i] > 0)
				{
					// A ring of one whole circle would start and end its arcs at one point, which
					// draws nothing; it stops just short.
					double ldEnd = ldStart + ((ldInnerRadius > 0) ? Math.Min(ldaAngles[i], 359.99) : ldaAngles[i]);
					ShapeParameters loShape = (ldInnerRadius > 0)
						? new DoughnutParameters(loCentre, ldRadius, ldInnerRadius, ldStart, ldEnd)
						: new PieParameters(loCentre, ldRadius, ldStart, ldEnd);
					ArrangeElement(loSlices[i].Index, loShape, loRect);

					double ldMiddle = (ldStart + ldEnd) / 2 * Math.PI / 180;
					ArrangeLabel(loSlices[i].Index, new Point(Width / 2 + ldLabelRadius * Math.Cos(ldMiddle), Height / 2 + ldLabelRadius * Math.Sin(ldMiddle)));
					ldStart = ldEnd;
				}
			}
		}
	}
}
