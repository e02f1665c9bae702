/*
 * Chart regions that draw styled text. The base region holds a style and uses it to measure and
 * draw strings. The title region sizes itself to its text and draws that text aligned, and the
 * vertical variant draws the same title rotated. Sizing happens in the constructors and the Size
 * setter through SetSize, while Prepare renders into the region bitmap and sets the ready flag.
 * Title regions also build a context menu whose Align, Parameters and Delete items change or
 * remove the underlying title.
 */
namespace Cylarel.Chart.Regions
{
	using System;
	using System.Drawing;
	using Cylarel.Chart.Layouts;
	using Cylarel.Chart.Licensing;
	using Cylarel.Chart.Resources;

	internal class StyledRegion
		: FilledRegion, ICloneable
	{
		protected Layouts.Style m_Style;

		/// <summary>
		/// The style's fill, or null, goes to the base class. The style also becomes the region's
		/// layout data, which TitleRegion then replaces with the title itself.
		/// </summary>
		public StyledRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Size aoSize, Layouts.Style aoStyle)
			: base(aoLicense, aoChart, aoSize, (aoStyle != null ? aoStyle.Fill : null))
		{
			m_Style = aoStyle;
			m_RegionLayoutData = m_Style;
		}

		public Size MeasureString(string asText)
		{
			Size oSize = new Size(0, 0);
			if (m_Style != null)
			{
				// A throwaway 10x10 bitmap only supplies a Graphics for measuring. The size is
				// rounded up, so 12.3 by 15.1 becomes 13 by 16, and it stays 0 by 0 without a
				// style.
				Bitmap oBitmap = new Bitmap(10, 10);
				Graphics oGraphics = Graphics.FromImage(oBitmap);
				SizeF oTextSize = oGraphics.MeasureString(asText, m_Style.Font);
				oSize = new Size((int)Math.Ceiling(oTextSize.Width), 
					(int)Math.Ceiling(oTextSize.Height));
				oGraphics.Dispose();
				oBitmap.Dispose();
			}
			return oSize;
		}

		public override void Prepare()
		{
			base.Prepare();
			m_bIsReady = true;
		}

		/// <summary>
		/// Draws text at top left corner(using upper left region square).
		/// </summary>
		public void DrawString(Graphics aoGraphics, string asText, int aiBaseX, int aiBaseY, Size aoCellSize)
		{
			if (m_Style != null)
			{
				SolidBrush oBrush = new SolidBrush(m_Style.Color);
				SizeF oTextSize = aoGraphics.MeasureString(asText, m_Style.Font);
				// The region box is centred in the cell but never placed left of or above the base
				// point. With a cell 100 wide and a region 60 wide it starts 20 pixels in, while a
				// cell 40 wide gives the base X itself.
				Point oBitmapLocation = new Point(Math.Max(aiBaseX, 
					aiBaseX + (aoCellSize.Width - m_Size.Width) / 2), 
					Math.Max(aiBaseY, aiBaseY + (aoCellSize.Height - m_Size.Height) / 2));
				// The text is then centred inside that box, using the measured size truncated to
				// whole pixels.
				Point oLocation = new Point(oBitmapLocation.X + 
					(m_Size.Width - (int)oTextSize.Width) / 2,
					oBitmapLocation.Y + (m_Size.Height - (int)oTextSize.Height) / 2);				
				if (m_RegionBitmap != null)
				{
					aoGraphics.DrawImage(m_RegionBitmap, new Rectangle(oBitmapLocation, m_Size));
				}
				aoGraphics.DrawString(asText, m_Style.Font, oBrush, oLocation.X, 
					oLocation.Y);
				oBrush.Dispose();
			}
		}

		public Layouts.Style Style
		{
			get
			{
				return m_Style;
			}
		}

