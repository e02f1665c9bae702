/*
 * A rectangular region with square corners that draws a Band at a size set from outside through
 * RegionSize. Assigning Band moves the registration from the old band to the new one and adopts
 * the new band's fill. ContentSize is that size reduced to the fill border's inner rectangle.
 */
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Effects;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// Represents a band that is used as horizontal or vertical indicator relative to the x or y axis.
	/// </summary>
	internal class BandRegion : ShapedRegion
	{
		private static readonly ShapeDefinition m_oAreaShape;
		private Size m_oSize;
		private Band m_oBand;

		static BandRegion()
		{
			m_oAreaShape = new ShapeDefinition(null, null);
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BandRegion), new FrameworkPropertyMetadata(typeof(BandRegion)));
			m_oAreaShape.ShapeType = ShapeType.Rectangle;
			m_oAreaShape.RadiusX = 0;
			m_oAreaShape.RadiusY = 0;
		}

		/// <summary>
		/// Uses the plot area fill until a Band is assigned.
		/// </summary>
		public BandRegion(License aoLicense, Chart.Layouts.Chart aoChart)
			: base(aoLicense, aoChart, aoChart.Layout.PlotArea.Fill, m_oAreaShape)
		{

		}

		public Band Band
		{
			get
			{
				return m_oBand;
			}
			set
			{
				// A null Band detaches the region and leaves the last fill in place.
				if (m_oBand != null)
				{
					m_oBand.RemoveRegion(this);
				}
				m_oBand = value;
				if (m_oBand != null)
				{
					m_oFill = m_oBand.Fill;
					m_oBand.AddRegion(this);
				}
			}
		}

		public override Size ContentSize
		{
			get
			{
				Rect oClientRect = m_oFill.Border.GetInnerRectangle(new Rect(0, 0, m_oSize.Width, m_oSize.Height), 0, 0);
				return new Size(oClientRect.Width, oClientRect.Height);
			}
		}

		public override Size RegionSize
		{
			get
			{
				return m_oSize;
			}
			set
			{
				m_oSize = value;
			}
		}
	}
}
