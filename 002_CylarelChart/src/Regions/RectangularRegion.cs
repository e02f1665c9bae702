/*
 * Regions with a fixed rectangular size and a backing bitmap. SetSize rebuilds the hit region and
 * keeps the bitmap in step with the size. When the size changes, it also marks every child not
 * ready.
 */
namespace Cylarel.Chart.Regions
{
	using System;
	using System.Drawing;
	using Cylarel.Chart.Licensing;
	using Cylarel.Chart.Layouts;

	/// <summary>
	/// Represents regions with static size.
	/// </summary>
	internal class RectangularRegion
		: BaseChartRegion
	{
		protected Size m_Size;

		public RectangularRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Size aoSize)
			: base(aoLicense, aoChart)
		{
			SetSize(aoSize);
		}

		protected void SetSize(Size aoSize)
		{
			if (m_Region != null)
			{
				m_Region.Dispose();
				m_Region = null;
			}
			// The region is rebuilt on every call, even when the size is unchanged.
			m_Region = new Region(new Rectangle(new Point(0, 0), aoSize));
			if (m_Size != aoSize)
			{
				m_Size = aoSize;
				// Location is reassigned so its setter runs again with the new size.
				this.Location = this.Location;
				//
				// Reset(copy) bitmap region.
				//
				if (m_RegionBitmap != null && m_Size.Width > 0 && 
					m_Size.Height > 0)
				{
					Bitmap oBitmap = m_RegionBitmap;
					// Building from the old bitmap scales its content to the new size. Zero or
					// negative sizes leave the bitmap as it is.
					m_RegionBitmap = new Bitmap(m_RegionBitmap, m_Size);
					oBitmap.Dispose();
					oBitmap = null;

					GC.Collect();
				}
				else if (m_Size.Width > 0 && m_Size.Height > 0)
				{
					m_RegionBitmap = new Bitmap(m_Size.Width, m_Size.Height);
				}

				foreach (IChartRegion child in m_ChildRegions.Keys)
				{
					child.IsReady = false;
				}
			}
			else if (m_RegionBitmap == null && m_Size.Width > 0 && 
				m_Size.Height > 0)
			{
				m_RegionBitmap = new Bitmap(m_Size.Width, m_Size.Height);
			}
			//
			// Reset graphics for undostate property changes.
			//
			if (m_RegionGraphics != null)
			{
				// The cached Graphics is dropped so it is not reused after the bitmap has been
				// replaced.
				m_RegionGraphics.Dispose();
				m_RegionGraphics = null;
			}
		}

		public virtual Size Size
		{
			set
			{
				SetSize(value);
			}
			get
			{
				return m_Size;
			}
		}

		/// <summary>
		/// Draws nothing, and subclasses override it.
		/// </summary>
		public override void Prepare()
		{
		}
	}
}