		protected override void CreateContextMenu()
		{
			//
			// Creating ContextMenu.
			//
            this.ContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.ContextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(Messages.Parameters, m_Chart.ChartControl.m_ResourceBitmaps[0], new EventHandler(ShowParameters)));
		}

		public virtual object Clone()
		{
			return new StyledRegion(m_License, m_Chart, m_Size, m_Style);
		}
	}

	/// <summary>
	/// Represents title regions.
	/// </summary>
	internal class TitleRegion
		: StyledRegion
	{
		protected Size m_TextSize;
		protected Layouts.Title m_Title;

		/// <summary>
		/// The width passed in is kept. The height becomes the measured text height, plus two
		/// border widths when there is a border, plus the shadow shift when a shadow is shown.
		/// </summary>
		public TitleRegion(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Size aoSize, Layouts.Title aoTitle)
			: base(aoLicense, aoChart, aoSize, (aoTitle != null ? aoTitle.Style : null)) 
		{
			if (aoTitle != null)
			{
				m_Title = aoTitle;
				m_TextSize = MeasureString(aoTitle.Text);
				Size oSize = new Size(m_Size.Width, m_TextSize.Height);
				if (m_Style != null && m_Style.Fill != null)
				{
					if (m_Style.Fill.Border != null)
					{
						oSize.Height += 2 * m_Style.Fill.Border.Width;
					}
					if (m_Style.Fill.ShowShadow)
					{
						oSize.Height += aoChart.ChartControl.Charts.ComponentLayout.ShadowShift;
					}
				}
				SetSize(oSize);
			}
			else
			{
				// Without a title the region collapses to zero size.
				m_TextSize = new Size(0, 0);
				Size = new Size(0, 0);
			}
			m_RegionLayoutData = aoTitle;
		}

		public override void Prepare()
		{
			base.Prepare();
			if (m_Title != null && m_RegionBitmap != null)
			{
				SolidBrush oBrush = new SolidBrush(m_Title.Style.Color);
				float fX = 0;
				float fY = 0;
				//
				// Look for border.
				//
				if (m_Style != null && m_Style.Fill != null)
				{
					// The text is centred vertically in the height left after removing the shadow
					// and both borders. A height of 30, shadow 4 and border 2 leave 22, so
					// 16-pixel text starts at Y = 2 + 3 = 5. Without a style or fill, Y stays 0.
					float fTitleHeight = m_Size.Height - (m_Style.Fill.ShowShadow ? 
						m_Chart.ChartControl.Charts.ComponentLayout.ShadowShift : 0);
					if (m_Style.Fill.Border != null)
					{
						fY += m_Style.Fill.Border.Width;
						fTitleHeight -= 2 * m_Style.Fill.Border.Width;
					}
					fY += (fTitleHeight - m_TextSize.Height) / 2;
				}

				switch (m_Title.Align)
				{
					case TextAlign.Center:
						// Centred text gets no border inset, and the halving is integer division
						// before the value becomes a float.
						fX = (m_Size.Width - m_TextSize.Width) / 2;
						break;
					case TextAlign.Left:
						fX = 0;
						// Left and right alignment step in by the border width unless the border
						// is of type Text.
						if (m_Style != null && m_Style.Fill != null && 
							m_Style.Fill.Border != null && m_Style.Fill.Border.Type != Border.BorderType.Text)
						{
							fX += m_Style.Fill.Border.Width;
						}
						break;
					case TextAlign.Right:
						fX = m_Size.Width - m_TextSize.Width;
						if (m_Style != null && m_Style.Fill != null && 
							m_Style.Fill.Border != null && m_Style.Fill.Border.Type != Border.BorderType.Text)
						{
							fX -= m_Style.Fill.Border.Width;
						}
						break;
				}
				this.Graphics.DrawString(m_Title.Text, m_Title.Style.Font, 
					oBrush, fX, fY);
				oBrush.Dispose();
			}
			m_bIsReady = true;
		}

		public Size TextSize
		{
			set
			{
				m_TextSize = value;
			}
			get
			{
				return m_TextSize;
			}
		}

		public void Align_Click(Object sender, EventArgs e)
		{
            System.Windows.Forms.ToolStripMenuItem _menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            // The alignment comes from the Tag that CreateContextMenu stored on each Align item.
            m_Title.Align = (TextAlign)_menuItem.Tag;
        }

		public void Delete_Click(Object sender, EventArgs e)
		{
			// Layout is suspended while the title is removed, then resumed with true. Both the
			// titles and footers lists are asked to delete it, because this region keeps no record
			// of which list holds its title.
			m_Chart.ChartControl.SuspendChartLayout();
			if (m_Chart.ChartControl.Charts.ComponentLayout.Titles != null)
			{
				m_Chart.ChartControl.Charts.ComponentLayout.Titles.DeleteTitle(m_Title);
			}
			if (m_Chart.ChartControl.Charts.ComponentLayout.Footers != null)
			{
				m_Chart.ChartControl.Charts.ComponentLayout.Footers.DeleteTitle(m_Title);
			}
			m_Chart.ChartControl.ResumeChartLayout(true);
		}

		
		protected override void CreateContextMenu()
		{
			//
			// Creating ContextMenu.
			//
            m_ContextMenu = new System.Windows.Forms.ContextMenuStrip();

            // Each Align item stores its TextAlign in Tag, so one handler serves all three.
            System.Windows.Forms.ToolStripMenuItem _menuItemLeft = new System.Windows.Forms.ToolStripMenuItem(Messages.TextAlign_Left, m_Chart.ChartControl.m_ResourceBitmaps[1], new EventHandler(Align_Click));
            _menuItemLeft.Tag = TextAlign.Left;
            System.Windows.Forms.ToolStripMenuItem _menuItemCenter = new System.Windows.Forms.ToolStripMenuItem(Messages.TextAlign_Center, m_Chart.ChartControl.m_ResourceBitmaps[2], new EventHandler(Align_Click));
            _menuItemCenter.Tag = TextAlign.Center;
            System.Windows.Forms.ToolStripMenuItem _menuItemRight = new System.Windows.Forms.ToolStripMenuItem(Messages.TextAlign_Right, m_Chart.ChartControl.m_ResourceBitmaps[3], new EventHandler(Align_Click));
            _menuItemRight.Tag = TextAlign.Right;

            m_ContextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(Messages.Align, null, new System.Windows.Forms.ToolStripItem[] { _menuItemLeft, _menuItemCenter, _menuItemRight }));
            m_ContextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(Messages.Parameters, m_Chart.ChartControl.m_ResourceBitmaps[0], new EventHandler(ShowParameters)));
            m_ContextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(Messages.Delete, m_Chart.ChartControl.m_ResourceBitmaps[4], new EventHandler(Delete_Click)));
		}
	}

	/// <summary>
	/// Rotated at 90 degrees left title.
	/// </summary>
	internal class VerticalTitle
		: TitleRegion
	{
		/// <summary>
		/// The size callers asked for, before it is turned into the narrow rotated footprint.
		/// </summary>
		private Size m_OriginalSize;

		public VerticalTitle(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Size aoSize, AxisDecoration aoDimensionDecoration)
			: base(aoLicense, aoChart, aoSize, aoDimensionDecoration.Title)
		{
			m_OriginalSize = aoSize;
			Size = m_OriginalSize;
		}

		public override Size Size
		{
			set
			{
				m_OriginalSize = value;
				// The width is the text height plus borders and shadow, and the height is the
				// requested height. Text 16 high with border 1 and shadow 3 gives 21 wide by 200
				// tall for a 200-tall request. The region rectangle is then built with the two
				// sides swapped.
				Size oSize = new Size(m_TextSize.Height, m_OriginalSize.Height);
				if (m_Style != null && m_Style.Fill != null)
				{
					if (m_Style.Fill.Border != null)
					{
						oSize.Width += 2 * m_Style.Fill.Border.Width;
					}
					if (m_Style.Fill.ShowShadow)
					{
						oSize.Width += m_Chart.ChartControl.Charts.ComponentLayout.ShadowShift;
					}
				}
				SetSize(oSize);
				if (m_Region != null)
				{
					m_Region.Dispose();
				}
				m_Region = new Region(new Rectangle(new Point(0, 0), new Size(oSize.Height, oSize.Width)));
			}
			get
			{
				return base.Size;
			}
		}

		public override void Prepare()
		{
			if (m_Title != null && m_RegionBitmap != null)
			{
				Graphics oGraphics = this.Graphics;
				// Translating down by the original height and rotating 270 degrees makes the
				// horizontal drawing done by the base class land turned to read bottom to top.
				oGraphics.TranslateTransform(0, m_OriginalSize.Height);
				oGraphics.RotateTransform(270);
				int width = m_Size.Width;
				// While the base draws, m_Size is swapped to the horizontal shape, so its
				// alignment and centring work along the title's length and thickness.
				m_Size = new Size(m_OriginalSize.Height, m_Size.Width);
				bool bShow = false;
				if (m_Style.Fill != null)
				{
					bShow = m_Style.Fill.ShowShadow;
					// The shadow is switched off during base drawing so it is not drawn in the
					// rotated space. It is restored afterwards.
					m_Style.Fill.SetShadow(false);
				}
				base.Prepare();
				m_Size = new Size(width, m_OriginalSize.Height);
				if (m_Region != null)
				{
					m_Region.Dispose();
				}
				m_Region = new Region(new Rectangle(new Point(0, 0), m_Size));
				//
				// Update shadow location according transformation.
				//
				Location = m_Location;
				if (m_Style.Fill != null)
				{
					m_Style.Fill.SetShadow(bShow);
					if (bShow)
					{
						// The transforms are undone first, so the shadow is drawn in unrotated
						// space.
						oGraphics.RotateTransform(-270);
						oGraphics.TranslateTransform(0, -m_OriginalSize.Height);
						this.ShowShadow(true);
					}
				}
			}
			m_bIsReady = true;
		}
	}
}
