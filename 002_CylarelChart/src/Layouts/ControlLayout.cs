/*
 * Describes a chart control's outer frame: border size, corner radii and vertical alignment, plus
 * three child components, a Fill and two Titles instances for titles and footers. SetDefaults,
 * AddRegion and Dispose pass through to all three children, and AppendLayoutElement nests the
 * children's elements inside this one's. SetLayoutProperties reads this element's own attributes
 * first, then each child from its own sub-element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Globalization;
using Cylarel.Chart.Regions;


namespace Cylarel.Chart.Layouts
{
	public class ControlLayout : BaseLayoutComponent
	{
		private double m_dBorderSize = 2;
		private Fill m_Fill;
		private Titles m_Titles;
		private Titles m_Footers;
		private double m_dRadiusX = 0;
		private double m_dRadiusY = 0;
		private ChartVerticalAlignment m_eChartVerticalAlignment = ChartVerticalAlignment.None;


		public ControlLayout(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent)
		{
			// The children are created once and never replaced, so the Fill, Titles and Footers
			// properties return these same instances for in-place changes. The strings given to
			// the two Titles match the child element names that SetLayoutProperties selects.
			m_Fill = new Fill(m_ChartControl, this);
			m_Titles = new Titles(m_ChartControl, this, "Titles");
			m_Footers = new Titles(m_ChartControl, this, "Footers");
		}

		public override void SetDefaults()
		{
			m_dBorderSize = 2;
			m_dRadiusX = 0;
			m_dRadiusY = 0;
			m_eChartVerticalAlignment = ChartVerticalAlignment.None;

			m_Fill.SetDefaults();
			m_Titles.SetDefaults();
			m_Footers.SetDefaults();
		}

    internal override string XmlElementName
    {
      get { return "ControlLayout"; }
    }

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// Invariant culture keeps '.' as the decimal separator on any locale, so 2.5 is
			// written as "2.5", not "2,5", and reads back unchanged.
			axLayoutElement.SetAttribute("BorderSize", m_dBorderSize.ToString(CultureInfo.InvariantCulture));
			axLayoutElement.SetAttribute("RadiusX", m_dRadiusX.ToString(CultureInfo.InvariantCulture));
			axLayoutElement.SetAttribute("RadiusY", m_dRadiusY.ToString(CultureInfo.InvariantCulture));
      axLayoutElement.SetAttribute("ChartVerticalAlignment", m_eChartVerticalAlignment.ToString());
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Under Overload, a missing attribute keeps its current value. Override and
			// OverrideAttributes reset it: BorderSize to 2, the radii to 0 and the alignment to
			// None. Delete leaves these fields alone but still affects the children below.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("BorderSize"))
				{
					m_dBorderSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BorderSize"), 2);
				}
				if (axLayoutElement.HasAttribute("RadiusX"))
				{
					m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				}
				if (axLayoutElement.HasAttribute("RadiusY"))
				{
					m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
				}
				if (axLayoutElement.HasAttribute("ChartVerticalAlignment"))
				{
          // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name, which
          // stops the load before any child is read.
          m_eChartVerticalAlignment = (ChartVerticalAlignment)Enum.Parse(typeof(ChartVerticalAlignment), axLayoutElement.GetAttribute("ChartVerticalAlignment"));
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_dBorderSize = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BorderSize"), 2);
				m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
				m_eChartVerticalAlignment = (axLayoutElement.HasAttribute("ChartVerticalAlignment")) ? (ChartVerticalAlignment)Enum.Parse(typeof(ChartVerticalAlignment), axLayoutElement.GetAttribute("ChartVerticalAlignment")) : ChartVerticalAlignment.None;
			}

			// Fill, Titles and Footers are read after this element's own attributes, each from a
			// child element. A child's own Cylarel.Chart.LoadMode attribute overrides the mode
			// passed in, so one layout file can mix modes per section.
			XmlElement xLayoutElement = (XmlElement)axLayoutElement.SelectSingleNode(m_Fill.XmlElementName);
			// If the Fill sub-element resolves to Delete, that mode is passed to
			// Fill.SetLayoutProperties. Titles and Footers handle Delete differently, by calling
			// SetDefaults here.
			if (xLayoutElement != null)
			{
				XmlLoadMode eMode = (xLayoutElement.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), xLayoutElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_Fill.SetLayoutProperties(xLayoutElement, eMode);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				// This runs only when there is no Fill sub-element. Under Overload or
				// OverrideAttributes, the existing fill is kept instead.
				m_Fill.SetDefaults();
			}

			// SelectSingleNode returns the first direct child with this name, so any later
			// duplicate is ignored.
			xLayoutElement = (XmlElement)axLayoutElement.SelectSingleNode("Titles");
			if (xLayoutElement != null)
			{
				XmlLoadMode eMode = (xLayoutElement.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), xLayoutElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				// Example: a layout loaded with Overload whose Titles child has
				// Cylarel.Chart.LoadMode="Delete" gets default titles, while everything else is
				// only overlaid.
				if (eMode == XmlLoadMode.Delete)
				{
					m_Titles.SetDefaults();
				}
				else
				{
					m_Titles.SetLayoutProperties(xLayoutElement, eMode);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_Titles.SetDefaults();
			}

			xLayoutElement = (XmlElement)axLayoutElement.SelectSingleNode("Footers");
			if (xLayoutElement != null)
			{
				XmlLoadMode eMode = (xLayoutElement.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), xLayoutElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				if (eMode == XmlLoadMode.Delete)
				{
					m_Footers.SetDefaults();
				}
				else
				{
					m_Footers.SetLayoutProperties(xLayoutElement, eMode);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_Footers.SetDefaults();
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			// Children are appended only when the base returns an element, in the order Fill,
			// Titles, Footers. They sit under this element, where SetLayoutProperties looks them
			// up again by name.
			XmlElement xLayoutElement = base.AppendLayoutElement(axParent);
			if (xLayoutElement != null)
			{
				m_Fill.AppendLayoutElement(xLayoutElement);
				m_Titles.AppendLayoutElement(xLayoutElement);
				m_Footers.AppendLayoutElement(xLayoutElement);
			}
			return xLayoutElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// The ContainsKey check makes registering the same region again a no-op, so the
			// children never receive it twice.
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				m_Fill.AddRegion(aoRegion);
				m_Titles.AddRegion(aoRegion);
				m_Footers.AddRegion(aoRegion);
			}
		}


		public override void Dispose()
		{
			base.Dispose();
			m_Fill.Dispose();
			m_Titles.Dispose();
			m_Footers.Dispose();
		}



		public double BorderSize
		{
			get
			{
				return m_dBorderSize;
			}
			set
			{
				// Like every setter here, this stores the value without a range check, redraws
				// through UpdateChart, then raises the change notification.
				m_dBorderSize = value;
				UpdateChart();
				OnPropertyChanged("BorderSize");
			}
		}

		public Fill Fill
		{
			get { return m_Fill; }
		}

		public Titles Titles
		{
			get { return m_Titles; }
		}

		public Titles Footers
		{
			get { return m_Footers; }
		}

		public double RadiusX
		{
			get { return m_dRadiusX; }
			set
			{
				m_dRadiusX = value;
				UpdateChart();
				OnPropertyChanged("RadiusX");
			}
		}

		public double RadiusY
		{
			get { return m_dRadiusY; }
			set
			{
				m_dRadiusY = value;
				UpdateChart();
				OnPropertyChanged("RadiusY");
			}
		}

		public ChartVerticalAlignment ChartVerticalAlignment
		{
			get { return m_eChartVerticalAlignment; }
			set
			{
				m_eChartVerticalAlignment = value;
				UpdateChart();
				OnPropertyChanged("ChartVerticalAlignment");
			}
		}
	}
}
