/*
 * Keeps the Win32 and OpenGL handles, size, base pixel format and multisampling flag of a
 * rendering buffer and exposes them read-only; Resize rebuilds the buffer.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using Tao.Platform.Windows;
using Tao.OpenGl;

#endregion

namespace Cylarel.Drawing3D
{
	public partial class PBuffer : IDisposable
	{
		IntPtr m_hPBufferARB;
		IntPtr m_hDC;
		IntPtr m_hGLRC;
		IntPtr m_hCurrentDC;
		IntPtr m_hCurrentRC;

		int m_iWidth;
		int m_iHeight;

		int m_iBaseWindowFormat;
		bool m_bIsActive;
		bool m_bMultisamplingEnabled;

		private const int MAX_ATTRIBS = 32;
		private const int MAX_PFORMATS = 256;

		#region Properties
		public int Width
		{
			get { return m_iWidth; }
		}
		public int Height
		{
			get { return m_iHeight; }
		}
		public bool IsActive
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return m_bIsActive; }
		}
		public IntPtr DeviceContext
		{
			get { return m_hDC; }
		}
		public bool MultisamplingEnabled
		{
			[ return: MarshalAs( UnmanagedType.U1 ) ]
			get { return m_bMultisamplingEnabled; }
		}
		#endregion

		/// <summary>
		/// Stores the new size first, then releases the current buffer with Dispose and calls
		/// Initialize again with the saved format and multisampling flag.
		/// </summary>
		public void Resize( Int32 aiWidth, Int32 aiHeight )
		{
			m_iWidth = aiWidth;
			m_iHeight = aiHeight;
			Dispose();
			Initialize( m_iBaseWindowFormat, m_bMultisamplingEnabled );
		}
	}
}
