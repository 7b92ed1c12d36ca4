using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Text;
using VelraTix.ClinicalObserver.Internal.Banner;
using VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

namespace VelraTix.ClinicalObserver.Internal.Windowing;

/// <summary>
/// Reads the desktop's top-level windows through user32 and copies a region of one to a bitmap.
/// Windows only.
/// </summary>
[SupportedOSPlatform("windows")]
internal static class TopLevelWindows
{
    private const uint GwOwner = 4;
    private const uint MonitorDefaultToNearest = 2;
    private const uint MonitorInfoPrimary = 1;

    public static IReadOnlyList<ObservedWindow> Enumerate()
    {
        var foreground = GetForegroundWindow();
        var windows = new List<ObservedWindow>();
        EnumWindows((handle, _) =>
        {
            GetWindowThreadProcessId(handle, out var processId);
            var title = new StringBuilder(512);
            GetWindowText(handle, title, title.Capacity);
            var className = new StringBuilder(256);
            GetClassName(handle, className, className.Capacity);
            GetWindowRect(handle, out var rect);
            windows.Add(new ObservedWindow(
                handle,
                (int)processId,
                title.ToString(),
                className.ToString(),
                IsWindowVisible(handle),
                IsIconic(handle),
                handle == foreground,
                GetWindow(handle, GwOwner) != 0,
                rect.Left,
                rect.Top,
                rect.Right - rect.Left,
                rect.Bottom - rect.Top,
                GetDpiForWindow(handle),
                MonitorDeviceOf(handle)));
            return true;
        }, 0);
        return windows;
    }

    /// <summary>
    /// Copies the region of the window's screen area the parser reads; null when the window is
    /// minimised or has no area.
    /// </summary>
    public static Bitmap? Capture(ObservedWindow window, CaptureRegion region)
    {
        if (window.IsMinimized || window.Width <= 0 || window.Height <= 0)
            return null;

        var width = Math.Max(1, (int)(window.Width * region.WidthPercent));
        var height = Math.Min(window.Height, region.HeightPixels);
        var top = region.Anchor == CaptureAnchor.Bottom ? window.Top + window.Height - height : window.Top;
        var bitmap = new Bitmap(width, height);
        using (var graphics = Graphics.FromImage(bitmap))
        {
            graphics.CopyFromScreen(window.Left, top, 0, 0, new Size(width, height));
        }
        return bitmap;
    }

    public static Bitmap? CaptureWhole(ObservedWindow window) =>
        Capture(window, new CaptureRegion(1.0, window.Height, CaptureAnchor.Top));

    public static IReadOnlyList<MonitorDocument> Monitors()
    {
        var monitors = new List<MonitorDocument>();
        EnumDisplayMonitors(0, 0, (monitor, _, _, _) =>
        {
            var info = new MonitorInfoEx { Size = Marshal.SizeOf<MonitorInfoEx>() };
            if (!GetMonitorInfo(monitor, ref info))
                return true;
            var dpi = GetDpiForMonitor(monitor, 0, out var dpiX, out _) == 0 ? dpiX : 96u;
            monitors.Add(new MonitorDocument(
                info.Device,
                info.Monitor.Left,
                info.Monitor.Top,
                info.Monitor.Right - info.Monitor.Left,
                info.Monitor.Bottom - info.Monitor.Top,
                dpi,
                dpi * 100.0 / 96,
                (info.Flags & MonitorInfoPrimary) != 0));
            return true;
        }, 0);
        return monitors;
    }

    private static string MonitorDeviceOf(nint handle)
    {
        var info = new MonitorInfoEx { Size = Marshal.SizeOf<MonitorInfoEx>() };
        var monitor = MonitorFromWindow(handle, MonitorDefaultToNearest);
        return monitor != 0 && GetMonitorInfo(monitor, ref info) ? info.Device : string.Empty;
    }

    private delegate bool EnumWindowsProc(nint handle, nint parameter);

    private delegate bool MonitorEnumProc(nint monitor, nint deviceContext, nint rect, nint parameter);

    [StructLayout(LayoutKind.Sequential)]
    private struct Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct MonitorInfoEx
    {
        public int Size;
        public Rect Monitor;
        public Rect WorkArea;
        public uint Flags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Device;
    }

    [DllImport("user32.dll")]
    private static extern bool EnumWindows(EnumWindowsProc callback, nint parameter);

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(nint handle, out uint processId);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetWindowText(nint handle, StringBuilder text, int maxCount);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetClassName(nint handle, StringBuilder className, int maxCount);

    [DllImport("user32.dll")]
    private static extern bool IsWindowVisible(nint handle);

    [DllImport("user32.dll")]
    private static extern bool IsIconic(nint handle);

    [DllImport("user32.dll")]
    private static extern nint GetForegroundWindow();

    [DllImport("user32.dll")]
    private static extern nint GetWindow(nint handle, uint command);

    [DllImport("user32.dll")]
    private static extern bool GetWindowRect(nint handle, out Rect rect);

    [DllImport("user32.dll")]
    private static extern uint GetDpiForWindow(nint handle);

    [DllImport("user32.dll")]
    private static extern nint MonitorFromWindow(nint handle, uint flags);

    [DllImport("user32.dll")]
    private static extern bool EnumDisplayMonitors(nint deviceContext, nint clip, MonitorEnumProc callback, nint parameter);

    [DllImport("shcore.dll")]
    private static extern int GetDpiForMonitor(nint monitor, int dpiType, out uint dpiX, out uint dpiY);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetMonitorInfo(nint monitor, ref MonitorInfoEx info);
}
