/*
 * Makes the tooltip-bearing decoration concrete, read and written under a Values element, with its
 * defaults coming entirely from the base chain.
 */
using System.Xml;

namespace Cylarel.Chart.Layouts
{
	public class Values : DimensionDecoration 
	{
		public
			Values( ChartControl aoChartControl, BaseLayoutComponent aoParent )
			:
			base( aoChartControl, aoParent )
		{
		}

		public override void
			SetDefaults()
		{
			base.SetDefaults();

		}

		internal override string
			XmlElementName
		{
			get
			{
				return "Values";
			}
		}

		public override void
			GetLayoutProperties( XmlElement axLayoutElement )
		{
		}
	}
}
