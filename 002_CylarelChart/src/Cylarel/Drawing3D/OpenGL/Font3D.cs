using System;
using System.Text;
using System.Drawing;

using OpenGL;

namespace Cylarel.Drawing3D.OpenGL
{
	/// <summary>
	/// The font class holds information about a font - and allows
	/// a font to be loaded and destroyed
	/// </summary>
	public class Font3D : Cylarel.Drawing3D.Common.I3DFont, IDisposable
	{
		/// <summary>
		/// Our display list base - all other lists are referenced from
		/// this value.
		/// </summary>
		uint m_displayListBase = 0;

		/// <summary>
		/// Our size.
		/// </summary>
		float m_size = 0.0f;

		/// <summary>
		/// Holds the glyph metrics for each character.
		/// </summary>
		private GLYPHMETRICSFLOAT[] m_glyphMetrics = new GLYPHMETRICSFLOAT[256];

		/// <summary>
		/// Creates outline display lists for a font.
		/// </summary>
		/// <param name="gl">An OpenGL instance to load the font with.</param>
        public Font3D(Context gl, Font font, float depth)
		{
            // The size is in the font's own unit; DrawString and MeasureString scale by size *
            // 0.02, so a 12-point font draws at 0.24.
            this.m_size = font.Size;

			// Create the display lists
			m_displayListBase = global::OpenGL.GL.GenLists(256);

            // Outlines are built from whatever font is selected into the device context, so this
            // must precede UseFontOutlines.
            Windows.SelectObject(gl.DC, font.ToHfont());

            // Extrusion is divided by the later draw scale so the drawn depth equals the requested
            // one: depth 1 at size 10 gives 5 before scaling by 0.2.
            float depthFactor = depth / (m_size * 0.02f);
            // Up to five attempts, 100 ms apart; if all fail, the lists and glyph metrics stay
            // empty and no error reaches the caller.
            for (int i = 0; i < 5; ++i)
            {
                try
                {
                    // Fills lists for character codes 0 to 255 and the matching metrics entry for
                    // each code.
                    global::OpenGL.WGL.UseFontOutlines(gl.DC, 0, 255, m_displayListBase, 0.0f, depthFactor, 1,
                        m_glyphMetrics);
                }
                catch
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                break;
            }
		}

		/// <summary>
		/// Draws text.
		/// </summary>
		/// <param name="text">The text to draw</param>
		/// <param name="color">The color of the text</param>
        public void DrawString(string text, ColorValue color)
		{
            // Must match the factor used for depth and for MeasureString so drawn and measured
            // sizes agree.
            float scaleFactor = m_size * 0.02f;

            // Setup the current font color. Specular color is set to black.
            float[] diffuse = color.ToFloatArray();
            float[] specular = new float[] { 0.0f, 0.0f, 0.0f, 1.0f };

            global::OpenGL.GL.Enable(global::OpenGL.GL.GL_COLOR_MATERIAL);
            global::OpenGL.GL.ColorMaterial(global::OpenGL.GL.GL_FRONT, global::OpenGL.GL.GL_AMBIENT_AND_DIFFUSE);
            global::OpenGL.GL.Materialfv(global::OpenGL.GL.GL_FRONT, global::OpenGL.GL.GL_SPECULAR, specular);
            global::OpenGL.GL.Materiali(global::OpenGL.GL.GL_FRONT, global::OpenGL.GL.GL_SHININESS, 255);
            global::OpenGL.GL.Color4fv(diffuse);
            global::OpenGL.GL.Enable(global::OpenGL.GL.GL_NORMALIZE);
            // Scales the current matrix and is not undone here, so callers need to push and pop
            // the matrix themselves.
            global::OpenGL.GL.Scalef(scaleFactor, scaleFactor, scaleFactor);

            // Pushes the display list bits
			global::OpenGL.GL.PushAttrib(global::OpenGL.GL.GL_LIST_BIT);
			
			// Sets the base character to the display list base
			global::OpenGL.GL.ListBase((int)m_displayListBase);

			// Convert the string into bytes.
			byte[] bytes = System.Text.Encoding.Default.GetBytes(text);

			// Draws the display list text.
			global::OpenGL.GL.CallLists(text.Length, global::OpenGL.GL.UNSIGNED_BYTE, bytes);
			// Restores the list base so later CallLists from other code are unaffected.
			global::OpenGL.GL.PopAttrib();

            global::OpenGL.GL.Disable(global::OpenGL.GL.GL_NORMALIZE);
		}

        public SizeF MeasureString(string strToMeasure)
        {
            float width = 0.0f;
            float height = 0.0f;

			// Convert the string into bytes.
			byte[] bytes = System.Text.Encoding.Default.GetBytes(strToMeasure);

            // Loops over characters but indexes the byte array, so the count only agrees when each
            // character encodes to one byte.
            for (int i = 0; i < strToMeasure.Length; ++i)
            {
                width += this.m_glyphMetrics[(int)bytes[i]].gmfCellIncX;
                float blackBoxY = this.m_glyphMetrics[(int)bytes[i]].gmfBlackBoxY;
                height = Math.Max(height, blackBoxY);
            }

            // Metrics are in unscaled outline units; for size 20, a width of 3 measures as 1.2.
            float scaleFactor = m_size * 0.02f;
            return new SizeF(width * scaleFactor, height * scaleFactor);
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Frees all 256 lists made in the constructor; the same GL context has to be current.
            global::OpenGL.GL.DeleteLists(m_displayListBase, 256);
        }

        #endregion
    }
}
