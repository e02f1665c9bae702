using System;
using System.Globalization;
using System.Resources;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Regions;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents the 3D parameters used to display a chart.
	/// </summary>
	public class Parameters3D : BaseLayoutComponent
	{
		#region Member Variables
		private bool m_bClustered;
		private int m_iPolyhedronEdges = 6;
		private double m_fDepth = 0.3;
		private double m_fDistance = 0.06;
		private double m_fTextExtrusion = 0.01;
		private ElementShapeType m_eShapeType = ElementShapeType.Box;
		private LightingList m_LightingList;
		private Transformation m_Transformation;
		private CoordinatePlane m_CoordinatePlane;
		private Material m_oMaterial;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="Parameters3D"/> class.
		/// </summary>
		/// <param name="aoChartControl">The chart control which the layout belongs to.</param>
		public Parameters3D(ChartControl aoChartControl, BaseLayoutComponent aoParent)
			: base(aoChartControl, aoParent)
		{
			m_LightingList = new LightingList(aoChartControl, this);
			m_Transformation = new Transformation(aoChartControl, this);
			m_CoordinatePlane = new CoordinatePlane(aoChartControl, this);
			m_oMaterial = new Material(aoChartControl, this);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Sets the status of an instance of the <see cref="Parameters3D"/> class to a default value.
		/// </summary>
		public override void SetDefaults()
		{
			m_bClustered = false;
			m_eShapeType = ElementShapeType.Box;
			m_iPolyhedronEdges = 6;
			m_fDepth = 0.3;
			m_fDistance = 0.06;
			m_fTextExtrusion = 0.01;
			m_LightingList.SetDefaults();
			m_Transformation.SetDefaults();
			m_CoordinatePlane.SetDefaults();
			m_oMaterial.SetDefaults();
		}
		#endregion

		#region Internal methods
		internal override string XmlElementName
		{
			get { return "Parameters3D"; }
		}

		/// <summary>
		/// Gets the element properties of an instance of the <see cref="Parameters3D"/> class.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement in which to store the element properties of an instance of the <see cref="Parameters3D"/> class.</param>
		public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
		{
			axLayoutElement.SetAttribute("OffscreenRendering", m_bOffscreenRendering.ToString());
			axLayoutElement.SetAttribute("Multisampling", m_bMultisampling.ToString());
			axLayoutElement.SetAttribute("JitterEnabled", m_bJitterEnabled.ToString());
			axLayoutElement.SetAttribute("JitterLevel", m_iJitterLevel.ToString());
			axLayoutElement.SetAttribute("UseBoxShape", m_bUseBoxShape.ToString());
			axLayoutElement.SetAttribute("Clustered", m_bClustered.ToString());
			axLayoutElement.SetAttribute("ShapeType", m_eShapeType.ToString());
			axLayoutElement.SetAttribute("PolyhedronEdges", m_iPolyhedronEdges.ToString());
			axLayoutElement.SetAttribute("Depth", m_fDepth.ToString(new CultureInfo("en-US")));
			axLayoutElement.SetAttribute("Distance", m_fDistance.ToString(new CultureInfo("en-US")));
			axLayoutElement.SetAttribute("TextExtrusion", m_fTextExtrusion.ToString(new CultureInfo("en-US")));
		}

		/// <summary>
		/// Sets the element properties of an instance of the <see cref="Parameters3D"/> class to a specified value.
		/// </summary>
		/// <param name="axLayoutElement">An XmlElement that contains the element properties for an instance of the <see cref="Parameters3D"/> class.</param>
		/// <param name="aeXmlLoadMode">Indicates how the layout element should be loaded</param>
		public override void SetLayoutProperties(System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Settings of the older OpenGL renderer (parameters panel), kept in the layout XML only.
			if (axLayoutElement.HasAttribute("OffscreenRendering")) m_bOffscreenRendering = axLayoutElement.GetAttribute("OffscreenRendering") == Boolean.TrueString;
			if (axLayoutElement.HasAttribute("Multisampling")) m_bMultisampling = axLayoutElement.GetAttribute("Multisampling") == Boolean.TrueString;
			if (axLayoutElement.HasAttribute("JitterEnabled")) m_bJitterEnabled = axLayoutElement.GetAttribute("JitterEnabled") == Boolean.TrueString;
			m_iJitterLevel = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("JitterLevel"), m_iJitterLevel);
			if (axLayoutElement.HasAttribute("UseBoxShape")) m_bUseBoxShape = axLayoutElement.GetAttribute("UseBoxShape") == Boolean.TrueString;
			if (aeXmlLoadMode == XmlLoadMode.Overload)
			{
				if (axLayoutElement.HasAttribute("Clustered"))
				{
					m_bClustered = axLayoutElement.GetAttribute("Clustered") == bool.TrueString;
				}
				if (axLayoutElement.HasAttribute("ShapeType"))
				{
					// Enum.Parse throws if the attribute text is not an ElementShapeType name.
					m_eShapeType = (ElementShapeType)Enum.Parse(typeof(ElementShapeType), axLayoutElement.GetAttribute("ShapeType"));
				}
				if (axLayoutElement.HasAttribute("PolyhedronEdges"))
				{
					m_iPolyhedronEdges = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("PolyhedronEdges"), 6);
				}
				if (axLayoutElement.HasAttribute("Depth"))
				{
					// The value passes through float, so the stored double can differ slightly
					// from the text, e.g. 0.3 reads back as about 0.30000001.
					m_fDepth = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Depth"), 0.3f);
					// A depth of zero or less is replaced by 0.001, so the 3D areas always keep a
					// positive thickness.
					m_fDepth = (m_fDepth <= 0) ? 0.001f : m_fDepth;
				}
				if (axLayoutElement.HasAttribute("Distance"))
				{
					m_fDistance = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Distance"), 0.06f);
				}
				if (axLayoutElement.HasAttribute("TextExtrusion"))
				{
					m_fTextExtrusion = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("TextExtrusion"), 0.01f);
				}
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				m_bClustered = axLayoutElement.GetAttribute("Clustered") == bool.TrueString;
				// Unlike the other settings, ShapeType is checked for presence here so a missing
				// attribute gives Box instead of an Enum.Parse failure.
				m_eShapeType = axLayoutElement.HasAttribute("ShapeType") ? (ElementShapeType)Enum.Parse(typeof(ElementShapeType), axLayoutElement.GetAttribute("ShapeType")) : ElementShapeType.Box;
				m_iPolyhedronEdges = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("PolyhedronEdges"), 6);
				m_fDepth = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Depth"), 0.3f);
				m_fDepth = (m_fDepth <= 0) ? 0.001f : m_fDepth;
				m_fDistance = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Distance"), 0.06f);
				m_fTextExtrusion = (float)ResourceLoader.GetDouble(axLayoutElement.GetAttribute("TextExtrusion"), 0.01f);
			}

			// Each child component may carry its own load mode attribute; without one it inherits
			// the mode used for this element.
			XmlElement oLightingListElement = (XmlElement)axLayoutElement.SelectSingleNode(m_LightingList.XmlElementName);
			if (oLightingListElement != null)
			{
				XmlLoadMode eXmlLoadMode = oLightingListElement.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oLightingListElement.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_LightingList.SetLayoutProperties(oLightingListElement, eXmlLoadMode);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_LightingList.SetDefaults();
			}

			XmlElement oTransformation = (XmlElement)axLayoutElement.SelectSingleNode(m_Transformation.XmlElementName);
			if (oTransformation != null)
			{
				XmlLoadMode eXmlLoadMode = oTransformation.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oTransformation.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_Transformation.SetLayoutProperties(oTransformation, eXmlLoadMode);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_Transformation.SetDefaults();
			}

			XmlElement oCoordinatePlane = (XmlElement)axLayoutElement.SelectSingleNode(m_CoordinatePlane.XmlElementName);
			if (oCoordinatePlane != null)
			{
				XmlLoadMode eXmlLoadMode = oCoordinatePlane.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oCoordinatePlane.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_CoordinatePlane.SetLayoutProperties(oCoordinatePlane, eXmlLoadMode);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_CoordinatePlane.SetDefaults();
			}

			XmlElement oMaterial = (XmlElement)axLayoutElement.SelectSingleNode(m_oMaterial.XmlElementName);
			if (oMaterial != null)
			{
				XmlLoadMode eXmlLoadMode = oMaterial.HasAttribute("Cylarel.Chart.LoadMode") ? (XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), oMaterial.GetAttribute("Cylarel.Chart.LoadMode")) : aeXmlLoadMode;
				m_oMaterial.SetLayoutProperties(oMaterial, eXmlLoadMode);
			}
			else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
			{
				m_oMaterial.SetDefaults();
			}
		}

		/// <summary>
		/// Creates the XmlElement for an instance of the <see cref="Parameters3D"/> class.
		/// </summary>
		/// <param name="axParent">The XmlNode to which the layout element is appended.</param>
		/// <returns>A System.Xml.XmlElement that represents the element node for this instance.</returns>
		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			// Children are appended only when the base call produced an element, so a null result
			// skips the whole subtree.
			XmlElement oParameters3D = base.AppendLayoutElement(axParent);
			if (oParameters3D != null)
			{
				m_LightingList.AppendLayoutElement(oParameters3D);
				m_Transformation.AppendLayoutElement(oParameters3D);
				m_CoordinatePlane.AppendLayoutElement(oParameters3D);
				m_oMaterial.AppendLayoutElement(oParameters3D);
			}
			return oParameters3D;
		}

		/// <summary>
		/// The ContainsKey check keeps a region from being registered twice with this component or
		/// any of its children.
		/// </summary>
		internal override void AddRegion(BaseChartRegion aoRegion)
		{
			if (!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion(aoRegion);
				m_LightingList.AddRegion(aoRegion);
				m_Transformation.AddRegion(aoRegion);
				m_CoordinatePlane.AddRegion(aoRegion);
				m_oMaterial.AddRegion(aoRegion);
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Disposes the base first, then each child component this instance created.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			m_LightingList.Dispose();
			m_Transformation.Dispose();
			m_CoordinatePlane.Dispose();
			m_oMaterial.Dispose();
		}
		#endregion
		#region Public properties
		/// <summary>
		/// Sets or gets a boolean value specifying whether the individual plots of a line are displayed in the chart.
		/// </summary>
		/// <value><c>true</c> if the individual plots of a line are displayed, <c>false</c> if they aren't.</value>
		public bool Clustered
		{
			get
			{
				return m_bClustered;
			}
			set
			{
				m_bClustered = value;
				UpdateChart();
				OnPropertyChanged("Clustered");
			}
		}

		/// <summary>
		/// Sets or gets the shape of elements drawn in the chart.
		/// </summary>
		/// <value>A value specifying the shape of elements drawn in the chart.</value>
		public ElementShapeType ShapeType
		{
			get
			{
				return m_eShapeType;
			}
			set
			{
				m_eShapeType = value;
				UpdateChart();
				OnPropertyChanged("ShapeType");
			}
		}

		/// <summary>
		/// Sets or gets the number of sides a polyhedron has.
		/// </summary>
		/// <value>A value specifying the number of sides a polyhedron has.</value>
		/// <remarks>Only sensible when <see cref="ShapeType"/> contains ElementShapeType.Polyhedron.</remarks>
		public int PolyhedronEdges
		{
			get
			{
				return m_iPolyhedronEdges;
			}
			set
			{
				m_iPolyhedronEdges = value;
				UpdateChart();
				OnPropertyChanged("PolyhedronEdges");
			}
		}

		/// <summary>
		/// Sets or gets the thickness of the 3D areas to be displayed on the chart border.
		/// </summary>
		/// <value>A value specifying the thickness of the 3D areas to be displayed on the chart border.</value>
		public double Depth
		{
			get
			{
				return m_fDepth;
			}
			set
			{
				m_fDepth = value;
				UpdateChart();
				OnPropertyChanged("Depth");
			}
		}

		/// <summary>
		/// Sets or gets a value indicating the distance between the elements within a cluster.
		/// </summary>
		/// <value>A value specifying the distance between the elements within a cluster.</value>
		public double Distance
		{
			get
			{
				return m_fDistance;
			}
			set
			{
				m_fDistance = value;
				UpdateChart();
				OnPropertyChanged("Distance");
			}
		}

		/// <summary>
		/// Sets or gets a value indicating the distance elements are extruded from the chart area.
		/// </summary>
		/// <value>A value specifying the distance elements are extruded from the chart area.</value>
		public double TextExtrusion
		{
			get
			{
				return m_fTextExtrusion;
			}
			set
			{
				m_fTextExtrusion = value;
				UpdateChart();
				OnPropertyChanged("TextExtrusion");
			}
		}

		/// <summary>
		/// Gets an instance of the <see cref="LightingList"/> class.
		/// </summary>
		/// <value>The <see cref="LightingList"/> instance that contains the 3D parameters used to display a chart.</value>
		public LightingList LightingList
		{
			get
			{
				return m_LightingList;
			}
		}

		/// <summary>
		/// Gets an instance of the <see cref="Transformation"/> class.
		/// </summary>
		/// <value>The <see cref="Transformation"/> instance that contains the 3D parameters used to display a chart.</value>
		public Transformation Transformation
		{
			get
			{
				return m_Transformation;
			}
		}

		/// <summary>
		/// Gets an instance of the <see cref="CoordinatePlane"/> class.
		/// </summary>
		/// <value>The <see cref="CoordinatePlane"/> instance that contains the 3D parameters used to display a chart.</value>
		public CoordinatePlane CoordinatePlane
		{
			get
			{
				return m_CoordinatePlane;
			}
		}

		/// <summary>
		/// Gets an instance of the <see cref="Material"/> class.
		/// </summary>
		/// <value>The <see cref="Material"/> instance that contains the 3D parameters used to display a chart.</value>
		public Material Material
		{
			get
			{
				return m_oMaterial;
			}
		}
		#endregion
		private bool m_bOffscreenRendering;
		private bool m_bMultisampling;
		private bool m_bJitterEnabled;
		private int m_iJitterLevel = 8;
		private bool m_bUseBoxShape;
		/// <summary>
		/// Settings of the older OpenGL renderer, which the WPF chart does not use; kept in the
		/// layout XML.
		/// </summary>
		public bool OffscreenRendering { get { return m_bOffscreenRendering; } set { m_bOffscreenRendering = value; } }
		public bool Multisampling { get { return m_bMultisampling; } set { m_bMultisampling = value; } }
		public bool JitterEnabled { get { return m_bJitterEnabled; } set { m_bJitterEnabled = value; } }
		public int JitterLevel { get { return m_iJitterLevel; } set { m_iJitterLevel = value; } }
		public bool UseBoxShape { get { return m_bUseBoxShape; } set { m_bUseBoxShape = value; } }
	}
}
