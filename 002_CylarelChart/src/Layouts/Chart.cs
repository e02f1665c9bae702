/*
 * Holds the top-level chart settings: corner radii, a name, a fill, a layout and the chart data.
 * Loading from XML first reads this element's attributes according to the load mode. It then hands
 * each child element to the matching child component, and that element may carry a load mode of
 * its own. Saving writes the radii and appends the fill and layout elements, while regions and
 * disposal are passed on to all three children. LoadData refills the data and then either rebuilds
 * the layout's dimensions or only recomputes their scales.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Windows;
using System.Windows.Markup;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Data;

namespace Cylarel.Chart.Layouts
{
	public class Chart : BaseLayoutComponent
	{
		private string 		m_sName;
		private double 		m_dRadiusX;
		private double 		m_dRadiusY;
		private Fill 		m_oFill;
		private Layout 		m_Layout;
		private ChartData 	m_ChartData;

		public Chart(ChartControl aoChartControl, BaseLayoutComponent aoParent)
				: base(aoChartControl, aoParent)
		{
			// The three children are created once here and never replaced in this class, so
			// regions added to them stay registered across data reloads.
			m_oFill = new Fill(m_ChartControl, this);
			m_Layout = new Layout(aoChartControl, this);
			m_ChartData = new ChartData(aoChartControl, this);
		}

		/// <summary>
		/// Only the radii, fill and layout are reset; the name and the loaded chart data are left
		/// as they are.
		/// </summary>
		public override void SetDefaults()
		{
			m_dRadiusX = 0;
			m_dRadiusY = 0;
			m_oFill.SetDefaults();
			m_Layout.SetDefaults();
		}

		internal override string XmlElementName
		{
			get { return "Chart"; }
		}

		/// <summary>
		/// Only the radii are written, in invariant culture so that 2.5 is never written as "2,5";
		/// the name is not saved here.
		/// </summary>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("RadiusX", m_dRadiusX.ToString(CultureInfo.InvariantCulture));
			axLayoutElement.SetAttribute("RadiusY", m_dRadiusY.ToString(CultureInfo.InvariantCulture));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// The name is read in every load mode when the attribute is present, and it is never
			// cleared.
			if (axLayoutElement.HasAttribute("Name"))
			{
				m_sName = axLayoutElement.GetAttribute("Name");
			}

			// Overload changes only the radii that are present. Override and OverrideAttributes
			// assign both radii, passing 0 as ResourceLoader's fallback argument. Delete leaves
			// them untouched.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("RadiusX"))
				{
					m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				}

				if (axLayoutElement.HasAttribute("RadiusY"))
				{
					m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
				}
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.OverrideAttributes))
			{
				m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
			}

			XmlElement oFillXml = (XmlElement)axLayoutElement.SelectSingleNode(m_oFill.XmlElementName);
			if (oFillXml != null)
			{
				// A child's own Cylarel.Chart.LoadMode attribute replaces the inherited mode;
				// Enum.Parse throws if that text is not an XmlLoadMode name.
				XmlLoadMode eLoadMode = (oFillXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oFillXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_oFill.SetLayoutProperties(oFillXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				// With no Fill child, Override and Delete reset the fill, while Overload and
				// OverrideAttributes keep its current settings.
				m_oFill.SetDefaults();
			}

			XmlElement oLayoutXml = (XmlElement)axLayoutElement.SelectSingleNode(m_Layout.XmlElementName);
			if (oLayoutXml != null)
			{
				XmlLoadMode eLoadMode = (oLayoutXml.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oLayoutXml.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_Layout.SetLayoutProperties(oLayoutXml, eLoadMode);
			}
			else if ((aeXmlLoadMode == XmlLoadMode.Override) || (aeXmlLoadMode == XmlLoadMode.Delete))
			{
				m_Layout.SetDefaults();
			}
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			// The base call may return null, and then no child elements are appended.
			XmlElement oLayoutElement = base.AppendLayoutElement(axParent);
			if (oLayoutElement != null)
			{
				m_oFill.AppendLayoutElement(oLayoutElement);
				m_Layout.AppendLayoutElement(oLayoutElement);
			}

			return oLayoutElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			// The check keeps a region that is already registered from being added to the children
			// a second time.
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				m_oFill.AddRegion(aoRegion);
				m_Layout.AddRegion(aoRegion);
				m_ChartData.AddRegion(aoRegion);
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			m_oFill.Dispose();
			m_Layout.Dispose();
			m_ChartData.Dispose();
		}

		public void LoadData(IChartDataSource aoDataSource, bool abRecalculateOnly, bool abDropRegion)
		{
			// When abRecalculateOnly is false, the category and series dimensions are rebuilt from
			// the new data. When it is true, the existing dimensions are kept and each only
			// recomputes its total and high/low scales, so the new data must still cover every
			// dimension's index.
			m_ChartData.LoadData(aoDataSource);
			if (!abRecalculateOnly)
			{
				m_Layout.Categories.CreateDimensionsFromData(m_ChartData);
				m_Layout.SeriesList.CreateDimensionsFromData(m_ChartData);
			}
			else
			{
				foreach (Dimension key in m_Layout.Categories)
				{
					key.CalculateScale(m_ChartData);
				}

				foreach (Dimension key in m_Layout.SeriesList)
				{
					key.CalculateScale(m_ChartData);
				}
			}
			// Invalidating each registered region makes it redraw with the new values.
			if (abDropRegion)
			{
				foreach (BaseChartRegion oRegion in m_Regions.Values)
				{
					oRegion.InvalidateVisual();
				}
			}
		}

		/// <summary>
		/// Follows the same steps as the data-source overload, but the data comes from a ChartData
		/// instance.
		/// </summary>
		public void LoadData(ChartData aoChartData, bool abRecalculateOnly, bool abDropRegion)
		{
			m_ChartData.LoadData(aoChartData);
			if (!abRecalculateOnly)
			{
				m_Layout.Categories.CreateDimensionsFromData(m_ChartData);
				m_Layout.SeriesList.CreateDimensionsFromData(m_ChartData);
			}
			else
			{
				foreach (Dimension key in m_Layout.Categories)
				{
					key.CalculateScale(m_ChartData);
				}

				foreach (Dimension key in m_Layout.SeriesList)
				{
					key.CalculateScale(m_ChartData);
				}
			}
			if (abDropRegion)
			{
				foreach (BaseChartRegion oRegion in m_Regions.Values)
				{
					oRegion.InvalidateVisual();
				}
			}
		}

		#region Properties
		public string Name
		{
			get { return m_sName; }
			// Unlike the radius setters, changing the name does not call UpdateChart.
			set { m_sName = value; OnPropertyChanged("Name"); }
		}

		public double RadiusX
		{
			get { return m_dRadiusX; }
			set { m_dRadiusX = value; UpdateChart(); OnPropertyChanged("RadiusX"); }
		}

		public double RadiusY
		{
			get { return m_dRadiusY; }
			set { m_dRadiusY = value; UpdateChart(); OnPropertyChanged("RadiusY"); }
		}

		public Fill Fill
		{
			get { return m_oFill; }
		}

		public Layout Layout
		{
			get { return m_Layout; }
		}

		public ChartData Data
		{
			get { return m_ChartData; }
		}
		#endregion
	}
}
