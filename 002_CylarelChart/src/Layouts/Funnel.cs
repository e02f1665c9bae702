using System;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents the Funnel layout component, which is used to configure 3D funnels.
	/// </summary>
	public class Funnel : BaseLayoutComponent
	{
        /// <summary>
        /// Funnel visual properties. <see cref="Cylarel.Chart.Layouts.FunnelType"/>
        /// </summary>
        FunnelType m_FunnelType;

        /// <summary>
        /// Specifies the funnel trunk width when the width of the bar is set to the minimum.
        /// </summary>
        int m_iTrunkWidth = 20;

        /// <summary>
        /// Height of the funnel trunk when the height of the bar is set to the minimum.
        /// </summary>
        int m_iTrunkHeight = 20;

        /// <summary>
        /// The minimum height allowed for the bar. This value is independent of X and Z scaling.
        /// </summary>
        int m_iMinHeight = 0;

        /// <summary>
        /// Initializes a new instance of the Funnel layout component.
        /// </summary>
        /// <param name="aoChartControl">Reference to main chart control.</param>
        /// <param name="aoParent">Parent layout component. </param>
        public Funnel(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
		{
		}

		#region BaseLayoutComponent overrides
		/// <summary>
		/// Set default values of this layout component. Is used by major reset operation.
		/// </summary>
		public override void SetDefaults()
		{
			// These values match the field initializers, so a reset returns the funnel to the same
			// state as a newly built one.
			m_FunnelType = FunnelType.Width;
			m_iTrunkWidth = 20;
			m_iTrunkHeight = 20;
			m_iMinHeight = 0;
		}

		#region XMLSerialization / Deserialization methods

		/// <summary>
		/// Name of the layout component that is written to xml files.
		/// </summary>
		internal override string XmlElementName
		{
			get
			{
				return "Funnel";
			}
		}

		/// <summary>
        ///  Extracts Funnel values and appends result to given xml element.
		/// </summary>
		/// <param name="axLayoutElement">
		/// The XML Element to which result is appended.
		/// </param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
            // Values are written with ToString so that SetLayoutProperties can read them back with
            // Enum.Parse and ResourceLoader.GetInteger.
            axLayoutElement.SetAttribute("Type", m_FunnelType.ToString());
            axLayoutElement.SetAttribute("TrunkWidth", m_iTrunkWidth.ToString());
            axLayoutElement.SetAttribute("TrunkHeight", m_iTrunkHeight.ToString());
            axLayoutElement.SetAttribute("MinHeight", m_iMinHeight.ToString());
		}

        /// <summary>
        /// Applies the element attribute values to Funnel properties.
        /// </summary>
        /// <param name="axLayoutElement">XML element to read from.</param>
        /// <param name="aeXmlLoadMode">
        /// How this XML should be loaded. <see cref="Cylarel.Chart.XmlLoadMode"/>
        /// </param>
        public override void SetLayoutProperties( XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode )
        {
            // In Overload mode only attributes present in the XML change their property; absent
            // attributes leave the current values untouched.
            if ( aeXmlLoadMode == XmlLoadMode.Overload )
            {
                if (axLayoutElement.HasAttribute("Type"))
                {
                    // An unknown type name makes Enum.Parse throw, leaving the properties read so
                    // far unchanged.
                    m_FunnelType = (FunnelType)Enum.Parse(typeof(FunnelType), axLayoutElement.GetAttribute("Type"));
                }

                if (axLayoutElement.HasAttribute("TrunkWidth"))
                {
                    // The fallback 20 matches the default trunk width used in SetDefaults.
                    m_iTrunkWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TrunkWidth"), 20);

                }
                
                if (axLayoutElement.HasAttribute("TrunkHeight"))
                {
                    m_iTrunkHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TrunkHeight"), 20);
                }

                if (axLayoutElement.HasAttribute("MinHeight"))
                {
                    m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
                    
                }
            }
            else if ( aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes )
            {
                m_FunnelType = axLayoutElement.HasAttribute("Type") ? (FunnelType)Enum.Parse(typeof(FunnelType), axLayoutElement.GetAttribute("Type")) : FunnelType.Width;
                // GetAttribute returns an empty string for a missing attribute, so the default
                // passed here is expected to be used in that case.
                m_iTrunkWidth = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TrunkWidth"), 20);
                m_iTrunkHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("TrunkHeight"), 20);
                m_iMinHeight = ResourceLoader.GetInteger(axLayoutElement.GetAttribute("MinHeight"), 0);
            }
        }
        #endregion

        #endregion

        #region Public Instance Properties

      /// <summary>
	  /// Gets or sets the funnel visual style.
	  /// </summary>
	  public FunnelType Type
		{
			get
			{
				return m_FunnelType;
			}

			set
			{
				// Each setter redraws the chart before raising PropertyChanged, so listeners see
				// the already updated chart.
				m_FunnelType = value;
				UpdateChart();
				OnPropertyChanged( "Type" );
			}
		}

		/// <summary>
		/// Gets or sets the width of the funnel trunk when the width of the bar is set to the minimum. Specified in pixels.
		/// </summary>
		public int TrunkWidth
		{
			get
			{
				return m_iTrunkWidth;
			}

			set
			{
				m_iTrunkWidth = value;
				UpdateChart();
				OnPropertyChanged( "TrunkWidth" );
			}
		}

		/// <summary>
		/// Gets or sets the height of the funnel trunk when the height of the bar is set to the minimum. Specified in pixels.
		/// </summary>
		public int TrunkHeight
		{
			get
			{
				return m_iTrunkHeight;
			}

			set
			{
				m_iTrunkHeight = value;
				UpdateChart();
				OnPropertyChanged( "TrunkHeight" );
			}
		}
		
		/// <summary>
		/// Gets or sets the minimum height allowed for the bar. This value is independent of X and Z scaling.Specified in pixels.
		/// </summary>
		public int MinHeight
		{
			get
			{
				return m_iMinHeight;
			}

			set
			{
				m_iMinHeight = value;
				UpdateChart();
				OnPropertyChanged( "MinHeight" );
			}
		}
		#endregion
	}
}
