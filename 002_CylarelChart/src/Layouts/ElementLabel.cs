using System;
using System.Windows;
using System.Xml;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Layout defining the element labels. See <see cref="Layout.Element"/>. More advanced element layouts are 
	/// found in the <see cref="ElementValue"/> and <see cref="ElementPercentages"/> classes. Those layouts are only used when the 
	/// respective properties of the <see cref="Layout.Element"/> layout are set.
	/// </summary>
	public class ElementLabel : Label
	{
		#region Private members
		/// <summary>
		/// Defaults must match SetDefaults and the fallbacks in the Override branch of
		/// SetLayoutProperties.
		/// </summary>
		private string
			m_sPercentagesFormat = "{0}",
			m_sCombinationFormat = "{0}, {1}";
		#endregion

		#region Constructor
		/// <summary>
		/// Constructs a new <see cref="ElementLabel">ElementLabel</see> object
		/// </summary>
		/// <param name="aoChartControl">Reference to the <see cref="ChartControl">ChartControl</see></param>
		/// <param name="aoParent">The parent layout component</param>
		public ElementLabel(ChartControl aoChartControl, BaseLayoutComponent aoParent)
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
			base.SetDefaults();

			this.m_sPercentagesFormat = "{0}";
			this.m_sCombinationFormat = "{0}, {1}";
		}
		#endregion

		#region Protected properties
		internal override string XmlElementName

		{
			get { return "ElementLabel"; }
        }
        #endregion

		#region Public methods
		/// <summary>
		/// Writes the layout properties to the XML element.
		/// </summary>
		/// <param name="axLayoutElement">XML element which will contain the layout properties.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			base.GetLayoutProperties(axLayoutElement);

			// Format strings are stored verbatim, so braces and any other text round-trip
			// unchanged.
			axLayoutElement.SetAttribute("PercentagesFormat", m_sPercentagesFormat);
			axLayoutElement.SetAttribute("CombinationFormat", m_sCombinationFormat);
		}

		/// <summary>
		/// Sets the current layout properties to the values defined in the layout element.
		/// </summary>
		/// <remarks>
		/// In the <see cref="XmlLoadMode.Override"/> and <see cref="XmlLoadMode.OverrideAttributes"/> modes all layout properties are set. 
		/// Missing attributes get their default values.
		/// 
		/// In the <see cref="XmlLoadMode.Overload"/> mode only the layout properties which exist in the layout element are set.
		/// </remarks>
		/// <param name="axLayoutElement"></param>
		/// <param name="aeXmlLoadMode"></param>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);
			
			switch (aeXmlLoadMode)
			{
				case XmlLoadMode.Overload:
				
					// Format strings are taken as they are, with no parsing, so an empty attribute
					// sets an empty format rather than the default.
					if (axLayoutElement.HasAttribute("PercentagesFormat")) this.m_sPercentagesFormat = axLayoutElement.GetAttribute("PercentagesFormat");
					if (axLayoutElement.HasAttribute("CombinationFormat")) this.m_sCombinationFormat = axLayoutElement.GetAttribute("CombinationFormat");

					break;
			
				case XmlLoadMode.Override:
				case XmlLoadMode.OverrideAttributes:
				
					// HasAttribute is checked so that only a missing attribute gets the default.
					// An attribute that is present but empty stays empty.
					this.m_sPercentagesFormat = axLayoutElement.HasAttribute("PercentagesFormat") ? axLayoutElement.GetAttribute("PercentagesFormat") : "{0}";
					this.m_sCombinationFormat = axLayoutElement.HasAttribute("CombinationFormat") ? axLayoutElement.GetAttribute("CombinationFormat") : "{0}, {1}";
				
					break;
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the format which will be used when 
		/// percentages are displayed in a label. The percentages format is only used when the <see cref="Layout.Element">Element()</see> 
		/// layout has set <see cref="Element.ShowPercentages"/> to true. Use {0} for the value to be displayed. The format can also 
		/// contain any other text necessary. The default value is "{0}" so no other text than the value.
		/// </summary>
		/// <remarks>
		/// The following format strings can be applied to this property: Standard numeric format strings, Custom numeric format strings, 
		/// Standard DateTime format strings, Custom DateTime format strings and new 'X' format string which can be used to display 
		/// the column or variable index of a value.
		/// </remarks>
		public string PercentagesFormat
        {
			get { return m_sPercentagesFormat; }
			set 
			{ 
				// The format is not checked here. A placeholder it contains that has no matching
				// argument only shows up when a label is formatted.
				m_sPercentagesFormat = value;
				UpdateChart();
				OnPropertyChanged("PercentagesFormat");
			}
		}

		/// <summary>
		/// Gets or sets the format which will be used when both the values and the percetages are displayed in a label. The combination format 
		/// is only used when the <see cref="Layout.Element">Element()</see> layout has set both <see cref="Element.ShowValues">ShowValues</see> 
		/// and <see cref="Element.ShowPercentages">ShowPercentages</see> to true. The format will override the individual settings 
		/// <see cref="ElementValue.Format">Layout.Element.ElementValue.Format()</see> and <see cref="PercentagesFormat"/>. 
		/// Use {0} to display the value and {1} to display the percentage in the layout. The format can also contain any other text necessary. 
		/// Default value is "{0}, {1}".
		/// </summary>
		/// <remarks>
		/// The following format strings can be applied to this property: Standard numeric format strings, Custom numeric format strings, 
		/// Standard DateTime format strings, Custom DateTime format strings and new 'X' format string which can be used to display 
		/// the column or variable index of a value.
		/// </remarks>
		public string CombinationFormat
		{
			get { return m_sCombinationFormat; }
			set 
			{ 
				// {0} is the value and {1} the percentage. Swapping them swaps what the label
				// shows.
				m_sCombinationFormat = value;
				UpdateChart();
				OnPropertyChanged("CombinationFormat");
			}
		}
		#endregion
	}
}
