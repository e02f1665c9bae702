/*
 * Stores a shape type with horizontal and vertical corner radii and serializes them to a
 * ShapeDefinition element. Property setters redraw the chart and raise change notifications.
 * SetDefaults, GetLayoutProperties and SetLayoutProperties reset, write and read the same three
 * values without redrawing.
 */
using System.Windows;
using System.Windows.Shapes;
using System.Globalization;
using System.Xml;


namespace Cylarel.Chart.Layouts
{
	public class ShapeDefinition : BaseLayoutComponent
	{
		#region Private Fields

		/// <summary>
		/// Both radii start at 0 as field defaults, so a new instance matches one reset by
		/// SetDefaults.
		/// </summary>
		private double m_dRadiusX;
		private double m_dRadiusY;
		private ShapeType m_eShapeType = ShapeType.Rectangle;

		#endregion


		#region Constructor

		public ShapeDefinition(ChartControl aoChartControl, BaseLayoutComponent aoParent) : base(aoChartControl, aoParent) { }

		#endregion


		#region Public Properties

		internal override string XmlElementName
		{
			get { return "ShapeDefinition"; }
		}

		public ShapeType ShapeType
		{
			get { return m_eShapeType; }
			set
			{
				// Nothing links the radii to ShapeType; they are stored whatever shape is chosen.
				m_eShapeType = value; 
				UpdateChart();
				OnPropertyChanged("ShapeType");
			}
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
		#endregion

		#region Public Methods

		public override void SetDefaults()
		{
			m_eShapeType = ShapeType.Rectangle;
			m_dRadiusX = 0;
			m_dRadiusY = 0;
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("ShapeType", m_eShapeType.ToString());
			// Invariant culture stores 4.5 as "4.5" on any locale, so it parses back unchanged.
			axLayoutElement.SetAttribute("RadiusX", m_dRadiusX.ToString(CultureInfo.InvariantCulture));
			axLayoutElement.SetAttribute("RadiusY", m_dRadiusY.ToString(CultureInfo.InvariantCulture));
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload changes only the attributes present on the element. Override and
			// OverrideAttributes reset each missing attribute: Rectangle for ShapeType and 0 for
			// the radii. Delete and any other mode leave every field unchanged.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("ShapeType"))
				{
					// Enum.Parse is case-sensitive, so "rectangle" in lowercase throws
					// ArgumentException before either radius is read.
					m_eShapeType = (ShapeType)System.Enum.Parse(typeof(ShapeType), axLayoutElement.GetAttribute("ShapeType"));
				}
				if (axLayoutElement.HasAttribute("RadiusX"))
				{
					m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				}
				if (axLayoutElement.HasAttribute("RadiusY"))
				{
					m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				// Example under Override: an element that carries only RadiusX="3" ends up with
				// Rectangle, RadiusX 3 and RadiusY 0.
				m_eShapeType = (axLayoutElement.HasAttribute("ShapeType")) ? (ShapeType)System.Enum.Parse(typeof(ShapeType), axLayoutElement.GetAttribute("ShapeType")) : ShapeType.Rectangle;
				m_dRadiusX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusX"), 0);
				m_dRadiusY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("RadiusY"), 0);
			}
		}

		#endregion
	}
}
