/*
 * Extends the step-line layout with Kagi settings: thick and thin line colours, a reversal amount
 * and whether that amount is a percentage. Each override calls the StepLine version first, so
 * defaults, saved attributes and loaded attributes for both classes live in one XML element.
 * Property setters write the field, redraw the chart and then raise a change notification.
 */
using System.Globalization;
using System.Windows.Media;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class Kagi : StepLine
	{
		#region Private Members

		private Color m_ThickColor = Colors.Red;
		private Color m_ThinColor = Colors.Blue;
		/// <summary>
		/// The defaults are 5 and IsPercentage true, and the same values reappear in SetDefaults
		/// and as load fallbacks.
		/// </summary>
		private double m_fReversalAmount = 5;
		private bool m_bIsPercentage = true;

		#endregion

		public Kagi(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			m_ThickColor = Colors.Red;
			m_ThinColor = Colors.Blue;
			m_fReversalAmount = 5;
			m_bIsPercentage = true;
		}

		#region XML Serialization

		internal override string XmlElementName
		{
			get { return "Kagi"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			base.GetLayoutProperties(axLayoutElement);

			axLayoutElement.SetAttribute("ThickColor", ResourceLoader.ColorToString(m_ThickColor));
			axLayoutElement.SetAttribute("ThinColor", ResourceLoader.ColorToString(m_ThinColor));
			// The en-US culture fixes the decimal separator to a period, so 5.5 is written as
			// "5.5" on any machine.
			axLayoutElement.SetAttribute("ReversalAmount", m_fReversalAmount.ToString(new CultureInfo("en-US")));
			// bool.ToString writes "True" or "False", which matches the exact form the loader
			// compares against.
			axLayoutElement.SetAttribute("IsPercentage", m_bIsPercentage.ToString());
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("ThickColor"))
					m_ThickColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ThickColor"), Colors.Red);
				if (axLayoutElement.HasAttribute("ThinColor"))
					m_ThinColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ThinColor"), Colors.Blue);
				if (axLayoutElement.HasAttribute("ReversalAmount"))
					m_fReversalAmount = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ReversalAmount"), 5);
				// Only the exact string "False" gives false, so "false", "0" or any other text
				// reads as true.
				if (axLayoutElement.HasAttribute("IsPercentage"))
					m_bIsPercentage = axLayoutElement.GetAttribute("IsPercentage") == bool.FalseString ? false : true;
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_ThickColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ThickColor"), Colors.Red);
				m_ThinColor = ResourceLoader.GetColor(axLayoutElement.GetAttribute("ThinColor"), Colors.Blue);
				m_fReversalAmount = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("ReversalAmount"), 5);
				// When the IsPercentage attribute is absent, GetAttribute returns an empty string,
				// which is not "False", so the value becomes true, matching the default.
				m_bIsPercentage = axLayoutElement.GetAttribute("IsPercentage") == bool.FalseString ? false : true;
			}
		}

		#endregion

		#region Properties

		public Color ThickColor
		{
			get { return m_ThickColor; }
			set
			{
				m_ThickColor = value;
				UpdateChart();
				OnPropertyChanged("ThickColor");
			}
		}

		public Color ThinColor
		{
			get { return m_ThinColor; }
			set
			{
				m_ThinColor = value;
				UpdateChart();
				OnPropertyChanged("ThinColor");
			}
		}

		public double ReversalAmount
		{
			get { return m_fReversalAmount; }
			set
			{
				m_fReversalAmount = value;
				UpdateChart();
				OnPropertyChanged("ReversalAmount");
			}
		}

		public bool IsPercentage
		{
			get { return m_bIsPercentage; }
			set
			{
				m_bIsPercentage = value;
				UpdateChart();
				OnPropertyChanged("IsPercentage");
			}
		}

		#endregion
	}
}
