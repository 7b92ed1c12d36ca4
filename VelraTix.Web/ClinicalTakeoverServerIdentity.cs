using VelraTix.Web.Lifecycle;
using Microsoft.Win32.SafeHandles;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Runtime.InteropServices;

namespace VelraTix.Web.App;

/// <summary>
/// Checks who is on the other end of a clinical takeover: the pipe server must be the supervisor
/// the arguments name, and the authority handle it sends must be Plan A's process.
/// </summary>
internal static class ClinicalTakeoverServerIdentity
{
    public static bool IsTrusted(NamedPipeClientStream pipe, ClinicalTakeoverArguments takeover)
    {
        try
        {
            return GetNamedPipeServerProcessId(pipe.SafePipeHandle, out var serverProcessId)
                && (int)serverProcessId == takeover.SupervisorProcessId
                && StartedAt((int)serverProcessId, takeover.SupervisorProcessStartTimeUtcTicks);
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool IsTrustedPlanAHandle(long handle, ClinicalTakeoverArguments takeover)
    {
        try
        {
            var processId = GetProcessId(new IntPtr(handle));
            return processId != 0
                && (int)processId == takeover.PlanAProcessId
                && StartedAt((int)processId, takeover.PlanAProcessStartTimeUtcTicks);
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static bool StartedAt(int processId, long expectedStartTimeUtcTicks)
    {
        using var process = Process.GetProcessById(processId);
        return ProcessLaunchIdentity.Matches(expectedStartTimeUtcTicks, process.StartTime.ToUniversalTime().Ticks);
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GetNamedPipeServerProcessId(SafePipeHandle pipe, out uint serverProcessId);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern uint GetProcessId(IntPtr process);
}
