/*
 * Describes one category or series of a chart: its name, chart type, title, fill, shape
 * definition, label and second-axis flags, and its index into the data grid. Its chart type starts
 * as the type of the owning layout, found two levels up the parent chain, and is saved only when
 * it differs from that type. CalculateScale sums this dimension's row or column of ChartData into
 * a total, a positive scale and a negative scale. A dimension may point to an Original, whose fill
 * it exposes and which it also resets in SetDefaults.
 */
using System;
using System.Xml;
using System.Windows;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Specifies the data direction of dimension
	/// </summary>
	public enum DimensionDirection
	{
		Category,
		Series
	}

	public class Dimension : BaseLayoutComponent
	{
		/// <summary>
		/// These name patterns are used when no name is given and are filled with the index, so
		/// category 2 becomes Category_2.
		/// </summary>
		private const string STD_SERIES_NAME = "Series_{0}";
		private const string STD_CATEGORY_NAME = "Category_{0}";

		private string				m_sName;
		private DimensionDirection	m_eDirection;
		private ChartType			m_ChartType;
		private object				m_oTitle;
		private double				m_dTotal;
		private double				m_dAxisHighScale;
		private double				m_dAxisLowScale;
		private Fill				m_oFill;
		private bool				m_bShowLabel = true;
		private bool				m_bShowSecondYAxis;
		/// <summary>
		/// This is the index into the ChartData grid: the first index for a category, the second
		/// for a series.
		/// </summary>
		private int					m_iAxisIndex = -1;
		private Dimension			m_Original;
		private ShapeDefinition		m_oShapeDefinition;
		private ShapeParameters		m_oWorkShapeParameters;

		public Dimension(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asName, DimensionDirection aeDirection, int aiIndex, ChartData adaValues)
				: base(aoChartControl, aoParent)
		{
			// The parent is expected to sit directly under a Layout, and the cast throws if the
			// grandparent is of another type. A null grandparent leaves the chart type at its
			// default.
			if (aoParent != null)
			{
				Layout oLayout = (Layout)aoParent.Parent;
				if (oLayout != null)
				{
					m_ChartType = oLayout.Type;
				}
			}

			if (String.IsNullOrEmpty(asName))
			{
				string sNameFormat = (aeDirection == DimensionDirection.Category) ? STD_CATEGORY_NAME : STD_SERIES_NAME;
				m_sName = String.Format(sNameFormat, aiIndex);
			}
			else
			{
				m_sName = asName;
			}

			m_eDirection = aeDirection;
			m_iAxisIndex = aiIndex;

			m_oFill = new Fill(m_ChartControl, this);

			// Scales are computed only when data is passed; otherwise the total and both scales
			// stay 0.
			if (adaValues != null)
			{
				CalculateScale(adaValues);
			}

			m_oShapeDefinition = new ShapeDefinition(aoChartControl, this);
		}

		/// <summary>
		/// Name, direction, index, chart type and title are not reset here, but an Original
		/// dimension is reset as well.
		/// </summary>
		public override void SetDefaults()
		{
			m_oFill.SetDefaults();

			m_bShowLabel = true;
			m_bShowSecondYAxis = false;
			m_oShapeDefinition.SetDefaults();
			if (m_Original != null)
			{
				m_Original.SetDefaults();
			}
		}

		internal override string XmlElementName
		{
			// The element is named "Category" or "Series" after the direction, so the XML element
			// itself records which kind of dimension it is.
			get { return m_eDirection.ToString(); }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("Name", m_sName);
			Layout oLayout = (Layout)m_ParentComponent.Parent;
			// ChartType is written only when it differs from the layout's type. A later Override
			// load then falls back to the layout's type, so the dimension keeps following the
			// layout.
			if (m_ChartType != oLayout.Type)
			{
				axLayoutElement.SetAttribute("ChartType", m_ChartType.ToString());
			}
			if (m_oTitle != null)
			{
				axLayoutElement.SetAttribute("Title", m_oTitle.ToString());
			}
			// The booleans are written as "True" or "False", the same strings the loader compares
			// against.
			axLayoutElement.SetAttribute("ShowLabel", m_bShowLabel.ToString());
			axLayoutElement.SetAttribute("ShowSecondYAxis", m_bShowSecondYAxis.ToString());
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			Layout oLayout;

			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Name"))
				{
					m_sName = axLayoutElement.GetAttribute("Name");
				}

				if (axLayoutElement.HasAttribute("ChartType"))
				{
					m_ChartType = (ChartType)Enum.Parse(typeof(ChartType), axLayoutElement.GetAttribute("ChartType"));
				}

				if (axLayoutElement.HasAttribute("Title"))
				{
					m_oTitle = axLayoutElement.GetAttribute("Title");
				}

				if (axLayoutElement.HasAttribute("ShowLabel"))
				{
					// ShowLabel is true unless the text is exactly "False", and ShowSecondYAxis is
					// true only for exactly "True". Other text such as "false" therefore gives
					// true for ShowLabel and false for ShowSecondYAxis.
					m_bShowLabel = axLayoutElement.GetAttribute("ShowLabel") != Boolean.FalseString;
				}

				if (axLayoutElement.HasAttribute("ShowSecondYAxis"))
				{
					m_bShowSecondYAxis = axLayoutElement.GetAttribute("ShowSecondYAxis") == Boolean.TrueString;
				}
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))
			{
				// Override assigns every attribute: Name takes whatever GetAttribute returns, a
				// missing ChartType falls back to the layout's type, and a missing Title clears
				// the title.
				m_sName = axLayoutElement.GetAttribute("Name");

				oLayout = (Layout)m_ParentComponent.Parent;
				m_ChartType = ((axLayoutElement.HasAttribute("ChartType"))
							? (ChartType)Enum.Parse(typeof(ChartType), axLayoutElement.GetAttribute("ChartType"))
							: oLayout.Type);

				if (axLayoutElement.HasAttribute("Title"))
				{
					m_oTitle = axLayoutElement.GetAttribute("Title");
				}
				else
				{
					m_oTitle = null;
				}
				// A missing ShowLabel therefore yields true, and a missing ShowSecondYAxis yields
				// false.
				m_bShowLabel = axLayoutElement.GetAttribute("ShowLabel") != Boolean.FalseString;
				m_bShowSecondYAxis = axLayoutElement.GetAttribute("ShowSecondYAxis") == Boolean.TrueString;
			}

			XmlElement oFillXml = (XmlElement)axLayoutElement.SelectSingleNode(m_oFill.XmlElementName);
			if (oFillXml != null)
			{
				// The child's own LoadMode attribute replaces the inherited mode.
				XmlLoadMode eLoadMode = (oFillXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oFillXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_oFill.SetLayoutProperties(oFillXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				// Without a child element, only Override and Delete reset the fill. In Delete mode
				// this element's own attributes are left untouched.
				m_oFill.SetDefaults();
			}

			XmlElement oShapeDefinitionXml = (XmlElement)axLayoutElement.SelectSingleNode(m_oShapeDefinition.XmlElementName);
			if (oShapeDefinitionXml != null)
			{
				XmlLoadMode eLoadMode = (oShapeDefinitionXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oShapeDefinitionXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_oShapeDefinition.SetLayoutProperties(oShapeDefinitionXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				m_oShapeDefinition.SetDefaults();
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			XmlElement oLayoutElement = base.AppendLayoutElement(axParent);
			if (oLayoutElement != null)
			{
				m_oFill.AppendLayoutElement(oLayoutElement);
				m_oShapeDefinition.AppendLayoutElement(oLayoutElement);
			}

			return oLayoutElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				m_oFill.AddRegion(aoRegion);
				m_oShapeDefinition.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			m_oFill.Dispose();
			m_oShapeDefinition.Dispose();
		}

		/// <summary>
		/// A category reads one value per series, and a series reads one value per category.
		/// </summary>
		public void CalculateScale(ChartData adaValues)
		{
			// The loop runs over the size of the data in the other direction.
			int iLines = adaValues.GetLength((m_eDirection == DimensionDirection.Category) ? DimensionDirection.Series : DimensionDirection.Category);

			// Resetting first makes a repeated call recompute the values instead of adding to
			// them.
			m_dTotal = 0;
			m_dAxisHighScale = 0;
			m_dAxisLowScale = 0;

			for (int index = 0; index < iLines; index++)
			{
				double dValue = 0;
				if (m_eDirection == DimensionDirection.Category)
				{
					dValue = adaValues[m_iAxisIndex, index];
				}
				else
				{
					dValue = adaValues[index, m_iAxisIndex];
				}
				// NaN counts as 0. Total adds absolute values, while the high scale adds the
				// positive values and the low scale the negative ones. For values 4, -1 and NaN
				// this gives Total 5, HightScale 4 and LowScale -1.
				dValue = (Double.IsNaN(dValue)) ? 0 : dValue;
				m_dTotal += Math.Abs(dValue);
				if (dValue > 0)
					m_dAxisHighScale += dValue;
				else
					m_dAxisLowScale += dValue;
			}
		}

		#region Properties
		public string Name
		{
			get { return m_sName; }
		}

		public ChartType ChartType
		{
			get { return m_ChartType; }
			set { m_ChartType = value; UpdateChart(); OnPropertyChanged("ChartType"); }
		}

		public DimensionDirection DimensionDirection
		{
			get { return m_eDirection; }
		}

		public bool IsCategory
		{
			get { return m_eDirection == DimensionDirection.Category; }
		}

		public bool IsSeries
		{
			get { return m_eDirection == DimensionDirection.Series; }
		}

		internal int Index
		{
			get { return m_iAxisIndex; }
			set { m_iAxisIndex = value; }
		}

		public object Title
		{
			get { return m_oTitle; }
			set { m_oTitle = value; UpdateChart(); OnPropertyChanged("Title"); }
		}

		/// <summary>
		/// Values set here are replaced by the next CalculateScale call.
		/// </summary>
		internal double HightScale
		{
			get { return m_dAxisHighScale; }
			set { m_dAxisHighScale = value; }
		}

		internal double LowScale
		{
			get { return m_dAxisLowScale; }
			set { m_dAxisLowScale = value; }
		}

		internal ShapeParameters WorkShapeParameters
		{
			get { return m_oWorkShapeParameters; }
			set { m_oWorkShapeParameters = value; }
		}

		public double Total
		{
			get { return m_dTotal; }
			internal set { m_dTotal = value; }
		}

		public bool ShowLabel
		{
			get { return m_bShowLabel; }
			set { m_bShowLabel = value; UpdateChart(); OnPropertyChanged("ShowLabel"); }
		}

		public Fill Fill
		{
			// When an Original is set, the fill belongs to the Original, so reading or changing it
			// here acts on the original dimension.
			get
			{
				if (m_Original != null)
				{
					return m_Original.Fill;
				}
				return m_oFill;
			}
		}

		public bool ShowSecondYAxis
		{
			get { return m_bShowSecondYAxis; }
			set { m_bShowSecondYAxis = value; UpdateChart(); OnPropertyChanged("ShowSecondYAxis"); }
		}

		public ShapeDefinition ShapeDefinition
		{
			get { return m_oShapeDefinition; }
		}

		/// <summary>
		/// Both checks use this dimension's own chart type, which may differ from the layout's
		/// type.
		/// </summary>
		internal bool HasCoordinatePlane
		{
			get { return Layout.TypeHasCoordinatePlane(this.ChartType); }
		}

		internal bool HasAxis
		{
			get { return Layout.TypeHasAxis(this.ChartType); }
		}

		internal Dimension Original
		{
			get { return m_Original; }
			set { m_Original = value; }
		}
		#endregion
	}
}
