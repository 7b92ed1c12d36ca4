using System.Runtime.InteropServices;

namespace VelraTix.Altatec;

/// <summary>
/// <see cref="IUserInputClock"/> over the Windows last-input time (GetLastInputInfo). Where that is
/// not available the user counts as idle.
/// </summary>
public sealed class WindowsUserInputClock : IUserInputClock
{
    public static WindowsUserInputClock Instance { get; } = new();

    private WindowsUserInputClock()
    {
    }

    public TimeSpan SinceLastInput()
    {
        if (!OperatingSystem.IsWindows()) return TimeSpan.MaxValue;
        var info = new LastInputInfo { Size = (uint)Marshal.SizeOf<LastInputInfo>() };
        if (!GetLastInputInfo(ref info)) return TimeSpan.MaxValue;
        // Both tick counts wrap at 2^32 ms; the unsigned difference stays right across a wrap.
        return TimeSpan.FromMilliseconds(unchecked((uint)Environment.TickCount - info.Time));
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct LastInputInfo
    {
        public uint Size;
        public uint Time;
    }

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool GetLastInputInfo(ref LastInputInfo info);
}
