#region Using directives

using System;
using System.Xml;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Media.Media3D;
using System.Windows.Media;


#endregion

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents the Light Source layout component, which is used to configure the light source that affects 3D charts.
	/// </summary>
	/// <example>
	/// <code lang="CS">
	///  ComplexChart1.LayoutLightingList.Clear();
	///  ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, new Vector3D(2500, 9000, -5000));
	///  ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, new Vector3D(-5000, 7000, -1700));
	///  ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, new Vector3D(4000, -8000, 0));
	///  ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Color.FromArgb(64, 0, 0, 0), new Vector3D(15000, 10000, 0));
	/// </code>
	/// <code lang="VB">
	/// Me.ComplexChart1.LayoutLightingList.Clear()
	/// Me.ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, New Vector3D(2500, 9000, -5000))
	///	Me.ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, New System.Windows.Media.Media3D.Vector3D(-5000, 7000, -1700))
	///	Me.ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Colors.Black, New System.Windows.Media.Media3D.Vector3D(4000, -8000, CType(0, Double)))
	///	Me.ComplexChart1.LayoutLightingList.AddLighting(System.Windows.Media.Color.FromArgb(64, 0, 0, 0), New System.Windows.Media.Media3D.Vector3D(15000, 10000, CType(0, Double)))
	/// </code>
	/// </example>
	public class LightingList : BaseLayoutComponent, IEnumerable< Lighting >
	{

		/// <summary>
		/// Internal storage of list of Light source layout components.
		/// </summary>
		List< Lighting > m_LightingList;

        /// <summary>
        /// Initializes a new instance of the LightingList class.
        /// </summary>
        /// <param name="aoChartControl">Reference to main chart control. </param>
        /// <param name="aoParent">Parent layout component. </param>
        public LightingList(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
		{
			m_LightingList = new List< Lighting >();
		}

		#region BaseLayoutComponent overrides
		
		/// <summary>
		/// Set the default properties, by default clear the list.
		/// </summary>
		public override void SetDefaults()
		{
			Clear();
		}
		#region XMLSerialization/Deserialization methods

		/// <summary>
		/// The name of the XML element used when serializing this layout component. 
		/// </summary>
		internal override string XmlElementName
		{
			get
			{
				return "Lightings";
			}
		}

		/// <summary>
		/// Writes the properties of this layout component to the given XML element.
		/// </summary>
		/// <param name="axLayoutElement">Layout element in XML format.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
		
		}

        /// <summary>
        ///  Sets the properties of this layout component to the values specified in the given XML element.
        /// </summary> 
        /// <param name="axLayoutElement">Layout element in XML format. </param>
        /// <param name="aeXmlLoadMode">
        /// How this XML should be loaded. <see cref="Cylarel.Chart.XmlLoadMode"/>
        /// </param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Override mode starts from an empty list, so every Lighting element in the XML
			// becomes a fresh light source; in other modes the existing light sources are kept and
			// updated in place.
			if( aeXmlLoadMode == XmlLoadMode.Override )
			{
				Clear();
			}

			XmlNodeList loList = axLayoutElement.SelectNodes("Lighting");
			int liLightingIdx = 0;

			Lighting loLighting;
			// XML elements are matched to existing light sources by position. Example: with 2
			// light sources in Overload mode and 3 Lighting elements, the first two update the
			// existing ones and the third is skipped.
			foreach(XmlElement loLightingElement in loList)
			{
				// New light sources are only created in Override mode, so Overload and other modes
				// never grow the list beyond its current size.
				if( liLightingIdx >= m_LightingList.Count && aeXmlLoadMode == XmlLoadMode.Override)
				{
					loLighting = new Lighting(m_ChartControl, this);
					m_LightingList.Add(loLighting);
					PassRegionsToChild( loLighting );
				}

				if( liLightingIdx < m_LightingList.Count )
				{
					// A child element may carry its own load mode, which overrides the mode passed
					// to the list for that one light source. An unknown mode name makes Enum.Parse
					// throw and stops the load part way through.
					XmlLoadMode loChildXmlLoadMode = loLightingElement.HasAttribute( "Cylarel.Chart.LoadMode" ) ? (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loLightingElement.GetAttribute( "Cylarel.Chart.LoadMode" ) ) : aeXmlLoadMode;

					loLighting = m_LightingList[liLightingIdx];
					loLighting.SetLayoutProperties( loLightingElement, loChildXmlLoadMode );
				}
				
				liLightingIdx++;
			}
		}

        /// <summary>
        /// Serializes this layout component and all its attributes as an XML element in a given parent XML element.
        /// </summary>
        /// <param name="axParent">XML parent element.</param>
        /// <returns>Returns the appended element. </returns>
        public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			XmlElement loLayoutElement = base.AppendLayoutElement(axParent);
			// Children are written only when the base call produced an element; a null result is
			// returned as is and nothing is appended.
			if( loLayoutElement != null )
			{
				foreach(Lighting loLighting in m_LightingList)
				{
					loLighting.AppendLayoutElement(loLayoutElement);
				}
			}

			return loLayoutElement;
		}
		#endregion



	    /// <summary>
	    /// Updates the Chart Object Area of the given chart region.
	    /// </summary>
        /// <param name="aoRegion">The chart region to be added.</param>
        internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion)
		{
			// The region is passed to the children only the first time it is added, so repeated
			// calls do not register it with each light source again.
			if(!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion( aoRegion );

				foreach(Lighting loLighting in m_LightingList)
				{
					loLighting.AddRegion( aoRegion );
				}
			}
		}
		#endregion
		#region IDisposable implementation

		/// <summary>
		/// Disposes all the contained objects.
		/// </summary>
		public override void Dispose()
		{
			// Clear disposes every light source, so after Dispose the list is empty and its former
			// items must not be reused.
			base.Dispose();
			Clear();
		}
		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Creates a new Light Source layout component with the specified RGB color and direction
		/// and adds it to the list.
		/// </summary>
		/// <param name="aoColor">The Color of the new Light Source layout component. </param>
		/// <param name="avDirection">The Direction of the new Light Source layout component. </param>
		/// <returns>The created layout component.</returns>
		public Lighting AddLighting(Color aoColor, Vector3D avDirection)
		{
			// Remembers whether layout was already suspended by the caller, so only a suspension
			// started here is resumed here and an outer suspension stays in effect.
			bool lbLayoutSuspended = false;
			if( m_ChartControl != null )
			{
				lbLayoutSuspended = m_ChartControl.LayoutSuspended;
				m_ChartControl.SuspendChartLayout();
			}

            Lighting loLighting = new Lighting(m_ChartControl, this);
			loLighting.Color = aoColor;
			loLighting.Direction = avDirection;

			m_LightingList.Add(loLighting);
			// The new light source gets the regions this list already has, otherwise it would not
			// be part of regions added before it.
			PassRegionsToChild( loLighting );

			// Layout is resumed before the chart update, so the redraw sees the new light source.
			if( m_ChartControl != null && !lbLayoutSuspended )
			{
				m_ChartControl.ResumeChartLayout(false);
			}

			UpdateChart();

			return loLighting;
		}

        /// <summary>
        /// Removes all associated light sources.
        /// </summary>
        public void Clear()
		{
			// Each light source is disposed before the list is emptied; removed items are not
			// reusable.
			foreach(Lighting loLighting in m_LightingList)
			{
				loLighting.Dispose();
			}

			m_LightingList.Clear();
		}
		#endregion

		#region Public Instance Properties

        /// <summary>
        /// Gets Light Source layout component by index in light sources list.
        /// </summary>
        /// <param name="aiLightingIdx">Index in light sources list.</param>
        /// <returns>The Light Source layout component at a given position.</returns>
        public Lighting this[int aiLightingIdx]
		{
			get
			{
				return m_LightingList[aiLightingIdx];
			}
		}

        /// <summary>
        /// Removes given light souce from light sources list.
        /// </summary>
        /// <param name="aoLighting">
        /// Light source layout component to be removed.
        /// Note that the methods require a reference to a Light Source layout component, not an index.
        /// </param>
        public void RemoveLighting(Lighting aoLighting)
		{
			// The light source is disposed and the chart redrawn even when it was not in the list.
			m_LightingList.Remove( aoLighting );

			aoLighting.Dispose();

			UpdateChart();
		}

        /// <summary>
        /// Gets the number of associated light sources.
        /// </summary>
        public int Count
		{
			get
			{
				return m_LightingList.Count;
			}
		}
		#endregion

		#region IEnumerable<Lighting> Members

        /// <summary>
        /// Returns an enumerator that iterates through all Lighting layout components.
        /// </summary>
        /// <returns> An enumerator that iterates through all Lighting layout components. </returns>
        public IEnumerator< Lighting > GetEnumerator()
		{
			return m_LightingList.GetEnumerator();
		}

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
		{
			return m_LightingList.GetEnumerator();
		}
		#endregion
	}
}
