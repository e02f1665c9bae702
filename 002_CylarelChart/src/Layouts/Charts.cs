/*
 * Holds the top-level layout: a control layout, a component layout and an ordered list of Chart
 * children. The list is kept non-empty. The constructor adds a first chart, and both
 * SetLayoutProperties and RemoveChart add a fresh one whenever the list ends up empty. When
 * loading from XML, the two layouts are matched by element name. Chart elements are matched to
 * charts by position, and removals requested with Delete are applied only after every element has
 * been visited. The integer indexer creates a chart when asked past the end, which loading relies
 * on to grow the list.
 */
using System;
using System.Collections.Generic;

using System.Windows.Controls;

using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class Charts : BaseLayoutComponent, IEnumerable<Chart>
	{
		/// <summary>
		/// Colour and font the older Style elements start from.
		/// </summary>
		public static readonly System.Drawing.Color	TransparentColor	= System.Drawing.Color.Transparent;
		public static readonly System.Drawing.Font	DefaultFont			= new System.Drawing.Font( "Arial", 10 );

		private ControlLayout					m_ControlLayout;
		private ComponentLayout					m_ComponentLayout;
		/// <summary>
		/// List position is the key used to pair charts with Chart elements in XML, and charts are
		/// written back in this same order.
		/// </summary>
		private List<Chart>						m_ChartList;

		public
			Charts( ChartControl aoChartControl, BaseLayoutComponent aoParent )
			:
			base( aoChartControl, aoParent )
		{
			m_ControlLayout						= new ControlLayout( aoChartControl, this );
			m_ComponentLayout					= new ComponentLayout( aoChartControl, this );
			m_ChartList							= new List<Chart>();

			// Guarantees that this[0] refers to an existing chart from the start, so
			// SetLayoutProperties can read the element name from it.
			AddChart();
		}

		public override void
			SetDefaults()
		{
			m_ControlLayout.SetDefaults();
			m_ComponentLayout.SetDefaults();

			foreach ( Chart loChart in m_ChartList )
			{
				loChart.SetDefaults();
			}
		}

		internal override string
			XmlElementName
		{
			get
			{
				return "Charts";
			}
		}

		public override void
			GetLayoutProperties( XmlElement axLayoutElement )
		{
		}

		public override void
			SetLayoutProperties( XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode )
		{
			XmlLoadMode loMode;

			// Set Control Layout
			XmlElement loControlLayoutElement		= (XmlElement)axLayoutElement.SelectSingleNode( m_ControlLayout.XmlElementName );
			if ( loControlLayoutElement != null )
			{
				if ( loControlLayoutElement.HasAttribute( ChartControl.XmlLoadModeAttribute ) )
				{
					loMode							= (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loControlLayoutElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) );
				}
				else
				{
					loMode							= aeXmlLoadMode;
				}

				// In Delete mode the control layout is first reset to defaults, and then the
				// element is still applied with Delete mode.
				if ( loMode == XmlLoadMode.Delete )
				{
					m_ControlLayout.SetDefaults();
				}

				m_ControlLayout.SetLayoutProperties( loControlLayoutElement, loMode );
			}

			// The older component layout (frame, titles and footers) is read the same way.
			XmlElement loComponentLayoutElement		= (XmlElement)axLayoutElement.SelectSingleNode( m_ComponentLayout.XmlElementName );
			if ( loComponentLayoutElement != null )
			{
				loMode								= loComponentLayoutElement.HasAttribute( ChartControl.XmlLoadModeAttribute )
													? (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loComponentLayoutElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) )
													: aeXmlLoadMode;
				// Unlike the control layout, no reset happens here for Delete; the mode is passed
				// straight on.
				m_ComponentLayout.SetLayoutProperties( loComponentLayoutElement, loMode );
			}

			// Set Chart Layout Configurations
			Chart loChartTemplate					= this[0];
			XmlNodeList loChartGroup				= axLayoutElement.SelectNodes( loChartTemplate.XmlElementName );
			List<Chart> loChartListToRemove			= new List<Chart>();

			for ( int liChartIndex = 0; liChartIndex < loChartGroup.Count; liChartIndex++ )
			{
				XmlElement loChartLayoutElement			= (XmlElement)loChartGroup[liChartIndex];

				if ( loChartLayoutElement.HasAttribute( ChartControl.XmlLoadModeAttribute ) )
				{
					loMode								= (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loChartLayoutElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) );
				}
				else
				{
					loMode								= aeXmlLoadMode;
				}

				// Parent Chart Layout must first exist before Child Chart Layout can be applied
				if ( ( liChartIndex < Count ) ||
					 ( loMode == XmlLoadMode.Override ) ||
					 ( loMode == XmlLoadMode.Delete ) )
				{
					// When liChartIndex equals Count, the indexer appends a chart and returns it.
					// If an earlier element was skipped, the appended chart lands at Count rather
					// than at liChartIndex.
					loChartTemplate							= this[liChartIndex];

					if ( loMode != XmlLoadMode.Delete )
					{
						loChartTemplate.SetLayoutProperties( loChartLayoutElement, loMode );
					}
					else
					{
						// Charts are collected instead of removed, so later indexes still line up
						// with XML element positions during the loop.
						loChartListToRemove.Add( loChartTemplate );
					}
				}
			}

			// Actually remove the Chart Layout
			foreach ( Chart loChart in loChartListToRemove )
			{
				m_ChartList.Remove( loChart );
			}
			loChartListToRemove.Clear();


			// When every chart was deleted, a default chart is added so the non-empty invariant
			// holds.
			if ( m_ChartList.Count == 0 )
			{
				AddChart();
			}
		}

		public override XmlElement
			AppendLayoutElement( XmlNode axParent )
		{
			XmlElement loElement					= base.AppendLayoutElement( axParent );

			if ( loElement != null )
			{
				m_ControlLayout.AppendLayoutElement( loElement );
				m_ComponentLayout.AppendLayoutElement( loElement );

				foreach ( Chart loChart in m_ChartList )
				{
					loChart.AppendLayoutElement( loElement );
				}
			}

			return loElement;
		}

		internal override void
			AddRegion( Regions.BaseChartRegion aoRegion )
		{
			if ( !m_Regions.ContainsKey( aoRegion ) )
			{
				base.AddRegion( aoRegion );

				foreach ( Chart loChart in m_ChartList )
				{
					loChart.AddRegion( aoRegion );
				}
			}
		}

		public override void
			Dispose()
		{
			base.Dispose();

			m_ControlLayout.Dispose();
			m_ComponentLayout.Dispose();

			foreach ( Chart loChart in m_ChartList )
			{
				loChart.Dispose();
			}
		}

		public Chart
			AddChart()
		{
			Chart loChart = new Chart( m_ChartControl, this );

			// AddRegion's loop only reaches charts already in the list, and this call is made for
			// the new chart before it joins.
			PassRegionsToChild( loChart );

			m_ChartList.Add( loChart );

			// The name uses the new index padded to two digits, so the third chart is Chart_02 and
			// the hundred-and-first is Chart_100. After a removal, a new chart can share a name
			// with an existing one.
			loChart.Name = String.Format( "Chart_{0:00}", m_ChartList.Count - 1 );

			return loChart;
		}

		public ControlLayout
			ControlLayout
		{
			get
			{
				return m_ControlLayout;
			}
		}

		public ComponentLayout
			ComponentLayout
		{
			get
			{
				return m_ComponentLayout;
			}
		}

		public Chart
			this[int aiChartIndex]
		{
			get
			{
				Chart loChart;

				// Any index past the end adds exactly one chart. With 2 charts, this[5] returns a
				// new chart at index 2, not at index 5.
				if ( aiChartIndex > m_ChartList.Count - 1 )
				{
					loChart = AddChart();
				}
				else
				{
					loChart = m_ChartList[aiChartIndex];
				}

				return loChart;
			}
		}

		public Chart
			this[string asChartName]
		{
			get
			{
				// Returns null when no chart has the name; with duplicate names, the earliest in
				// the list wins.
				Chart loChart = null;

				foreach ( Chart loCurrentChart in m_ChartList )
				{
					if ( loCurrentChart.Name == asChartName )
					{
						loChart = loCurrentChart;
						break;
					}
				}

				return loChart;
			}
		}

		public void
			RemoveChart( int aiChartIndex )
		{
			// Indexes at or past Count are ignored, while a negative index makes the list access
			// throw.
			if ( aiChartIndex < m_ChartList.Count )
			{
				Chart loChart	= m_ChartList[aiChartIndex];

				loChart.Dispose();
				m_ChartList.RemoveAt( aiChartIndex );
			}

			// Removing the only chart leaves a fresh default chart, again named Chart_00.
			if ( m_ChartList.Count == 0 )
			{
				AddChart();
			}
		}

		public bool
			ContainsChart( Chart aoChart )
		{
			return m_ChartList.Contains( aoChart );
		}

		public int
			Count
		{
			get
			{
				return m_ChartList.Count;
			}
		}

		#region IEnumerable<Chart> Members

		public IEnumerator<Chart>
			GetEnumerator()
		{
			return m_ChartList.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator
			System.Collections.IEnumerable.GetEnumerator()
		{
			return m_ChartList.GetEnumerator();
		}

		#endregion
	}
}
