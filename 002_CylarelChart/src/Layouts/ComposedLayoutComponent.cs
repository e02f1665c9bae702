using System;
using System.Xml;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// A layout component made of child components, each under its own child element: they are
	/// reset, loaded, saved, linked to regions and disposed together.
	/// </summary>
	public abstract class ComposedLayoutComponent : BaseLayoutComponent
	{
		/// <summary>
		/// The children, set by the constructor of the derived class.
		/// </summary>
		protected BaseLayoutComponent[] m_aoComponents;

		public ComposedLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
		}

		public override void SetDefaults()
		{
			foreach (BaseLayoutComponent loComponent in m_aoComponents)
			{
				loComponent.SetDefaults();
			}
		}

		/// <summary>
		/// Each child is loaded from its element in the mode that the element's LoadMode attribute
		/// names, else in aeXmlLoadMode. Without the element, Override and Delete reset the child.
		/// </summary>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			foreach (BaseLayoutComponent loComponent in m_aoComponents)
			{
				XmlElement loElement = (XmlElement)axLayoutElement.SelectSingleNode(loComponent.XmlElementName);
				if (loElement != null)
				{
					XmlLoadMode leMode = loElement.HasAttribute(ChartControl.XmlLoadModeAttribute) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loElement.GetAttribute(ChartControl.XmlLoadModeAttribute)) : aeXmlLoadMode;
					loComponent.SetLayoutProperties(loElement, leMode);
				}
				else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				{
					loComponent.SetDefaults();
				}
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			XmlElement loElement = base.AppendLayoutElement(axParent);
			if (loElement != null)
			{
				foreach (BaseLayoutComponent loComponent in m_aoComponents)
				{
					loComponent.AppendLayoutElement(loElement);
				}
			}
			return loElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			AddRegion(aoRegion, true);
		}

		/// <summary>
		/// Without abPassToChildren only this component is linked; the frame region links a chart's
		/// layout so to place the chart without taking over the regions of the chart's parts.
		/// </summary>
		internal void AddRegion(BaseChartRegion aoRegion, bool abPassToChildren)
		{
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				if (abPassToChildren)
				{
					foreach (BaseLayoutComponent loComponent in m_aoComponents)
					{
						loComponent.AddRegion(aoRegion);
					}
				}
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			foreach (BaseLayoutComponent loComponent in m_aoComponents)
			{
				loComponent.Dispose();
			}
		}
	}
}
