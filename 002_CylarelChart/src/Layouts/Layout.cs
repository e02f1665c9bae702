using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Layout of one chart: its type, its place and size in the frame (in percent of the frame's
	/// inner area), its categories, series and values, and the parts the regions draw. The static
	/// rules tell what each chart type draws.
	/// </summary>
	public class Layout : ComposedLayoutComponent
	{
		/// <summary>
		/// Each 2D type beside its 3D form.
		/// </summary>
		private static readonly ChartType[,] s_aeTypePairs =
		{
			{ ChartType.Area, ChartType.Area3D }, { ChartType.Area100, ChartType.Area3D100 },
			{ ChartType.AreaStacked, ChartType.Area3DStacked }, { ChartType.Bar, ChartType.Bar3D },
			{ ChartType.Bar100, ChartType.Bar3D100 }, { ChartType.BarStacked, ChartType.Bar3DStacked },
			{ ChartType.Bubble, ChartType.Bubble3D }, { ChartType.Column, ChartType.Column3D },
			{ ChartType.Column100, ChartType.Column3D100 }, { ChartType.ColumnStacked, ChartType.Column3DStacked },
			{ ChartType.Doughnut, ChartType.Doughnut3D }, { ChartType.Funnel, ChartType.Funnel3D },
			{ ChartType.Kagi, ChartType.Kagi3D }, { ChartType.Line, ChartType.Line3D },
			{ ChartType.Pie, ChartType.Pie3D }, { ChartType.PieStacked, ChartType.Pie3DStacked },
			{ ChartType.Pyramid, ChartType.Pyramid3D }, { ChartType.RangeArea, ChartType.RangeArea3D },
			{ ChartType.RangeColumn, ChartType.RangeColumn3D }, { ChartType.Renko, ChartType.Renko3D },
			{ ChartType.StepLine, ChartType.StepLine3D }, { ChartType.ZeroAxisBar, ChartType.ZeroAxisBar3D },
			{ ChartType.ZeroAxisColumn, ChartType.ZeroAxisColumn3D }
		};

		private ChartType		m_eType = ChartType.Area;
		private Point			m_Location = new Point(0, 0);
		private Size			m_Size = new Size(100, 100);
		private DimensionList	m_Categories;
		private DimensionList	m_SeriesList;
		private Values			m_Values;
		private Legend			m_Legend;
		private DataGrid		m_DataGrid;
		private Element			m_Element;
		private PlotArea		m_PlotArea;
		private ScaleAndGrid	m_ScaleAndGrid;
		private SecondYAxis		m_SecondYAxis;
		private Parameters3D	m_Parameters3D;
		private ChartSpecific	m_ChartSpecific;
		private AnnotationList	m_AnnotationList;

		public Layout(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			// The chart's data does not exist yet; the dimension lists read it from the chart
			// when they load.
			m_aoComponents = new BaseLayoutComponent[]
			{
				m_Categories = new DimensionList(aoChartControl, this, DimensionDirection.Category, null),
				m_SeriesList = new DimensionList(aoChartControl, this, DimensionDirection.Series, null),
				m_Values = new Values(aoChartControl, this),
				m_Legend = new Legend(aoChartControl, this),
				m_DataGrid = new DataGrid(aoChartControl, this),
				m_Element = new Element(aoChartControl, this),
				m_PlotArea = new PlotArea(aoChartControl, this),
				m_ScaleAndGrid = new ScaleAndGrid(aoChartControl, this),
				m_SecondYAxis = new SecondYAxis(aoChartControl, this),
				m_Parameters3D = new Parameters3D(aoChartControl, this),
				m_ChartSpecific = new ChartSpecific(aoChartControl, this),
				m_AnnotationList = new AnnotationList(aoChartControl, this)
			};
		}

		public override void SetDefaults()
		{
			m_eType = ChartType.Area;
			m_Location = new Point(0, 0);
			m_Size = new Size(100, 100);
			base.SetDefaults();
		}

		internal override string XmlElementName
		{
			get { return "Layout"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			CultureInfo loCulture = new CultureInfo("en-US");
			axLayoutElement.SetAttribute("Type", m_eType.ToString());
			axLayoutElement.SetAttribute("X", m_Location.X.ToString(loCulture));
			axLayoutElement.SetAttribute("Y", m_Location.Y.ToString(loCulture));
			axLayoutElement.SetAttribute("Width", m_Size.Width.ToString(loCulture));
			axLayoutElement.SetAttribute("Height", m_Size.Height.ToString(loCulture));
		}

		/// <summary>
		/// The type is read before the children, since new categories and series take it. Overload
		/// changes only the attributes that are present; the override modes reset the missing ones
		/// to Area (as the toolbar reads a missing type) at 0,0 with size 100,100.
		/// </summary>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			bool lbAll = aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes;
			if (lbAll || aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Type"))
				{
					SetType((ChartType)Enum.Parse(typeof(ChartType), axLayoutElement.GetAttribute("Type")));
				}
				else if (lbAll)
				{
					SetType(ChartType.Area);
				}
				if (lbAll || axLayoutElement.HasAttribute("X"))
					m_Location.X = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("X"), 0);
				if (lbAll || axLayoutElement.HasAttribute("Y"))
					m_Location.Y = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Y"), 0);
				if (lbAll || axLayoutElement.HasAttribute("Width"))
					m_Size.Width = Math.Max(0, ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Width"), 100));
				if (lbAll || axLayoutElement.HasAttribute("Height"))
					m_Size.Height = Math.Max(0, ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Height"), 100));
			}

			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
		}

		/// <summary>
		/// Shape of the elements of a type whose series have no shapes of their own: circles for
		/// bubbles, rectangles otherwise.
		/// </summary>
		public ShapeDefinition GetShapeType(ChartType aeType)
		{
			ShapeDefinition loShape = new ShapeDefinition(null, null);
			loShape.ShapeType = (Get2DChart(aeType) == ChartType.Bubble) ? ShapeType.Pie : ShapeType.Rectangle;
			return loShape;
		}

		/// <summary>
		/// True when the list holds a band without a name, a default band that is laid out in turn
		/// over the categories or values that no named band covers.
		/// </summary>
		public bool HasNoSpecificBand(List<Band> aoBandList)
		{
			return aoBandList.Exists(delegate(Band aoBand) { return String.IsNullOrEmpty(aoBand.Name); });
		}

		/// <summary>
		/// The next default band from aiIndex on, starting again at the top after the last one;
		/// aiIndex then points past it. Null when aiIndex is negative or there is none.
		/// </summary>
		public Band GetNextBand(List<Band> aoBandList, ref int aiIndex)
		{
			if (aiIndex >= 0)
			{
				for (int i = 0; i < aoBandList.Count; i++)
				{
					int liPosition = (aiIndex + i) % aoBandList.Count;
					if (String.IsNullOrEmpty(aoBandList[liPosition].Name))
					{
						aiIndex = liPosition + 1;
						return aoBandList[liPosition];
					}
				}
			}
			return null;
		}

		#region Properties
		/// <summary>
		/// Categories and series that had the old type take the new one.
		/// </summary>
		public ChartType Type
		{
			get { return m_eType; }
			set { SetType(value); UpdateChart(); OnPropertyChanged("Type"); }
		}

		/// <summary>
		/// Top left corner in percent of the frame's inner area.
		/// </summary>
		public Point Location
		{
			get { return m_Location; }
			set { m_Location = value; UpdateChart(); OnPropertyChanged("Location"); }
		}

		/// <summary>
		/// Size in percent of the frame's inner area.
		/// </summary>
		public Size Size
		{
			get { return m_Size; }
			set { m_Size = value; UpdateChart(); OnPropertyChanged("Size"); }
		}

		public DimensionList Categories { get { return m_Categories; } }
		public DimensionList SeriesList { get { return m_SeriesList; } }
		public Values Values { get { return m_Values; } }
		public Legend Legend { get { return m_Legend; } }
		public DataGrid DataGrid { get { return m_DataGrid; } }
		public Element Element { get { return m_Element; } }
		public PlotArea PlotArea { get { return m_PlotArea; } }
		public ScaleAndGrid ScaleAndGrid { get { return m_ScaleAndGrid; } }
		public SecondYAxis SecondYAxis { get { return m_SecondYAxis; } }
		public Parameters3D Parameters3D { get { return m_Parameters3D; } }
		public ChartSpecific ChartSpecific { get { return m_ChartSpecific; } }
		public AnnotationList AnnotationList { get { return m_AnnotationList; } }

		public bool Is3D
		{
			get { return TypeIs3D(m_eType); }
		}

		/// <summary>
		/// True when the layout's type or the type of any series is 3D.
		/// </summary>
		public bool Has3DCharts
		{
			get { return TypeIs3D(m_eType) || AnySeries(TypeIs3D); }
		}

		public bool HasAxis
		{
			get { return TypeHasAxis(m_eType) || AnySeries(TypeHasAxis); }
		}

		public bool HasCoordinatePlane
		{
			get { return TypeHasCoordinatePlane(m_eType) || AnySeries(TypeHasCoordinatePlane); }
		}
		#endregion

		#region Chart type rules
		/// <summary>
		/// The 3D types, numbered after the 2D ones, and the 3D pie with strip.
		/// </summary>
		public static bool TypeIs3D(ChartType aeType)
		{
			return (aeType >= ChartType.Area3D && aeType <= ChartType.ZeroAxisColumn3D) || aeType == ChartType.Pie3DWithStrip;
		}

		/// <summary>
		/// All types but those that draw one category without axes: pies, doughnuts, funnels,
		/// pyramids and the circular gauge.
		/// </summary>
		public static bool TypeHasAxis(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.CircularGauge:
				case ChartType.Doughnut:
				case ChartType.Funnel:
				case ChartType.Pie:
				case ChartType.PieStacked:
				case ChartType.Pie3DWithStrip:
				case ChartType.Pyramid:
					return false;
			}
			return true;
		}

		/// <summary>
		/// The 3D types with axes stand on a coordinate plane.
		/// </summary>
		public static bool TypeHasCoordinatePlane(ChartType aeType)
		{
			return TypeIs3D(aeType) && TypeHasAxis(aeType);
		}

		/// <summary>
		/// False for the bar types, whose values run along the horizontal axis.
		/// </summary>
		public static bool TypeIsVerticalValue(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.Bar:
				case ChartType.Bar100:
				case ChartType.BarStacked:
				case ChartType.ZeroAxisBar:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stacked and 100% stacked types.
		/// </summary>
		public static bool TypeIsStackedChart(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.Area100:
				case ChartType.AreaStacked:
				case ChartType.Bar100:
				case ChartType.BarStacked:
				case ChartType.Column100:
				case ChartType.ColumnStacked:
				case ChartType.PieStacked:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Types drawn as data points on a line or area, where each series (or category) gives the
		/// point's shape.
		/// </summary>
		public static bool TypeHasIndividualShape(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.Area:
				case ChartType.Area100:
				case ChartType.AreaStacked:
				case ChartType.Kagi:
				case ChartType.Line:
				case ChartType.RangeArea:
				case ChartType.StepLine:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Area types, whose points are drawn opaque over the area's fill.
		/// </summary>
		public static bool TypeHasSolidDataPoints(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.Area:
				case ChartType.Area100:
				case ChartType.AreaStacked:
				case ChartType.RangeArea:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Elements cast shadows; data points do not.
		/// </summary>
		public static bool TypeHasElementShadow(ChartType aeType)
		{
			return !TypeHasIndividualShape(aeType);
		}

		/// <summary>
		/// Shapes point up where values grow upwards, and right for the bar types.
		/// </summary>
		public static bool TypeHasVerticalShape(ChartType aeType)
		{
			return TypeIsVerticalValue(aeType);
		}

		/// <summary>
		/// Category ticks and grid lines sit half a category in, under the points, for the types
		/// drawn as data points, and between the categories otherwise.
		/// </summary>
		public static double TypeCategoryAxisShift(ChartType aeType)
		{
			return TypeHasIndividualShape(aeType) ? 0.5 : 0;
		}

		/// <summary>
		/// Series one element takes: low and high for the range types, four prices for the
		/// financial types, one otherwise.
		/// </summary>
		public static int GetSeriesPerElement(ChartType aeType)
		{
			switch (Get2DChart(aeType))
			{
				case ChartType.RangeArea:
				case ChartType.RangeColumn:
					return 2;
				case ChartType.FinancialBar:
				case ChartType.JapaneseCandlestick:
					return 4;
			}
			return 1;
		}

		/// <summary>
		/// The 2D form of a 3D type; any other type is returned as it is.
		/// </summary>
		public static ChartType Get2DChart(ChartType aeType)
		{
			for (int i = 0; i < s_aeTypePairs.GetLength(0); i++)
			{
				if (s_aeTypePairs[i, 1] == aeType)
					return s_aeTypePairs[i, 0];
			}
			return aeType == ChartType.Pie3DWithStrip ? ChartType.Pie : aeType;
		}

		/// <summary>
		/// The 3D form of a 2D type; a type without one is returned as it is.
		/// </summary>
		public static ChartType Get3DChart(ChartType aeType)
		{
			for (int i = 0; i < s_aeTypePairs.GetLength(0); i++)
			{
				if (s_aeTypePairs[i, 0] == aeType)
					return s_aeTypePairs[i, 1];
			}
			return aeType;
		}
		#endregion

		#region Themes
		/// <summary>
		/// Merges a theme file (a file or an embedded resource) into axTarget, as CopyTheme does.
		/// A theme that cannot be found changes nothing.
		/// </summary>
		public static void LoadTheme(string asThemeFile, XmlElement axTarget)
		{
			Stream loStream = ResourceLoader.GetFileStream(asThemeFile, true);
			if (loStream != null)
			{
				XmlDocument loTheme = new XmlDocument();
				try
				{
					loTheme.Load(loStream);
				}
				finally
				{
					loStream.Close();
				}
				CopyTheme(loTheme.DocumentElement, axTarget);
			}
		}

		/// <summary>
		/// Merges axSource into axTarget by the load modes the layout uses: Overload (the default)
		/// sets the source's attributes and merges its children, OverrideAttributes first removes
		/// the target's attributes, Override replaces the target's content, and Delete removes the
		/// target. A child element without its own LoadMode attribute takes its parent's mode.
		/// Children are matched by name and position; unmatched ones are copied in.
		/// </summary>
		public static void CopyTheme(XmlElement axSource, XmlElement axTarget)
		{
			CopyTheme(axSource, axTarget, XmlLoadMode.Overload);
		}

		private static void CopyTheme(XmlElement axSource, XmlElement axTarget, XmlLoadMode aeXmlLoadMode)
		{
			if (axSource.HasAttribute(ChartControl.XmlLoadModeAttribute))
			{
				aeXmlLoadMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), axSource.GetAttribute(ChartControl.XmlLoadModeAttribute));
			}

			if (aeXmlLoadMode == XmlLoadMode.Delete)
			{
				if (axTarget.ParentNode is XmlElement)
					axTarget.ParentNode.RemoveChild(axTarget);
				else
					axTarget.RemoveAll();
				return;
			}
			if (aeXmlLoadMode == XmlLoadMode.Override)
			{
				axTarget.RemoveAll();
			}
			else if (aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				axTarget.RemoveAllAttributes();
			}
			foreach (XmlAttribute lxAttribute in axSource.Attributes)
			{
				axTarget.SetAttribute(lxAttribute.Name, lxAttribute.Value);
			}

			Dictionary<string, int> ldctPosition = new Dictionary<string, int>();
			foreach (XmlNode lxNode in axSource.ChildNodes)
			{
				XmlElement lxChild = lxNode as XmlElement;
				if (lxChild != null)
				{
					int liPosition;
					ldctPosition.TryGetValue(lxChild.Name, out liPosition);
					ldctPosition[lxChild.Name] = liPosition + 1;

					XmlElement lxTargetChild = null;
					foreach (XmlNode lxTargetNode in axTarget.ChildNodes)
					{
						if (lxTargetNode is XmlElement && lxTargetNode.Name == lxChild.Name && liPosition-- == 0)
						{
							lxTargetChild = (XmlElement)lxTargetNode;
							break;
						}
					}
					if (lxTargetChild != null)
					{
						CopyTheme(lxChild, lxTargetChild, aeXmlLoadMode);
					}
					else if (lxChild.GetAttribute(ChartControl.XmlLoadModeAttribute) != XmlLoadMode.Delete.ToString())
					{
						axTarget.AppendChild(axTarget.OwnerDocument.ImportNode(lxChild, true));
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Changes the type, and with it the type of every category and series that had the old
		/// one.
		/// </summary>
		private void SetType(ChartType aeType)
		{
			ChartType leOldType = m_eType;
			m_eType = aeType;
			if (leOldType != aeType)
			{
				foreach (DimensionList loList in new DimensionList[] { m_Categories, m_SeriesList })
				{
					foreach (Dimension loDimension in loList)
					{
						if (loDimension.ChartType == leOldType)
							loDimension.ChartType = aeType;
					}
				}
			}
		}

		private bool AnySeries(Predicate<ChartType> aoRule)
		{
			foreach (Dimension loSeries in m_SeriesList)
			{
				if (aoRule(loSeries.ChartType))
					return true;
			}
			return false;
		}
	}
}
