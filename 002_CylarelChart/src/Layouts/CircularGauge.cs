/*
 * Holds a circular gauge's sweep start angle, sweep length and band width, together with its
 * pointer and pin point components. Loading from XML applies these three attributes by load mode.
 * It then hands the Pointer and PinPoint child elements to the matching components, and each
 * element may carry a load mode of its own. Saving writes the three values and appends both child
 * elements, while regions and disposal are passed to both children.
 */
using System;
using System.Xml;
using System.Windows;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	public class CircularGauge : BaseLayoutComponent
	{
		private CircularGaugePointer	m_Pointer;
		private CircularGaugePinPoint	m_PinPoint;
		/// <summary>
		/// These starting values match SetDefaults and the fallback arguments used when loading.
		/// </summary>
		private double					m_fSweepAngleStart = 80;
		private double					m_fSweepAngleLength = 20;
		private int						m_fBandWidth = 20;

		public CircularGauge(ChartControl aoChartControl, BaseLayoutComponent aoParent)
				: base(aoChartControl, aoParent)
		{
			m_Pointer = new CircularGaugePointer(aoChartControl, this);
			m_PinPoint = new CircularGaugePinPoint(aoChartControl, this);
		}

		public override void SetDefaults()
		{
			m_fSweepAngleStart = 80;
			m_fSweepAngleLength = 20;
			m_fBandWidth = 20;

			m_Pointer.SetDefaults();
			m_PinPoint.SetDefaults();
		}
		internal override string XmlElementName
		{
			get { return "CircularGauge"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			// Numbers are written with en-US formatting, so the XML gets a decimal point and never
			// a comma.
			System.Globalization.CultureInfo oEnUS = new System.Globalization.CultureInfo("en-US");
			axLayoutElement.SetAttribute("SweepAngleStart", m_fSweepAngleStart.ToString(oEnUS));
			axLayoutElement.SetAttribute("SweepAngleLength", m_fSweepAngleLength.ToString(oEnUS));
			axLayoutElement.SetAttribute("BandWidth", m_fBandWidth.ToString(oEnUS));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload changes only the attributes that are present. Override and
			// OverrideAttributes assign all three, with 80, 20 and 20 as fallback arguments, the
			// same as the defaults. Delete leaves them untouched.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("SweepAngleStart"))
				{
					m_fSweepAngleStart = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SweepAngleStart"), 80);
				}

				if (axLayoutElement.HasAttribute("SweepAngleLength"))
				{
					m_fSweepAngleLength = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SweepAngleLength"), 20);
				}

				if (axLayoutElement.HasAttribute("BandWidth"))
				{
					// BandWidth is read as an integer, unlike the two angles.
					m_fBandWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("BandWidth"), 20);
				}
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))
			{
				m_fSweepAngleStart = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SweepAngleStart"), 80);
				m_fSweepAngleLength = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("SweepAngleLength"), 20);
				m_fBandWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("BandWidth"), 20);
			}

			XmlElement oPointerXml = (XmlElement)axLayoutElement.SelectSingleNode(m_Pointer.XmlElementName);
			if (oPointerXml != null)
			{
				// A LoadMode attribute on the child replaces the inherited mode, and Enum.Parse
				// throws on an unknown name.
				XmlLoadMode eLoadMode = (oPointerXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oPointerXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_Pointer.SetLayoutProperties(oPointerXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				// When there is no Pointer child, only Override and Delete reset the pointer; the
				// other modes keep it as it is.
				m_Pointer.SetDefaults();
			}

			XmlElement oPinPointXml = (XmlElement)axLayoutElement.SelectSingleNode(m_PinPoint.XmlElementName);
			if (oPinPointXml != null)
			{
				XmlLoadMode eLoadMode = (oPinPointXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oPinPointXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_PinPoint.SetLayoutProperties(oPinPointXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				m_PinPoint.SetDefaults();
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			// Children are appended only when the base call produced an element.
			XmlElement oLayoutElement = base.AppendLayoutElement(axParent);
			if (oLayoutElement != null)
			{
				m_Pointer.AppendLayoutElement(oLayoutElement);
				m_PinPoint.AppendLayoutElement(oLayoutElement);
			}

			return oLayoutElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// Skipping regions that are already known keeps the pointer and pin point from
			// registering a region twice.
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				m_Pointer.AddRegion(aoRegion);
				m_PinPoint.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			m_Pointer.Dispose();
			m_PinPoint.Dispose();
		}

		#region Properties
		public double SweepAngleStart
		{
			get { return m_fSweepAngleStart; }
			// Each setter stores the value, calls UpdateChart and then raises PropertyChanged.
			set { m_fSweepAngleStart = value; UpdateChart(); OnPropertyChanged("SweepAngleStart"); }
		}

		public double SweepAngleLength
		{
			get { return m_fSweepAngleLength; }
			set { m_fSweepAngleLength = value; UpdateChart(); OnPropertyChanged("SweepAngleLength"); }
		}

		public int BandWidth
		{
			get { return m_fBandWidth; }
			set { m_fBandWidth = value; UpdateChart(); OnPropertyChanged("BandWidth"); }
		}

		public CircularGaugePointer Pointer
		{
			get { return m_Pointer; }
		}

		public CircularGaugePinPoint PinPoint
		{
			get { return m_PinPoint; }
		}
		#endregion
	}
}
