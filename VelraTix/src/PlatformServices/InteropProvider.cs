using System.Runtime.InteropServices;
using VelraTix.Core.Structs;

namespace VelraTix.PlatformServices;

/// <summary>
/// The user32 window calls the ALTATEC process watch uses (Windows only).
/// </summary>
internal static class InteropProvider
{
    [DllImport("user32.dll")]
    internal static extern IntPtr GetForegroundWindow();

    [DllImport("user32.dll", SetLastError = true)]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool GetWindowPlacement(IntPtr hWnd, ref WindowPlacement lpwndpl);
}
