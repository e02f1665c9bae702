using System;
using System.Runtime.InteropServices;

namespace Cylarel.Licensing.LicenseManager
{
    /// <summary>Asks the user, on the UI thread, whether to go on after an object could not be got.</summary>
    internal delegate bool HandleGetObjectExceptionDelegate(Exception e, string location);

    /// <summary>The Windows functions the main window calls.</summary>
    internal static class Win32Api
    {
        /// <summary>Whether the user runs the program as an administrator (shell32).</summary>
        [DllImport("shell32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool IsUserAnAdmin();
    }
}
