using System.Diagnostics;
using VelraTix.Core.Structs;

namespace VelraTix.Altatec;

/// <summary>
/// Whether the ALTATEC desktop client (a process named PrivoFen) runs in this session.
/// </summary>
internal static class AltatecProcess
{
    public static AltatecProcessStatus GetStatus()
    {
        var processes = Process.GetProcesses();
        try
        {
            var ids = processes.Where(p => p.ProcessName.Contains("PrivoFen", StringComparison.Ordinal)).Select(p => p.Id).ToList();
            return new AltatecProcessStatus
            {
                IsRunning = ids.Count > 0,
                SelectedProcessId = ids.FirstOrDefault(),
                RunningProcessIds = ids,
            };
        }
        finally
        {
            foreach (var process in processes) process.Dispose();
        }
    }
}
