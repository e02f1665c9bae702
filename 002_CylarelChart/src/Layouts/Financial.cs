using System.Windows;
using System.Xml;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Base class for the financial layouts. <see cref="FinancialBar">FinancialBar</see> for example.
	/// </summary>
	public abstract class Financial : BaseLayoutComponent
	{
		#region Private members
		/// <summary>
		/// These defaults must match the values in SetDefaults and the fallbacks passed to
		/// ResourceLoader.GetInteger in SetLayoutProperties, or a freshly built object, a reset one
		/// and one loaded from XML with missing attributes will disagree.
		/// </summary>
		private int
			m_iSeriesLow = 0,
			m_iSeriesOpen = 1,
			m_iSeriesClose = 2,
			m_iSeriesHigh = 3;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructs a new <see cref="Financial">Financial</see> object
		/// </summary>
		/// <param name="aoChartControl">Reference to the <see cref="ChartControl">ChartControl</see></param>
		/// <param name="aoParent">The parent layout component</param>
		public Financial(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Set the properties to the default state.
		/// </summary>
		public override void SetDefaults()
		{
			// Keep these four indexes equal to the field initializers and to the GetInteger
			// fallbacks below.
			this.m_iSeriesLow   = 0;
			this.m_iSeriesOpen  = 1;
			this.m_iSeriesClose = 2;
			this.m_iSeriesHigh  = 3;		
		}

		/// <summary>
		/// Writes the layout properties to the XML element.
		/// </summary>
		/// <param name="axLayoutElement">XML element which will contain the layout properties.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// The attribute names written here must be the ones SetLayoutProperties reads back, or
			// a saved layout loads with default indexes.
			axLayoutElement.SetAttribute("SeriesLow", m_iSeriesLow.ToString());
			axLayoutElement.SetAttribute("SeriesOpen", m_iSeriesOpen.ToString());
			axLayoutElement.SetAttribute("SeriesClose", m_iSeriesClose.ToString());
			axLayoutElement.SetAttribute("SeriesHigh", m_iSeriesHigh.ToString());
		}

		/// <summary>
		/// Sets the current layout properties to the values defined in the layout element.
		/// </summary>
		/// <remarks>
		/// In the <see cref="XmlLoadMode.Override"/> and <see cref="XmlLoadMode.OverrideAttributes"/> modes all layout properties are set. 
		/// Missing or invalid attributes get their default values.
		/// 
		/// In the <see cref="XmlLoadMode.Overload"/> mode only the layout properties which exist in the layout element are set.
		/// </remarks>
		/// <param name="axLayoutElement"></param>
		/// <param name="aeXmlLoadMode"></param>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Any load mode other than the three handled cases leaves every index unchanged.
			switch (aeXmlLoadMode)
			{
				case XmlLoadMode.Overload:
				
					// Only attributes that are present overwrite the current value, so a design
					// style can change one index and keep the others. A present but unparsable
					// value still falls back to the default rather than keeping the current one.
					if (axLayoutElement.HasAttribute("SeriesLow")) this.m_iSeriesLow = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesLow"), 0);
					if (axLayoutElement.HasAttribute("SeriesOpen")) this.m_iSeriesOpen = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesOpen"), 1);
					if (axLayoutElement.HasAttribute("SeriesClose")) this.m_iSeriesClose = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesClose"), 2);
					if (axLayoutElement.HasAttribute("SeriesHigh")) this.m_iSeriesHigh = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesHigh"), 3);

					break;
			
				case XmlLoadMode.Override:
				case XmlLoadMode.OverrideAttributes:
				
					// GetAttribute returns an empty string for a missing attribute, so an absent
					// index resets to its default here. These mode cases overwrite all four
					// indexes.
					this.m_iSeriesLow = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesLow"), 0);
					this.m_iSeriesOpen = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesOpen"), 1);
					this.m_iSeriesClose = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesClose"), 2);
					this.m_iSeriesHigh = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("SeriesHigh"), 3);
				
					break;
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the series or column index of the low bar or column. This property is only used when the <see cref="Financial"/> 
		/// chart type uses <see cref="Data.Data.DataArrangement">Columns</see> to arrange the binding data.
		/// </summary>
		/// <remarks>
		/// The first column has column index 0. Default is 0.
		/// </remarks>
		public int SeriesLow
		{
			get { return m_iSeriesLow; }
			// No range or uniqueness check is made, so two roles can point at the same column, or
			// an index can lie outside the data.
			set
			{				
				m_iSeriesLow = value;
				// The chart is redrawn before PropertyChanged fires, so listeners see the change
				// after the chart has already been updated.
				UpdateChart();
				OnPropertyChanged("SeriesLow");
			}
		}

		/// <summary>
		/// Gets or sets the series or column index of the open bar or column. This property is only used when the <see cref="Financial"/> 
		/// chart type uses <see cref="Data.Data.DataArrangement">Columns</see> to arrange the binding data.
		/// </summary>
		/// <remarks>
		/// The first column has column index 0. Default is 1.
		/// </remarks>
		public int SeriesOpen
		{
			get { return m_iSeriesOpen; }
			set
			{
				m_iSeriesOpen = value;
				UpdateChart();
				OnPropertyChanged("SeriesOpen");
			}
		}

		/// <summary>
		/// Gets or sets the series or column index of the close bar or column. This property is only used when the <see cref="Financial"/> 
		/// chart type uses <see cref="Data.Data.DataArrangement">Columns</see> to arrange the binding data.
		/// </summary>
		/// <remarks>
		/// The first column has column index 0. Default is 2.
		/// </remarks>
		public int SeriesClose
		{
			get { return m_iSeriesClose; }
			set
			{
				this.m_iSeriesClose = value;
				UpdateChart();
				OnPropertyChanged("SeriesClose");
			}
		}

		/// <summary>
		/// Gets or sets the series or column index of the high bar or column. This property is only used when the <see cref="Financial"/> 
		/// chart type uses <see cref="Data.Data.DataArrangement">Columns</see> to arrange the binding data.
		/// </summary>
		/// <remarks>
		/// The first column has column index 0. Default is 3.
		/// </remarks>
		public int SeriesHigh
		{
			get { return m_iSeriesHigh; }
			set
			{
				m_iSeriesHigh = value;
				UpdateChart();
				OnPropertyChanged("SeriesHigh");
			}
		}
		#endregion
	}
}
