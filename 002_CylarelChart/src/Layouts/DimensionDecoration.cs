/*
 * Extends the title-and-label decoration with a tooltip child. Each operation first runs the
 * inherited version and then applies the same step to the tooltip. It follows the same XML load
 * rules: an optional per-element LoadMode, and a reset to defaults on a missing element only in
 * Override or Delete mode. When writing, the tooltip element is placed after Title and Label.
 */
using System;

using System.Windows.Controls;

using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public abstract class DimensionDecoration : AxisDecoration
	{
		protected Tooltip						m_Tooltip;

		public
			DimensionDecoration( ChartControl aoChartControl, BaseLayoutComponent aoParent )
			:
			base( aoChartControl, aoParent )
		{
			m_Tooltip							= new Tooltip( m_ChartControl, this );
		}

		public override void
			SetDefaults()
		{
			base.SetDefaults();

			m_Tooltip.SetDefaults();
		}

		public override void
			SetLayoutProperties( XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode )
		{
			// Title and Label are loaded first, so a malformed LoadMode on either of them throws
			// before the tooltip is touched.
			base.SetLayoutProperties( axLayoutElement, aeXmlLoadMode );

			XmlElement loTooltipElement				= (XmlElement)axLayoutElement.SelectSingleNode( "Tooltip" );
			XmlLoadMode loTooltipLoadMode;

			if ( loTooltipElement != null )
			{
				if ( loTooltipElement.HasAttribute( ChartControl.XmlLoadModeAttribute ) )
				{
					loTooltipLoadMode			= (XmlLoadMode)Enum.Parse( typeof( XmlLoadMode ), loTooltipElement.GetAttribute( ChartControl.XmlLoadModeAttribute ) );
				}
				else
				{
					loTooltipLoadMode			= aeXmlLoadMode;
				}

				m_Tooltip.SetLayoutProperties( loTooltipElement, loTooltipLoadMode );
			}
			else if ( ( aeXmlLoadMode == XmlLoadMode.Override ) ||
					  ( aeXmlLoadMode == XmlLoadMode.Delete ) )
			{
				// A missing Tooltip element leaves the tooltip unchanged in every mode except
				// Override and Delete.
				m_Tooltip.SetDefaults();
			}

		}

		public override XmlElement
			AppendLayoutElement( XmlNode axParent )
		{
			XmlElement loElement					= base.AppendLayoutElement( axParent );

			if ( loElement != null )
			{
				m_Tooltip.AppendLayoutElement( loElement );
			}

			return loElement;
		}

		internal override void
			AddRegion( Regions.BaseChartRegion aoRegion )
		{
			// The base call repeats this check but still passes, since the region is not yet
			// registered at that point.
			if ( !m_Regions.ContainsKey( aoRegion ) )
			{
				base.AddRegion( aoRegion );
				m_Tooltip.AddRegion( aoRegion );
			}
		}

		public override void
			Dispose()
		{
			base.Dispose();
			m_Tooltip.Dispose();
		}

		public Tooltip
			Tooltip
		{
			get
			{
				return m_Tooltip;
			}
		}
	}
}
