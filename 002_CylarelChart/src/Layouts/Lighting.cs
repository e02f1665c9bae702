using System.Windows.Media;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Regions;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents the lighting used to display a 3D chart.
	/// </summary>
	public class Lighting : BaseLayoutComponent
	{
		#region Member Variables
		private Color m_Color = Colors.White;
		/// <summary>
		/// The default light points along negative Z.
		/// </summary>
		private Vector3D m_vDirection = new Vector3D(0, 0, -1);
		private LightType m_eLightType = LightType.Directional;
		private Vector3D m_vPosition = new Vector3D(0, 0, 0);
		private XmlElement m_xLayoutElement;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Lighting"/> class.
		/// </summary>
		/// <param name="aoChartControl">The chart control which the layout belongs to.</param>
		public Lighting(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Sets the status of an instance of the <see cref="Lighting"/> class to a default value.
		/// </summary>
		public override void SetDefaults()
		{
			m_Color = Colors.White;
			m_vDirection = new Vector3D(0, 0, -1);
			m_eLightType = LightType.Directional;
			m_vPosition = new Vector3D(0, 0, 0);
		}
		#endregion

		#region Internal methods
		internal override string XmlElementName
		{
			get { return "Lighting"; }
		}

		/// <summary>
		/// Gets the element properties of an instance of the <see cref="Lighting"/> class.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement in which to store the element properties of an instance of the <see cref="Lighting"/> class.</param>
		public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("Color", ResourceLoader.ColorToString(m_Color));
			ResourceLoader.SetVector3D(axLayoutElement, "Direction", m_vDirection);
			// The kind and position set in the parameters panel (LightingsView), kept in the
			// layout XML.
			axLayoutElement.SetAttribute("LightType", m_eLightType.ToString());
			ResourceLoader.SetVector3D(axLayoutElement, "Position", m_vPosition);
		}

		/// <summary>
		/// Sets the element properties of an instance of the <see cref="Lighting"/> class to a specified value.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement that contains the element properties for an instance of the <see cref="Lighting"/> class.</param>
		/// <param name="aeXmlLoadMode">Indicates how the layout element should be loaded</param>
		public override void SetLayoutProperties(System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			m_xLayoutElement = axLayoutElement;
			if (axLayoutElement.HasAttribute("LightType")) m_eLightType = (LightType)System.Enum.Parse(typeof(LightType), axLayoutElement.GetAttribute("LightType"));
			if (ResourceLoader.HasVector(axLayoutElement, "Position")) m_vPosition = ResourceLoader.GetVector3D(axLayoutElement, "Position");
			// Overload only changes the color or direction whose attribute is present in the
			// element.
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Color"))
				{
					// A color that cannot be read falls back to opaque white, the same as the
					// default.
					m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Color.FromArgb(255, 255, 255, 255));
				}
				if (ResourceLoader.HasVector(axLayoutElement, "Direction"))
				{
					m_vDirection = ResourceLoader.GetVector3D(axLayoutElement, "Direction");
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_Color = ResourceLoader.GetColor(axLayoutElement.GetAttribute("Color"), Color.FromArgb(255, 255, 255, 255));
				m_vDirection = ResourceLoader.GetVector3D(axLayoutElement, "Direction");
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Sets or gets the color of the lighting.
		/// </summary>
		/// <value>A value specifying the color of the lighting.</value>
		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				m_Color = value;
				UpdateChart();
				OnPropertyChanged("Color");
			}
		}

		/// <summary>
		/// Gets or sets the direction of the lighting.
		/// </summary>
		/// <value>A value specifying the direction of the lighting.</value>
		public Vector3D Direction
		{
			get
			{
				return m_vDirection;
			}
			set
			{
				m_vDirection = value;
				UpdateChart();
				OnPropertyChanged("Direction");
			}
		}

		public LightType LightType
		{
			get { return m_eLightType; }
			set
			{
				m_eLightType = value;
				UpdateChart();
				OnPropertyChanged("LightType");
			}
		}

		/// <summary>
		/// Where a point or spot light stands.
		/// </summary>
		public Vector3D Position
		{
			get { return m_vPosition; }
			set
			{
				m_vPosition = value;
				UpdateChart();
				OnPropertyChanged("Position");
			}
		}

		/// <summary>
		/// The element the lighting was last loaded from, with its present properties written to
		/// it (null before a load).
		/// </summary>
		public XmlElement LayoutElement
		{
			get
			{
				if (m_xLayoutElement != null)
				{
					GetLayoutProperties(m_xLayoutElement);
				}
				return m_xLayoutElement;
			}
		}
		#endregion
	}
}
