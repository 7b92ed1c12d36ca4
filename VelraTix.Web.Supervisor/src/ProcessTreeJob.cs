using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// A Windows job object holding a launched process and everything it spawns. Closing the job kills
/// what is left in it, so no descendant outlives the supervisor. Elsewhere no job can be made and
/// TryCreateAndAssign returns null, which callers treat as a failed launch.
/// </summary>
internal sealed class ProcessTreeJob : IDisposable
{
    private const int JobObjectBasicAccountingInformation = 1;
    private const int JobObjectExtendedLimitInformation = 9;
    private const uint JobObjectLimitKillOnJobClose = 0x00002000;
    private static readonly TimeSpan EmptyPollInterval = TimeSpan.FromMilliseconds(100);
    private IntPtr _handle;

    private ProcessTreeJob(IntPtr handle) => _handle = handle;

    public static ProcessTreeJob? TryCreateAndAssign(Process process)
    {
        if (!OperatingSystem.IsWindows()) return null;
        var handle = CreateJobObject(IntPtr.Zero, null);
        if (handle == IntPtr.Zero) return null;
        try
        {
            var limits = new JOBOBJECT_EXTENDED_LIMIT_INFORMATION();
            limits.BasicLimitInformation.LimitFlags = JobObjectLimitKillOnJobClose;
            if (SetInformationJobObject(handle, JobObjectExtendedLimitInformation, ref limits,
                    (uint)Marshal.SizeOf<JOBOBJECT_EXTENDED_LIMIT_INFORMATION>())
                && AssignProcessToJobObject(handle, process.Handle))
            {
                return new ProcessTreeJob(handle);
            }
        }
        catch (Exception) { }
        CloseHandle(handle);
        return null;
    }

    public void Terminate()
    {
        if (_handle != IntPtr.Zero) TerminateJobObject(_handle, 1);
    }

    /// <summary>True once no process is left in the job; false if the timeout (none by default)
    /// passes first.</summary>
    public async Task<bool> WaitForEmptyAsync(TimeSpan? timeout = null)
    {
        var clock = Stopwatch.StartNew();
        while (true)
        {
            if (ActiveProcesses() == 0) return true;
            if (timeout is { } limit && clock.Elapsed >= limit) return false;
            await Task.Delay(EmptyPollInterval).ConfigureAwait(false);
        }
    }

    /// <summary>Lets the tree drain on its own first, then terminates it and waits again.</summary>
    public async Task<bool> DrainOrTerminateAsync(TimeSpan drainGrace, TimeSpan terminationGrace)
    {
        if (await WaitForEmptyAsync(drainGrace).ConfigureAwait(false)) return true;
        Terminate();
        return await WaitForEmptyAsync(terminationGrace).ConfigureAwait(false);
    }

    private uint ActiveProcesses()
    {
        if (_handle == IntPtr.Zero) return 0;
        if (!QueryInformationJobObject(_handle, JobObjectBasicAccountingInformation, out var info,
                (uint)Marshal.SizeOf<JOBOBJECT_BASIC_ACCOUNTING_INFORMATION>(), IntPtr.Zero))
            throw new InvalidOperationException("The job object could not be queried.");
        return info.ActiveProcesses;
    }

    public void Dispose()
    {
        var handle = Interlocked.Exchange(ref _handle, IntPtr.Zero);
        if (handle != IntPtr.Zero) CloseHandle(handle);
    }

    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern IntPtr CreateJobObject(IntPtr jobAttributes, string? name);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool SetInformationJobObject(IntPtr job, int infoClass,
        ref JOBOBJECT_EXTENDED_LIMIT_INFORMATION info, uint length);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool QueryInformationJobObject(IntPtr job, int infoClass,
        out JOBOBJECT_BASIC_ACCOUNTING_INFORMATION info, uint length, IntPtr returnLength);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool AssignProcessToJobObject(IntPtr job, IntPtr process);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool TerminateJobObject(IntPtr job, uint exitCode);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);

    [StructLayout(LayoutKind.Sequential)]
    private struct JOBOBJECT_BASIC_LIMIT_INFORMATION
    {
        public long PerProcessUserTimeLimit;
        public long PerJobUserTimeLimit;
        public uint LimitFlags;
        public UIntPtr MinimumWorkingSetSize;
        public UIntPtr MaximumWorkingSetSize;
        public uint ActiveProcessLimit;
        public UIntPtr Affinity;
        public uint PriorityClass;
        public uint SchedulingClass;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct IO_COUNTERS
    {
        public ulong ReadOperationCount;
        public ulong WriteOperationCount;
        public ulong OtherOperationCount;
        public ulong ReadTransferCount;
        public ulong WriteTransferCount;
        public ulong OtherTransferCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct JOBOBJECT_EXTENDED_LIMIT_INFORMATION
    {
        public JOBOBJECT_BASIC_LIMIT_INFORMATION BasicLimitInformation;
        public IO_COUNTERS IoInfo;
        public UIntPtr ProcessMemoryLimit;
        public UIntPtr JobMemoryLimit;
        public UIntPtr PeakProcessMemoryUsed;
        public UIntPtr PeakJobMemoryUsed;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct JOBOBJECT_BASIC_ACCOUNTING_INFORMATION
    {
        public long TotalUserTime;
        public long TotalKernelTime;
        public long ThisPeriodTotalUserTime;
        public long ThisPeriodTotalKernelTime;
        public uint TotalPageFaultCount;
        public uint TotalProcesses;
        public uint ActiveProcesses;
        public uint TotalTerminatedProcesses;
    }
}
