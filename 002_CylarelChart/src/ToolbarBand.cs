using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Toolbar
{
	/// <summary>
	/// The band ChartToolbar paints behind its buttons, read from its structure's Band element (and
	/// the frame bands the parameters panel's BandsView draws side by side):
	/// &lt;Band&gt;&lt;Fill Color="..."&gt;&lt;Border Type="..." Color="..." Width="..." CornerRadius="..."/&gt;&lt;/Fill&gt;&lt;/Band&gt;.
	/// </summary>
	public class Band
	{
		private XmlElement m_xLayoutElement;
		private BandFill m_Fill;

		public Band(XmlElement axBand) : this(axBand, null)
		{
		}

		public Band(XmlElement axBand, object aoParent)
		{
			m_xLayoutElement = axBand;
			XmlElement xFill = (XmlElement)axBand.SelectSingleNode("Fill");
			if (xFill != null)
			{
				m_Fill = new BandFill(xFill);
			}
		}

		public XmlElement LayoutElement
		{
			get { return m_xLayoutElement; }
		}

		public BandFill Fill
		{
			get { return m_Fill; }
		}

		/// <summary>
		/// The area inside the band's border.
		/// </summary>
		public Rectangle GetMiddleArrea(Rectangle aoRectangle)
		{
			int liWidth = (m_Fill != null && m_Fill.Border != null && m_Fill.Border.Type != BorderType.None) ? m_Fill.Border.Width : 0;
			aoRectangle.Inflate(-liWidth, -liWidth);
			return aoRectangle;
		}
	}

	public class BandFill
	{
		public Color Color;
		public bool ShowShadow;
		public BandBorder Border;

		public BandFill(XmlElement axFill)
		{
			Color = GetColor(axFill.GetAttribute("Color"), SystemColors.Control);
			ShowShadow = axFill.GetAttribute("ShowShadow") == Boolean.TrueString;
			XmlElement xBorder = (XmlElement)axFill.SelectSingleNode("Border");
			if (xBorder != null)
			{
				Border = new BandBorder();
				Border.Type = xBorder.HasAttribute("Type") ? (BorderType)Enum.Parse(typeof(BorderType), xBorder.GetAttribute("Type")) : BorderType.None;
				Border.Color = GetColor(xBorder.GetAttribute("Color"), SystemColors.ControlDark);
				Border.Width = ResourceLoader.GetInteger(xBorder.GetAttribute("Width"), 1);
				Border.CornerRadius = ResourceLoader.GetInteger(xBorder.GetAttribute("CornerRadius"), 0);
			}
		}

		/// <summary>
		/// An HTML colour ("#RRGGBB" or a name); the default when empty.
		/// </summary>
		private static Color GetColor(string asColor, Color aoDefault)
		{
			return (asColor == string.Empty) ? aoDefault : ColorTranslator.FromHtml(asColor);
		}
	}

	public class BandBorder
	{
		public BorderType Type;
		public Color Color;
		public int Width;
		public int CornerRadius;
	}

	/// <summary>
	/// The band drawn into a bitmap of the size it is given (the toolbar's, or a BandsView slice).
	/// </summary>
	public class BandRegion : IDisposable
	{
		private Size m_Size;
		private Band m_Band;
		private Bitmap m_RegionBitmap;
		/// <summary>
		/// The element ShowParameters edits.
		/// </summary>
		public XmlElement m_xRegionElement;

		public BandRegion(object aoLicense, object aoChart, Size aoSize, Band aoBand)
		{
			m_Size = aoSize;
			m_Band = aoBand;
		}

		public Bitmap RegionBitmap
		{
			get { return m_RegionBitmap; }
		}

		public void Prepare()
		{
			if (m_Size.Width > 0 && m_Size.Height > 0)
			{
				m_RegionBitmap = new Bitmap(m_Size.Width, m_Size.Height);
			}
		}

		public static Region GetInternalRegion(Bitmap aoBitmap)
		{
			return new Region(new Rectangle(Point.Empty, aoBitmap.Size));
		}

		/// <summary>
		/// Fills the band's outline (rounded where its border is) within aoRegion, and draws the
		/// border when abDrawBorder is set.
		/// </summary>
		public static void Fill(BandRegion aoBandRegion, Region aoRegion, BandFill aoFill, bool abDrawBorder)
		{
			BandBorder loBorder = aoFill.Border;
			Rectangle loRect = new Rectangle(Point.Empty, aoBandRegion.m_Size);
			loRect.Width--;
			loRect.Height--;
			GraphicsPath loPath = new GraphicsPath();
			int liRadius = (loBorder != null && (loBorder.Type == BorderType.RoundedRectangle || loBorder.Type == BorderType.RoundedRectangle3D)) ? Math.Max(1, loBorder.CornerRadius) : 0;
			if (liRadius > 0)
			{
				loPath.AddArc(loRect.X, loRect.Y, 2 * liRadius, 2 * liRadius, 180, 90);
				loPath.AddArc(loRect.Right - 2 * liRadius, loRect.Y, 2 * liRadius, 2 * liRadius, 270, 90);
				loPath.AddArc(loRect.Right - 2 * liRadius, loRect.Bottom - 2 * liRadius, 2 * liRadius, 2 * liRadius, 0, 90);
				loPath.AddArc(loRect.X, loRect.Bottom - 2 * liRadius, 2 * liRadius, 2 * liRadius, 90, 90);
				loPath.CloseFigure();
			}
			else
			{
				loPath.AddRectangle(loRect);
			}
			using (Graphics g = Graphics.FromImage(aoBandRegion.m_RegionBitmap))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.SetClip(aoRegion, CombineMode.Replace);
				g.FillPath(new SolidBrush(aoFill.Color), loPath);
				if (abDrawBorder && loBorder != null && loBorder.Type != BorderType.None)
				{
					g.DrawPath(new Pen(loBorder.Color, loBorder.Width), loPath);
				}
			}
		}

		/// <summary>
		/// Fills the band and draws its border (the parameters panel's BandsView); a band with no
		/// Fill element is left blank.
		/// </summary>
		public static void Fill(BandRegion aoBandRegion, Region aoRegion, BandFill aoFill)
		{
			if (aoFill != null)
			{
				Fill(aoBandRegion, aoRegion, aoFill, true);
			}
		}

		/// <summary>
		/// Edits the band's element in a dialog (BandView); OK writes the edits back.
		/// </summary>
		public void ShowParameters(bool abModal)
		{
			RegionParametersForm.ShowParameters(new Parameters.BandView(), m_xRegionElement);
		}

		public void DisposeBitmap()
		{
			if (m_RegionBitmap != null)
			{
				m_RegionBitmap.Dispose();
				m_RegionBitmap = null;
			}
		}

		public void Dispose()
		{
			DisposeBitmap();
		}
	}
}
