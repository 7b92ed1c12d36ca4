using System.Diagnostics;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using VelraTix.Web.Lifecycle;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// Identifies the process at the client end of a server pipe. Only Windows reports the client
/// process id; elsewhere no client is recognised.
/// </summary>
internal static class NamedPipePeerIdentity
{
    public static bool IsExpectedClient(NamedPipeServerStream pipe, Process expected, long expectedStartTimeUtcTicks)
    {
        if (!OperatingSystem.IsWindows()) return false;
        try
        {
            if (!GetNamedPipeClientProcessId(pipe.SafePipeHandle, out var clientId) || clientId != (uint)expected.Id)
                return false;
            using var client = Process.GetProcessById((int)clientId);
            // The start time rules out a recycled PID standing in for the launched process.
            return ProcessLaunchIdentity.Matches(expectedStartTimeUtcTicks, client.StartTime.ToUniversalTime().Ticks);
        }
        catch (Exception)
        {
            return false;
        }
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GetNamedPipeClientProcessId(SafePipeHandle pipe, out uint clientProcessId);
}

/// <summary>
/// Copies a handle into another process, with the same access, so that process can use the
/// authenticated launcher session. Windows only; elsewhere nothing is copied.
/// </summary>
internal static class ProcessHandleTransfer
{
    private const uint DuplicateSameAccess = 0x00000002;

    public static bool TryDuplicateInto(SafePipeHandle source, Process target, out long targetHandle)
    {
        targetHandle = 0;
        if (!OperatingSystem.IsWindows() || source.IsInvalid) return false;
        try
        {
            if (!DuplicateHandle(GetCurrentProcess(), source, target.Handle, out var duplicated, 0, false, DuplicateSameAccess))
                return false;
            targetHandle = duplicated.ToInt64();
            return targetHandle != 0;
        }
        catch (Exception)
        {
            return false;
        }
    }

    [DllImport("kernel32.dll")]
    private static extern IntPtr GetCurrentProcess();

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool DuplicateHandle(IntPtr sourceProcess, SafePipeHandle sourceHandle, IntPtr targetProcess,
        out IntPtr targetHandle, uint desiredAccess, bool inheritHandle, uint options);
}
