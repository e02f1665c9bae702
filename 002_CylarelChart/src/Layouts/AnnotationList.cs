#region Using directives

using System;
using System.Xml;
using System.Collections.Generic;
using System.Collections;
using System.Windows;


#endregion

namespace Cylarel.Chart.Layouts
{
	/// <summary>
	/// Represents a collection of Annotation layout components, which are used to configure the annotations.
	/// </summary>
    public class AnnotationList : BaseLayoutComponent, IEnumerable<Annotation>, Cylarel.TreeView.IChildEnumerator
    {

        /// <summary>
        /// Internal storage of list of annotation layout components.
        /// </summary>
        List<Annotation> m_AnnotationList;

        /// <summary>
        /// Initializes a new instance of the AnnotationList class.
        /// </summary>
        /// <param name="aoChartControl">Reference to main chart control. </param>
        /// <param name="aoParent">Parent layout component. </param>
        public AnnotationList(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
		{
			m_AnnotationList = new List< Annotation >();
		}

		#region BaseLayoutComponent overrides

		/// <summary>
		/// Set default list of annotation layout components.
		/// </summary>
		public override void SetDefaults()
		{
			// Unlike Clear in LightingList, the annotations are not disposed here; they are only
			// removed from the list.
			m_AnnotationList.Clear();
		}

		#region XMLSerialization/Deserialization methods
		
		/// <summary>
		/// The name of the XML element used when serializing this layout component. 
		/// </summary>
		internal override string XmlElementName
		{
			get
			{
				return "AnnotationList";
			}
		}

		/// <summary>
		/// Writes the properties of this layout component to the given document element.
		/// </summary>
        /// <param name="axLayoutElement">Document element.</param>
		public override void GetLayoutProperties(XmlElement axLayoutElement)
		{
		}

		/// <summary>
		/// Sets the properties of this layout component to the values specified in the given XML element.
		/// </summary>
        /// <param name="axLayoutElement">XML element from which properties are applied.</param>
		/// <param name="aeXmlLoadMode">
        /// How this XML should be loaded. <see cref="Cylarel.Chart.XmlLoadMode"/>
		/// </param>
		public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
		{
			// Override mode starts from an empty list, so every Annotation element in the XML
			// becomes a fresh annotation; in other modes existing annotations are updated in
			// place.
			if( aeXmlLoadMode == XmlLoadMode.Override )
			{
				foreach(Annotation loOldAnnotation in m_AnnotationList)
					loOldAnnotation.Dispose();
				m_AnnotationList.Clear();

			}

			XmlNodeList loList = axLayoutElement.SelectNodes("Annotation");
			int liAnnotationIdx = 0;

			Annotation loAnnotation;
			// XML elements are matched to existing annotations by position. Example: with 1
			// annotation in Overload mode and 3 Annotation elements, only the first element is
			// applied.
			foreach(XmlElement loAnnotationElement in loList)
			{
				// New annotations are only created in Override mode, so other modes never change
				// the number of annotations.
				if( liAnnotationIdx >= m_AnnotationList.Count && aeXmlLoadMode == XmlLoadMode.Override)
				{
					loAnnotation = new Annotation(m_ChartControl, this);
					PassRegionsToChild( loAnnotation );
					m_AnnotationList.Add(loAnnotation);
				}

				if( liAnnotationIdx < m_AnnotationList.Count )
				{
					// A per-element load mode overrides the list mode for that annotation only; an
					// unknown mode name makes Enum.Parse throw and stops the load part way
					// through.
					XmlLoadMode loChildXmlLoadMode = loAnnotationElement.HasAttribute( "Cylarel.Chart.LoadMode" ) ? (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loAnnotationElement.GetAttribute( "Cylarel.Chart.LoadMode" ) ) : aeXmlLoadMode;

					loAnnotation = m_AnnotationList[liAnnotationIdx];
					loAnnotation.SetLayoutProperties( loAnnotationElement, loChildXmlLoadMode );

				}
				
				liAnnotationIdx++;
			}
		}

		/// <summary>
		/// Writes the list element first and then one child element per annotation in list order,
		/// which is the order SetLayoutProperties uses to match them back by position.
		/// </summary>
		public override XmlElement AppendLayoutElement(XmlNode axParent)
		{
			XmlElement loLayoutElement = base.AppendLayoutElement(axParent);

			if( loLayoutElement != null )
			{
				foreach(Annotation loAnnotation in m_AnnotationList)
				{
					loAnnotation.AppendLayoutElement(loLayoutElement);
				}
			}

			return loLayoutElement;
		}

		#endregion XMLSerialization/Deserialization methods

	    /// <summary>
	    /// Updates the Chart Object Area of the given chart region.
	    /// </summary>
        /// <param name="aoRegion">The chart region to be added.</param>
        internal override void AddRegion(Cylarel.Chart.Regions.BaseChartRegion aoRegion)
		{
			// The region is passed to the annotations only the first time it is added, so repeated
			// calls do not register it again.
			if(!m_Regions.ContainsKey(aoRegion))
			{
				base.AddRegion( aoRegion );
				foreach(Annotation loAnnotation in m_AnnotationList)
				{
					loAnnotation.AddRegion( aoRegion );
				}
			}
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Each annotation is disposed before the list is emptied, so they must not be used after
		/// the list is disposed.
		/// </summary>
		public override void Dispose()
		{
            base.Dispose();
            foreach (Annotation loAnnotation in m_AnnotationList)
            {
                loAnnotation.Dispose();
            }
			m_AnnotationList.Clear();
		}
		#endregion

		#region Public Instance Methods
		#region Annotation specific methods

		/// <summary>
		/// Creates a new annotation layout component with the specified annotation properties (location, shape will be drawn on the chart). 
		/// Depending on the creation mode, the position of the annotation is specified in pixels (coordinates) from the top right corner 
		/// of the control.
		/// </summary>
        /// <param name="aeLocationType">Location type by which annotation location is assigned. <see cref="Cylarel.Chart.Layouts.LocationType"/></param>
		/// <param name="aoLocation">The (x, y) coordinate of the annotation</param>
		/// <param name="aoShapeType">The Shape of the annotation. <see cref="Cylarel.Chart.Layouts.ShapeType"/></param>
		/// <param name="adRadiusX">The X radius of the text annotation shape.</param>
		/// <param name="adRadiusY">The Y radius of the text annotation shape.</param>
		/// <param name="asText">Text to be displayed on the annotation.</param>
		/// <returns>A reference to the new annotation component.</returns>
		public Annotation AddAnnotation(LocationType aeLocationType, Point aoLocation, ShapeType aoShapeType, double adRadiusX, double adRadiusY, string asText)
		{
			// Remembers whether layout was already suspended by the caller, so only a suspension
			// started here is resumed here.
			bool lbLayoutSuspended = false;
			if( m_ChartControl != null )
			{
				lbLayoutSuspended = m_ChartControl.LayoutSuspended;

				m_ChartControl.SuspendChartLayout();
			}

			Annotation loAnnotation = new Annotation(m_ChartControl, this);

			// The location type is set before the coordinates, so X and Y are assigned with the
			// intended location type already in place.
			loAnnotation.Location.LocationType = aeLocationType;

			loAnnotation.Location.X = aoLocation.X;
			loAnnotation.Location.Y = aoLocation.Y;

			loAnnotation.ShapeDefinition.ShapeType = aoShapeType;
			loAnnotation.ShapeDefinition.RadiusX = adRadiusX;
			loAnnotation.ShapeDefinition.RadiusY = adRadiusY;
			loAnnotation.Text = asText;

			// The new annotation gets the regions this list already has, so it belongs to regions
			// added before it.
			PassRegionsToChild( loAnnotation );

			m_AnnotationList.Add(loAnnotation);
			
			// Here the chart is updated while layout is still suspended and then resumed with
			// true, unlike AddLighting, which resumes with false before updating.
			UpdateChart();

			if( m_ChartControl != null && !lbLayoutSuspended )
			{
				m_ChartControl.ResumeChartLayout(true);
			}

			return loAnnotation;
		}
		#endregion
		#region General methods

        /// <summary>
        /// Removes all annotations.
        /// </summary>
        public void Clear()
		{
			// Annotations removed here are not disposed.
			m_AnnotationList.Clear();
		}
		#endregion
		#endregion

		#region Public Instance Properties
		#region Indexer

        /// <summary>
        /// Gets annotation by index in layout annotations list.
        /// </summary>
        /// <param name="aiAnnotationIdx">Index in annotations list.</param>
        /// <returns>The annotation at a given position.</returns>
        public Annotation this [int aiAnnotationIdx]
		{
			get
			{
				return m_AnnotationList[aiAnnotationIdx];
			}
		}
		#endregion
		#region General properties

        /// <summary>
        /// Removes annotation list element at given position.
        /// </summary>
        /// <param name="aiIndex">Annotation index in annotation list.</param>
        /// <remarks>
        /// To remove the annotation by reference use <see cref="RemoveAnnotation(Layouts.Annotation)"/>
        /// </remarks>
        public void RemoveAnnotation(int aiIndex)
		{
			// Out of range indexes, including negative ones, are ignored without an exception and
			// without a redraw.
			if( aiIndex > -1 && aiIndex < m_AnnotationList.Count )
			{
				m_AnnotationList.RemoveAt( aiIndex );
				
				UpdateChart();
			}
		}
		
		
   
        /// <summary>
        /// Removes given annotation from annotations list. 
        /// </summary>
        /// <param name="aoAnnotation">
        /// Annotation to be removed.
        /// Note that the methods require a reference to a Annotation layout component, not an index.
        /// </param>
        public void RemoveAnnotation(Annotation aoAnnotation)
		{
			// The chart is redrawn only when the annotation was actually in the list; the removed
			// annotation is not disposed.
			if ( m_AnnotationList.Contains ( aoAnnotation ) )
			{
				m_AnnotationList.Remove( aoAnnotation );
				UpdateChart();
			}

		}

		/// <summary>
		/// Gets the number of annotations.
		/// </summary>
		public int Count
		{
			get
			{
				return m_AnnotationList.Count;
			}
		}
		#endregion
        #endregion

        /// <summary>
        /// The annotations, which the layout tree (ObjectPropertyTreeView) shows as child nodes.
        /// </summary>
        public IList GetChildList()
        {
            return m_AnnotationList;
        }

        #region IEnumerable<Annotation> Members

        /// <summary>
        /// Returns an enumerator that iterates through all Annotation layout components.
        /// </summary>
        /// <returns> An enumerator that iterates through all Annotation layout components. </returns>
        public IEnumerator<Annotation> GetEnumerator()
        {
            return m_AnnotationList.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_AnnotationList.GetEnumerator();
        }
        #endregion
    }
}
