/*
 * Stacks one TitleRegion per title of the chart's titles or footers, top to bottom. The
 * constructor sums the child heights to size itself, and Prepare draws each child at a running Y
 * offset.
 */
namespace Cylarel.Chart.Regions
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using Cylarel.Chart.Layouts;
	using Cylarel.Chart.Licensing;

	internal class TitlesRegion
		: RectangularRegion
	{
		public TitlesRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Size aoSize, string asTitlesName)
			: base(aoLicense, aoChart, aoSize) 
		{
			Cylarel.Chart.Layouts.Titles oTitles;
			// Any name other than "Titles" selects the footers.
			if (asTitlesName == "Titles")
			{
				oTitles = aoChart.ChartControl.Charts.ComponentLayout.Titles;
			}
			else
			{
				oTitles = aoChart.ChartControl.Charts.ComponentLayout.Footers;
			}
			
			IList<Cylarel.Chart.Layouts.Title> oTitleList = oTitles.TitleList;
			int iY = 0;
			foreach (Cylarel.Chart.Layouts.Title oTitle in oTitleList)
			{
				RectangularRegion oTitleRegion = (RectangularRegion)AppendChild(
                                                            new TitleRegion(aoLicense, aoChart, aoSize, oTitle)
                                                        );
				iY += oTitleRegion.Size.Height;
			}
			// The width stays as given, and the height is the sum of the child heights.
			this.Size = new Size(aoSize.Width, iY);
		}

		public override void Prepare()
		{
			int iY = 0;
			foreach (RectangularRegion oTitleRegion in m_ChildRegions.Keys)
			{
				if (oTitleRegion is TitleRegion)
				{
					// Children are drawn in key order, each directly below the previous one.
					oTitleRegion.Draw(new Point(0, iY));
					// Each child's bitmap is freed once it has been drawn here.
					oTitleRegion.DisposeBitmap();
					iY += oTitleRegion.Size.Height;
				}
			}
			m_bIsReady = true;
		}
	}
}
