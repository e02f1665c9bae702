/*
 * Holds an annotation's text, its alignment and a Location child that it creates and owns, and
 * forwards defaults, XML loading and saving, region registration and disposal to that child. XML
 * loading depends on the load mode: Overload changes only the attributes that are present, while
 * the Override modes reset missing ones. The property setters redraw the chart and then raise a
 * change notification.
 */
using System;
using System.Xml;
using System.Windows;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts{
	public class Annotation : ShapedLayoutComponent{
		#region Data Members
		
		private Location m_oLocation;

		private string m_sText = "";
		private TextAlignment m_TextAlign = TextAlignment.Center;

		#endregion //Data Members

		#region Constructor and Layout Methods
		public Annotation(ChartControl aoChartControl, BaseLayoutComponent aoParent) :
			base(aoChartControl, aoParent){
				// The Location is created with this annotation as its parent and lives as long as
				// the annotation.
				m_oLocation = new Location(m_ChartControl, this);
		}

		public override void SetDefaults(){
			base.SetDefaults();

			m_sText = "";
			m_TextAlign = TextAlignment.Center;

			m_oLocation.SetDefaults();
		}

		internal override string XmlElementName {
			get { return "Annotation"; }
		}

		public override void GetLayoutProperties(XmlElement axLayoutElement){
			// Only the annotation's own attributes go here. The Location is written as a child
			// element by AppendLayoutElement.
			axLayoutElement.SetAttribute("Text", m_sText);
			axLayoutElement.SetAttribute("Align", m_TextAlign.ToString());
		}

		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode){
			base.SetLayoutProperties(axLayoutElement, aeXmlLoadMode);

			// Overload changes only the attributes that are present and keeps the current values for
			// the rest.
			if(aeXmlLoadMode == XmlLoadMode.Overload){
				if(axLayoutElement.HasAttribute("Text"))
					m_sText = axLayoutElement.GetAttribute("Text");

				if(axLayoutElement.HasAttribute("Align"))
					m_TextAlign = (TextAlignment)Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("Align"));
			}else if(aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes){
				// A missing Text attribute gives an empty string here, since GetAttribute returns
				// "" when the attribute is absent. A missing Align falls back to Center, the same
				// value SetDefaults uses. An Align value that is not a TextAlignment name makes
				// Enum.Parse throw.
				m_sText = axLayoutElement.GetAttribute("Text");
				m_TextAlign = axLayoutElement.HasAttribute("Align") ? 
					(TextAlignment)Enum.Parse(typeof(TextAlignment), axLayoutElement.GetAttribute("Align")):
					TextAlignment.Center;
			}

			// The Location child element is read even in Overload mode, so a layout can change only
			// the position. Its own Cylarel.Chart.LoadMode attribute, when present, replaces the
			// parent's mode for the child alone.
			XmlElement loLocation = (XmlElement)axLayoutElement.SelectSingleNode(m_oLocation.XmlElementName);
			// With no Location element, Override and Delete reset the position to its defaults,
			// while Overload and OverrideAttributes keep the current position.
			if(loLocation != null){
				XmlLoadMode leLoadMode = loLocation.HasAttribute("Cylarel.Chart.LoadMode") ? 
					(XmlLoadMode)Enum.Parse(typeof(XmlLoadMode), loLocation.GetAttribute("Cylarel.Chart.LoadMode")) :
					aeXmlLoadMode;
				m_oLocation.SetLayoutProperties(loLocation, leLoadMode);
			}else if(aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
				m_oLocation.SetDefaults();
		}

		public override XmlElement AppendLayoutElement(XmlNode axParent){
			XmlElement loElement = base.AppendLayoutElement(axParent);
			// If the base returns no element, the Location is not written either.
			if(loElement != null)
				m_oLocation.AppendLayoutElement(loElement);
			return loElement;
		}

		internal override void AddRegion(BaseChartRegion aoRegion){
			// Checking first means a region already held is not added again, to this annotation or
			// to its Location.
			if(!m_Regions.ContainsKey(aoRegion)){
				base.AddRegion(aoRegion);
				m_oLocation.AddRegion(aoRegion);
			}
		}

		public override void	Dispose(){
			base.Dispose();
			m_oLocation.Dispose();
		}

		#endregion //Constructor and Layout Methods

		#region Public Properties

		public Location Location {
			get{ return m_oLocation; }
		}

		public string Text {
			get { return m_sText; }
			set{
				m_sText = value;
				// There is no equality check, so assigning the current value still redraws the
				// chart and raises the event.
				UpdateChart();
				OnPropertyChanged("Text");
			}
		}

		public TextAlignment TextAlignment {
			get { return m_TextAlign; }
			set{
				m_TextAlign = value;
				UpdateChart();
				OnPropertyChanged("TextAlignment");
			}
		}

		/// <summary>
		/// The location's type and the shape's type, as the annotation view edits them.
		/// </summary>
		public LocationType LocationType {
			get { return m_oLocation.LocationType; }
			set { m_oLocation.LocationType = value; }
		}

		public ShapeType ShapeType {
			get { return ShapeDefinition.ShapeType; }
			set { ShapeDefinition.ShapeType = value; }
		}
		#endregion //Public Properties
	}
}
