using System;
using System.Windows.Media.Effects;
using System.Globalization;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Bevel effect applied to a layout component.
	/// </summary>
	public class BevelEffect : BaseEffect
	{
		BevelBitmapEffect m_Effect;

		public BevelEffect( ChartControl aoChartControl, BaseLayoutComponent aoParent )
			:base( aoChartControl, aoParent)
		{
			m_Effect = new BevelBitmapEffect();
			// A new effect starts with a bevel width of 0, and SetDefaults restores only this
			// value.
			m_Effect.BevelWidth = 0;
		}
		
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="aoCopy"></param>
		public BevelEffect( ChartControl aoChartControl, BaseLayoutComponent aoParent, BevelEffect aoCopy )
			:base( aoChartControl, aoParent)
		{
			this.Copy( aoCopy );
		}

		/// <summary>
		/// Copies the contents of another BevelEffect instance
		/// </summary>
		/// <param name="aoCopy"></param>
		public void Copy ( BevelEffect aoCopy )
		{
			// Copy builds a new WPF effect instead of sharing the one in aoCopy, so later changes
			// to either object leave the other alone. A reference taken earlier from Effect stays
			// with the replaced instance. No redraw or change notification is raised here.
			m_Effect = new BevelBitmapEffect();
			m_Effect.BevelWidth = aoCopy.m_Effect.BevelWidth;
			m_Effect.EdgeProfile = aoCopy.m_Effect.EdgeProfile;
			m_Effect.LightAngle = aoCopy.m_Effect.LightAngle;
			m_Effect.Relief = aoCopy.m_Effect.Relief;
			m_Effect.Smoothness = aoCopy.m_Effect.Smoothness;
		}

		/// <summary>
		/// Sets the inherited properties to their default values
		/// </summary>
		public override void SetDefaults()
		{
			m_Effect.BevelWidth = 0;
		}
		
		/// <summary>
		/// Returns the text to be used in the "XmlElementName" attribute
		/// </summary>
		internal override string XmlElementName
		{
			get
			{
				return "BevelEffect";
			}
		}

		/// <summary>
		/// Gets the properties in the specified layout element
		/// </summary>
		/// <param name="axLayoutElement"></param>
		public override void GetLayoutProperties( XmlElement axLayoutElement )
		{
			axLayoutElement.SetAttribute( "BevelWidth", m_Effect.BevelWidth.ToString(CultureInfo.InvariantCulture) );
			axLayoutElement.SetAttribute( "EdgeProfile", m_Effect.EdgeProfile.ToString() );
			axLayoutElement.SetAttribute( "LightAngle", m_Effect.LightAngle.ToString() );
			axLayoutElement.SetAttribute( "Relief", m_Effect.Relief.ToString() );
			axLayoutElement.SetAttribute( "Smoothness", m_Effect.Smoothness.ToString() );
		}

		/// <summary>
		/// Sets the properties using the specified layout element
		/// </summary>
		/// <param name="axLayoutElement"></param>
		public override void SetLayoutProperties( XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode )
		{
			//these must exists or the default will not be set
			if ( aeXmlLoadMode == XmlLoadMode.Overload )
			{
				// Overload mode changes only the attributes that are present, and absent ones keep
				// their current values. Any other mode leaves the effect untouched.
				if ( axLayoutElement.HasAttribute( "BevelWidth" ) )
					m_Effect.BevelWidth = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "BevelWidth" ), 0 );

				if ( axLayoutElement.HasAttribute( "EdgeProfile" ) )
					m_Effect.EdgeProfile = (EdgeProfile)Enum.Parse( typeof( EdgeProfile ), axLayoutElement.GetAttribute( "EdgeProfile" ) );

				if ( axLayoutElement.HasAttribute( "LightAngle" ) )
					m_Effect.LightAngle = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "LightAngle" ), 0 );

				if ( axLayoutElement.HasAttribute( "Relief" ) )
					m_Effect.Relief = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "Relief" ), 0 );

				if ( axLayoutElement.HasAttribute( "Smoothness" ) )
					m_Effect.Smoothness = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "Smoothness" ), 0 );
			}
			//all or nothing
			else if ( aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes )
			{
				// Override modes reset every property. A missing attribute reads as an empty
				// string, which GetDouble turns into 0, so a missing LightAngle or Relief becomes
				// 0 rather than the default named on the property.
				m_Effect.BevelWidth = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "BevelWidth" ), 0 );
				// A missing EdgeProfile falls back to enum value 0, Linear. An unknown name makes
				// Enum.Parse throw ArgumentException, in this mode and in Overload mode.
				m_Effect.EdgeProfile = (axLayoutElement.HasAttribute( "EdgeProfile" ) ) ? (EdgeProfile)Enum.Parse( typeof( EdgeProfile ), axLayoutElement.GetAttribute( "EdgeProfile" )) : 0;
				m_Effect.LightAngle = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "LightAngle" ), 0 );
				m_Effect.Relief = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "Relief" ), 0 );
				m_Effect.Smoothness = ResourceLoader.GetDouble( axLayoutElement.GetAttribute( "Smoothness" ), 0 );
			}
		}


		/// <summary>
		/// Gets or sets the width of the bevel. The default value is 0
		/// </summary>
		public double BevelWidth
		{
			get
			{
				return m_Effect.BevelWidth;
			}
			set 
			{
				// Each setter redraws the chart and then raises OnPropertyChanged with its own
				// property name, so the string must stay in step with the property name.
				m_Effect.BevelWidth = value;
				UpdateChart();
				OnPropertyChanged( "BevelWidth" );
			}
		}

		/// <summary>
		/// Gets or sets the profile of the bevel. The default value is Linear
		/// </summary>
		public EdgeProfile EdgeProfile
		{
			get
			{
				return m_Effect.EdgeProfile;
			}
			set 
			{
				m_Effect.EdgeProfile = value;
				UpdateChart();
				OnPropertyChanged( "EdgeProfile" );
			}
		}

		/// <summary>
		/// Gets or sets the angle of the light that is being shone upon the bevel. The angle is measured in degrees and can range from 0-360. The default value is 135
		/// </summary>
		public double LightAngle
		{
			get
			{
				return m_Effect.LightAngle;
			}
			set 
			{
				m_Effect.LightAngle = value;
				UpdateChart();
				OnPropertyChanged( "LightAngle" );
			}
		}

		/// <summary>
		/// Gets or sets the height of the bevel. The default value is 0.3
		/// </summary>
		public double Relief
		{
			get
			{
				return m_Effect.Relief;
			}
			set 
			{
				m_Effect.Relief = value;
				UpdateChart();
				OnPropertyChanged( "Relief" );
			}
		}

		/// <summary>
		/// Gets or sets the smoothness of the bevel.
		/// </summary>
		public double Smoothness
		{
			get
			{
				return m_Effect.Smoothness;
			}
			set 
			{
				m_Effect.Smoothness = value;
				UpdateChart();
				OnPropertyChanged( "Smoothness" );
			}
		}

		/// <summary>
		/// Returns the live effect, so setting its properties directly skips UpdateChart and
		/// OnPropertyChanged.
		/// </summary>
		public BevelBitmapEffect Effect
		{
			get
			{
				return m_Effect;
			}
		}
	}
}
