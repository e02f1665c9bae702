using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.ChartTypes
{
	/// <summary>
	/// The chart of one category of a single-category type (pie, doughnut, funnel, pyramid,
	/// circular gauge), in the place SingleCategoryChart gives it under the category's title; each
	/// series of the layer is one element of it. A 2D type shows its elements as element regions,
	/// each in the shape the type works out for it, with their value labels; a 3D type builds its
	/// scene in a viewport of its own. The types draw in ArrangeChart.
	/// </summary>
	internal class SingleCategoryChartRegion : ChartBase
	{
		/// <summary>
		/// Category the chart shows.
		/// </summary>
		protected Dimension m_oCategory;

		/// <summary>
		/// A 2D type's element regions and value labels, one a series, in the layer's series order.
		/// </summary>
		protected List<ElementRegion> m_oElementRegions = new List<ElementRegion>();
		protected List<LabelRegion> m_oElementLabels = new List<LabelRegion>();

		/// <summary>
		/// A 3D type's scene and its viewport.
		/// </summary>
		protected ObjectManager m_ObjectManager;

		static SingleCategoryChartRegion()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SingleCategoryChartRegion), new FrameworkPropertyMetadata(typeof(SingleCategoryChartRegion)));
		}

		public SingleCategoryChartRegion(License aoLicense, Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
			: base(aoLicense, aoChart, aoLayer, false)
		{
			m_oCategory = aoCategory;
			UpdateRegion();
		}

		internal override void UpdateRegion()
		{
			base.UpdateRegion();
			if (Layout.TypeIs3D(m_Layer.ChartType))
			{
				if (m_ObjectManager == null)
				{
					m_ObjectManager = new ObjectManager();
					m_ObjectManager.Initialize();
				}
				Children.Add(m_ObjectManager.Viewport);
			}
			else
			{
				CreateElements(new Dimension[] { m_oCategory }, m_oElementRegions, m_oElementLabels);
			}
		}

		internal override void ArrangeElements()
		{
			base.ArrangeElements();

			if (m_Layer.SeriesList.Count > 0 && Width > 0 && Height > 0)
			{
				ArrangeChart();
			}
		}

		/// <summary>
		/// Draws the chart in the region's size: places the elements and their labels, or builds
		/// the 3D scene. The plain region draws nothing.
		/// </summary>
		protected virtual void ArrangeChart()
		{
		}

		protected double GetValue(Dimension aoCategory, int aiSeries)
		{
			return m_Layer.Data[aoCategory.Index, m_Layer.SeriesList[aiSeries].Index];
		}

		/// <summary>
		/// The category's elements in the layer's series order: each series with a value, by the
		/// value's size.
		/// </summary>
		protected List<FunnelElement> GetElements(Dimension aoCategory)
		{
			List<FunnelElement> loElements = new List<FunnelElement>();
			for (int i = 0; i < m_Layer.SeriesList.Count; i++)
			{
				double ldValue = GetValue(aoCategory, i);
				if (!Double.IsNaN(ldValue))
				{
					loElements.Add(new FunnelElement(i, ldValue));
				}
			}
			return loElements;
		}

		/// <summary>
		/// Shares adTotal out among the elements by their values, each at least adMinimum (so far
		/// as adTotal holds that many); what the small ones are raised by the larger ones give up.
		/// An element of value 0 gets nothing.
		/// </summary>
		protected static double[] GetParts(List<FunnelElement> aoElements, double adTotal, double adMinimum)
		{
			double[] ldaParts = new double[aoElements.Count];
			bool[] lbaRaised = new bool[aoElements.Count];
			int liShown = aoElements.FindAll(aoElement => aoElement.Value > 0).Count;
			if (liShown == 0)
			{
				return ldaParts;
			}
			adMinimum = Math.Min(Math.Max(0, adMinimum), adTotal / liShown);
			// Each pass raises the elements that fall short and shares the rest again, until none
			// does; one of the others always keeps at least its minimum.
			bool lbRaised = true;
			while (lbRaised)
			{
				lbRaised = false;
				double ldLeft = adTotal;
				double ldValues = 0;
				for (int i = 0; i < aoElements.Count; i++)
				{
					if (lbaRaised[i])
						ldLeft -= adMinimum;
					else
						ldValues += aoElements[i].Value;
				}
				for (int i = 0; i < aoElements.Count; i++)
				{
					if (!lbaRaised[i] && aoElements[i].Value > 0)
					{
						ldaParts[i] = ldLeft * aoElements[i].Value / ldValues;
						if (ldaParts[i] < adMinimum)
						{
							lbaRaised[i] = true;
							lbRaised = true;
						}
					}
				}
			}
			for (int i = 0; i < aoElements.Count; i++)
			{
				if (lbaRaised[i])
					ldaParts[i] = adMinimum;
			}
			return ldaParts;
		}

		/// <summary>
		/// Places series aiSeries' element in aoRect, drawn in aoShape (in the element's own
		/// coordinates). An element region takes the shape of its series' WorkShapeParameters when
		/// it renders, which it does as it is arranged here, so they are set for that time only.
		/// </summary>
		protected ElementRegion ArrangeElement(int aiSeries, ShapeParameters aoShape, Rect aoRect)
		{
			ElementRegion loRegion = m_oElementRegions[aiSeries];
			Dimension loSeries = (loRegion.Series.Original != null) ? loRegion.Series.Original : loRegion.Series;
			loSeries.WorkShapeParameters = aoShape;
			loRegion.Width = aoRect.Width;
			loRegion.Height = aoRect.Height;
			loRegion.InvalidateVisual();
			loRegion.Arrange(aoRect);
			Canvas.SetLeft(loRegion, aoRect.X);
			Canvas.SetTop(loRegion, aoRect.Y);
			loSeries.WorkShapeParameters = null;
			return loRegion;
		}

		/// <summary>
		/// Shows series aiSeries' value label centred on aoCentre, when the data shows it.
		/// </summary>
		protected void ArrangeLabel(int aiSeries, Point aoCentre)
		{
			if (aiSeries < m_oElementLabels.Count)
			{
				ArrangeElementLabel(IsLabelShown(m_oCategory, m_Layer.SeriesList[aiSeries]), m_oElementLabels[aiSeries],
					aoCentre, new Size(0, 0), m_Chart.Layout.Element.ElementLabel.Rotation);
			}
		}

		/// <summary>
		/// Opens a 3D type's scene: lit by the layout's lightings, turned by adTurnX about the
		/// horizontal axis and then by the layout's rotation, and set back from the camera (at
		/// the origin, looking along -Z over 45 degrees of the width) far enough to show a
		/// sphere of adRadius about the origin whole.
		/// </summary>
		protected void Begin3DScene(double adRadius, double adTurnX)
		{
			Vector3D loRotation = m_Chart.Layout.Parameters3D.Transformation.Rotation;
			Transform3DGroup loTransform = new Transform3DGroup();
			loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), adTurnX + loRotation.X)));
			loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), loRotation.Y)));
			loTransform.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), loRotation.Z)));
			loTransform.Children.Add(new TranslateTransform3D(0, 0, -(adRadius / (Math.Tan(Math.PI / 8) * Math.Min(1, Height / Width)) + adRadius)));

			m_ObjectManager.Clear();
			m_ObjectManager.SetupLights(m_Chart.Layout.Parameters3D.LightingList);
			m_ObjectManager.StartModelGroup(loTransform);
		}

		/// <summary>
		/// Shows the scene in the viewport, over the whole region.
		/// </summary>
		protected void End3DScene()
		{
			m_ObjectManager.Render();
			m_ObjectManager.Resize(new Size(Width, Height));
			m_ObjectManager.Viewport.Arrange(new Rect(0, 0, Width, Height));
			Canvas.SetLeft(m_ObjectManager.Viewport, 0);
			Canvas.SetTop(m_ObjectManager.Viewport, 0);
		}

		/// <summary>
		/// Adds the value label of the category's series aiSeries to the scene, centred on the
		/// origin and then placed by aoPlacement, when the element layout shows values and the
		/// data the label.
		/// </summary>
		protected void AddLabel3D(Dimension aoCategory, int aiSeries, Transform3D aoPlacement)
		{
			Dimension loSeries = m_Layer.SeriesList[aiSeries];
			if ((m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages) && IsLabelShown(aoCategory, loSeries))
			{
				Text3D loText = new Text3D(new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel)
				{
					Text = m_Layer.CreateElementValue(GetValue(aoCategory, aiSeries), aoCategory, loSeries)
				});
				Transform3DGroup loTransform = new Transform3DGroup();
				loTransform.Children.Add(new TranslateTransform3D(-loText.Size.Width / 2, -loText.Size.Height / 2, 0));
				loTransform.Children.Add(aoPlacement);
				m_ObjectManager.AddObject(loText, m_Chart.Layout.Parameters3D.Material, loTransform);
			}
		}
	}
}
