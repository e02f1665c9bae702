/*
 * Holds the size settings of a coordinate plane and owns two child components, a Fill that starts
 * white and a Material. It writes those settings to a layout XML element and reads them back under
 * an XmlLoadMode. Each child is loaded from the first child element with its own XmlElementName,
 * and that element may carry a Cylarel.Chart.LoadMode attribute that replaces the parent's mode
 * for that child alone. Appending XML, adding a region and disposing all run the base step first
 * and then pass on to the fill and then the material.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class CoordinatePlane : BaseLayoutComponent
	{
		#region Constructors and Destructors

		public CoordinatePlane(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			m_oFill = new Fill(m_ChartControl, this);
			// SetDefaults sets white again after the fill's own reset, so the plane's fill is
			// white both after construction and after a reset.
			m_oFill.Brush.Color = System.Windows.Media.Colors.White;

			m_oMaterial = new Material(aoChartControl, this);
		}

		#endregion

		#region Methods

		public override void SetDefaults()
		{
			m_oFill.SetDefaults();
			m_oFill.Brush.Color = System.Windows.Media.Colors.White;
			m_fHeight = 3.0;
			m_fWidth = 3.0;
			m_fBaseHeight = 3.0;
			m_fBaseWidth = 3.0;
			m_fBoxHeight = .01;

			m_oMaterial.SetDefaults();
		}

		#endregion

		#region Variables

		private Fill m_oFill;
		/// <summary>
		/// The Base values are the ones written to XML, and their setters redraw the chart; Height
		/// and Width are only set equal to them on load and through their own plain setters.
		/// </summary>
		private double m_fHeight = 3.0;
		private double m_fWidth = 3.0;
		private double m_fBaseHeight = 3.0;
		private double m_fBaseWidth = 3.0;
		private double m_fBoxHeight = .01;
		private Material m_oMaterial;
		#endregion

		#region Public Properties

		internal override string XmlElementName => "CoordinatePlane";

		#endregion

		#region Xml Manipulation Methods

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// Formatting with en-US gives a '.' decimal point under any thread culture, so 2.5 is
			// written as "2.5" and never as "2,5".
			axLayoutElement.SetAttribute("Height", m_fBaseHeight.ToString(new CultureInfo("en-US")));
			axLayoutElement.SetAttribute("Width", m_fBaseWidth.ToString(new CultureInfo("en-US")));
			axLayoutElement.SetAttribute("BoxHeight", m_fBoxHeight.ToString(new CultureInfo("en-US")));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Loading sets each Base value and its matching plain value to the same number, so
			// after a load Height equals BaseHeight and Width equals BaseWidth. In Overload mode absent
			// attributes keep their current values.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Height"))
					m_fBaseHeight = m_fHeight = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Height"), 3.0);

				if (axLayoutElement.HasAttribute("Width"))
					m_fBaseWidth = m_fWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Width"), 3.0);

				if (axLayoutElement.HasAttribute("BoxHeight"))
					m_fBoxHeight = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BoxHeight"), .01);
			}
			else
			{
				// These modes read all three attributes even when they are absent, passing 3.0,
				// 3.0 and .01 as fallbacks; any other mode, such as Delete, leaves the sizes as
				// they are.
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
				{
					m_fBaseHeight = m_fHeight = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Height"), 3.0);
					m_fBaseWidth = m_fWidth = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Width"), 3.0);
					m_fBoxHeight = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("BoxHeight"), .01);
				}
			}

			var woElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oFill.XmlElementName);
			if (woElement != null)
			{
				XmlLoadMode eMode;
				// Enum.Parse throws an ArgumentException when the attribute holds a name that
				// XmlLoadMode does not define.
				if (woElement.HasAttribute("Cylarel.Chart.LoadMode"))
				{
					eMode = (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode),
						woElement.GetAttribute("Cylarel.Chart.LoadMode"));
				}
				else
				{
					eMode = aeXmlLoadMode;
				}

				m_oFill.SetLayoutProperties(woElement, eMode);
			}
			else
			{
				// With no fill element, only Override and Delete reset the fill; Overload and
				// OverrideAttributes keep its current state.
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				{
					m_oFill.SetDefaults();
				}
			}

			// The material is loaded the same way as the fill, and its mode is worked out on its
			// own, separate from the fill's.
			var woElement1 = (XmlElement)axLayoutElement.SelectSingleNode(m_oMaterial.XmlElementName);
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

				m_oMaterial.SetLayoutProperties(woElement1, eMode1);
			}
			else
			{
				if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				{
					m_oMaterial.SetDefaults();
				}
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			var loLayoutElement = base.AppendLayoutElement(axParent);

			// Children are appended only when the base step produced an element to nest them in.
			if (loLayoutElement != null)
			{
				m_oFill.AppendLayoutElement(loLayoutElement);
				m_oMaterial.AppendLayoutElement(loLayoutElement);
			}

			return (loLayoutElement);
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// A region that is already registered is skipped as a whole, so neither child gets it
			// twice.
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);

				m_oFill.AddRegion(aoRegion);
				m_oMaterial.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();

			m_oFill.Dispose();
			m_oMaterial.Dispose();
		}

		#endregion

		#region Public Properties

		public Fill Fill => m_oFill;

		/// <summary>
		/// The plane's colour, its fill's, as the coordinate plane view edits it.
		/// </summary>
		public System.Windows.Media.Color Color
		{
			get { return m_oFill.Color; }
			set { m_oFill.Color = value; }
		}

		public double BaseHeight
		{
			get { return (m_fBaseHeight); }
			set
			{
				m_fBaseHeight = value;
				// Changing this setting redraws the chart first and then raises the notification;
				// Height has neither step.
				UpdateChart();
				OnPropertyChanged("BaseHeight");
			}
		}

		public double BaseWidth
		{
			get { return (m_fBaseWidth); }
			set
			{
				m_fBaseWidth = value;
				UpdateChart();
				OnPropertyChanged("BaseWidth");
			}
		}

		public double Height
		{
			get { return (m_fHeight); }
			set { m_fHeight = value; }
		}

		public double Width
		{
			get { return (m_fWidth); }
			set { m_fWidth = value; }
		}

		public double BoxHeight
		{
			get { return (m_fBoxHeight); }
			set
			{
				m_fBoxHeight = value;
				UpdateChart();
				OnPropertyChanged("BoxHeight");
			}
		}

		public Material Material => m_oMaterial;

		#endregion
	}
}
