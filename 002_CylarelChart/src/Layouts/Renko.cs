/*
 * Keeps the Renko box size and two fills, a white one and a black one, and saves them to and loads
 * them from a layout XML element. Under Overload a missing BoxSize attribute keeps the current
 * value. Each fill is loaded from its own child element, which may name its own load mode. XML
 * appending, region registration and disposal go through the base class first and then through the
 * white fill and the black fill, in that order.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class Renko : BaseLayoutComponent
	{
		#region Constructors and Destructors

		public Renko(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			// Each fill takes a separate name argument, and the two are found separately by their
			// XmlElementName during load.
			m_WhiteFill = new Fill(aoChartControl, this, "WhiteFill");
			m_WhiteFill.Brush.Color = System.Windows.Media.Colors.White;

			m_BlackFill = new Fill(aoChartControl, this, "BlackFill");
			m_BlackFill.Brush.Color = System.Windows.Media.Colors.Black;
		}

		#endregion

		#region Methods

		public override void SetDefaults()
		{
			// A reset does not apply the white and black colours from the constructor again; each
			// fill keeps whatever its own SetDefaults sets.
			m_fBoxSize = 1.0;

			m_WhiteFill.SetDefaults();
			m_BlackFill.SetDefaults();
		}

		#endregion

		#region Variables

		private Fill m_WhiteFill;
		private Fill m_BlackFill;
		private double m_fBoxSize = 1.0;

		#endregion

		#region Public Properties

		internal override string XmlElementName => "Renko";

		#endregion

		#region Xml Manipulation Methods

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// The en-US culture keeps a '.' decimal separator, so a box size of 0.5 is written as
			// "0.5" on every machine.
			axLayoutElement.SetAttribute("BoxSize", m_fBoxSize.ToString(new CultureInfo("en-US")));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload mode keeps the current value when the attribute is absent. Override and
			// OverrideAttributes always read it, so a missing BoxSize falls back to 1.0.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("BoxSize"))
					m_fBoxSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BoxSize"), 1.0);
			}
			else
			{
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
					m_fBoxSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BoxSize"), 1.0);
			}

			var woElement = (XmlElement)axLayoutElement.SelectSingleNode(m_WhiteFill.XmlElementName);
			if (woElement != null)
			{
				XmlLoadMode eMode;
				// When the child element has its own mode attribute, that mode applies to this
				// fill alone; Enum.Parse throws if the name is not an XmlLoadMode member.
				if (woElement.HasAttribute("Cylarel.Chart.LoadMode"))
				{
					eMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode),
						woElement.GetAttribute("Cylarel.Chart.LoadMode"));
				}
				else
				{
					eMode = aeXmlLoadMode;
				}

				m_WhiteFill.SetLayoutProperties(woElement, eMode);
			}
			else
			{
				// With the element absent, only Override and Delete reset the fill; the other
				// modes leave it as it is.
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				{
					m_WhiteFill.SetDefaults();
				}
			}

			// The black fill's mode is worked out apart from the white fill's, so the two children
			// can load under different modes.
			var woElement1 = (XmlElement)axLayoutElement.SelectSingleNode(m_BlackFill.XmlElementName);
			if (woElement1 != null)
			{
				XmlLoadMode eMode1;
				if (woElement1.HasAttribute("Cylarel.Chart.LoadMode"))
				{
					eMode1 = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode),
						woElement1.GetAttribute("Cylarel.Chart.LoadMode"));
				}
				else
				{
					eMode1 = aeXmlLoadMode;
				}

				m_BlackFill.SetLayoutProperties(woElement1, eMode1);
			}
			else
			{
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				{
					m_BlackFill.SetDefaults();
				}
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			var loLayoutElement = base.AppendLayoutElement(axParent);

			// The fills are nested only inside an element that the base call actually created.
			if (loLayoutElement != null)
			{
				m_WhiteFill.AppendLayoutElement(loLayoutElement);
				m_BlackFill.AppendLayoutElement(loLayoutElement);
			}

			return (loLayoutElement);
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// A region that is already present is ignored, so neither fill registers it again.
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);

				m_WhiteFill.AddRegion(aoRegion);
				m_BlackFill.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();

			m_WhiteFill.Dispose();
			m_BlackFill.Dispose();
		}

		#endregion

		#region Public Properties

		public double BoxSize
		{
			get { return (m_fBoxSize); }
			set
			{
				// The value is stored as given, then the chart is redrawn and the notification is
				// raised.
				m_fBoxSize = value;
				UpdateChart();
				OnPropertyChanged("BoxSize");
			}
		}

		public Fill WhiteFill => m_WhiteFill;

		public Fill BlackFill => m_BlackFill;

		#endregion
	}
}
