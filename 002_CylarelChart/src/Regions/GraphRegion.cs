/*
 * Builds and lays out the plot area of a chart: axis titles, category and value labels, axis
 * regions, background bands, gridlines, 2D chart-type regions and annotations, plus a 3D scene
 * drawn through the chart control's object manager when the layout has 3D charts. UpdateRegion
 * turns the layout's series into layers, the first of which drives the axes, bands and grid, and
 * creates the child regions in drawing order; m_bIsUpdated makes it build only once until the flag
 * is reset. ArrangeOverride stores the arranged size and calls ArrangeElements. ArrangeElements
 * measures titles and labels, derives the plot rectangle by subtracting them and the axis strips,
 * and positions every child; for 3D layouts it also clears and refills the 3D scene. The label and
 * band lists filled in UpdateRegion are read back by running index in ArrangeElements, so both
 * methods must walk categories in the same order with the same tests.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Drawing3D;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Resources;
using Cylarel.Chart.ChartTypes;
using Media3D = System.Windows.Media.Media3D;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Represents Graph region on <see cref="ChartRegionPanel"/>.
	/// </summary>
	internal class GraphRegion: BaseChartRegion
	{
		/// <summary>
		/// Initializes the <see cref="GraphRegion"/> type.
		/// </summary>
		static GraphRegion()
		{
			// Overriding the default style key makes WPF look up the theme style registered for
			// GraphRegion itself instead of using the base class's style.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GraphRegion), new FrameworkPropertyMetadata(typeof(GraphRegion)));
		}
		/// <summary>
		/// Horizontal axis title region.
		/// </summary>
		private TextRegion m_oHorizontalTilte;
		/// <summary>
		/// Vertical axis title region.
		/// </summary>
		private TextRegion m_oVerticalTitle;
		/// <summary>
		/// Layer which uses second axis.
		/// </summary>
		private Layer m_oSecondAxisLayer;
		/// <summary>
		/// Region of second Y axis title.
		/// </summary>
		private TextRegion m_oSecondYAxisTitle;
		/// <summary>
		/// List of the vertical labels regions.
		/// </summary>
		private List<LabelRegion> m_oVerticalLabels = new List<LabelRegion>();
		/// <summary>
		/// List of the horizontal labels regions.
		/// </summary>
		private List<LabelRegion> m_oHorizontalLabels = new List<LabelRegion>();
		/// <summary>
		/// List of the second Y axis value labels regions.
		/// </summary>
		private List<LabelRegion> m_oSecondYAxisLabels = new List<LabelRegion>();
		/// <summary>
		/// List of the data layers.
		/// </summary>
		private List<Layer> m_oLayerList = new List<Layer>();
		/// <summary>
		/// List of the category bands.
		/// </summary>
		private List<BandRegion> m_oCategoryBands = new List<BandRegion>();
		/// <summary>
		/// List of the value bands.
		/// </summary>
		private List<BandRegion> m_oValueBands = new List<BandRegion>();
		/// <summary>
		/// Region of the plot frame.
		/// </summary>
		private PlotRegion m_oPlotRegion;
		/// <summary>
		/// Bounderies of the plot frame.
		/// </summary>
		private Rect m_oPlotRectangle;
		/// <summary>
		/// Horizontal axis region.
		/// </summary>
		private XAxisRegion m_oXAxis;
		/// <summary>
		/// Left vertical axis region.
		/// </summary>
		private YAxisRegion m_oLeftYAxis;
		/// <summary>
		/// Right vertical axis region.
		/// </summary>
		private YAxisRegion m_oRightYAxis;
		/// <summary>
		/// Gridlines region.
		/// </summary>
		private GridRegion m_oGridRegion;
		/// <summary>
		/// List of the chart type regions.
		/// </summary>
		private List<ChartBase> m_oChartRegions = new List<ChartBase>();
		/// <summary>
		/// List of the annotation regions.
		/// </summary>
		private List<AnnotationRegion> m_oAnnotations = new List<AnnotationRegion>();
		/// <summary>
		/// Creates the <see cref="GraphRegion"/> instance.
		/// </summary>
		/// <param name="aoLicense">License of the chart.</param>
		/// <param name="aoChart">Chart.</param>
		public GraphRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart): base(aoLicense, aoChart)
		{
			// Builds the children at once if the region already has a positive size. Otherwise
			// UpdateRegion does nothing and leaves m_bIsUpdated false, so the first arrange pass
			// builds them. The region is then registered with the chart.
			UpdateRegion();
			m_Chart.AddRegion(this);
		}
		/// <summary>
		/// Creates context menu if right-click is ussed on the graph area.
		/// </summary>
		override protected void CreateContextMenuOnDemand()
		{
			// The menu is built once and reused. UpdateRegion resets ContextMenu to null, so after
			// every rebuild the next call creates a fresh menu that reflects the current chart
			// type and whether 3D charts are present.
			if(ContextMenu == null)
			{
				ContextMenu = new ContextMenu();
				
				MenuItem oChartTypeMenuItem = CreateMenuItem(Messages.ChartType, "Resources\\ChartType.png", null);
				List<EnumerationValue> oList = ChartUtilities.GetChartTypes(m_Chart.ChartControl);
				// One submenu item per available chart type. Each is given the enum value, which
				// ChartType_Click expects to find in the menu item's Tag. Its icon path is built
				// from the value's name, for example Resources\Pie.png for Pie.
				foreach(EnumerationValue loValue in oList)
				{
					oChartTypeMenuItem.Items.Add(CreateMenuItem(loValue.DisplayText, "Resources\\" + loValue.Value.ToString() + ".png", new RoutedEventHandler(ChartType_Click), loValue.Value));
				}
				ContextMenu.Items.Add(oChartTypeMenuItem);
				// General layout, fill and plot-area parameter items come first. The switch below
				// then adds the items specific to the current chart type, and the scale and
				// element items follow.
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Fill));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.PlotArea));
				// Picks the parameter object for the family of the current Layout.Type. The 2D and
				// 3D variants of a family share one entry, while Pie3D and Pyramid3D have objects
				// of their own. A type matched by no case adds no chart-specific item.
				switch(m_Chart.Layout.Type)
				{
					case ChartType.Area:
					case ChartType.Area100:
					case ChartType.AreaStacked:
					case ChartType.RangeArea:
					case ChartType.Area3D:
					case ChartType.Area3D100:
					case ChartType.Area3DStacked:
					case ChartType.RangeArea3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Area));
						break;
					case ChartType.Bar:
					case ChartType.Bar100:
					case ChartType.BarStacked:
					case ChartType.Column:
					case ChartType.Column100:
					case ChartType.ColumnStacked:
					case ChartType.RangeColumn:
					case ChartType.ZeroAxisBar:
					case ChartType.ZeroAxisColumn:
					case ChartType.Bar3D:
					case ChartType.Bar3D100:
					case ChartType.Bar3DStacked:
					case ChartType.Column3D:
					case ChartType.Column3D100:
					case ChartType.Column3DStacked:
					case ChartType.RangeColumn3D:
					case ChartType.ZeroAxisBar3D:
					case ChartType.ZeroAxisColumn3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Column));
						break;
					case ChartType.Bubble:
					case ChartType.Bubble3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Bubble));
						break;
					case ChartType.CircularGauge:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.CircularGauge));
						break;
					case ChartType.Doughnut:
					case ChartType.Doughnut3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Doughnut));
						break;
					case ChartType.FinancialBar:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.FinancialBar));
						break;
					case ChartType.Funnel:
					case ChartType.Funnel3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Funnel));
						break;
					case ChartType.JapaneseCandlestick:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.JapaneseCandlestick));
						// Candlestick charts, like Renko charts below, add two extra items for the
						// white and black fills, with captions taken from resource strings.
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.JapaneseCandlestick.WhiteFill, Messages.WhiteFillView));
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.JapaneseCandlestick.BlackFill, Messages.BlackFillView));
						break;
					case ChartType.Kagi:
					case ChartType.Kagi3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Kagi));
						break;
					case ChartType.Line:
					case ChartType.Line3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Line));
						break;
					case ChartType.Pie:
					case ChartType.PieStacked:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Pie));
						break;
					case ChartType.Pyramid:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Pyramid));
						break;
					case ChartType.Renko:
					case ChartType.Renko3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Renko));
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Renko.WhiteFill, Messages.WhiteFillView));
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Renko.BlackFill, Messages.BlackFillView));
						break;
					case ChartType.StepLine:
					case ChartType.StepLine3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.StepLine));
						break;
					case ChartType.Pie3D:
					case ChartType.Pie3DStacked:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Pie3D));
						break;
					case ChartType.Pyramid3D:
						ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ChartSpecific.Pyramid3D));
						break;
				}
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.ScaleAndGrid));
				ContextMenu.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Element));
				// The 3D submenu is added only when the layout contains 3D chart types. It nests a
				// further coordinate-plane submenu with its own fill and material items.
				if(m_Chart.Layout.Has3DCharts)
				{
					MenuItem oParameters3DItem = CreateMenuItem(Messages.Parameters3DView, "Resources\\Parameters3D.png", null);
					oParameters3DItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D));
					oParameters3DItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D.Transformation));
					oParameters3DItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D.Material));
					MenuItem oCoordinatePlaneItem = CreateMenuItem(Messages.CoordinatePlaneView, "Resources\\CoordinatePlane.png", null);
					oCoordinatePlaneItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D.CoordinatePlane));
					oCoordinatePlaneItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D.CoordinatePlane.Fill));
					oCoordinatePlaneItem.Items.Add(CreateParamteresMenuItem(m_Chart.Layout.Parameters3D.CoordinatePlane.Material));
					oParameters3DItem.Items.Add(oCoordinatePlaneItem);
					ContextMenu.Items.Add(oParameters3DItem);
				}
			}
		}
		/// <summary>
		/// Fires when chart type is clicked.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event parameters.</param>
		public void ChartType_Click(object sender, EventArgs e)
		{
			// The sender must be one of the chart-type menu items, and its Tag must hold a
			// ChartType, or the cast throws. Assigning Layout.Type is the only effect of this
			// handler.
			MenuItem oMenuItem = (MenuItem)sender;
			m_Chart.Layout.Type = (ChartType)oMenuItem.Tag;
		}
		/// <summary>
		/// Updates graph region.
		/// </summary>
		internal override void UpdateRegion()
		{
			// The rebuild runs only while m_bIsUpdated is false and the region has positive width
			// and height. A zero or unset size leaves the flag false, so a later call can retry.
			if(m_bIsUpdated == false)
			{
				if(Width > 0 && Height > 0)
				{
					base.UpdateRegion();
					// Existing child regions are disposed before the collection is cleared. Every
					// cached region reference and list is then reset, so each build starts from
					// the current layout with nothing left over from the previous one.
					foreach(UIElement loElement in Children)
					{
						if(loElement is BaseChartRegion)
						{
							((BaseChartRegion)loElement).Dispose();
						}
					}
					Children.Clear();
					// Clearing ContextMenu forces CreateContextMenuOnDemand to rebuild it for the
					// new chart type.
					ContextMenu = null;
					m_oSecondAxisLayer = null;
					m_oHorizontalTilte = null;
					m_oVerticalTitle = null;
					m_oVerticalLabels.Clear();
					m_oHorizontalLabels.Clear();
					m_oSecondYAxisLabels.Clear();
					m_oSecondYAxisTitle = null;
					m_oPlotRegion = null;
					m_oXAxis = null;
					m_oLeftYAxis = null;
					m_oRightYAxis = null;
					m_oCategoryBands.Clear();
					m_oValueBands.Clear();
					m_oGridRegion = null;
					m_oChartRegions.Clear();
					m_oAnnotations.Clear();

					m_oLayerList.Clear();
					// Series are grouped into layers. Example: with Layout.Type Column and the
					// series Column, Line, Column on the second axis, and Column, the result is
					// [Column primary holding series 1 and 4, Line, Column second axis]. If no
					// series has Layout.Type on the primary axis, index 0 is simply the first
					// layer appended.
					foreach(Dimension loSeries in m_Chart.Layout.SeriesList)
					{
						// A layer is reused only when its chart type matches and both the current
						// series and the layer are on the primary axis. Every series shown on the second Y axis
						// therefore always gets a fresh layer of its own.
						Layer loLayer = m_oLayerList.Find(aoLayer => aoLayer.ChartType == loSeries.ChartType && !loSeries.ShowSecondYAxis && !aoLayer.ShowSecondYAxis);
						if(loLayer == null)
						{
							// A series of the main type on the primary axis uses the layout's main
							// ScaleAndGrid. Every other new layer uses SecondYAxis.ScaleAndGrid,
							// even when it is on the primary axis. The insert-or-append test below
							// uses the same condition, so layer 0 and the main ScaleAndGrid go
							// together whenever such a series exists.
							ScaleAndGrid loScaleAndGrid = (loSeries.ChartType == m_Chart.Layout.Type && !loSeries.ShowSecondYAxis) ? m_Chart.Layout.ScaleAndGrid : m_Chart.Layout.SecondYAxis.ScaleAndGrid;
							loLayer = new Layer(m_License, loSeries.ChartType, m_Chart, loSeries.ShowSecondYAxis, loScaleAndGrid);
							if(loSeries.ChartType == m_Chart.Layout.Type && !loSeries.ShowSecondYAxis)
							{
								m_oLayerList.Insert(0, loLayer);
								loLayer.ShowSecondYAxis = false;
							}
							else
							{
								m_oLayerList.Add(loLayer);
							}
						}
						loLayer.AddSeries(loSeries);
					}
					// Preprocess is called for each layer just before its chart region is built,
					// and PostProcess is called once after the annotations.
					ChartHelper loChartHelper = new ChartHelper(m_License, m_Chart, m_Size, null);
					foreach(Layer loLayer in m_oLayerList)
					{
						// All layers are prepared before any of them is asked for labels, bands or
						// ticks below.
						loLayer.PrepareData();
					}
					if(m_oLayerList.Count > 0)
					{
						// The search starts at index 1, so layer 0 never becomes the second-axis
						// layer. Only the first later layer flagged ShowSecondYAxis gets the right
						// axis. If there is none, m_oSecondAxisLayer stays null and no right axis,
						// title or labels are created.
						for(int i = 1; i < m_oLayerList.Count; i++)
						{
							if(m_oLayerList[i].ShowSecondYAxis)
							{
								m_oSecondAxisLayer = m_oLayerList[i];
								break;
							}
						}
						// Labels are needed both for the 2D axes and for the 3D coordinate plane,
						// where ArrangeElements turns them into Text3D objects. For vertical-value
						// types the value labels go to the vertical list and the category labels
						// to the horizontal one; for other types the two roles swap.
						if(m_Chart.Layout.HasAxis || m_Chart.Layout.HasCoordinatePlane)
						{
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								m_oLayerList[0].FillValueLabelList(m_oVerticalLabels);
								FillCategoryLabelList(m_oHorizontalLabels, m_oLayerList[0]);
							}
							else
							{
								m_oLayerList[0].FillValueLabelList(m_oHorizontalLabels);
								FillCategoryLabelList(m_oVerticalLabels, m_oLayerList[0]);
							}
							if(m_oSecondAxisLayer != null)
							{
								m_oSecondAxisLayer.FillValueLabelList(m_oSecondYAxisLabels);
							}
						}
						// Titles and axis regions exist only when the layout has axes. With
						// HasAxis false the label lists may still be filled, but none of the
						// labels is added as a child.
						if(m_Chart.Layout.HasAxis)
						{
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								m_oVerticalTitle = new TextRegion(m_License, m_Chart, m_Chart.Layout.Values.Title, TextGroup.None);
								m_oHorizontalTilte = new TextRegion(m_License, m_Chart, m_Chart.Layout.Categories.Title, TextGroup.None);
							}
							else
							{
								m_oVerticalTitle = new TextRegion(m_License, m_Chart, m_Chart.Layout.Categories.Title, TextGroup.None);
								m_oHorizontalTilte = new TextRegion(m_License, m_Chart, m_Chart.Layout.Values.Title, TextGroup.None);
							}
							// The right axis and the second-axis title exist only when there is a
							// second-axis layer. Later code tests m_oRightYAxis and
							// m_oSecondYAxisTitle for null, not the layer itself.
							m_oXAxis = new XAxisRegion(m_License, m_Chart);
							m_oLeftYAxis = new YAxisRegion(m_License, m_Chart, TextAlignment.Left);
							if(m_oSecondAxisLayer != null)
							{
								m_oRightYAxis = new YAxisRegion(m_License, m_Chart, TextAlignment.Right);
								m_oSecondYAxisTitle = new TextRegion(m_License, m_Chart, m_Chart.Layout.SecondYAxis.Title, TextGroup.None);
							}
							// Children are added in drawing order, because in a panel later
							// children render over earlier ones. The order is titles and labels,
							// then the plot frame, axes, bands, grid, chart regions and finally
							// annotations on top.
							Children.Add(m_oVerticalTitle);
							Children.Add(m_oHorizontalTilte);
							if(m_oSecondAxisLayer != null)
							{
								Children.Add(m_oSecondYAxisTitle);
							}
							foreach(LabelRegion loLabel in m_oHorizontalLabels)
							{
								Children.Add(loLabel);
							}
							foreach(LabelRegion loLabel in m_oVerticalLabels)
							{
								Children.Add(loLabel);
							}
							foreach(LabelRegion loLabel in m_oSecondYAxisLabels)
							{
								Children.Add(loLabel);
							}
						}
						// The plot frame is created for every layout with at least one layer,
						// whether or not axes are shown.
						m_oPlotRegion = new PlotRegion(m_License, m_Chart);
						Children.Add(m_oPlotRegion);
						if(m_Chart.Layout.HasAxis)
						{
							if(m_oXAxis != null)
							{
								Children.Add(m_oXAxis);
							}
							if(m_oLeftYAxis != null)
							{
								Children.Add(m_oLeftYAxis);
							}
							if(m_oRightYAxis != null)
							{
								Children.Add(m_oRightYAxis);
							}
							// With no specific bands configured, one category band region is
							// created per category whose label is shown. Two are created per
							// category when minor category gridlines are on, one for each half of
							// the slot. ArrangeElements walks the categories with the same test
							// and takes these regions by running index, so the two loops must stay
							// in step.
							if(m_Chart.Layout.HasNoSpecificBand(m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands))
							{
								for(int i = 0; i < m_oLayerList[0].Categories.Count; i++)
								{
									Dimension loDimension = m_oLayerList[0].Categories[i];
									// A category that has an Original takes its ShowLabel from
									// that Original. FillCategoryLabelList and ArrangeElements
									// follow the same rule.
									if(loDimension.Original != null)
									{
										loDimension = loDimension.Original;									
									}
									if(loDimension.ShowLabel)
									{
										if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
										{
											BandRegion loBandRegion = new BandRegion(m_License, m_Chart);
											m_oCategoryBands.Add(loBandRegion);
											Children.Add(loBandRegion);
											loBandRegion = new BandRegion(m_License, m_Chart);
											m_oCategoryBands.Add(loBandRegion);
											Children.Add(loBandRegion);
										}
										else
										{
											BandRegion loBandRegion = new BandRegion(m_License, m_Chart);
											m_oCategoryBands.Add(loBandRegion);
											Children.Add(loBandRegion);
										}
									}
								}
							}
							// Named category bands come after the automatic ones. A band is kept
							// only when it has a name and both Top and Bottom resolve to category
							// indexes. ArrangeElements repeats this test for the trailing regions
							// it positions.
							List<Band> loBandList = m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands;
							foreach(Band loBand in loBandList)
							{
								if(!string.IsNullOrEmpty(loBand.Name) && loBand.Top != string.Empty && loBand.Bottom != string.Empty)
								{
									int liTopIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Top);
									int liBottomIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Bottom);
									if(liTopIndex > -1 && liBottomIndex > -1)
									{
										BandRegion loBandRegion = new BandRegion(m_License, m_Chart);										
										loBandRegion.Band = loBand;
										m_oCategoryBands.Add(loBandRegion);
										Children.Add(loBandRegion);
									}
								}
							}
							// Automatic value bands come from layer 0, and named value bands with
							// numeric Top and Bottom values are appended after them.
							// ArrangeElements tells the two kinds apart by whether Band is null or
							// has no name.
							m_oLayerList[0].FillValueBandList(m_oValueBands);
							foreach(BandRegion loBingingRegion in m_oValueBands)
							{
								Children.Add(loBingingRegion);
							}
							loBandList = m_Chart.Layout.ScaleAndGrid.Grid.ValueBands;
							foreach(Band loBand in loBandList)
							{
								if(!string.IsNullOrEmpty(loBand.Name) && !double.IsNaN(loBand.TopNumber) && !double.IsNaN(loBand.BottomNumber))
								{
									BandRegion loBandRegion = new BandRegion(m_License, m_Chart);
									loBandRegion.Band = loBand;
									m_oValueBands.Add(loBandRegion);
									Children.Add(loBandRegion);
								}
							}
							// The grid region is created if any of the four gridline flags on
							// layer 0's ScaleAndGrid is set. ArrangeElements tests the same flags
							// before it uses m_oGridRegion.
							if(m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor || m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor
								|| m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor || m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor)
							{
								m_oGridRegion = new GridRegion(m_License, m_Chart);								
								Children.Add(m_oGridRegion);
							}
						}
						// The license can restrict output to 2D. GetCustomValue is compared with
						// bool.TrueString using ordinary string equality, so only the exact
						// case-sensitive text "True" turns the restriction on.
						bool lb2DOnly = m_License.GetCustomValue("2DOnly") == bool.TrueString;
						if(!lb2DOnly && m_Chart.Layout.Has3DCharts && Width > 0 && Height > 0)
						{
							Layer loTransformationLayer = null;
							// Each 3D layer computes its transformation from the full region size,
							// not from the plot rectangle.
							foreach(Layer loLayer in m_oLayerList)
							{
								if(Layout.TypeIs3D(loLayer.ChartType))
								{
									loLayer.Calculate3DTransformation(new Size(Width, Height));
									if(loTransformationLayer == null && Layout.TypeIs3D(loLayer.ChartType))
									{
										loTransformationLayer = loLayer;										
									}
								}
							}
							// The object manager belongs to the chart control and is initialized
							// once, on the first build that contains 3D charts.
							if(!m_Chart.ChartControl.ObjectManager.IsInitialized)
							{
								m_Chart.ChartControl.ObjectManager.Initialize();
							}
						}
						// One 2D chart region is created per layer. 3D types other than
						// Doughnut3D, Funnel3D, Pie3D, Pie3DStacked and Pyramid3D match no case
						// and leave loChartRegion null. Those layers are drawn instead in the 3D
						// scene that ArrangeElements builds.
						foreach(Layer loLayer in m_oLayerList)
						{
							ChartBase loChartRegion = null;
							loChartHelper.Preprocess(loLayer);
							switch(loLayer.ChartType)
							{
								case ChartType.Area:
								case ChartType.Area100:
								case ChartType.AreaStacked:
									loChartRegion = new AreaChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Bar:
								case ChartType.Bar100:
								case ChartType.BarStacked:
									loChartRegion = new BarChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Bubble:
									loChartRegion = new BubbleChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Column:
								case ChartType.Column100:
								case ChartType.ColumnStacked:
									loChartRegion = new ColumnChart(m_License, m_Chart, loLayer);
									break;
								// Circular gauge, doughnut, funnel, pie and pyramid charts all
								// render through the same category-list region, and so do their 3D
								// variants listed below.
								case ChartType.CircularGauge:
								case ChartType.Doughnut:
								case ChartType.Funnel:
								case ChartType.Pie:
								case ChartType.PieStacked:
								case ChartType.Pyramid:
									loChartRegion = new CategoryListChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.FinancialBar:
									loChartRegion = new FinancialBarChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.JapaneseCandlestick:
									loChartRegion = new JapaneseCandlestickChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Kagi:
									loChartRegion = new KagiChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Line:
									loChartRegion = new LineChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.RangeArea:
									loChartRegion = new RangeAreaChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.RangeColumn:
									loChartRegion = new RangeColumnChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Renko:
									loChartRegion = new RenkoChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.StepLine:
									loChartRegion = new StepLineChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.ZeroAxisBar:
									loChartRegion = new ZeroAxisBarChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.ZeroAxisColumn:
									loChartRegion = new ZeroAxisColumnChart(m_License, m_Chart, loLayer);
									break;
								case ChartType.Doughnut3D:
								case ChartType.Funnel3D:
								case ChartType.Pie3D:
								case ChartType.Pie3DStacked:
								case ChartType.Pyramid3D:
									loChartRegion = new CategoryListChart(m_License, m_Chart, loLayer);
									break;
							}
							if(loChartRegion != null)
							{
								m_oChartRegions.Add(loChartRegion);
								Children.Add(loChartRegion);
							}
						}
						// Each annotation in the layout gets a region. ArrangeElements computes
						// its position from its Location.
						foreach(Annotation loAnnotation in m_Chart.Layout.AnnotationList)
						{
							AnnotationRegion loAnnotationRegion = new AnnotationRegion(m_License, m_Chart, loAnnotation);
							m_oAnnotations.Add(loAnnotationRegion);
							Children.Add(loAnnotationRegion);
						}
						loChartHelper.PostProcess();
					}
					// The flag is set after any build that passed the size check, including one
					// where the layout has no series and no layers were created. In that case the
					// retry in ArrangeElements returns at once, because the flag is already true.
					m_bIsUpdated = true;
				}
			}
		}
		/// <summary>
		/// Arranges all elements of the graph region.
		/// </summary>
		internal override void ArrangeElements()
		{
			// If no layers exist yet, for example because the size was zero at construction, one
			// more build is attempted now that ArrangeOverride has stored the size.
			base.ArrangeElements();
			if(m_oLayerList.Count == 0)
			{
				UpdateRegion();
			}
			if(m_oLayerList.Count > 0)
			{
				// Each label list is sized by its first entry. FillCategoryLabelList gives all
				// category labels the same maximum size, so the first one stands for all of them.
				// In 3D layouts these widths are 0, since the labels are placed in the scene as
				// Text3D instead.
				double ldVerticalLabelsWidthMax = (m_oVerticalLabels.Count > 0 && m_Chart.Layout.Is3D == false) ? m_oVerticalLabels[0].RotatedSize.Width : 0;
				double ldHorizontalLabelsHeightMax = (m_oHorizontalLabels.Count > 0 && m_Chart.Layout.Is3D == false) ? m_oHorizontalLabels[0].RotatedSize.Height : 0;
				double ldSecondYAxisLabelsWidthMax = (m_oSecondYAxisLabels.Count > 0 && m_Chart.Layout.Is3D == false) ? m_oSecondYAxisLabels[0].RotatedSize.Width : 0;
				double ldVerticalTitleWidth = 0;
				double ldHorizontalTitleHeight = 0;
				double ldSecondYAxisTitleWidth = 0;
				// The vertical title is laid out horizontally and then rotated. Its text height
				// becomes the width it takes from the left edge. Its available length is the
				// region height minus the horizontal title and the horizontal labels: Height 400,
				// a title of 20 and labels of 30 give 350.
				if(m_oVerticalTitle != null)
				{
					Size loSize = m_oVerticalTitle.RegionSize;
					ldVerticalTitleWidth = loSize.Height;
					double ldTitleWidth = Math.Max(0, Height - ((m_oHorizontalTilte != null) ? m_oHorizontalTilte.RegionSize.Height : 0) - ldHorizontalLabelsHeightMax);
					m_oVerticalTitle.SetMaxTextSize(new Size(ldTitleWidth, loSize.Height));
					m_oVerticalTitle.InvalidateVisual();
					m_oVerticalTitle.Arrange(new Rect(0, 0, ldTitleWidth, loSize.Height));
					Canvas.SetLeft(m_oVerticalTitle, 0);
					Canvas.SetTop(m_oVerticalTitle, 0);
					// Rotating by 270 degrees makes the text read from bottom to top, but it also
					// lifts it above y = 0: a point 350 along the text lands at y = -350.
					// Translating down by ldTitleWidth brings the text back into the range 0 to
					// ldTitleWidth.
					TransformGroup loGroup = new TransformGroup();
					loGroup.Children.Add(new RotateTransform(270));
					loGroup.Children.Add(new TranslateTransform(0, ldTitleWidth));
					m_oVerticalTitle.RenderTransform = loGroup;
				}
				if(m_oHorizontalTilte != null)
				{
					// The horizontal title starts after the vertical title and the vertical
					// labels, spans the remaining width, and sits flush with the bottom edge.
					Size loSize = m_oHorizontalTilte.RegionSize;
					ldHorizontalTitleHeight = loSize.Height;
					double ldLeft = ldVerticalTitleWidth + ldVerticalLabelsWidthMax;
					double ldTitleWidth = Math.Max(0, Width - ldLeft);
					m_oHorizontalTilte.SetMaxTextSize(new Size(ldTitleWidth, loSize.Height));
					m_oHorizontalTilte.InvalidateVisual();
					m_oHorizontalTilte.Arrange(new Rect(ldLeft, Height - loSize.Height, ldTitleWidth, loSize.Height));
					Canvas.SetLeft(m_oHorizontalTilte, ldLeft);
					Canvas.SetTop(m_oHorizontalTilte, Height - loSize.Height);
				}
				// The second-axis title mirrors the vertical title at the right edge, with the
				// same available length and the same rotate-and-translate pair.
				if(m_oSecondYAxisTitle != null)
				{
					Size loSize = m_oSecondYAxisTitle.RegionSize;
					ldSecondYAxisTitleWidth = loSize.Height;
					double ldLeft = Width - ldSecondYAxisTitleWidth;
					double ldTitleWidth = Math.Max(0, Height - ((m_oHorizontalTilte != null) ? m_oHorizontalTilte.RegionSize.Height : 0) - ldHorizontalLabelsHeightMax);
					m_oSecondYAxisTitle.SetMaxTextSize(new Size(ldTitleWidth, loSize.Height));
					m_oSecondYAxisTitle.InvalidateVisual();
					m_oSecondYAxisTitle.Arrange(new Rect(ldLeft, 0, ldTitleWidth, loSize.Height));
					Canvas.SetLeft(m_oSecondYAxisTitle, ldLeft);
					Canvas.SetTop(m_oSecondYAxisTitle, 0);
					TransformGroup loGroup = new TransformGroup();
					loGroup.Children.Add(new RotateTransform(270));
					loGroup.Children.Add(new TranslateTransform(0, ldTitleWidth));
					m_oSecondYAxisTitle.RenderTransform = loGroup;
				}
				// The initial plot area is what remains after the titles and labels are
				// subtracted. Example: Width 600, Height 400, vertical title 20, vertical labels
				// 40, horizontal title 20, horizontal labels 30 and no second axis give point (60,
				// 0) and size (540, 350). Math.Max keeps a region that is too small at 0 rather
				// than negative.
				Point loPlotPoint = new Point(ldVerticalTitleWidth + ldVerticalLabelsWidthMax, 0);
				Size loPlotSize = new Size(Math.Max(0, Width - ldVerticalTitleWidth - ldSecondYAxisTitleWidth - ldVerticalLabelsWidthMax - ldSecondYAxisLabelsWidthMax), Math.Max(0, Height - ldHorizontalTitleHeight - ldHorizontalLabelsHeightMax));
				try
				{
					// In 2D, half of the end label on the value axis would hang outside the plot,
					// so that half is reserved. For vertical-value types the top loses half the
					// taller of the first left and first right value labels: 14 high gives 7, so
					// the example becomes height 343 at Y 7. Otherwise the right side loses half
					// the first horizontal label's width.
					if(m_Chart.Layout.Is3D == false)
					{
						if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
						{
							double ldMaxRotated = (m_oVerticalLabels.Count > 0) ? m_oVerticalLabels[0].RotatedSize.Height : 0;
							if(m_oSecondYAxisLabels.Count > 0)
							{
								ldMaxRotated = Math.Max(ldMaxRotated, m_oSecondYAxisLabels[0].RotatedSize.Height);
							}
							loPlotSize.Height -= ldMaxRotated / 2;
							loPlotPoint.Y += ldMaxRotated / 2;
						}
						else
						{
							double ldMaxRotated = (m_oHorizontalLabels.Count > 0) ? m_oHorizontalLabels[0].RotatedSize.Width : 0;
							loPlotSize.Width -= ldMaxRotated / 2;
						}
					}
				}
				catch
				{
				}
				// loNewRect is the frame including the axis strips; m_oPlotRectangle is the inner
				// area where data is drawn. In 2D with axes, a strip of TickLength + AxisWidth
				// comes off the left and the bottom, and off the right too when there is a
				// second-axis layer. With TickLength 5 and AxisWidth 1, the frame (60, 7, 540,
				// 343) gives X = 60 + 540 - 534 = 66, width 534, height 337.
				if(m_oPlotRegion != null)
				{
					Rect loNewRect = new Rect(loPlotPoint, loPlotSize);
					m_oPlotRegion.RegionSize = loNewRect.Size;
					m_oPlotRegion.Arrange(loNewRect);
					Canvas.SetLeft(m_oPlotRegion, loPlotPoint.X);
					Canvas.SetTop(m_oPlotRegion, loPlotPoint.Y);
					double ldVerticalSecondAxisDeduction = (m_oSecondAxisLayer != null) ? m_Chart.Layout.ScaleAndGrid.TickLength + m_Chart.Layout.ScaleAndGrid.AxisWidth : 0;
					double ldHorizontalDeduction = (m_Chart.Layout.Is3D || m_Chart.Layout.HasAxis == false) ? 0 : m_Chart.Layout.ScaleAndGrid.TickLength + m_Chart.Layout.ScaleAndGrid.AxisWidth;
					loPlotSize = new Size(Math.Max(0, loNewRect.Width - ldHorizontalDeduction - ldVerticalSecondAxisDeduction), Math.Max(0, loNewRect.Height - ldHorizontalDeduction));
					Point loRightPoint = new Point(loNewRect.X + loNewRect.Width - loPlotSize.Width - ldVerticalSecondAxisDeduction, loNewRect.Y);
					m_oPlotRectangle = new Rect(loRightPoint, loPlotSize);
					// The category slot divides the plot along the category axis: 6 categories
					// across 534 give 89. ldTopVerticalDeduction is the left strip (6) and becomes
					// the Y axes' width. ldTopHorizontalDeduction is the bottom strip less half an
					// axis width (5.5) and becomes the X axis height. The X axis reaches one axis
					// width past the plot (535), or two with a right axis.
					if(m_Chart.Layout.HasAxis)
					{
						double ldOneCategoryWidth = Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType) ? m_oPlotRectangle.Width / m_oLayerList[0].Categories.Count : m_oPlotRectangle.Height / m_oLayerList[0].Categories.Count;
						double ldTopVerticalDeduction = Math.Max(0, m_oPlotRectangle.X - loNewRect.X);
						double ldTopHorizontalDeduction = Math.Max(0, loNewRect.Height - m_oPlotRectangle.Height - m_Chart.Layout.ScaleAndGrid.AxisWidth / 2);
						double ldHorizontalAxisWidth = Math.Max(0, m_oPlotRectangle.Width + ((ldVerticalSecondAxisDeduction == 0) ? 1 : 2) * m_Chart.Layout.ScaleAndGrid.AxisWidth);
						// For vertical-value types the X axis carries the categories: one tick per
						// slot, the type's category shift, and half-slot minor ticks when minor
						// category gridlines are on. Otherwise it carries layer 0's value ticks
						// and no categories.
						if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
						{
							m_oXAxis.MajorShift = Layout.TypeCategoryAxisShift(m_oLayerList[0].ChartType);
							m_oXAxis.MajorTick = ldOneCategoryWidth;
							m_oXAxis.MinorTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldOneCategoryWidth / 2 : 0;
							m_oXAxis.Categories = m_oLayerList[0].Categories;
						}
						else
						{
							m_oXAxis.MajorShift = 0;
							m_oXAxis.MajorTick = m_oLayerList[0].GetMajorValueTick(m_oPlotRectangle.Size);
							m_oXAxis.MinorTick = m_oLayerList[0].GetMinorValueTick(m_oPlotRectangle.Size);
							m_oXAxis.Categories = null;
						}
						// Sign is -1 without a second axis and 1 with one. The grid region gets
						// the same value further down.
						m_oXAxis.Sign = (ldVerticalSecondAxisDeduction == 0) ? -1 : 1;
						m_oXAxis.Width = ldHorizontalAxisWidth;
						m_oXAxis.Height = ldTopHorizontalDeduction;
						// The X axis starts one axis width left of the plot rectangle and half an
						// axis width below its bottom. In the example that is (65, 344.5).
						m_oXAxis.Arrange(new Rect(new Point(loPlotPoint.X + ldTopVerticalDeduction - m_Chart.Layout.ScaleAndGrid.AxisWidth, loPlotPoint.Y + m_oPlotRectangle.Height + (m_Chart.Layout.ScaleAndGrid.AxisWidth / 2)), new Size(ldHorizontalAxisWidth, ldTopHorizontalDeduction)));
						Canvas.SetLeft(m_oXAxis, loPlotPoint.X + ldTopVerticalDeduction - m_Chart.Layout.ScaleAndGrid.AxisWidth);
						Canvas.SetTop(m_oXAxis, loPlotPoint.Y + m_oPlotRectangle.Height + (m_Chart.Layout.ScaleAndGrid.AxisWidth / 2));
						// The left Y axis takes the opposite assignment: value ticks for
						// vertical-value types and category slots otherwise. It fills the left
						// strip of the frame at the full plot height.
						if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
						{
							m_oLeftYAxis.MajorTick = m_oLayerList[0].GetMajorValueTick(m_oPlotRectangle.Size);
							m_oLeftYAxis.MinorTick = m_oLayerList[0].GetMinorValueTick(m_oPlotRectangle.Size);
						}
						else
						{
							m_oLeftYAxis.MajorTick = ldOneCategoryWidth;
							m_oLeftYAxis.MinorTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldOneCategoryWidth / 2 : 0;
						}
						m_oLeftYAxis.Width = ldTopVerticalDeduction;
						m_oLeftYAxis.Height = m_oPlotRectangle.Height;
						m_oLeftYAxis.Arrange(new Rect(loPlotPoint, new Size(ldTopVerticalDeduction, m_oPlotRectangle.Height)));
						Canvas.SetLeft(m_oLeftYAxis, loPlotPoint.X);
						Canvas.SetTop(m_oLeftYAxis, loPlotPoint.Y);
						// The right axis sits flush against the plot rectangle's right edge, uses
						// the second-axis layer's own value ticks, and takes the left strip's
						// width.
						if(m_oRightYAxis != null)
						{
							m_oRightYAxis.MajorTick = m_oSecondAxisLayer.GetMajorValueTick(m_oPlotRectangle.Size);
							m_oRightYAxis.MinorTick = m_oSecondAxisLayer.GetMinorValueTick(m_oPlotRectangle.Size);
							m_oRightYAxis.Width = ldTopVerticalDeduction;
							m_oRightYAxis.Height = m_oPlotRectangle.Height;
							m_oRightYAxis.Arrange(new Rect(new Point(m_oPlotRectangle.X + m_oPlotRectangle.Width, loPlotPoint.Y), new Size(ldTopVerticalDeduction, m_oPlotRectangle.Height)));
							Canvas.SetLeft(m_oRightYAxis, m_oPlotRectangle.X + m_oPlotRectangle.Width);
							Canvas.SetTop(m_oRightYAxis, loPlotPoint.Y);
						}
						if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
						{
							// Category labels are taken from m_oHorizontalLabels through a
							// separate counter j. The counter advances only for categories whose
							// label is shown, which matches the order FillCategoryLabelList
							// produced. Each label starts at its slot's left edge, just below the
							// frame.
							for(int i = 0, j = 0; i < m_oLayerList[0].Categories.Count; i++)
							{
								Dimension loDimension = m_oLayerList[0].Categories[i];
								if(loDimension.Original != null)
								{
									loDimension = loDimension.Original;
								}
								if(loDimension.ShowLabel)
								{
									LabelRegion loHorizontalLabelRegion = m_oHorizontalLabels[j++];
									Size loSize = loHorizontalLabelRegion.RegionSize;
									Size loRotateSize = loHorizontalLabelRegion.RotatedSize;
									loHorizontalLabelRegion.Arrange(new Rect(m_oPlotRectangle.X + ldOneCategoryWidth * i, loNewRect.Y + loNewRect.Height, loSize.Width, loSize.Height));
									Canvas.SetLeft(loHorizontalLabelRegion, m_oPlotRectangle.X + ldOneCategoryWidth * i);
									Canvas.SetTop(loHorizontalLabelRegion, loNewRect.Y + loNewRect.Height);
									// Each label is rotated about its centre and then shifted by
									// half the free space in its slot, so it is centred: a slot of
									// 89 and a label 50 wide give a shift of 19.5. The vertical
									// shift of half the rotated height minus the height keeps the
									// top of the rotated box on the frame's bottom edge.
									TransformGroup loGroup = new TransformGroup();
									loGroup.Children.Add(new RotateTransform(m_Chart.Layout.Categories.Label.Rotation, loSize.Width / 2, loSize.Height / 2));
									loGroup.Children.Add(new TranslateTransform((ldOneCategoryWidth - loSize.Width) / 2, (loRotateSize.Height - loSize.Height) / 2));
									loHorizontalLabelRegion.RenderTransform = loGroup;
								}
							}
							// Value labels step up from the plot bottom by the left axis major
							// tick, with label i at bottom minus MajorTick times i. The
							// translation raises each label by half its height so it is centred on
							// its tick. It also keeps the rotated box's left edge at the title's
							// edge.
							for(int i = 0; i < m_oVerticalLabels.Count; i++)
							{
								LabelRegion loVerticalLabelRegion = m_oVerticalLabels[i];
								Size loSize = loVerticalLabelRegion.RegionSize;
								Size loRotateSize = loVerticalLabelRegion.RotatedSize;
								loVerticalLabelRegion.Arrange(new Rect(ldVerticalTitleWidth, m_oPlotRectangle.Y + m_oPlotRectangle.Height - m_oLeftYAxis.MajorTick * i, loSize.Width, loSize.Height));
								Canvas.SetLeft(loVerticalLabelRegion, ldVerticalTitleWidth);
								Canvas.SetTop(loVerticalLabelRegion, m_oPlotRectangle.Y + m_oPlotRectangle.Height - m_oLeftYAxis.MajorTick * i);
								TransformGroup loGroup = new TransformGroup();
								loGroup.Children.Add(new RotateTransform(m_Chart.Layout.Values.Label.Rotation, loSize.Width / 2, loSize.Height / 2));
								loGroup.Children.Add(new TranslateTransform(-(loSize.Width - loRotateSize.Width) / 2, -loSize.Height / 2));
								loVerticalLabelRegion.RenderTransform = loGroup;
							}
						}
						else
						{
							// In the other orientation, category labels run up the left side from
							// the plot bottom, one slot per category. Value labels spread along
							// the bottom at multiples of the X axis major tick, each centred
							// horizontally on its tick.
							for(int i = 0, j = 0; i < m_oLayerList[0].Categories.Count; i++)
							{
								Dimension loDimension = m_oLayerList[0].Categories[i];
								if(loDimension.Original != null)
								{
									loDimension = loDimension.Original;
								}
								if(loDimension.ShowLabel)
								{
									LabelRegion loHorizontalLabelRegion = m_oVerticalLabels[j++];
									Size loSize = loHorizontalLabelRegion.RegionSize;
									Size loRotateSize = loHorizontalLabelRegion.RotatedSize;
									loHorizontalLabelRegion.Arrange(new Rect(ldVerticalTitleWidth, m_oPlotRectangle.Y + m_oPlotRectangle.Height - ldOneCategoryWidth * i - loSize.Height / 2, loSize.Width, loSize.Height));
									Canvas.SetLeft(loHorizontalLabelRegion, ldVerticalTitleWidth);
									Canvas.SetTop(loHorizontalLabelRegion, m_oPlotRectangle.Y + m_oPlotRectangle.Height - ldOneCategoryWidth * i - loSize.Height);
									TransformGroup loGroup = new TransformGroup();
									loGroup.Children.Add(new RotateTransform(m_Chart.Layout.Categories.Label.Rotation, loSize.Width / 2, loSize.Height / 2));
									loGroup.Children.Add(new TranslateTransform(-(loSize.Width - loRotateSize.Width) / 2, -ldOneCategoryWidth / 2));
									loHorizontalLabelRegion.RenderTransform = loGroup;
								}
							}
							for(int i = 0; i < m_oHorizontalLabels.Count; i++)
							{
								LabelRegion loVerticalLabelRegion = m_oHorizontalLabels[i];
								Size loSize = loVerticalLabelRegion.RegionSize;
								Size loRotateSize = loVerticalLabelRegion.RotatedSize;
								loVerticalLabelRegion.Arrange(new Rect(m_oPlotRectangle.X + m_oXAxis.MajorTick * i, loNewRect.Y + loNewRect.Height, loSize.Width, loSize.Height));
								Canvas.SetLeft(loVerticalLabelRegion, m_oPlotRectangle.X + m_oXAxis.MajorTick * i);
								Canvas.SetTop(loVerticalLabelRegion, loNewRect.Y + loNewRect.Height);
								TransformGroup loGroup = new TransformGroup();
								loGroup.Children.Add(new RotateTransform(m_Chart.Layout.Values.Label.Rotation, loSize.Width / 2, loSize.Height / 2));
								loGroup.Children.Add(new TranslateTransform(-loSize.Width / 2, (loRotateSize.Height - loSize.Height) / 2));
								loVerticalLabelRegion.RenderTransform = loGroup;
							}
						}
						// Second-axis value labels start at the frame's right edge and step up by
						// the right axis major tick. They are centred the same way as the left
						// value labels.
						if(m_oRightYAxis != null)
						{
							for(int i = 0; i < m_oSecondYAxisLabels.Count; i++)
							{
								LabelRegion loVerticalLabelRegion = m_oSecondYAxisLabels[i];
								Size loSize = loVerticalLabelRegion.RegionSize;
								Size loRotateSize = loVerticalLabelRegion.RotatedSize;
								loVerticalLabelRegion.Arrange(new Rect(loNewRect.X + loNewRect.Width, m_oPlotRectangle.Y + m_oPlotRectangle.Height - m_oRightYAxis.MajorTick * i, loSize.Width, loSize.Height));
								Canvas.SetLeft(loVerticalLabelRegion, loNewRect.X + loNewRect.Width);
								Canvas.SetTop(loVerticalLabelRegion, m_oPlotRectangle.Y + m_oPlotRectangle.Height - m_oRightYAxis.MajorTick * i);
								TransformGroup loGroup = new TransformGroup();
								loGroup.Children.Add(new RotateTransform(m_Chart.Layout.SecondYAxis.Label.Rotation, loSize.Width / 2, loSize.Height / 2));
								loGroup.Children.Add(new TranslateTransform(-(loSize.Width - loRotateSize.Width) / 2, -loSize.Height / 2));
								loVerticalLabelRegion.RenderTransform = loGroup;
							}
						}
						// liFirstNotSpecifiedIndex starts at 0 only when bands are configured and
						// none of them is specific; otherwise it starts at -1. It is passed by ref
						// to GetNextBand, so each call continues from where the last one stopped.
						// An automatic band fills one category slot, or half a slot when minor
						// category gridlines are on, across the whole plot on the other axis.
						if(m_oCategoryBands.Count > 0)
						{
							List<Band> loBandList = m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands;
							int liFirstNotSpecifiedIndex = (loBandList.Count > 0 && m_Chart.Layout.HasNoSpecificBand(loBandList)) ? 0 : -1;
							int liIndex = -1;
							Size loRegionSize;
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
								{
									loRegionSize = new Size(ldOneCategoryWidth / 2, m_oPlotRectangle.Height);
								}
								else
								{
									loRegionSize = new Size(ldOneCategoryWidth, m_oPlotRectangle.Height);
								}
							}
							else
							{
								if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
								{
									loRegionSize = new Size(m_oPlotRectangle.Width, ldOneCategoryWidth / 2);
								}
								else
								{
									loRegionSize = new Size(m_oPlotRectangle.Width, ldOneCategoryWidth);
								}
							}
							// This loop must mirror the creation loop in UpdateRegion: the same
							// ShowLabel test, and one or two regions per category, taken through
							// ++liIndex. If the two loops differ, a band gets the wrong region or
							// the index runs past the end of the list.
							if(m_Chart.Layout.HasNoSpecificBand(m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands))
							{
								for(int i = 0; i < m_oLayerList[0].Categories.Count; i++)
								{
									Dimension loDimension = m_oLayerList[0].Categories[i];
									if(loDimension.Original != null)
									{
										loDimension = loDimension.Original;
									}
									Dimension loPreviousDimension = null;
									if(i > 0)
									{
										loPreviousDimension = m_oLayerList[0].Categories[i - 1];
										if(loPreviousDimension.Original != null)
										{
											loPreviousDimension = loPreviousDimension.Original;
										}
									}
									if(loDimension.ShowLabel)
									{
										Point loRectPoint;
										if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
										{
											loRectPoint = new Point(m_oPlotRectangle.X + ldOneCategoryWidth * i, m_oPlotRectangle.Y);
										}
										else
										{
											loRectPoint = new Point(m_oPlotRectangle.X, m_oPlotRectangle.Y + ldOneCategoryWidth * i);
										}
										// With minor gridlines the slot is split into two
										// half-size bands. The second band is placed right after
										// the first: to the right for vertical-value types, below
										// it otherwise. Each half takes the next band from
										// GetNextBand.
										if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
										{
											Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
											BandRegion loBandRegion = m_oCategoryBands[++liIndex];
											loBandRegion.Band = loBand;
											loBandRegion.RegionSize = loRegionSize;
											loBandRegion.Width = loRegionSize.Width;
											loBandRegion.Height = loRegionSize.Height;
											loBandRegion.Arrange(new Rect(loRectPoint, loRegionSize));
											Canvas.SetLeft(loBandRegion, loRectPoint.X);
											Canvas.SetTop(loBandRegion, loRectPoint.Y);
											loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
											loBandRegion = m_oCategoryBands[++liIndex];
											loBandRegion.Band = loBand;
											loBandRegion.RegionSize = loRegionSize;
											loBandRegion.Width = loRegionSize.Width;
											loBandRegion.Height = loRegionSize.Height;
											if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
											{
												loRectPoint = new Point(loRectPoint.X + loRegionSize.Width, m_oPlotRectangle.Y);
											}
											else
											{
												loRectPoint = new Point(m_oPlotRectangle.X, loRectPoint.Y + loRegionSize.Height);
											}
											loBandRegion.Arrange(new Rect(loRectPoint, loRegionSize));
											Canvas.SetLeft(loBandRegion, loRectPoint.X);
											Canvas.SetTop(loBandRegion, loRectPoint.Y);
										}
										else
										{
											Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
											BandRegion loBandRegion = m_oCategoryBands[++liIndex];
											loBandRegion.Band = loBand;
											loBandRegion.RegionSize = loRegionSize;
											loBandRegion.Width = loRegionSize.Width;
											loBandRegion.Height = loRegionSize.Height;
											loBandRegion.Arrange(new Rect(loRectPoint, loRegionSize));
											Canvas.SetLeft(loBandRegion, loRectPoint.X);
											Canvas.SetTop(loBandRegion, loRectPoint.Y);
										}
									}
								}
							}
							// After the automatic bands, liIndex points at the last region used,
							// or is -1 if there were none. Incrementing it lands on the first
							// named band region created in UpdateRegion.
							liIndex++;
							for(; liIndex < m_oCategoryBands.Count; liIndex++)
							{
								BandRegion loBandRegion = m_oCategoryBands[liIndex];
								Band loBand = loBandRegion.Band;
								// Top and Bottom are category names resolved to indexes and
								// swapped if needed, so that liBottomIndex is the lower one. The
								// band covers both ends. Example: Bottom at index 0 and Top at
								// index 2 with 89-wide slots give a band starting at the plot's
								// left edge and 267 wide.
								if(!string.IsNullOrEmpty(loBand.Name) && loBand.Top != string.Empty && loBand.Bottom != string.Empty)
								{
									int liTopIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Top);
									int liBottomIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Bottom);
									if(liTopIndex > -1 && liBottomIndex > -1)
									{
										if(liTopIndex < liBottomIndex)
										{
											int liBandIndex = liTopIndex;
											liTopIndex = liBottomIndex;
											liBottomIndex = liBandIndex;
										}
										Point loRectPoint;
										if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
										{
											loRectPoint = new Point(m_oPlotRectangle.X + ldOneCategoryWidth * liBottomIndex, m_oPlotRectangle.Y);
											loRegionSize.Width = ldOneCategoryWidth * (liTopIndex - liBottomIndex + 1);
										}
										else
										{
											// In this orientation the band's top edge is Count -
											// liTopIndex - 1 slots below the top of the plot. With
											// 6 categories and a top index of 2 it starts 3 slots
											// down.
											loRectPoint = new Point(m_oPlotRectangle.X, m_oPlotRectangle.Y + ldOneCategoryWidth * (m_oLayerList[0].Categories.Count - liTopIndex - 1));
											loRegionSize.Height = ldOneCategoryWidth * (liTopIndex - liBottomIndex + 1);
										}
										loBandRegion.RegionSize = loRegionSize;
										loBandRegion.Width = loRegionSize.Width;
										loBandRegion.Height = loRegionSize.Height;
										loBandRegion.Arrange(new Rect(loRectPoint, loRegionSize));
										Canvas.SetLeft(loBandRegion, loRectPoint.X);
										Canvas.SetTop(loBandRegion, loRectPoint.Y);
									}
								}
							}
						}
						// An automatic value band is one value step of layer 0 in size. For
						// vertical-value types the bands stack from the plot bottom upward;
						// otherwise they run from the left edge to the right.
						if(m_oValueBands.Count > 0)
						{
							List<Band> loBandList = m_Chart.Layout.ScaleAndGrid.Grid.ValueBands;
							int liFirstNotSpecifiedIndex = (loBandList.Count > 0 && m_Chart.Layout.HasNoSpecificBand(loBandList)) ? 0 : -1;
							Size loRegionSize;
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								loRegionSize = new Size(m_oPlotRectangle.Width, m_oLayerList[0].GetValueBandSize(m_oPlotRectangle.Size));
							}
							else
							{
								loRegionSize = new Size(m_oLayerList[0].GetValueBandSize(m_oPlotRectangle.Size), m_oPlotRectangle.Height);
							}
							Point loPoint;
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								loPoint = new Point(m_oPlotRectangle.X, m_oPlotRectangle.Y + m_oPlotRectangle.Height - loRegionSize.Height);
							}
							else
							{
								loPoint = new Point(m_oPlotRectangle.X, m_oPlotRectangle.Y);
							}
							// Only regions without a named band are laid out here. Each takes the
							// next band through the shared index, and the start point then moves
							// one band size along the value axis.
							if(m_Chart.Layout.HasNoSpecificBand(loBandList))
							{
								foreach(BandRegion loRegion in m_oValueBands)
								{
									if(loRegion.Band == null || string.IsNullOrEmpty(loRegion.Band.Name))
									{
										Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
										loRegion.Band = loBand;
										loRegion.RegionSize = loRegionSize;
										loRegion.Width = loRegionSize.Width;
										loRegion.Height = loRegionSize.Height;
										loRegion.Arrange(new Rect(loPoint, loRegionSize));
										Canvas.SetLeft(loRegion, loPoint.X);
										Canvas.SetTop(loRegion, loPoint.Y);
										if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
										{
											loPoint.Y -= loRegionSize.Height;
										}
										else
										{
											loPoint.X += loRegionSize.Width;
										}
									}
								}
							}
							// Named value bands are clamped to the main scale's calculated range.
							// The top is capped at CalculatedMax, and the bottom is raised to
							// CalculatedMin and capped at the top, so the band never has a
							// negative extent. With a range of 0 to 100, TopNumber 150 and
							// BottomNumber 20 are drawn from 20 to 100.
							foreach(BandRegion loRegion in m_oValueBands)
							{
								Band loBand = loRegion.Band;
								if(loBand != null && !string.IsNullOrEmpty(loBand.Name) && !double.IsNaN(loBand.TopNumber) && !double.IsNaN(loBand.BottomNumber))
								{
									var ldTop = Math.Min(loBand.TopNumber, m_Chart.Layout.ScaleAndGrid.Scale.CalculatedMax);
									var ldBottom = Math.Min(Math.Max(loBand.BottomNumber, m_Chart.Layout.ScaleAndGrid.Scale.CalculatedMin), ldTop);
									if(ldTop < ldBottom)
									{
										var ldTemp = ldTop;
										ldTop = ldBottom;
										ldBottom = ldTemp;
									}
									// For vertical-value types the band's top edge is the plot
									// bottom minus the distance of ldTop, and its height is the
									// distance between the two values. Otherwise it starts at the
									// distance of ldBottom from the left edge.
									if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
									{
										loPoint = new Point(m_oPlotRectangle.X, m_oPlotRectangle.Y + m_oPlotRectangle.Height - m_oLayerList[0].GetNumberDistance(m_oPlotRectangle.Size, ldTop));
										loRegionSize.Height = m_oLayerList[0].GetValueBandSize(m_oPlotRectangle.Size, ldTop, ldBottom);
									}
									else
									{
										loPoint = new Point(m_oPlotRectangle.X + m_oLayerList[0].GetNumberDistance(m_oPlotRectangle.Size, ldBottom), m_oPlotRectangle.Y);
										loRegionSize.Width = m_oLayerList[0].GetValueBandSize(m_oPlotRectangle.Size, ldTop, ldBottom);
									}
									loRegion.RegionSize = loRegionSize;
									loRegion.Width = loRegionSize.Width;
									loRegion.Height = loRegionSize.Height;
									loRegion.Arrange(new Rect(loPoint, loRegionSize));
									Canvas.SetLeft(loRegion, loPoint.X);
									Canvas.SetTop(loRegion, loPoint.Y);
								}
							}
						}
						// Gridlines reuse the axis tick values. For vertical-value types the
						// horizontal ticks get the category slot spacing, shifted by the negated
						// category axis shift, and the vertical ticks get value spacing; otherwise
						// the roles swap. A disabled flag sets that spacing to 0. The grid covers
						// exactly the plot rectangle.
						if(m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor || m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor || m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor || m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor)
						{
							if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
							{
								m_oGridRegion.MajorHorizontalShift = - Layout.TypeCategoryAxisShift(m_oLayerList[0].ChartType);
								m_oGridRegion.MajorHorizontalTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor ? ldOneCategoryWidth : 0;
								m_oGridRegion.MinorHorizontalTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldOneCategoryWidth / 2 : 0;
								m_oGridRegion.MajorVerticalTick = m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor ? m_oLayerList[0].GetMajorValueTick(m_oPlotRectangle.Size) : 0;
								m_oGridRegion.MinorVerticalTick = m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor ? m_oLayerList[0].GetMinorValueTick(m_oPlotRectangle.Size) : 0;
							}
							else
							{
								m_oGridRegion.MajorHorizontalShift = 0;
								m_oGridRegion.MajorHorizontalTick = m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor ? m_oLayerList[0].GetMajorValueTick(m_oPlotRectangle.Size) : 0;
								m_oGridRegion.MinorHorizontalTick = m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor ? m_oLayerList[0].GetMinorValueTick(m_oPlotRectangle.Size) : 0;
								m_oGridRegion.MajorVerticalTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor ? ldOneCategoryWidth : 0;
								m_oGridRegion.MinorVerticalTick = m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldOneCategoryWidth / 2 : 0;
							}
							m_oGridRegion.Sign = (ldVerticalSecondAxisDeduction == 0) ? -1 : 1;
							m_oGridRegion.Width = m_oPlotRectangle.Width;
							m_oGridRegion.Height = m_oPlotRectangle.Height;
							m_oGridRegion.Arrange(m_oPlotRectangle);
							Canvas.SetLeft(m_oGridRegion, m_oPlotRectangle.X);
							Canvas.SetTop(m_oGridRegion, m_oPlotRectangle.Y);
						}
					}
					// When the license allows 3D and the layout has 3D charts, the whole scene is
					// rebuilt on every arrange pass. Transformations are recomputed from the
					// current size, and the object manager is cleared and refilled.
					bool lb2DOnly = m_License.GetCustomValue("2DOnly") == bool.TrueString;
					if(lb2DOnly == false && m_Chart.Layout.Has3DCharts && Width > 0 && Height > 0)
					{
						Layer loTransformationLayer = null;
						// loTransformationLayer ends up as the first 3D layer. Its transform
						// becomes the outer model group that receives the coordinate plane, ticks,
						// labels, bands and that layer's own chart.
						foreach(Layer loLayer in m_oLayerList)
						{
							if(Layout.TypeIs3D(loLayer.ChartType))
							{
								loLayer.Calculate3DTransformation(new Size(Width, Height));
								if(loTransformationLayer == null && Layout.TypeIs3D(loLayer.ChartType))
								{
									loTransformationLayer = loLayer;
								}
							}
						}
						if(lb2DOnly == false && m_Chart.Layout.Has3DCharts && Width > 0 && Height > 0)
						{
							if(m_Chart.ChartControl.ObjectManager.IsInitialized == false)
							{
								m_Chart.ChartControl.ObjectManager.Initialize();
							}
							// The viewport is a single object owned by the chart control's object
							// manager. A WPF element can have only one parent, so if another
							// region holds it, it is first removed there, then added here if it
							// has no parent. Children.Clear in UpdateRegion also detaches it, so
							// it is re-added after every rebuild.
							if(m_Chart.ChartControl.ObjectManager.Viewport.Parent != null && m_Chart.ChartControl.ObjectManager.Viewport.Parent != this)
							{
								((GraphRegion)m_Chart.ChartControl.ObjectManager.Viewport.Parent).Children.Remove(m_Chart.ChartControl.ObjectManager.Viewport);
							}
							if(m_Chart.ChartControl.ObjectManager.Viewport.Parent == null)
							{
								Children.Add(m_Chart.ChartControl.ObjectManager.Viewport);
							}
							// Clearing discards the previous pass's objects. Lights are then set
							// from the layout, and a model group is opened with the first 3D
							// layer's transform before any object is added.
							m_Chart.ChartControl.ObjectManager.Clear();
							m_Chart.ChartControl.ObjectManager.SetupLights(m_Chart.Layout.Parameters3D.LightingList);
							m_Chart.ChartControl.ObjectManager.StartModelGroup(loTransformationLayer.Transformation.Transform);
							if(m_Chart.Layout.HasCoordinatePlane)
							{
								// Координатная плоскость 3D
								double ldDepth = ((m_Chart.Layout.Parameters3D.Clustered) ? (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count : (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
								// ldDepth covers every series when the chart is clustered: Depth
								// 1, Distance 0.2, 3 series and BoxHeight 0.1 give 3.7, while the
								// unclustered case gives 1.3. ldY is half the plane height, so the
								// plane spans y from -ldY to ldY. ldDelta is half a wall's
								// thickness.
								double ldY = m_Chart.Layout.Parameters3D.CoordinatePlane.Height / 2;
								double ldDelta = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight / 2;
								// Three boxes form the coordinate plane. The first is a side wall
								// at the origin, as tall as the plane and as deep as ldDepth. Next
								// comes a back wall whose front face sits at -ldDepth/2, then a
								// floor whose top face sits at -ldY.
								Box3D loFrontFlootBox = new Box3D(m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, m_Chart.Layout.Parameters3D.CoordinatePlane.Height, ldDepth);
								m_Chart.ChartControl.ObjectManager.AddObject(loFrontFlootBox, m_Chart.Layout.Parameters3D.CoordinatePlane.Fill
									, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new System.Windows.Media.Media3D.TranslateTransform3D(0, 0, 0));
								// With a second axis, the back wall and floor are widened by half
								// a box thickness and their centres move right by a quarter. This
								// keeps the left edge at -ldDelta and moves the right edge to
								// Width. With Width 4 and BoxHeight 0.2 they span -0.1 to 3.9
								// without the second axis and -0.1 to 4.0 with it.
								Box3D loVerticalBox = new Box3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width + ((m_oSecondAxisLayer != null) ? m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight/2 : 0), m_Chart.Layout.Parameters3D.CoordinatePlane.Height + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
								m_Chart.ChartControl.ObjectManager.AddObject(loVerticalBox, m_Chart.Layout.Parameters3D.CoordinatePlane.Fill
									, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new System.Windows.Media.Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2 - ldDelta + ((m_oSecondAxisLayer != null) ? m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight/4 : 0), -m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight / 2, -ldDepth / 2 - ldDelta));
								Box3D loHoriznotalBox = new Box3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width + ((m_oSecondAxisLayer != null) ? m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight/2 : 0), m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldDepth);
								m_Chart.ChartControl.ObjectManager.AddObject(loHoriznotalBox, m_Chart.Layout.Parameters3D.CoordinatePlane.Fill
									, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new System.Windows.Media.Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2 - ldDelta + ((m_oSecondAxisLayer != null) ? m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight/4 : 0), -ldY - ldDelta, 0));
								// The second axis gets its own side wall on the right, centred at
								// Width - ldDelta.
								if(m_oSecondAxisLayer != null)
								{
									Box3D loRightFlootBox = new Box3D(m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, m_Chart.Layout.Parameters3D.CoordinatePlane.Height, ldDepth);
									m_Chart.ChartControl.ObjectManager.AddObject(loRightFlootBox, m_Chart.Layout.Parameters3D.CoordinatePlane.Fill
										, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new System.Windows.Media.Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - ldDelta, 0, 0));
								}
								// Оси в координатной плоскости 3D
								double ldThickness = m_Chart.Layout.ScaleAndGrid.AxisWidth / 400;
								// Axis lines are AxisWidth / 400 thick, so AxisWidth 2 gives
								// 0.005, and they take the axis colour. There are three: the
								// vertical axis at x = ldDelta on the back wall, the horizontal
								// axis along the bottom of the back wall, and a depth line at x =
								// ldDelta running from the front to behind the back wall.
								Fill loFill = new Fill(null, null);
								loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.AxisColor;
								Line3D loLine3D = new Line3D(new Media3D.Point3D(ldDelta, -ldY - ldDelta, -ldDepth/2), new Media3D.Point3D(ldDelta, ldY, -ldDepth/2), ldThickness);
								m_Chart.ChartControl.ObjectManager.AddObject(loLine3D, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine3D.Transform);
								loLine3D = new Line3D(new Media3D.Point3D(0, -ldY, -ldDepth/2), new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, -ldY, -ldDepth/2), ldThickness);
								m_Chart.ChartControl.ObjectManager.AddObject(loLine3D, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine3D.Transform);
								loLine3D = new Line3D(new Media3D.Point3D(ldDelta, -ldY, ldDepth/2), new Media3D.Point3D(ldDelta, -ldY, -ldDepth/2 - ldDelta), ldThickness);
								m_Chart.ChartControl.ObjectManager.AddObject(loLine3D, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine3D.Transform);
								// The second axis repeats the vertical and depth lines at x =
								// Width - BoxHeight.
								if(m_oSecondAxisLayer != null)
								{
									loLine3D = new Line3D(new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, -ldY - ldDelta, -ldDepth/2), new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldY, -ldDepth/2), ldThickness);
									m_Chart.ChartControl.ObjectManager.AddObject(loLine3D, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine3D.Transform);
									loLine3D = new Line3D(new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, -ldY, ldDepth/2), new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, -ldY, -ldDepth/2 - ldDelta), ldThickness);
									m_Chart.ChartControl.ObjectManager.AddObject(loLine3D, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine3D.Transform);
								}

								// Засечки оси
								Size loPlotRectSize = new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, m_Chart.Layout.Parameters3D.CoordinatePlane.Height);
								// The category tick spacing divides the plane, not the 2D plot
								// rectangle, by the category count: its width for vertical-value
								// types and its height otherwise. Value ticks are also requested
								// with the plane size.
								double ldCategoryTick;
								if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
								{
									ldCategoryTick = loPlotRectSize.Width / m_oLayerList[0].Categories.Count;
								}
								else
								{
									ldCategoryTick = loPlotRectSize.Height / m_oLayerList[0].Categories.Count;
								}
								// Вертикальные засечки
								if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
								{
									// Left-axis ticks are drawn at x = ldDelta, the position of
									// the axis line. The second axis's ticks are drawn at Width -
									// BoxHeight.
									Show3DYAxisTick(m_oLayerList[0].GetMajorValueTick(loPlotRectSize), m_oLayerList[0].GetMinorValueTick(loPlotRectSize), ldDelta);
								}
								else
								{
									Show3DYAxisTick(ldCategoryTick, m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldCategoryTick / 2 : 0, ldDelta);
								}
								if(m_oSecondAxisLayer != null)
								{
									Show3DYAxisTick(m_oSecondAxisLayer.GetMajorValueTick(loPlotRectSize), m_oSecondAxisLayer.GetMinorValueTick(loPlotRectSize), m_Chart.Layout.Parameters3D.CoordinatePlane.Width - m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
								}
								// Горизонтальные засечки
								if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
								{
									// Horizontal ticks start at the category axis shift times the
									// slot spacing for vertical-value types. For value ticks they
									// start at 0.
									Show3DXAxisTick(Layout.TypeCategoryAxisShift(m_oLayerList[0].ChartType), ldCategoryTick, m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldCategoryTick/2 : 0);
								}
								else
								{
									Show3DXAxisTick(0, m_oLayerList[0].GetMajorValueTick(loPlotRectSize), m_oLayerList[0].GetMinorValueTick(loPlotRectSize));
								}
								// Подписи категорий и значений
								if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
								{
									// Each 2D label region serves as the source of a Text3D. Its
									// transform group rotates it about its own centre by the label
									// rotation, applies the layout's RotationMinY, and then moves
									// it below the floor and in front of the depth. Category
									// labels are centred in their slot as in 2D, again counted
									// with j over shown labels only.
									for(int i = 0, j = 0; i < m_oLayerList[0].Categories.Count; i++)
									{
										Dimension loDimension = m_oLayerList[0].Categories[i];
										if(loDimension.Original != null)
										{
											loDimension = loDimension.Original;
										}
										if(loDimension.ShowLabel)
										{
											LabelRegion loHorizontalLabelRegion = m_oHorizontalLabels[j++];
											var loLabel3D = new Text3D(loHorizontalLabelRegion);
											Size loRotatedSize = LabelRegion.GetRotatedSize(loLabel3D.Size, m_Chart.Layout.Categories.Label.Rotation);
											// In C#, % keeps the sign, so -30 stays -30 and 300
											// stays 300. For angles in [-90, 0) or [270, 360), the
											// label moves toward the front by the absolute value
											// of rotated width times sin(RotationY): a rotated
											// width of 0.4 at -30 degrees gives 0.2. Other angles,
											// including -300, get no shift.
											double ldRotationY = m_Chart.Layout.Parameters3D.Transformation.RotationY % 360;
											double ldShift = ((ldRotationY < 0) && (ldRotationY >= -90) || (ldRotationY >= 270) && (ldRotationY < 360)) ? Math.Abs(loRotatedSize.Width * Math.Sin(m_Chart.Layout.Parameters3D.Transformation.RotationY * Math.PI / 180)) : 0; 
											Media3D.Transform3DGroup loGroup = new Media3D.Transform3DGroup();
											loGroup.Children.Add(new Media3D.RotateTransform3D(new Media3D.AxisAngleRotation3D(new Media3D.Vector3D(0, 0, 1), m_Chart.Layout.Categories.Label.Rotation), new Media3D.Point3D(loLabel3D.Size.Width / 2, loLabel3D.Size.Height / 2, 0)));
											loGroup.Children.Add(m_Chart.Layout.Parameters3D.Transformation.RotationMinY);
											loGroup.Children.Add(new Media3D.TranslateTransform3D(ldDelta + ldCategoryTick * i + (ldCategoryTick - loLabel3D.Size.Width) / 2, -ldDelta - ldY - loRotatedSize.Height / 2 - loLabel3D.Size.Height / 2, ldDepth / 2 + ldShift));
											m_Chart.ChartControl.ObjectManager.AddObject(loLabel3D, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loGroup);
										}
									}
									// Left value labels are placed one major tick apart, going up
									// from the floor level -ldDelta - ldY. They are moved left of
									// the axis by half their own width plus half their rotated
									// width.
									double ldMajorTick = m_oLayerList[0].GetMajorValueTick(loPlotRectSize);
									for(int i = 0; i < m_oVerticalLabels.Count; i++)
									{
										LabelRegion loVerticalLabelRegion = m_oVerticalLabels[i];
										Text3D loLabel3D = new Text3D(loVerticalLabelRegion);
										Size loRotatedSize = LabelRegion.GetRotatedSize(loLabel3D.Size, m_Chart.Layout.Values.Label.Rotation);
										double ldRotationY = m_Chart.Layout.Parameters3D.Transformation.RotationY % 360;
										double ldShift = ((ldRotationY < 0) && (ldRotationY >= -90) || (ldRotationY >= 270) && (ldRotationY < 360)) ? Math.Abs(loRotatedSize.Width * Math.Sin(m_Chart.Layout.Parameters3D.Transformation.RotationY * Math.PI / 180)) : 0; 
										Media3D.Transform3DGroup loGroup = new Media3D.Transform3DGroup();
										loGroup.Children.Add(new Media3D.RotateTransform3D(new Media3D.AxisAngleRotation3D(new Media3D.Vector3D(0, 0, 1), m_Chart.Layout.Values.Label.Rotation), new Media3D.Point3D(loLabel3D.Size.Width / 2, loLabel3D.Size.Height / 2, 0)));
										loGroup.Children.Add(m_Chart.Layout.Parameters3D.Transformation.RotationMinY);
										loGroup.Children.Add(new Media3D.TranslateTransform3D(-ldDelta - loLabel3D.Size.Width / 2 - loRotatedSize.Width / 2, -ldDelta - ldY + i * ldMajorTick - loLabel3D.Size.Height / 2, ldDepth / 2 + ldShift));
										m_Chart.ChartControl.ObjectManager.AddObject(loLabel3D, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loGroup);
									}
								}
								else
								{
									// In the other orientation, category labels go up the left
									// side, centred in their slots. Value labels spread along the
									// floor at multiples of the major value tick.
									for(int i = 0, j = 0; i < m_oLayerList[0].Categories.Count; i++)
									{
										Dimension loDimension = m_oLayerList[0].Categories[i];
										if(loDimension.Original != null)
										{
											loDimension = loDimension.Original;
										}
										if(loDimension.ShowLabel)
										{
											LabelRegion loVerticalLabelRegion = m_oVerticalLabels[j++];
											var loLabel3D = new Text3D(loVerticalLabelRegion);
											Size loRotatedSize = LabelRegion.GetRotatedSize(loLabel3D.Size, m_Chart.Layout.Categories.Label.Rotation);
											double ldRotationY = m_Chart.Layout.Parameters3D.Transformation.RotationY % 360;
											double ldShift = ((ldRotationY < 0) && (ldRotationY >= -90) || (ldRotationY >= 270) && (ldRotationY < 360)) ? Math.Abs(loRotatedSize.Width * Math.Sin(m_Chart.Layout.Parameters3D.Transformation.RotationY * Math.PI / 180)) : 0; 
											Media3D.Transform3DGroup loGroup = new Media3D.Transform3DGroup();
											loGroup.Children.Add(new Media3D.RotateTransform3D(new Media3D.AxisAngleRotation3D(new Media3D.Vector3D(0, 0, 1), m_Chart.Layout.Categories.Label.Rotation), new Media3D.Point3D(loLabel3D.Size.Width / 2, loLabel3D.Size.Height / 2, 0)));
											loGroup.Children.Add(m_Chart.Layout.Parameters3D.Transformation.RotationMinY);
											loGroup.Children.Add(new Media3D.TranslateTransform3D(-ldDelta - loLabel3D.Size.Width / 2 - loRotatedSize.Width / 2, -ldDelta - ldY + ldCategoryTick * i + (ldCategoryTick - loLabel3D.Size.Height) / 2, ldDepth / 2 + ldShift));
											m_Chart.ChartControl.ObjectManager.AddObject(loLabel3D, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loGroup);
										}
									}
									double ldMajorTick = m_oLayerList[0].GetMajorValueTick(loPlotRectSize);
									for(int i = 0; i < m_oHorizontalLabels.Count; i++)
									{
										LabelRegion loVerticalLabelRegion = m_oHorizontalLabels[i];
										Text3D loLabel3D = new Text3D(loVerticalLabelRegion);
										Size loRotatedSize = LabelRegion.GetRotatedSize(loLabel3D.Size, m_Chart.Layout.Values.Label.Rotation);
										double ldRotationY = m_Chart.Layout.Parameters3D.Transformation.RotationY % 360;
										double ldShift = ((ldRotationY < 0) && (ldRotationY >= -90) || (ldRotationY >= 270) && (ldRotationY < 360)) ? Math.Abs(loRotatedSize.Width * Math.Sin(m_Chart.Layout.Parameters3D.Transformation.RotationY * Math.PI / 180)) : 0; 
										Media3D.Transform3DGroup loGroup = new Media3D.Transform3DGroup();
										loGroup.Children.Add(new Media3D.RotateTransform3D(new Media3D.AxisAngleRotation3D(new Media3D.Vector3D(0, 0, 1), m_Chart.Layout.Values.Label.Rotation), new Media3D.Point3D(loLabel3D.Size.Width / 2, loLabel3D.Size.Height / 2, 0)));
										loGroup.Children.Add(m_Chart.Layout.Parameters3D.Transformation.RotationMinY);
										loGroup.Children.Add(new Media3D.TranslateTransform3D(ldDelta + ldMajorTick * i - loLabel3D.Size.Width / 2, -ldDelta - ldY - loRotatedSize.Height / 2 - loLabel3D.Size.Height / 2, ldDepth / 2 + ldShift));
										m_Chart.ChartControl.ObjectManager.AddObject(loLabel3D, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loGroup);
									}
								}
								if(m_oSecondAxisLayer != null)
								{
									// Second-axis labels use that layer's own major tick and sit
									// to the right of the plane width.
									double ldMajorTick = m_oSecondAxisLayer.GetMajorValueTick(loPlotRectSize);
									for(int i = 0; i < m_oSecondYAxisLabels.Count; i++)
									{
										LabelRegion loVerticalLabelRegion = m_oSecondYAxisLabels[i];
										Text3D loLabel3D = new Text3D(loVerticalLabelRegion);
										Size loRotatedSize = LabelRegion.GetRotatedSize(loLabel3D.Size, m_Chart.Layout.SecondYAxis.Label.Rotation);
										double ldRotationY = m_Chart.Layout.Parameters3D.Transformation.RotationY % 360;
										double ldShift = ((ldRotationY < 0) && (ldRotationY >= -90) || (ldRotationY >= 270) && (ldRotationY < 360)) ? Math.Abs(loRotatedSize.Width * Math.Sin(m_Chart.Layout.Parameters3D.Transformation.RotationY * Math.PI / 180)) : 0; 
										Media3D.Transform3DGroup loGroup = new Media3D.Transform3DGroup();
										loGroup.Children.Add(new Media3D.RotateTransform3D(new Media3D.AxisAngleRotation3D(new Media3D.Vector3D(0, 0, 1), m_Chart.Layout.SecondYAxis.Label.Rotation), new Media3D.Point3D(loLabel3D.Size.Width / 2, loLabel3D.Size.Height / 2, 0)));
										loGroup.Children.Add(m_Chart.Layout.Parameters3D.Transformation.RotationMinY);
										loGroup.Children.Add(new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width - loLabel3D.Size.Width / 2 + loRotatedSize.Width / 2, -ldDelta - ldY + i * ldMajorTick - loLabel3D.Size.Height / 2, ldDepth / 2 + ldShift));
										m_Chart.ChartControl.ObjectManager.AddObject(loLabel3D, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loGroup);
									}
								}
								// Полосы и разметка
								if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands.Count > 0)
								{
									// Unlike the 2D pass, which uses band regions created in
									// UpdateRegion, 3D category bands are drawn directly from the
									// layout's list, and only when that list is not empty. Each
									// band is a flat box of wall thickness laid against the back
									// wall. One Box3D instance is added at several translations.
									List<Band> loBandList = m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands;
									int liFirstNotSpecifiedIndex = (loBandList.Count > 0 && m_Chart.Layout.HasNoSpecificBand(loBandList)) ? 0 : -1;
									Size loRegionSize;
									Media3D.Size3D loRegionSize3D;
									if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
									{
										if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
										{
											loRegionSize = new Size(ldCategoryTick / 2, m_Chart.Layout.Parameters3D.CoordinatePlane.Height);
											loRegionSize3D = new Media3D.Size3D(ldCategoryTick / 2, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldDepth);
										}
										else
										{
											loRegionSize = new Size(ldCategoryTick, m_Chart.Layout.Parameters3D.CoordinatePlane.Height);
											loRegionSize3D = new Media3D.Size3D(ldCategoryTick, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldDepth);
										}
									}
									else
									{
										if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
										{
											loRegionSize = new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, ldCategoryTick / 2);
											loRegionSize3D = new Media3D.Size3D(m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldCategoryTick / 2, ldDepth);
										}
										else
										{
											loRegionSize = new Size(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, ldCategoryTick);
											loRegionSize3D = new Media3D.Size3D(m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight, ldCategoryTick, ldDepth);
										}
									}
									Box3D lo3DBand = new Box3D(loRegionSize.Width, loRegionSize.Height, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
									Box3D lo3DMarking = new Box3D(loRegionSize3D);
									if(m_Chart.Layout.HasNoSpecificBand(m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands))
									{
										for(int i = 0; i < m_oLayerList[0].Categories.Count; i++)
										{
											Dimension loDimension = m_oLayerList[0].Categories[i];
											if(loDimension.Original != null)
											{
												loDimension = loDimension.Original;									
											}
											Dimension loPreviousDimension = null;
											if(i > 0)
											{
												loPreviousDimension = m_oLayerList[0].Categories[i - 1];
												if(loPreviousDimension.Original != null)
												{
													loPreviousDimension = loPreviousDimension.Original;
												}
											}
											if(loDimension.ShowLabel)
											{
												double ldPoint = ldCategoryTick * i;
												if(m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinor)
												{
													Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
													if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
													{
														// The z offset of 0.0005 puts automatic category
														// bands just in front of the back wall's face. Named
														// category bands use 0.001, automatic value bands
														// 0.002 and named value bands 0.003. Each kind
														// therefore sits slightly in front of the one before
														// instead of sharing its depth.
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldPoint + loRegionSize.Width / 2, -ldDelta, -ldDepth / 2 - ldDelta + 0.0005));
													}
													else
													{
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, -ldY - ldDelta + ldPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.0005));							
													}
													loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
													if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
													{
														ldPoint += loRegionSize.Width;
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldPoint + loRegionSize.Width / 2, -ldDelta, -ldDepth / 2 - ldDelta + 0.0005));
													}
													else
													{
														ldPoint += loRegionSize.Height;
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, -ldY - ldDelta + ldPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.0005));							
													}
												}
												else
												{
													Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
													if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
													{
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldPoint + loRegionSize.Width / 2, -ldDelta, -ldDepth / 2 - ldDelta + 0.0005));
													}
													else
													{
														m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, -ldY - ldDelta + ldPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.0005));
													}
												}
											}
										}
									}
									// Each named category band runs from the lower to the higher
									// of its two resolved category indexes, both included. A new
									// box is sized for that span.
									loBandList = m_Chart.Layout.ScaleAndGrid.Grid.CategoryBands;
									foreach(Band loBand in loBandList)
									{
										if(!string.IsNullOrEmpty(loBand.Name) && loBand.Top != string.Empty && loBand.Bottom != string.Empty)
										{
											int liTopIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Top);
											int liBottomIndex = m_Chart.Layout.Categories.GetIndexByName(loBand.Bottom);
											if(liTopIndex > -1 && liBottomIndex > -1)
											{
												if(liTopIndex < liBottomIndex)
												{
													int liBandIndex = liTopIndex;
													liTopIndex = liBottomIndex;
													liBottomIndex = liBandIndex;
												}
												double ldPoint = ldCategoryTick * liBottomIndex;
												if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
												{
													loRegionSize.Width = ldCategoryTick * (liTopIndex - liBottomIndex + 1);
												}
												else
												{
													loRegionSize.Height = ldCategoryTick * (liTopIndex - liBottomIndex + 1);
												}
												lo3DBand = new Box3D(loRegionSize.Width, loRegionSize.Height, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
												if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
												{
													m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldPoint + loRegionSize.Width / 2, -ldDelta, -ldDepth / 2 - ldDelta + 0.001));
												}
												else
												{
													m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, -ldY - ldDelta + ldPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.001));
												}
											}
										}
									}
								}
								// The local list filled by FillValueBandList only decides how many
								// automatic value bands to draw. Each takes the next configured
								// band's fill, and they stack upward from the floor or rightward
								// from the left edge.
								if(m_Chart.Layout.ScaleAndGrid.Grid.ValueBands.Count > 0)
								{
									List<Band> loBandList = m_Chart.Layout.ScaleAndGrid.Grid.ValueBands;
									int liFirstNotSpecifiedIndex = (loBandList.Count > 0 && m_Chart.Layout.HasNoSpecificBand(loBandList)) ? 0 : -1;
									Size loRegionSize;
									double ldStartPoint;
									if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
									{
										loRegionSize = new Size(loPlotRectSize.Width, m_oLayerList[0].GetValueBandSize(loPlotRectSize));
										ldStartPoint = -ldY - ldDelta;
									}
									else
									{
										loRegionSize = new Size(m_oLayerList[0].GetValueBandSize(loPlotRectSize), loPlotRectSize.Height);
										ldStartPoint = 0;
									}
									// The same box is reused for every automatic value band; only
									// the translation changes.
									Box3D lo3DBand = new Box3D(loRegionSize.Width, loRegionSize.Height, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
									List<BandRegion> loRegionList = new List<BandRegion>();
									m_oLayerList[0].FillValueBandList(loRegionList);
									if(m_Chart.Layout.HasNoSpecificBand(loBandList))
									{
										foreach(BandRegion loRegion in loRegionList)
										{
											if(loRegion.Band == null || string.IsNullOrEmpty(loRegion.Band.Name))
											{
												Band loBand = m_Chart.Layout.GetNextBand(loBandList, ref liFirstNotSpecifiedIndex);
												if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
												{
													m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, ldStartPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.002));
													ldStartPoint += loRegionSize.Height;
												}
												else
												{
													m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldStartPoint + loRegionSize.Width / 2, -ldY - ldDelta + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.002));
													ldStartPoint += loRegionSize.Width;
												}
											}
										}
									}
									// Named value bands are clamped to the main scale the same way
									// as in 2D. Each is offset from the floor or the left edge by
									// the distance of its bottom value.
									loBandList = m_Chart.Layout.ScaleAndGrid.Grid.ValueBands;
									foreach(Band loBand in loBandList)
									{
										if(loBand != null && !string.IsNullOrEmpty(loBand.Name) && !double.IsNaN(loBand.TopNumber) && !double.IsNaN(loBand.BottomNumber))
										{
											double ldTop = Math.Min(loBand.TopNumber, m_Chart.Layout.ScaleAndGrid.Scale.CalculatedMax);
											double ldBottom = Math.Min(Math.Max(loBand.BottomNumber, m_Chart.Layout.ScaleAndGrid.Scale.CalculatedMin), ldTop);
											if(ldTop < ldBottom)
											{
												double ldTemp = ldTop;
												ldTop = ldBottom;
												ldBottom = ldTemp;
											}
											ldStartPoint = m_oLayerList[0].GetNumberDistance(loPlotRectSize, ldBottom);
											if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
											{
												loRegionSize.Height = m_oLayerList[0].GetValueBandSize(loPlotRectSize, ldTop, ldBottom);
											}
											else
											{
												loRegionSize.Width = m_oLayerList[0].GetValueBandSize(loPlotRectSize, ldTop, ldBottom);
											}
											lo3DBand = new Box3D(loRegionSize.Width, loRegionSize.Height, m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight);
											if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
											{
												m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width / 2, -ldY - ldDelta + ldStartPoint + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.003));
											}
											else
											{
												m_Chart.ChartControl.ObjectManager.AddObject(lo3DBand, loBand.Fill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, new Media3D.TranslateTransform3D(ldStartPoint + loRegionSize.Width / 2, -ldY - ldDelta + loRegionSize.Height / 2, -ldDepth / 2 - ldDelta + 0.003));
											}
										}
									}
								}
								// 3D gridlines are drawn on the back wall. They use the same tick
								// choices as the 2D grid region, computed from the plane size.
								if(m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor || m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor
									|| m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor || m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor)
								{
									if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
									{
										Show3DGridLines(Layout.TypeCategoryAxisShift(m_oLayerList[0].ChartType), m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor ? ldCategoryTick : 0, m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldCategoryTick/2 : 0,
											m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor ? m_oLayerList[0].GetMajorValueTick(loPlotRectSize) : 0, m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor ? m_oLayerList[0].GetMinorValueTick(loPlotRectSize) : 0);						
									}
									else
									{
										Show3DGridLines(0, m_oLayerList[0].ScaleAndGrid.Grid.ValueMajor ? m_oLayerList[0].GetMajorValueTick(loPlotRectSize) : 0, m_oLayerList[0].ScaleAndGrid.Grid.ValueMinor ? m_oLayerList[0].GetMinorValueTick(loPlotRectSize) : 0,
											m_oLayerList[0].ScaleAndGrid.Grid.CategoryMajor ? ldCategoryTick : 0, m_oLayerList[0].ScaleAndGrid.Grid.CategoryMinor ? ldCategoryTick/2 : 0);						
									}
								}
							}
						}
						// Графики
						foreach(Layer loLayer in m_oLayerList)
						{
							// Every layer is visited, but only the 3D types listed here produce a
							// 3D chart; the rest leave loChartRegion null and are skipped. The
							// first 3D layer renders into the group opened earlier. Each other 3D
							// layer opens its own group with its own transform before rendering.
							ChartBase3D loChartRegion = null;
							switch(loLayer.ChartType)
							{
								case ChartType.Area3D:
								case ChartType.Area3D100:
								case ChartType.Area3DStacked:
									loChartRegion = new AreaChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Bar3D:
								case ChartType.Bar3D100:
								case ChartType.Bar3DStacked:
									loChartRegion = new BarChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Bubble3D:
									loChartRegion = new BubbleChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Column3D:
								case ChartType.Column3D100:
								case ChartType.Column3DStacked:
									loChartRegion = new ColumnChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Kagi3D:
									loChartRegion = new KagiChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Line3D:
									loChartRegion = new LineChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.RangeArea3D:
									loChartRegion = new RangeAreaChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.RangeColumn3D:
									loChartRegion = new RangeColumnChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.Renko3D:
									loChartRegion = new RenkoChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.StepLine3D:
									loChartRegion = new StepLineChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.ZeroAxisBar3D:
									loChartRegion = new ZeroAxisBarChart3D(m_License, m_Chart, loLayer);
									break;
								case ChartType.ZeroAxisColumn3D:
									loChartRegion = new ZeroAxisColumnChart3D(m_License, m_Chart, loLayer);
									break;
							}
							if(lb2DOnly == false && loChartRegion != null && Width > 0 && Height > 0)
							{
								if(Layout.TypeIs3D(loLayer.ChartType) && null != loTransformationLayer && loLayer != loTransformationLayer)
								{
									m_Chart.ChartControl.ObjectManager.StartModelGroup(loLayer.Transformation.Transform);
								}
								loChartRegion.Render();
							}
						}
						// The object manager renders the collected scene once, after every chart
						// has added its objects. The viewport is then sized and placed over the
						// plot rectangle.
						if(lb2DOnly == false && m_Chart.Layout.Has3DCharts && Width > 0 && Height > 0)
						{
							m_Chart.ChartControl.ObjectManager.Render();
						}
						m_Chart.ChartControl.ObjectManager.Resize(m_oPlotRectangle.Size);
						m_Chart.ChartControl.ObjectManager.Viewport.Arrange(m_oPlotRectangle);
						Canvas.SetLeft(m_Chart.ChartControl.ObjectManager.Viewport, m_oPlotRectangle.X);
						Canvas.SetTop(m_Chart.ChartControl.ObjectManager.Viewport, m_oPlotRectangle.Y);
					}
					// Each 2D chart region covers the whole plot rectangle. It is invalidated so
					// it redraws at the new size.
					foreach(ChartBase loChartRegion in m_oChartRegions)
					{
						loChartRegion.Width = m_oPlotRectangle.Width;
						loChartRegion.Height = m_oPlotRectangle.Height;
						loChartRegion.InvalidateVisual();
						loChartRegion.Arrange(m_oPlotRectangle);
						Canvas.SetLeft(loChartRegion, m_oPlotRectangle.X);
						Canvas.SetTop(loChartRegion, m_oPlotRectangle.Y);
					}
					foreach(AnnotationRegion loAnnotationRegion in m_oAnnotations)
					{
						// Annotation positions are relative to the plot rectangle. Pixels adds the
						// offsets directly. Percentage scales by the plot size, so X 50 on a
						// 534-wide plot gives 267. Bound treats X as a category index and Y as a
						// series index, truncated to int, and snaps to the top-left of the
						// matching element region. An index at or beyond the count, or no matching
						// region, leaves the point at (0, 0).
						Location loLocation = loAnnotationRegion.Annotation.Location;
						Point loPoint = new Point();
						switch(loLocation.LocationType)
						{
							case LocationType.Pixels:
								loPoint = new Point(m_oPlotRectangle.X + loLocation.X, m_oPlotRectangle.Y + loLocation.Y);
								break;
							case LocationType.Percentage:
								loPoint = new Point(m_oPlotRectangle.X + m_oPlotRectangle.Width * loLocation.X / 100, m_oPlotRectangle.Y + m_oPlotRectangle.Height * loLocation.Y / 100);
								break;
							case LocationType.Bound:
								if(loLocation.X < m_Chart.Layout.Categories.Count && loLocation.Y < m_Chart.Layout.SeriesList.Count)
								{
									ElementRegion loRegion = GetRegionByDimensions(m_Chart.Layout.Categories[(int)loLocation.X], m_Chart.Layout.SeriesList[(int)loLocation.Y]);
									if(loRegion != null)
									{
										loPoint = new Point(m_oPlotRectangle.X + Canvas.GetLeft(loRegion), m_oPlotRectangle.Y + Canvas.GetTop(loRegion));
									}
								}
								break;
						}
						Size loSize = loAnnotationRegion.RegionSize;
						loAnnotationRegion.Arrange(new Rect(loPoint, loSize));
						Canvas.SetLeft(loAnnotationRegion, loPoint.X);
						Canvas.SetTop(loAnnotationRegion, loPoint.Y);
					}
				}
			}
		}
		/// <summary>
		/// Arranges region.
		/// </summary>
		/// <param name="arrangeSize">Arrange size.</param>
		/// <returns>Region size.</returns>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			// The arranged size is stored in m_Size and copied to Width and Height, which
			// UpdateRegion and ArrangeElements read. Elements are arranged only when both
			// dimensions are non-zero.
			m_Size = arrangeSize;
			Height = m_Size.Height;
			Width = m_Size.Width;
			if(arrangeSize.Width != 0 && arrangeSize.Height != 0)
			{
				ArrangeElements();
			}
			return arrangeSize;
		}
		/// <summary>
		/// Returns <see cref="ElementRegion"/> which corresponds to the specified dimensions.
		/// </summary>
		/// <param name="aoCategory">Category dimension.</param>
		/// <param name="aoSeries">Series dimension.</param>
		/// <returns><see cref="ElementRegion"/> which corresponds to the specified dimensions.</returns>
		public ElementRegion GetRegionByDimensions(Dimension aoCategory, Dimension aoSeries)
		{
			// Starts the search at this region.
			return GetRegionByDimensions(this, aoCategory, aoSeries);
		}
		/// <summary>
		/// Returns <see cref="ElementRegion"/> which corresponds to the specified dimensions.
		/// </summary>
		/// <param name="aoParentRegion">Parent region.</param>
		/// <param name="aoCategory">Category dimension.</param>
		/// <param name="aoSeries">Series dimension.</param>
		/// <returns><see cref="ElementRegion"/> which corresponds to the specified dimensions.</returns>
		private ElementRegion GetRegionByDimensions(BaseChartRegion aoParentRegion, Dimension aoCategory, Dimension aoSeries)
		{
			ElementRegion loRegion = null;
			// Depth-first search: the parent itself is tested first, then each BaseChartRegion
			// child in turn, stopping at the first match. Series and category are compared with
			// ==. Children that are not BaseChartRegion are skipped, and null is returned when
			// nothing matches.
			if(aoParentRegion is ElementRegion && ((ElementRegion)aoParentRegion).Series == aoSeries && ((ElementRegion)aoParentRegion).Category == aoCategory)
			{
				return (ElementRegion)aoParentRegion;
			}
			else
			{
				foreach(UIElement loElement in aoParentRegion.Children)
				{
					if(loElement is BaseChartRegion)
					{
						if((loRegion = GetRegionByDimensions((BaseChartRegion)loElement, aoCategory, aoSeries)) != null)
						{
							break;
						}
					}
				}
			}
			return loRegion;
		}
		/// <summary>
		/// Gets bounderies of the plot frame.
		/// </summary>
		internal Rect PlotRectangle
		{
			get
			{
				// Recomputes the plot rectangle from the current titles and labels without
				// arranging anything, and stores it in m_oPlotRectangle as a side effect. This
				// calculation ignores the second-axis title width and reads label sizes in 3D too.
				// Afterwards it trims half an axis width from the top for vertical-value types, or
				// from the right otherwise. With no layers it returns an empty rectangle at the
				// origin.
				if(m_oLayerList.Count > 0)
				{
					double ldVerticalLabelsWidthMax = (m_oVerticalLabels.Count > 0) ? m_oVerticalLabels[0].RotatedSize.Width : 0;
					double ldHorizontalLabelsHeightMax = (m_oHorizontalLabels.Count > 0) ? m_oHorizontalLabels[0].RotatedSize.Height : 0;
					double ldSecondYAxisLabelsWidthMax = (m_oSecondYAxisLabels.Count > 0) ? m_oSecondYAxisLabels[0].RotatedSize.Width : 0;
					double ldVerticalTitleWidth = 0;
					double ldHorizontalTitleHeight = 0;
					if(m_oVerticalTitle != null)
					{
						Size loSize = m_oVerticalTitle.RegionSize;
						ldVerticalTitleWidth = loSize.Height;
					}
					if(m_oHorizontalTilte != null)
					{
						Size loSize = m_oHorizontalTilte.RegionSize;
						ldHorizontalTitleHeight = loSize.Height;
					}

					Point loPlotPoint = new Point(ldVerticalTitleWidth + ldVerticalLabelsWidthMax, 0);
					Size loPlotSize = new Size(Math.Max(0, Width - ldVerticalTitleWidth - ldVerticalLabelsWidthMax - ldSecondYAxisLabelsWidthMax), Math.Max(0, Height - ldHorizontalTitleHeight - ldHorizontalLabelsHeightMax));
					if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
					{
						// Half the first vertical label's height is reserved at the top, as in
						// ArrangeElements; here the second axis's labels are not considered.
						double ldHill = (m_oVerticalLabels.Count > 0) ? m_oVerticalLabels[0].RotatedSize.Height : 0;
						loPlotSize.Height = Math.Max(0, loPlotSize.Height - ldHill / 2);
						loPlotPoint.Y += ldHill / 2;
					}
					else
					{
						double ldHill = (m_oHorizontalLabels.Count > 0) ? m_oHorizontalLabels[0].RotatedSize.Width : 0;
						loPlotSize.Width = Math.Max(0, loPlotSize.Width - ldHill / 2);
					}
					Rect loNewRect = new Rect(loPlotPoint, loPlotSize);

					double ldVerticalSecondAxisDeduction = (m_oSecondAxisLayer != null) ? m_Chart.Layout.ScaleAndGrid.TickLength + m_Chart.Layout.ScaleAndGrid.AxisWidth : 0;
					double ldHorizontalDeduction = (m_Chart.Layout.Is3D || m_Chart.Layout.HasAxis == false) ? 0 : m_Chart.Layout.ScaleAndGrid.TickLength + m_Chart.Layout.ScaleAndGrid.AxisWidth;

					loPlotSize = new Size(Math.Max(0, loNewRect.Width - ldHorizontalDeduction - ldVerticalSecondAxisDeduction), Math.Max(0, loNewRect.Height - ldHorizontalDeduction));
					Point loRightPoint = new Point(loNewRect.X + loNewRect.Width - loPlotSize.Width - ldVerticalSecondAxisDeduction, loNewRect.Y);
					m_oPlotRectangle = new Rect(loRightPoint, loPlotSize);
					if(Layout.TypeIsVerticalValue(m_oLayerList[0].ChartType))
					{
						m_oPlotRectangle.Height = Math.Max(0, m_oPlotRectangle.Height - m_Chart.Layout.ScaleAndGrid.AxisWidth / 2);
						m_oPlotRectangle.Y += m_Chart.Layout.ScaleAndGrid.AxisWidth / 2;
					}
					else
					{
						m_oPlotRectangle.Width = Math.Max(0, m_oPlotRectangle.Width - m_Chart.Layout.ScaleAndGrid.AxisWidth / 2);
					}
				}
				else
				{
					m_oPlotRectangle = new Rect(0, 0, 0, 0);
				}
				return m_oPlotRectangle;
			}
		}
		/// <summary>
		/// Gets size of the right deduction for the second Y axis.
		/// </summary>
		internal double SecondDeduction
		{
			get
			{
				// This is the right strip reserved for the second axis: TickLength + AxisWidth
				// when a second-axis layer exists, otherwise 0. For example, 5 + 1 gives 6.
				return (m_oSecondAxisLayer != null) ? m_Chart.Layout.ScaleAndGrid.TickLength + m_Chart.Layout.ScaleAndGrid.AxisWidth : 0;
			}
		}
		#region Utils
		/// <summary>
		/// Creates the label text based on the specified dimension.
		/// </summary>
		/// <param name="aoDimensionList">Dimension list.</param>
		/// <param name="aoDimension">Dimension.</param>
		/// <returns>Label text based on the specified dimension.</returns>
		internal static string CreateDimensionLabel(DimensionList aoDimensionList, Dimension aoDimension)
		{
			// Returns an empty string for a null dimension, or when neither the dimension nor its
			// Original has a Title. Otherwise the title is formatted with the list's label format,
			// and if string.Format throws, the title's own ToString is used. Example: format
			// "{0:N0}" and title 1234 give "1,234" under an English culture.
			string lcLabel = "";
			if(aoDimension != null)
			{
				if(aoDimension.Title != null)
				{
					try
					{
						lcLabel = string.Format(aoDimensionList.Label.Format, aoDimension.Title);
					}
					catch
					{
						lcLabel = aoDimension.Title.ToString();
					}
				}
				else if(aoDimension.Original != null && aoDimension.Original.Title != null)
				{
					try
					{
						lcLabel = string.Format(aoDimensionList.Label.Format, aoDimension.Original.Title);
					}
					catch
					{
						lcLabel = aoDimension.Original.Title.ToString();
					}
				}
			}
			return lcLabel;
		}
		/// <summary>
		/// Generates labels based on the categories of the specified layer.
		/// </summary>
		/// <param name="aoCategoryLabelList">List of the label regions.</param>
		/// <param name="aoLayer">Layer.</param>
		internal static void FillCategoryLabelList(List<LabelRegion> aoCategoryLabelList, Layer aoLayer)
		{
			// Creates one label per category whose ShowLabel is true, taking ShowLabel from the
			// Original when there is one, in category order. The text comes from the Original,
			// while the tooltip uses the category's own title and total. The tooltip's percentage
			// is that total's share of the categories' total: 25 out of 200 gives 12.5.
			Size loMaximumSize = new Size(0, 0);
			foreach(Dimension loDimension in aoLayer.Categories)
			{
				Dimension loOriginal = loDimension;
				if(loDimension.Original != null)
				{
					loOriginal = loDimension.Original;
				}
				if(loOriginal.ShowLabel)
				{
					string lcLabel = CreateDimensionLabel(aoLayer.Chart.Layout.Categories, loOriginal);
					LabelRegion loLabelRegion = new LabelRegion(aoLayer.License, aoLayer.Chart, aoLayer.Chart.Layout.Categories.Label);
					loLabelRegion.Text = lcLabel;
					if(string.IsNullOrEmpty(aoLayer.Chart.Layout.Categories.Tooltip.Format) == false)
					{
						loLabelRegion.TooltipText = aoLayer.Chart.Layout.Categories.Tooltip.Prepare(loDimension.Title, loDimension.Total, loDimension.Total * 100 / aoLayer.Categories.Total);
					}
					aoCategoryLabelList.Add(loLabelRegion);

					Size loSize = loLabelRegion.RegionSize;
					loMaximumSize.Height = Math.Max(loMaximumSize.Height, loSize.Height);
					loMaximumSize.Width = Math.Max(loMaximumSize.Width, loSize.Width);
				}
			}
			// Once all labels exist, each one gets the largest width and the largest height seen,
			// which may come from different labels. All labels then share one size, so
			// ArrangeElements can read the first one as the maximum.
			foreach(LabelRegion loLabelRegion in aoCategoryLabelList)
			{
				loLabelRegion.SetMaxTextSize(loMaximumSize);
			}
		}
		/// <summary>
		/// Draws 3D marks on the vertical axis.
		/// </summary>
		/// <param name="adMajorTick">Distance between major ticks.</param>
		/// <param name="adMinorTick">Distance between minor ticks.</param>
		/// <param name="ldX">X Value.</param>
		private void Show3DYAxisTick(double adMajorTick, double adMinorTick, double ldX)
		{
			// Depth, half-height and half wall thickness are computed the same way as in
			// ArrangeElements. Ticks therefore run from the front of the depth to behind the back
			// wall at the given x.
			double ldDepth = ((m_Chart.Layout.Parameters3D.Clustered) ? (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count : (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
			double ldY = m_Chart.Layout.Parameters3D.CoordinatePlane.Height / 2;
			double ldDelta = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight / 2;
			double ldThickness = m_Chart.Layout.ScaleAndGrid.AxisWidth / 400;
			Fill loFill = new Fill(null, null);
			loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.AxisColor;
			// Major ticks run from one step above the bottom up to ldY, inclusive. With ldY 1 and
			// a major tick of 0.5, ticks appear at -0.5, 0, 0.5 and 1. A spacing of 0 or less
			// draws none.
			if(adMajorTick > 0)
			{
				for(double ldPoint = -ldY + adMajorTick; ldPoint <= ldY; ldPoint += adMajorTick)
				{
					Line3D loLine = new Line3D(new Media3D.Point3D(ldX, ldPoint, ldDepth/2), new Media3D.Point3D(ldX, ldPoint, -ldDepth / 2 - ldDelta), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
				}
			}
			// Minor ticks are half as thick and skip any position that coincides with a major
			// tick. ldPrevious tracks the next major position and advances whenever IsClose
			// matches. With major 0.5 and minor 0.25, starting from -1, ticks are drawn at -0.75,
			// -0.25, 0.25 and 0.75.
			if(adMinorTick != 0)
			{
				ldThickness *= 0.5;
				double ldPoint = -ldY + adMinorTick;
				double ldPrevious = -ldY + adMajorTick;
				for(; ldPoint <= ldY; ldPoint += adMinorTick)
				{
					if(IsClose(ldPoint, ldPrevious))
					{
						ldPrevious += adMajorTick;
						continue;
					}
					Line3D loLine = new Line3D(new Media3D.Point3D(ldX, ldPoint, ldDepth/2), new Media3D.Point3D(ldX, ldPoint, -ldDepth/2 - ldDelta), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);					
				}
			}
		}
		/// <summary>
		/// Draws 3D marks on the horizontal axis.
		/// </summary>
		/// <param name="adMajorShift">Shift value for major ticks.</param>
		/// <param name="adMajorTick">Distance between major ticks.</param>
		/// <param name="adMinorTick">Distance between minor ticks.</param>
		private void Show3DXAxisTick(double adMajorShift, double adMajorTick, double adMinorTick)
		{
			double ldDepth = ((m_Chart.Layout.Parameters3D.Clustered) ? (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count : (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
			double ldY = m_Chart.Layout.Parameters3D.CoordinatePlane.Height / 2;
			double ldDelta = m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight / 2;
			double ldThickness = m_Chart.Layout.ScaleAndGrid.AxisWidth / 400;
			Fill loFill = new Fill(null, null);
			loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.AxisColor;
			// Major ticks start at shift times spacing and continue while they are below the plane
			// width; a position close to 0 is skipped. With shift 0.5, spacing 0.8 and width 4,
			// ticks appear at 0.4, 1.2, 2.0, 2.8 and 3.6.
			double ldPrevious = adMajorShift * adMajorTick;
			if(adMajorTick > 0)
			{
				for(double ldPoint = ldPrevious; ldPoint < m_Chart.Layout.Parameters3D.CoordinatePlane.Width; ldPoint += adMajorTick)
				{
					if(IsClose(ldPoint, 0) == false)
					{
						Line3D loLine = new Line3D(new Media3D.Point3D(ldPoint, -ldY, ldDepth/2), new Media3D.Point3D(ldPoint, -ldY, -ldDepth / 2 - ldDelta), ldThickness);
						m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
					}
				}
			}
			// Minor ticks start at the first major position, so the first step is skipped
			// immediately, and every later position close to a major one is skipped as well.
			// Unlike the major loop, this loop also includes a tick at exactly the plane width.
			if(adMinorTick != 0)
			{
				ldThickness *= 0.5;
				double ldPoint = ldPrevious;
				double ldPoin0t = ldPrevious;
				for(; ldPoint <= m_Chart.Layout.Parameters3D.CoordinatePlane.Width; ldPoint += adMinorTick)
				{
					if(IsClose(ldPoint, ldPoin0t))
					{
						ldPoin0t += adMajorTick;
						continue;
					}
					Line3D loLine = new Line3D(new Media3D.Point3D(ldPoint, -ldY, ldDepth/2), new Media3D.Point3D(ldPoint, -ldY, -ldDepth / 2 - ldDelta), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);					
				}
			}
		}
		/// <summary>
		/// Draws 3D grid lines.
		/// </summary>
		/// <param name="adMajorHorizontalShift">Shift value for major grid lines of horizontal axis.</param>
		/// <param name="adMajorHorizontalTick">Major step for grid lines of the horizontal axis.</param>
		/// <param name="adMinorHorizontalTick">Minor step for grid lines of the horizontal axis.</param>
		/// <param name="adMajorVerticalTick">Major step for grid lines of the vertical axis.</param>
		/// <param name="adMinorVerticalTick">Minor step for grid lines of the vertical axis.</param>
		private void Show3DGridLines(double adMajorHorizontalShift, double adMajorHorizontalTick, double adMinorHorizontalTick, double adMajorVerticalTick, double adMinorVerticalTick)
		{
			// Gridlines lie on the back plane at z = -ldDepth/2. Lines spaced along the horizontal
			// axis run from the top to the bottom of the plane, and lines spaced along the
			// vertical axis run across its width. A single Fill is recoloured before each group.
			double ldDepth = ((m_Chart.Layout.Parameters3D.Clustered) ? (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance) * m_Chart.Layout.SeriesList.Count : (m_Chart.Layout.Parameters3D.Depth + m_Chart.Layout.Parameters3D.Distance)) + m_Chart.Layout.Parameters3D.CoordinatePlane.BoxHeight;
			double ldY = m_Chart.Layout.Parameters3D.CoordinatePlane.Height / 2;
			double ldThickness = m_Chart.Layout.ScaleAndGrid.AxisWidth / 400;
			Fill loFill = new Fill(null, null);
			double ldPrevious = adMajorHorizontalShift * adMajorHorizontalTick;
			if(adMajorHorizontalTick > 0)
			{
				// Colours follow Layout.Type. For vertical-value types, lines spaced along the
				// horizontal axis use the category colours and lines spaced along the vertical
				// axis use the value colours; otherwise the pairs swap.
				if(Layout.TypeIsVerticalValue(m_Chart.Layout.Type))
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorColor;
				}
				else
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorColor;
				}
				for(double ldPoint = ldPrevious; ldPoint < m_Chart.Layout.Parameters3D.CoordinatePlane.Width; ldPoint += adMajorHorizontalTick)
				{
					if(IsClose(ldPoint, 0) == false)
					{
						Line3D loLine = new Line3D(new Media3D.Point3D(ldPoint, ldY, -ldDepth / 2), new Media3D.Point3D(ldPoint, -ldY, -ldDepth / 2), ldThickness);
						m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
					}
				}
			}
			if(adMinorHorizontalTick != 0)
			{
				if(Layout.TypeIsVerticalValue(m_Chart.Layout.Type))
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorColor;
				}
				else
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorColor;
				}
				// Minor lines are half as thick and skip positions that match a major line, using
				// the same walk as Show3DXAxisTick.
				ldThickness *= 0.5;
				double ldPoint = ldPrevious;
				double ldPoin0t = ldPrevious;
				for(; ldPoint <= m_Chart.Layout.Parameters3D.CoordinatePlane.Width; ldPoint += adMinorHorizontalTick)
				{
					if(IsClose(ldPoint, ldPoin0t))
					{
						ldPoin0t += adMajorHorizontalTick;
						continue;
					}
					Line3D loLine = new Line3D(new Media3D.Point3D(ldPoint, ldY, -ldDepth / 2), new Media3D.Point3D(ldPoint, -ldY, -ldDepth / 2), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
				}
			}
			// Thickness is reset here because the minor horizontal pass halved it.
			ldThickness = m_Chart.Layout.ScaleAndGrid.AxisWidth / 400;
			if(adMajorVerticalTick > 0)
			{
				if(Layout.TypeIsVerticalValue(m_Chart.Layout.Type))
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.ValueMajorColor;
				}
				else
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMajorColor;
				}
				// Horizontal lines start one step above the bottom edge and include ldY, matching
				// the vertical-axis ticks.
				for(double ldPoint = -ldY + adMajorVerticalTick; ldPoint <= ldY; ldPoint += adMajorVerticalTick)
				{
					Line3D loLine = new Line3D(new Media3D.Point3D(0, ldPoint, -ldDepth / 2), new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, ldPoint, -ldDepth / 2), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
				}
			}
			if(adMinorVerticalTick != 0)
			{
				if(Layout.TypeIsVerticalValue(m_Chart.Layout.Type))
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.ValueMinorColor;
				}
				else
				{
					loFill.Brush.Color = m_Chart.Layout.ScaleAndGrid.Grid.CategoryMinorColor;
				}
				ldThickness *= 0.5;
				double ldPoint = -ldY + adMinorVerticalTick;
				double ldPoin0t = -ldY + adMajorVerticalTick;
				for(; ldPoint <= ldY; ldPoint += adMinorVerticalTick)
				{
					if(IsClose(ldPoint, ldPoin0t))
					{
						ldPoin0t += adMajorVerticalTick;
						continue;
					}
					Line3D loLine = new Line3D(new Media3D.Point3D(0, ldPoint, -ldDepth / 2), new Media3D.Point3D(m_Chart.Layout.Parameters3D.CoordinatePlane.Width, ldPoint, -ldDepth / 2), ldThickness);
					m_Chart.ChartControl.ObjectManager.AddObject(loLine, loFill, m_Chart.Layout.Parameters3D.CoordinatePlane.Material, loLine.Transform);
				}
			}
		}
		#endregion
	}
}
