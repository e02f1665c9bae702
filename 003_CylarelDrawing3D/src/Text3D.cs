/*
 * Renderable text object that holds its string, font size, color and font description. It answers
 * the IRenderObject queries straight from stored fields and derives a drawing scale from the font
 * size.
 */
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Cylarel.Drawing3D
{
	public partial class Text3D : IRenderObject
	{
		/// <summary>
		/// Reference font size; Scale divides by it.
		/// </summary>
		public static readonly float FontScale = 150f;

		/// <summary>
		/// Static, so every instance shares this one table.
		/// </summary>
		public static Hashtable m_hstGlyphs;

		private int m_iFontSize;

		private string m_sText;

		private ColorValue m_Color;

		private string m_sFontInfo;

		private bool m_bIsTransparent;

		private Vector4 m_vCentroid;

		private BoundingBox m_BBox;

		private bool m_bPolygonOffsetEnabled;

		public struct GlFontInfo
		{
			public int m_iBase;

			public g gmf;
		}

		public float Scale
		{
			get
			{
				// The integer size is cast to float and divided by 150, so size 30 gives 0.2 and
				// size 0 gives 0.
				return (float)this.m_iFontSize / Text3D.FontScale;
			}
		}

		public SizeF MeasureString()
		{
			// Measures the stored text through the string overload.
			SizeF result = this.MeasureString(this.m_sText);
			return result;
		}

		/// <summary>
		/// Has nothing to release.
		/// </summary>
		public virtual void Dispose()
		{
		}

		public virtual bool IsTransparent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bIsTransparent;
			}
		}

		public virtual Vector4 Centroid
		{
			get
			{
				Vector4 result = this.m_vCentroid;
				return result;
			}
		}

		public virtual BoundingBox BBox
		{
			get
			{
				return this.m_BBox;
			}
		}

		public virtual bool PolygonOffsetEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bPolygonOffsetEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_bPolygonOffsetEnabled = value;
			}
		}
	}
}
