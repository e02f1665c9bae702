/*
 * Defines an abstract layout component that owns a title and a label child and passes each layout
 * operation on to both of them. The operations are setting defaults, loading from XML, writing to
 * XML, registering regions and disposal. When loading, each child is looked up by a fixed element
 * name. A LoadMode attribute on that element replaces the mode passed down from the parent. If the
 * element is absent, the child is reset to defaults only in Override or Delete mode.
 */
using System;

using System.Windows.Controls;

using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public abstract class AxisDecoration : BaseLayoutComponent
	{
		protected TextBlock						m_Title;
		protected Label							m_Label;

		public
			AxisDecoration( ChartControl aoChartControl, BaseLayoutComponent aoParent )
			:
			base( aoChartControl, aoParent )
		{
			m_Title								= new TextBlock( m_ChartControl, this, "Title" );
			m_Label								= new Label( m_ChartControl, this );
		}

		public override void
			SetDefaults()
		{
			m_Title.SetDefaults();
			m_Label.SetDefaults();
		}

		public override void
			SetLayoutProperties( XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode )
		{

			// Only the first direct child named Title is read. A LoadMode name that is not a
			// member of XmlLoadMode makes Enum.Parse throw, which stops the load before the label
			// is reached.
			XmlElement loTitleElement				= (XmlElement)axLayoutElement.SelectSingleNode( "Title" );
			XmlLoadMode loTitleLoadMode;

			if ( loTitleElement != null )
			{
				if ( loTitleElement.HasAttribute( ChartControl.XmlLoadModeAttribute ) )
				{
					loTitleLoadMode				= (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loTitleElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) );
				}
				else
				{
					loTitleLoadMode				= aeXmlLoadMode;
				}

				m_Title.SetLayoutProperties( loTitleElement, loTitleLoadMode );
			}
			else if ( ( aeXmlLoadMode == XmlLoadMode.Override ) ||
					  ( aeXmlLoadMode == XmlLoadMode.Delete ) )
			{
				// With no Title element, Override and Delete reset the title, while every other
				// mode keeps whatever the title already held.
				m_Title.SetDefaults();
			}

			// The label follows the same rules as the title, with its own optional LoadMode,
			// independent of the mode the title used.
			XmlElement loLabelElement				= (XmlElement)axLayoutElement.SelectSingleNode( "Label" );
			XmlLoadMode loLabelLoadMode;

			if ( loLabelElement != null )
			{
				if ( loLabelElement.HasAttribute( ChartControl.XmlLoadModeAttribute ) )
				{
					loLabelLoadMode				= (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loLabelElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) );
				}
				else
				{
					loLabelLoadMode				= aeXmlLoadMode;
				}

				m_Label.SetLayoutProperties( loLabelElement, loLabelLoadMode );
			}
			else if ( ( aeXmlLoadMode == XmlLoadMode.Override ) ||
					  ( aeXmlLoadMode == XmlLoadMode.Delete ) )
			{
				m_Label.SetDefaults();
			}
		}

		public override XmlElement
			AppendLayoutElement( XmlNode axParent )
		{
			// Children are written only when the base call produced an element, and they are
			// nested inside it in the order Title, then Label.
			XmlElement loElement					= base.AppendLayoutElement( axParent );

			if ( loElement != null )
			{
				m_Title.AppendLayoutElement( loElement );
				m_Label.AppendLayoutElement( loElement );
			}

			return loElement;
		}

		internal override void
			AddRegion( Regions.BaseChartRegion aoRegion )
		{
			// A region already registered here is skipped, so calling this twice with the same
			// region does not reach the children a second time.
			if ( !m_Regions.ContainsKey( aoRegion ) )
			{
				base.AddRegion( aoRegion );
				m_Title.AddRegion( aoRegion );
				m_Label.AddRegion( aoRegion );
			}
		}

		public override void
			Dispose()
		{
			// The base is disposed before the two children.
			base.Dispose();
			m_Title.Dispose();
			m_Label.Dispose();
		}

		public TextBlock
			Title
		{
			get
			{
				return m_Title;
			}
		}

		public Label
			Label
		{
			get
			{
				return m_Label;
			}
		}
	}
}
