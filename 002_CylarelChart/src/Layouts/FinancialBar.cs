using System.Windows;
using System.Windows.Media;
using System.Xml;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// The FinancialBar layout defines the color and the width of the bars within a financial <see cref="ChartType">chart type</see>.
	/// </summary>
	public class FinancialBar : Financial
	{
		#region Private members
		/// <summary>
		/// Colour and width defaults must match SetDefaults and the fallbacks in
		/// SetLayoutProperties.
		/// </summary>
		private Color m_Color = Colors.Green;
		private int
			m_iWidth = 2;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructs a new <see cref="FinancialBar">FinancialBar</see> object
		/// </summary>
		/// <param name="aoChartControl">Reference to the <see cref="ChartControl">ChartControl</see></param>
		/// <param name="aoParent">The parent layout component</param>
		public FinancialBar(ChartControl aoChartControl, BaseLayoutComponent aoParent)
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
			// Resets the series indexes of Financial first, then the bar settings.
			base.SetDefaults();

			this.m_Color = Colors.Green;
			this.m_iWidth = 2;
		}
		#endregion

		#region Protected properties
		/// <summary>
		/// This name must match the XML element used when the layout is saved and loaded.
		/// </summary>
		internal override string XmlElementName
        {
			get { return "FinancialBar"; }
        }
		#endregion

		#region Public methods
		/// <summary>
		/// Writes the layout properties to the XML element.
		/// </summary>
		/// <param name="axLayoutElement">XML element which will contain the layout properties.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// The base writes the four series index attributes first, so one element holds both
			// the indexes and the bar settings.
			base.GetLayoutProperties(axLayoutElement);

			// The colour is written with ResourceLoader.ColorToString so ResourceLoader.GetColor
			// can read it back on load.
			axLayoutElement.SetAttribute("Color", ResourceLoader.ColorToString(this.m_Color));
			axLayoutElement.SetAttribute("Width", m_iWidth.ToString());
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
			// The base reads the series indexes with the same load mode, so both levels follow the
			// same rule for missing attributes.
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
			
			switch (aeXmlLoadMode)
			{
				case XmlLoadMode.Overload:
				
					// An unparsable colour or width falls back to green or 2 rather than keeping
					// the current value.
					if (axLayoutElement.HasAttribute("Color")) this.m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Colors.Green);
					if (axLayoutElement.HasAttribute("Width")) this.m_iWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Width"), 2);

					break;
			
				case XmlLoadMode.Override:
				case XmlLoadMode.OverrideAttributes:
				
					// Missing attributes reset to green and width 2 in these modes.
					this.m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Colors.Green);
					this.m_iWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Width"), 2);
				
					break;
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the color of the financial bars.
		/// </summary>
		public Color Color
		{
			get { return m_Color; }
			set 
			{
				m_Color = value;
				UpdateChart();
				OnPropertyChanged("Color");
			}
		}

		/// <summary>
		/// Gets or sets the width of the element line.
		/// </summary>
		public int Width
		{
			get { return m_iWidth; }
			set 
			{
				// No lower bound is enforced, so zero or a negative width is stored as given.
				m_iWidth = value;
				UpdateChart();
				OnPropertyChanged("Width");
			}
		}
		#endregion
	}
}
