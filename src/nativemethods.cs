using System;
using System.Runtime.InteropServices;

namespace GammaControlv4;

/// <summary>
/// Class <c>NativeMethods</c> imports functions from windows to be used in other classes.
/// Specifically this will handle the retrieval and release of the screen's device context,
/// which is used to control the gamma correction.
/// </summary>
class NativeMethods
{
    /// <summary>
    /// Passing IntPtr.Zero as the window handle gives the device context of the whole screen.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "GetDC")]
    public static extern IntPtr GetDC(IntPtr hWnd);

    /// <summary>
    /// Every handle taken with GetDC must be returned here, with the same window handle it was
    /// taken with.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "ReleaseDC")]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);
}
