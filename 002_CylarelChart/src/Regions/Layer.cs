using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;
using Label = Cylarel.Chart.Layouts.Label;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// The series of one chart type on one value axis, with the data, the value scale and the
	/// ticks GraphRegion draws them by. Its categories are the layout's, its series those of the
	/// layout's it was given; its data keeps the chart's indexes, with the values of other layers'
	/// series left empty, and its totals count only its own values.
	/// </summary>
	public class Layer
	{
		/// <summary>
		/// Value steps a scale without a major unit of its own is cut into, about.
		/// </summary>
		private const int SCALE_STEPS = 5;

		private License m_License;
		private ChartType m_eChartType;
		private Layouts.Chart m_Chart;
		private bool m_bShowSecondYAxis;
		private ScaleAndGrid m_ScaleAndGrid;
		private DimensionList m_Categories;
		private DimensionList m_SeriesList;
		private ChartData m_Data;
		/// <summary>
		/// Sums of the layer's absolute values by category and by series index, and of all of them.
		/// </summary>
		private double[] m_daCategoryTotals = new double[0];
		private double[] m_daSeriesTotals = new double[0];
		private double m_dTotal;
		/// <summary>
		/// Value at the bottom of the axis below CalculatedMin: zero or negative.
		/// </summary>
		private double m_dLowScale;
		/// <summary>
		/// Value length of the axis, from LowScale + CalculatedMin to CalculatedMax.
		/// </summary>
		private double m_dScale = 1;
		private double m_dMajorUnit = 1;
		private double m_dMinorUnit = 0.5;

		public Layer(License aoLicense, ChartType aeChartType, Layouts.Chart aoChart, bool abShowSecondYAxis, ScaleAndGrid aoScaleAndGrid)
		{
			m_License = aoLicense;
			m_eChartType = aeChartType;
			m_Chart = aoChart;
			m_bShowSecondYAxis = abShowSecondYAxis;
			m_ScaleAndGrid = aoScaleAndGrid;
			m_Categories = aoChart.Layout.Categories;
			m_SeriesList = new DimensionList(DimensionDirection.Series, aoChart.Layout.SeriesList);
			m_Data = new ChartData(null, null);
		}

		#region Data
		public void AddSeries(Dimension aoSeries)
		{
			m_SeriesList.AddDimension(aoSeries);
		}

		/// <summary>
		/// Takes the layer's values from the chart (as shares of their category for the 100%
		/// types), counts their totals and works out the value scale.
		/// </summary>
		public void PrepareData()
		{
			ChartData loChartData = m_Chart.Data;
			int liCategories = loChartData.GetLength(DimensionDirection.Category);
			int liSeries = loChartData.GetLength(DimensionDirection.Series);
			double[,] ldaData = new double[liCategories, liSeries];
			for (int i = 0; i < liCategories; i++)
			{
				for (int j = 0; j < liSeries; j++)
				{
					ldaData[i, j] = double.NaN;
				}
			}
			foreach (Dimension loSeries in m_SeriesList)
			{
				if (loSeries.Index < liSeries)
				{
					for (int i = 0; i < liCategories; i++)
					{
						ldaData[i, loSeries.Index] = loChartData[i, loSeries.Index];
					}
				}
			}
			if (IsPercentChart(m_eChartType))
			{
				for (int i = 0; i < liCategories; i++)
				{
					double ldTotal = 0;
					for (int j = 0; j < liSeries; j++)
					{
						ldTotal += double.IsNaN(ldaData[i, j]) ? 0 : Math.Abs(ldaData[i, j]);
					}
					if (ldTotal > 0)
					{
						for (int j = 0; j < liSeries; j++)
						{
							ldaData[i, j] = ldaData[i, j] * 100 / ldTotal;
						}
					}
				}
			}
			m_Data.LoadData(new ArrayDataSource(ldaData, DataOrientation.CategoryInColumn));

			m_daCategoryTotals = new double[liCategories];
			m_daSeriesTotals = new double[liSeries];
			m_dTotal = 0;
			for (int i = 0; i < liCategories; i++)
			{
				for (int j = 0; j < liSeries; j++)
				{
					double ldValue = double.IsNaN(ldaData[i, j]) ? 0 : Math.Abs(ldaData[i, j]);
					m_daCategoryTotals[i] += ldValue;
					m_daSeriesTotals[j] += ldValue;
					m_dTotal += ldValue;
				}
			}

			CalculateScale(ldaData);
		}

		private static bool IsPercentChart(ChartType aeChartType)
		{
			switch (Layout.Get2DChart(aeChartType))
			{
				case ChartType.Area100:
				case ChartType.Bar100:
				case ChartType.Column100:
					return true;
			}
			return false;
		}

		/// <summary>
		/// The scale runs from LowScale + CalculatedMin to CalculatedMax: the set Max and Min (a
		/// negative Min as the NegativeMin), or the values' range rounded out to whole major units,
		/// zero included. Stacked types stack each category's positive and negative values.
		/// </summary>
		private void CalculateScale(double[,] adaData)
		{
			Scale loScale = m_ScaleAndGrid.Scale;
			bool lbStacked = Layout.TypeIsStackedChart(m_eChartType);
			double ldMax = 0;
			double ldMin = 0;
			for (int i = 0; i < adaData.GetLength(0); i++)
			{
				double ldPositive = 0;
				double ldNegative = 0;
				for (int j = 0; j < adaData.GetLength(1); j++)
				{
					double ldValue = adaData[i, j];
					if (!double.IsNaN(ldValue))
					{
						ldPositive = lbStacked ? ldPositive + Math.Max(0, ldValue) : Math.Max(ldPositive, ldValue);
						ldNegative = lbStacked ? ldNegative + Math.Min(0, ldValue) : Math.Min(ldNegative, ldValue);
					}
				}
				ldMax = Math.Max(ldMax, ldPositive);
				ldMin = Math.Min(ldMin, ldNegative);
			}

			double ldBottom = loScale.MinPresent ? loScale.CalculatedMin : (loScale.NegativeMinPresent ? loScale.NegativeMin : ldMin);
			double ldTop = loScale.MaxPresent ? loScale.CalculatedMax : ldMax;
			m_dMajorUnit = (loScale.MajorUnit > 0) ? loScale.MajorUnit : GetUnit(ldTop - ldBottom);
			m_dMinorUnit = (loScale.MinorUnit > 0) ? loScale.MinorUnit : m_dMajorUnit / 2;

			if (loScale.MinPresent)
			{
				m_dLowScale = 0;
			}
			else if (loScale.NegativeMinPresent)
			{
				m_dLowScale = loScale.NegativeMin;
			}
			else
			{
				m_dLowScale = Math.Floor(ldMin / m_dMajorUnit + 1e-9) * m_dMajorUnit;
			}
			if (!loScale.MaxPresent)
			{
				loScale.CalculatedMax = Math.Max(Math.Ceiling(ldMax / m_dMajorUnit - 1e-9) * m_dMajorUnit,
					loScale.CalculatedMin + m_dMajorUnit);
			}
			m_dScale = loScale.CalculatedMax - loScale.CalculatedMin - m_dLowScale;
			if (m_dScale <= 0)
			{
				m_dScale = m_dMajorUnit;
			}
		}

		/// <summary>
		/// A round step, 1, 2 or 5 times a power of ten, that cuts the range into about
		/// SCALE_STEPS parts: 0..87 gives 20.
		/// </summary>
		internal static double GetUnit(double adRange)
		{
			if (adRange <= 0 || double.IsNaN(adRange) || double.IsInfinity(adRange))
			{
				return 1;
			}
			double ldStep = adRange / SCALE_STEPS;
			double ldMagnitude = Math.Pow(10, Math.Floor(Math.Log10(ldStep)));
			double ldResidual = ldStep / ldMagnitude;
			if (ldResidual <= 1)
				return ldMagnitude;
			if (ldResidual <= 2)
				return 2 * ldMagnitude;
			if (ldResidual <= 5)
				return 5 * ldMagnitude;
			return 10 * ldMagnitude;
		}

		/// <summary>
		/// Share of the value in percent, of its category, its series or all the layer's values as
		/// the element layout says; 0 when that total is 0.
		/// </summary>
		public double CalculatePercentage(double adValue, Dimension aoCategory, Dimension aoSeries)
		{
			double ldTotal;
			switch (m_Chart.Layout.Element.ElementPercentageMode)
			{
				case ElementPercentageMode.Category:
					ldTotal = GetTotal(m_daCategoryTotals, aoCategory.Index);
					break;
				case ElementPercentageMode.Series:
					ldTotal = GetTotal(m_daSeriesTotals, aoSeries.Index);
					break;
				default:
					ldTotal = m_dTotal;
					break;
			}
			return (ldTotal == 0) ? 0 : adValue * 100 / ldTotal;
		}

		private static double GetTotal(double[] adaTotals, int aiIndex)
		{
			return (aiIndex < adaTotals.Length) ? adaTotals[aiIndex] : 0;
		}

		/// <summary>
		/// Text of an element's label: the value in the label's format (further values, such as a
		/// range's other end, follow it as {1}...), its percentage in the percentages format, or
		/// both in the combination format, as the element layout shows them. Empty for a missing
		/// value.
		/// </summary>
		public string CreateElementValue(double adValue, Dimension aoCategory, Dimension aoSeries, params object[] aoaParameters)
		{
			if (double.IsNaN(adValue))
			{
				return string.Empty;
			}
			ElementLabel loLabel = m_Chart.Layout.Element.ElementLabel;
			object[] loaValues = new object[aoaParameters.Length + 1];
			loaValues[0] = adValue;
			aoaParameters.CopyTo(loaValues, 1);
			string lsValue = Format(loLabel.Format, loaValues);
			if (m_Chart.Layout.Element.ShowPercentages)
			{
				string lsPercentage = Format(loLabel.PercentagesFormat, CalculatePercentage(adValue, aoCategory, aoSeries));
				return m_Chart.Layout.Element.ShowValues ? Format(loLabel.CombinationFormat, lsValue, lsPercentage) : lsPercentage;
			}
			return lsValue;
		}

		/// <summary>
		/// A format that does not fit its values shows the first value as it is.
		/// </summary>
		private static string Format(string asFormat, params object[] aoaValues)
		{
			try
			{
				return string.Format(asFormat, aoaValues);
			}
			catch (FormatException)
			{
				return Convert.ToString(aoaValues[0]);
			}
			catch (ArgumentNullException)
			{
				return Convert.ToString(aoaValues[0]);
			}
		}
		#endregion

		#region Axis
		/// <summary>
		/// One label per major unit from the bottom of the scale to its top, each as large as the
		/// largest, in the second axis's label when this layer is on it.
		/// </summary>
		internal void FillValueLabelList(List<LabelRegion> aoLabelList)
		{
			Label loLabel = m_bShowSecondYAxis ? m_Chart.Layout.SecondYAxis.Label : m_Chart.Layout.Values.Label;
			double ldBottom = m_dLowScale + m_ScaleAndGrid.Scale.CalculatedMin;
			int liSteps = (int)Math.Floor(m_dScale / m_dMajorUnit + 1e-9);
			Size loMaximumSize = new Size(0, 0);
			for (int i = 0; i <= liSteps; i++)
			{
				LabelRegion loLabelRegion = new LabelRegion(m_License, m_Chart, loLabel);
				loLabelRegion.Text = Format(loLabel.Format, Math.Round(ldBottom + i * m_dMajorUnit, 10));
				aoLabelList.Add(loLabelRegion);

				Size loSize = loLabelRegion.RegionSize;
				loMaximumSize.Height = Math.Max(loMaximumSize.Height, loSize.Height);
				loMaximumSize.Width = Math.Max(loMaximumSize.Width, loSize.Width);
			}
			foreach (LabelRegion loLabelRegion in aoLabelList)
			{
				loLabelRegion.SetMaxTextSize(loMaximumSize);
			}
		}

		/// <summary>
		/// One band per major unit of the scale, when the value bands have a default (unnamed) band
		/// to lay out over them.
		/// </summary>
		internal void FillValueBandList(List<BandRegion> aoBandList)
		{
			if (m_Chart.Layout.HasNoSpecificBand(m_Chart.Layout.ScaleAndGrid.Grid.ValueBands))
			{
				int liSteps = (int)Math.Ceiling(m_dScale / m_dMajorUnit - 1e-9);
				for (int i = 0; i < liSteps; i++)
				{
					aoBandList.Add(new BandRegion(m_License, m_Chart));
				}
			}
		}

		/// <summary>
		/// Length of the value axis in the plot: its height, or its width for the bar types.
		/// </summary>
		private double GetValueLength(Size aoPlotSize)
		{
			return Layout.TypeIsVerticalValue(m_eChartType) ? aoPlotSize.Height : aoPlotSize.Width;
		}

		public double GetMajorValueTick(Size aoPlotSize)
		{
			return m_dMajorUnit * GetValueLength(aoPlotSize) / m_dScale;
		}

		/// <summary>
		/// Distance of the minor ticks, 0 while the grid shows no minor value lines.
		/// </summary>
		public double GetMinorValueTick(Size aoPlotSize)
		{
			return m_ScaleAndGrid.Grid.ValueMinor ? m_dMinorUnit * GetValueLength(aoPlotSize) / m_dScale : 0;
		}

		/// <summary>
		/// Distance of a value from the bottom (or, for the bar types, the left) of the plot.
		/// </summary>
		public double GetNumberDistance(Size aoPlotSize, double adValue)
		{
			return (adValue - m_dLowScale - m_ScaleAndGrid.Scale.CalculatedMin) * GetValueLength(aoPlotSize) / m_dScale;
		}

		public double GetValueBandSize(Size aoPlotSize)
		{
			return GetMajorValueTick(aoPlotSize);
		}

		public double GetValueBandSize(Size aoPlotSize, double adTop, double adBottom)
		{
			return (adTop - adBottom) * GetValueLength(aoPlotSize) / m_dScale;
		}
		#endregion

		#region 3D
		/// <summary>
		/// Sizes the coordinate plane to the graph's proportions (its base size stretched along
		/// the longer side) and moves the scene so the plane's centre, once turned by the layout's
		/// rotation, lies on the camera's axis far enough away to show the whole plane. The camera
		/// sits at the origin looking down -Z with a horizontal field of view of 45 degrees.
		/// </summary>
		public void Calculate3DTransformation(Size aoSize)
		{
			Parameters3D loParameters = m_Chart.Layout.Parameters3D;
			CoordinatePlane loPlane = loParameters.CoordinatePlane;
			double ldBaseRatio = loPlane.BaseWidth / loPlane.BaseHeight;
			double ldRatio = (aoSize.Height > 0) ? aoSize.Width / aoSize.Height : ldBaseRatio;
			if (ldRatio >= ldBaseRatio)
			{
				loPlane.Height = loPlane.BaseHeight;
				loPlane.Width = loPlane.BaseHeight * ldRatio;
			}
			else
			{
				loPlane.Width = loPlane.BaseWidth;
				loPlane.Height = loPlane.BaseWidth / ldRatio;
			}
			double ldDepth = (loParameters.Clustered ? (loParameters.Depth + loParameters.Distance) * m_Chart.Layout.SeriesList.Count :
				loParameters.Depth + loParameters.Distance) + loPlane.BoxHeight;
			double ldHalfSize = Math.Max(loPlane.Width, loPlane.Height * ldRatio) / 2;
			double ldDistance = ldHalfSize / Math.Tan(Math.PI / 8) + ldDepth / 2;

			Vector3D loRotation = loParameters.Transformation.Rotation;
			Transform3DGroup loRotate = new Transform3DGroup();
			loRotate.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), loRotation.X)));
			loRotate.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), loRotation.Y)));
			loRotate.Children.Add(new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), loRotation.Z)));
			Point3D loCentre = loRotate.Transform(new Point3D(loPlane.Width / 2, 0, 0));
			loParameters.Transformation.TranslateX = -loCentre.X;
			loParameters.Transformation.TranslateY = -loCentre.Y;
			loParameters.Transformation.TranslateZ = -loCentre.Z - ldDistance;
		}

		public Transformation Transformation
		{
			get { return m_Chart.Layout.Parameters3D.Transformation; }
		}
		#endregion

		#region Properties
		public License License
		{
			get { return m_License; }
		}

		public ChartType ChartType
		{
			get { return m_eChartType; }
		}

		public Layouts.Chart Chart
		{
			get { return m_Chart; }
		}

		public bool ShowSecondYAxis
		{
			get { return m_bShowSecondYAxis; }
			set { m_bShowSecondYAxis = value; }
		}

		public ScaleAndGrid ScaleAndGrid
		{
			get { return m_ScaleAndGrid; }
		}

		public DimensionList Categories
		{
			get { return m_Categories; }
		}

		public DimensionList SeriesList
		{
			get { return m_SeriesList; }
		}

		/// <summary>
		/// The layer's values by the chart's category and series indexes.
		/// </summary>
		public ChartData Data
		{
			get { return m_Data; }
		}

		public double LowScale
		{
			get { return m_dLowScale; }
		}

		public double Scale
		{
			get { return m_dScale; }
		}
		#endregion
	}
}
