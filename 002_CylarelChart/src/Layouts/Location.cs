/*
 * Stores a layout component's position as a unit type plus X and Y values, and copies them to and
 * from the attributes of an XML element. The property setters call UpdateChart and raise a change
 * notification. XML loading writes the fields directly, so loading triggers neither.
 */
using System;
using Cylarel.Chart.Layouts;
using System.Xml;
namespace Cylarel.Chart.Layouts
{
	/// <summary>
	///  Holds the location type and X / Y position of a layout component
	/// </summary>
	public class Location : BaseLayoutComponent
	{
		#region Data Members
		#region General Properties

		private LocationType m_eLocationType;		
		private double m_dX;
		private double m_dY;

		#endregion

		#endregion

		#region Constructors 


		public Location(ChartControl aoChartControl,BaseLayoutComponent aoParent):base(aoChartControl,aoParent)
		{
		}

		#endregion
		

		#region Overrides
		/// <summary>
		/// Resets the location to pixel units at (0, 0). Pixels is also the type that Override mode
		/// falls back to when LocationType is absent.
		/// </summary>
		public override void SetDefaults()
		{
			m_eLocationType = LocationType.Pixels;
			m_dX = 0;
			m_dY = 0;
		}
		internal override string XmlElementName
		{
			get
			{
				return "Location";
			}
		}

		public override void GetLayoutProperties(System.Xml.XmlElement axLayoutElement)
		{
				axLayoutElement.SetAttribute("LocationType",m_eLocationType.ToString());
				// Formatting with the en-US culture always writes a period as the decimal
				// separator, whatever the current thread's culture is.
				axLayoutElement.SetAttribute("X",m_dX.ToString(new System.Globalization.CultureInfo("en-US")));
				axLayoutElement.SetAttribute("Y",m_dY.ToString(new System.Globalization.CultureInfo("en-US")));
		}

		public override void SetLayoutProperties(System.Xml.XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Overload mode changes only the values whose attributes are present. Missing
			// attributes leave the current values in place.
			if(aeXmlLoadMode == XmlLoadMode.Overload)
			{
				// Enum.Parse is case-sensitive here. It throws if the attribute does not name a
				// LocationType member.
				if(axLayoutElement.HasAttribute("LocationType"))
					m_eLocationType =  (LocationType)Enum.Parse(typeof(LocationType),axLayoutElement.GetAttribute("LocationType")); 
				if(axLayoutElement.HasAttribute("X"))
					m_dX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("X"),0);
				if(axLayoutElement.HasAttribute("Y"))
					m_dY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Y"),0);	
			}
			else if(aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
			{
				// Override and OverrideAttributes replace all three fields, even when attributes
				// are missing. Any other load mode leaves the fields unchanged.
				m_eLocationType = axLayoutElement.HasAttribute("LocationType") ? 
					(LocationType)Enum.Parse(typeof(LocationType),axLayoutElement.GetAttribute("LocationType")) : LocationType.Pixels; 
				m_dX = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("X"),0);
				m_dY = ResourceLoader.GetDouble(axLayoutElement.GetAttribute("Y"),0);
			
			}

		}
		#endregion
		#region Properties
		#region General Properties

		public LocationType LocationType
		{
			get
			{
				return m_eLocationType;
			}
			set 
			{
				m_eLocationType = value;
				// The field is assigned first, so UpdateChart and the PropertyChanged listeners
				// both see the new value.
				UpdateChart(); 
				OnPropertyChanged("LocationType");
			}
		}

		public double X
		{
			get
			{
				return m_dX;
			}
			set 
			{
				m_dX = value;
				UpdateChart();
				OnPropertyChanged("X");
			}
		}
		public double Y
		{
			get
			{
				return m_dY;
			}
			set 
			{
				m_dY = value;
				UpdateChart();
				OnPropertyChanged("Y");
			}
		}
		
		#endregion
		#endregion
	}
}
