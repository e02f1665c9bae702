using Cylarel.Chart.Regions;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents a layout component of a line series.
	/// </summary>
	public class StepLine : BaseLayoutComponent
	{
		#region Member Variables
		private int m_iLineWidth = 2;
		private bool m_bShowDataPoints = false;
		private bool m_bTransparentDataPoints = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="StepLine"/> class.
		/// </summary>
		/// <param name="aoChartControl">The chart control which the layout belongs to.</param>
		public StepLine(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{

		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Sets the status of an instance of the <see cref="StepLine"/> class to a default value.
		/// </summary>
		public override void SetDefaults()
		{
			m_iLineWidth = 2;
			m_bShowDataPoints = false;
			m_bTransparentDataPoints = false;
		}
		#endregion

		#region Internal methods
		internal override string XmlElementName
		{
			get { return "StepLine"; }
		}

		/// <summary>
		/// Gets the element properties of an instance of the <see cref="StepLine"/> class.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement in which to store the element properties of an instance of the <see cref="StepLine"/> class.</param>
		public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
		{
			// Written with the current culture and read back with the same default of 2, so
			// GetLayoutProperties and SetLayoutProperties round-trip.
			axLayoutElement.SetAttribute("LineWidth", m_iLineWidth.ToString());
			axLayoutElement.SetAttribute("ShowDataPoints", m_bShowDataPoints.ToString());
			axLayoutElement.SetAttribute("TransparentDataPoints", m_bTransparentDataPoints.ToString());
		}

		/// <summary>
		/// Sets the element properties of an instance of the <see cref="StepLine"/> class to a specified value.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement that contains the element properties for an instance of the <see cref="StepLine"/> class.</param>
		/// <param name="aeXmlLoadMode">Indicates how the layout element should be loaded</param>
		public override void SetLayoutProperties(System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload only overwrites settings whose attribute is present, keeping the current
			// values for the rest.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("LineWidth"))
				{
					m_iLineWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("LineWidth"), 2);
				}
				if (axLayoutElement.HasAttribute("ShowDataPoints"))
				{
					// Only the exact text "True", as written by bool.ToString, reads as true; any
					// other text, including "true", reads as false.
					m_bShowDataPoints = axLayoutElement.GetAttribute("ShowDataPoints") == bool.TrueString;
				}
				if (axLayoutElement.HasAttribute("TransparentDataPoints"))
				{
					m_bTransparentDataPoints = axLayoutElement.GetAttribute("TransparentDataPoints") == bool.TrueString;
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_iLineWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("LineWidth"), 2);
				m_bShowDataPoints = axLayoutElement.GetAttribute("ShowDataPoints") == bool.TrueString;
				m_bTransparentDataPoints = axLayoutElement.GetAttribute("TransparentDataPoints") == bool.TrueString;
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Sets or gets the thickness of the lines displayed in the step line.
		/// </summary>
		/// <value>A value specifying the thickness of the lines displayed in the step line.</value>
		public int LineWidth
		{
			get
			{
				return m_iLineWidth;
			}
			set
			{
				m_iLineWidth = value;
				UpdateChart();
				OnPropertyChanged("LineWidth");
			}
		}

		/// <summary>
		/// Sets or gets a boolean value specifying whether data points are displayed in the step line.
		/// </summary>
		/// <value><c>true</c> if data points are displayed in the step line, <c>false</c> otherwise.</value>
		public bool ShowDataPoints
		{
			get
			{
				return m_bShowDataPoints;
			}
			set
			{
				m_bShowDataPoints = value;
				UpdateChart();
				OnPropertyChanged("ShowDataPoints");
			}
		}

		/// <summary>
		/// Sets or gets a boolean value specifying whether data points are drawn as circles or just displayed by a thicker section of the line.
		/// </summary>
		/// <value><c>true</c> if data points are drawn as circles, <c>false</c> if data points are drawn as sections in the line.</value>
		public bool TransparentDataPoints
		{
			get
			{
				return m_bTransparentDataPoints;
			}
			set
			{
				m_bTransparentDataPoints = value;
				UpdateChart();
				OnPropertyChanged("TransparentDataPoints");
			}
		}
		#endregion
	}
}
