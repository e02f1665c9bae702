/*
 * Holds a gauge pointer's shape type and width, and moves them to and from an XML element named
 * Pointer. GetLayoutProperties writes both values as attributes. SetLayoutProperties reads them
 * back under the caller's load mode, and SetDefaults restores Triangle and 8.
 */
using System;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class CircularGaugePointer : BaseLayoutComponent
	{
		#region Private Fields

		private PointerType m_PointerType = PointerType.Triangle;
		private Int32 m_iWidth = 8;

		#endregion

		#region Constructor

		public CircularGaugePointer(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) { }

		#endregion

		internal override string XmlElementName
		{
			get { return "Pointer"; }
		}

		public override void SetDefaults()
		{
			m_PointerType = PointerType.Triangle;
			m_iWidth = 8;
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("Type", m_PointerType.ToString());
			axLayoutElement.SetAttribute("Width", m_iWidth.ToString());
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload changes only the attributes that are present. Override and
			// OverrideAttributes set both fields, and Type falls back to default(PointerType) when
			// absent. Delete and any other mode change nothing.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Type"))
				{
					m_PointerType = (PointerType)Enum.Parse(typeof(PointerType), axLayoutElement.GetAttribute("Type"));
				}
				if (axLayoutElement.HasAttribute("Width"))
				{
					// The result of ResourceLoader.GetInteger is raised to at least 3, so a parsed
					// 1 becomes 3.
					m_iWidth = Math.Max(ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Width"), 5), 3);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_PointerType = axLayoutElement.HasAttribute("Type") ? (PointerType)Enum.Parse(typeof(PointerType), axLayoutElement.GetAttribute("Type")) : default(PointerType);
				m_iWidth = Math.Max(ResourceLoader.GetInteger(axLayoutElement.GetAttribute("Width"), 5), 3);
			}
		}

		public PointerType Type
		{
			get { return m_PointerType; }
			set
			{
				m_PointerType = value;
				UpdateChart();
				OnPropertyChanged("Type");
			}
		}

		public int Width
		{
			get { return m_iWidth; }
			// No minimum is applied here; the floor of 3 holds only for values loaded from XML.
			set
			{
				m_iWidth = value;
				UpdateChart();
				OnPropertyChanged("Width");
			}
		}
	}
}
