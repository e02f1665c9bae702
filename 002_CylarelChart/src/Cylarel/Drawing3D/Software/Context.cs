/*
 * Declares combinable state flags for the software 3D context and two Win32 GDI imports: one reads
 * a character's glyph outline or metrics, the other selects a GDI object into a device context.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace Cylarel.Drawing3D.Software
{
    /// <summary>
    /// Valid is zero, meaning no flag is set; every other member is its own bit, so several can be
    /// combined with OR and tested with a mask.
    /// </summary>
    [Flags]
    internal enum ContextState
    {
        Valid = 0,
        NewViewport = 1 << 0,
        NewModelView = 1 << 1,
        NewProjection = 1 << 2,
        NewColorMatrix = 1 << 3,
        NewLight = 1 << 4,
        NewTexture = 1 << 5,
        NewPoint = 1 << 6,
        NewTransform = 1 << 7,
        NewColor = 1 << 8,
        NewAccum = 1 << 9,
    }

    internal static class GDI32
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetGlyphOutline(
                IntPtr hdc,
                uint uChar,
                uint uFormat,
                out GLYPHMETRICS lpgm,
                uint cbBuffer,
                IntPtr lpvBuffer,
                ref MAT2 lpmat2);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SelectObject(
                IntPtr hdc,
                IntPtr hgdiobj);
    }
}
