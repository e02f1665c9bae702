using Cylarel.Chart.Regions;
using System.Windows;
using System.Globalization;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents a layout component of a doughnut series.
	/// </summary>
	public class Doughnut : BaseLayoutComponent
	{
		#region Member Variables
		private int m_iInnerRadius = 50;
		private double m_fMinAngle = 0;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Doughnut"/> class.
		/// </summary>
		/// <param name="aoChartControl">The chart control which the layout belongs to.</param>
		public Doughnut(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Sets the status of an instance of the <see cref="Doughnut"/> class to a default value.
		/// </summary>
		public override void SetDefaults()
		{
			m_iInnerRadius = 50;
			m_fMinAngle = 0;
		}
		#endregion

		#region Internal methods
		internal override string XmlElementName
		{
			get { return "Doughnut"; }
		}

		/// <summary>
		/// Gets the element properties of an instance of the <see cref="Doughnut"/> class.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement in which to store the element properties of an instance of the <see cref="Doughnut"/> class.</param>
		public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("InnerRadius", m_iInnerRadius.ToString());
			axLayoutElement.SetAttribute("MinAngle", m_fMinAngle.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Sets the element properties of an instance of the <see cref="Doughnut"/> class to a specified value.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement that contains the element properties for an instance of the <see cref="Doughnut"/> class.</param>
		/// <param name="aeXmlLoadMode">Indicates how the layout element should be loaded</param>
		public override void SetLayoutProperties(System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload keeps current values for attributes that are absent; the override modes fall
			// back to 50 and 0 instead.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("InnerRadius"))
				{
					m_iInnerRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("InnerRadius"), 50);
				}
				if (axLayoutElement.HasAttribute("MinAngle"))
				{
					// If the text cannot be read as a double, the default of 0 is used.
					m_fMinAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_iInnerRadius = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("InnerRadius"), 50);
				m_fMinAngle = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("MinAngle"), 0);
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Sets or gets the distance of items displayed in the doughnut to the center of the doughnut.
		/// </summary>
		/// <value>A value specifying the distance of items displayed in the doughnut to the center of the doughnut.</value>
		public int InnerRadius
		{
			get
			{
				return m_iInnerRadius;
			}
			set
			{
				// Any integer is stored as given; no range check is done here.
				m_iInnerRadius = value;
				UpdateChart();
				OnPropertyChanged("InnerRadius");
			}
		}

		/// <summary>
		/// Sets or gets the minimum angle value of the doughnut; changing it redraws the chart.
		/// </summary>
		public double MinAngle
		{
			get
			{
				return m_fMinAngle;
			}
			set
			{
				m_fMinAngle = value;
				UpdateChart();
				OnPropertyChanged("MinAngle");
			}
		}
		#endregion
	}
}
