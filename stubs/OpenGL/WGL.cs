// Stand-in for the WGL part of the outside `OpenGL` binding (namespace OpenGL) that the chart's
// off-screen PBuffer (002 src/Cylarel/Drawing3D/Software/Cylarel.Chart.cs) calls; no registry serves
// that binding. Only the members PBuffer calls. There is no WGL here: no extension is supported, no
// context is current, and the ARB entry points are not loaded (null), as PBuffer calls them only
// when both extensions are supported. Compiled into Cylarel.Chart (linked), internal to it.
namespace OpenGL
{
	internal static class WGL
	{
		internal delegate bool ChoosePixelFormatARBDelegate(int hdc, int[] piAttribIList, float[] pfAttribFList, int nMaxFormats, int[] piFormats, ref int nNumFormats);
		internal delegate int CreatePbufferARBDelegate(int hdc, int iPixelFormat, int iWidth, int iHeight, int[] piAttribList);
		internal delegate int GetPbufferDCARBDelegate(int hPbuffer);
		internal delegate int ReleasePbufferDCARBDelegate(int hPbuffer, int hdc);
		internal delegate bool DestroyPbufferARBDelegate(int hPbuffer);

		internal static ChoosePixelFormatARBDelegate ChoosePixelFormatARB;
		internal static CreatePbufferARBDelegate CreatePbufferARB;
		internal static GetPbufferDCARBDelegate GetPbufferDCARB;
		internal static ReleasePbufferDCARBDelegate ReleasePbufferDCARB;
		internal static DestroyPbufferARBDelegate DestroyPbufferARB;

		internal static bool IsExtensionSupported(string extension)
		{
			return false;
		}

		internal static int GetCurrentDC()
		{
			return 0;
		}

		internal static int GetCurrentContext()
		{
			return 0;
		}

		internal static int CreateContext(int hdc)
		{
			return 0;
		}

		internal static bool MakeCurrent(int hdc, int hglrc)
		{
			return false;
		}

		internal static bool ShareLists(int hglrc1, int hglrc2)
		{
			return false;
		}

		internal static bool DeleteContext(int hglrc)
		{
			return false;
		}
	}
}
