using System.Diagnostics;
using System.Runtime.InteropServices;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// Observes a process by PID, exact start time and the bytes of its executable. A PID with no
/// process is confirmed exited; a PID now held by another start time, path or file is the wrong
/// identity; anything that cannot be read is indeterminate.
/// </summary>
internal sealed class WindowsExactProcessInspection : IExactProcessInspection
{
    public ExactProcessObservation Observe(ExactProcessIdentity expected)
    {
        try
        {
            Process process;
            try { process = Process.GetProcessById(expected.ProcessId); }
            catch (ArgumentException) { return ExactProcessObservation.ConfirmedExited; }
            using (process)
            {
                if (process.HasExited) return ExactProcessObservation.ConfirmedExited;
                if (process.StartTime.ToUniversalTime().Ticks != expected.StartTimeUtcTicks)
                    return ExactProcessObservation.WrongIdentity;
                var path = process.MainModule?.FileName;
                if (string.IsNullOrEmpty(path)) return ExactProcessObservation.Indeterminate;
                var comparison = OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                if (!string.Equals(Path.GetFullPath(path), Path.GetFullPath(expected.ExecutablePath), comparison)
                    || !ExactExecutableHash.Matches(path, expected.ExecutableSha256))
                    return ExactProcessObservation.WrongIdentity;
                return ExactProcessObservation.Running;
            }
        }
        catch (Exception)
        {
            return ExactProcessObservation.Indeterminate;
        }
    }
}

/// <summary>Visible top-level windows of a process, closed with WM_CLOSE. Windows only; elsewhere a
/// process has no such windows.</summary>
internal sealed class WindowsTopLevelWindowControl : ITopLevelWindowControl
{
    private const uint WmClose = 0x0010;

    public IReadOnlyList<nint> EnumerateForProcess(int processId)
    {
        var windows = new List<nint>();
        if (!OperatingSystem.IsWindows()) return windows;
        EnumWindows((window, _) =>
        {
            GetWindowThreadProcessId(window, out var owner);
            if (owner == (uint)processId && IsWindowVisible(window)) windows.Add(window);
            return true;
        }, IntPtr.Zero);
        return windows;
    }

    public bool PostClose(nint window) => OperatingSystem.IsWindows() && PostMessage(window, WmClose, IntPtr.Zero, IntPtr.Zero);

    private delegate bool EnumWindowsProc(IntPtr window, IntPtr parameter);

    [DllImport("user32.dll")]
    private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr parameter);

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr window, out uint processId);

    [DllImport("user32.dll")]
    private static extern bool IsWindowVisible(IntPtr window);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool PostMessage(IntPtr window, uint message, IntPtr wParam, IntPtr lParam);
}

internal sealed class ThreadBoundedWait : IBoundedWait
{
    public void Delay(TimeSpan duration) => Thread.Sleep(duration);
}

internal interface ITakeoverWatchdogProcessStarter
{
    /// <summary>Starts the file only if it still hashes to the expected value; null if it did not start.</summary>
    ExactProcessIdentity? StartVerified(string executablePath, string workingDirectory, string executableSha256);
}

internal sealed class SystemTakeoverWatchdogProcessStarter : ITakeoverWatchdogProcessStarter
{
    public ExactProcessIdentity? StartVerified(string executablePath, string workingDirectory, string executableSha256)
    {
        if (!ExactExecutableHash.Matches(executablePath, executableSha256)) return null;
        using var process = Process.Start(new ProcessStartInfo(executablePath)
        {
            WorkingDirectory = workingDirectory,
            UseShellExecute = false
        });
        if (process is null) return null;
        return new ExactProcessIdentity(process.Id, process.StartTime.ToUniversalTime().Ticks, executablePath,
            ExactExecutableHash.Compute(executablePath));
    }
}

internal interface ITakeoverWatchdogTime
{
    DateTimeOffset UtcNow { get; }
    Task Delay(TimeSpan duration);
}

internal sealed class SystemTakeoverWatchdogTime : ITakeoverWatchdogTime
{
    public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
    public Task Delay(TimeSpan duration) => Task.Delay(duration);
}
