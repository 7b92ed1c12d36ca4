using VelraTix.Web.Runtime;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTix.Web.App;

/// <summary>
/// A running supervisor process, identified by id and start time so a recycled id is never
/// mistaken for it.
/// </summary>
internal sealed record SupervisorProcessSnapshot(int ProcessId, long StartTimeUtcTicks, string ExecutablePath);

/// <summary>The supervisor generation the active pointer selects, and its executable.</summary>
internal sealed record SupervisorSelection(string Version, string ExecutablePath);

/// <summary>
/// Replaces an outdated supervisor: while this app runs under a supervisor other than the one the
/// supervisor pointer selects, and the selected one verifies, the running one is terminated so the
/// launcher starts the selected generation. Meanwhile the app keeps to the inert lifecycle.
/// </summary>
internal sealed class SupervisorRecycleBridge
{
    internal static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(30);

    private readonly int _parentPid;
    private readonly long _parentStartTimeUtcTicks;
    private readonly ISupervisorSelectionReader _selection;
    private readonly ISupervisorBinaryVerifier _verifier;
    private readonly ISupervisorProcessControl _processes;

    internal SupervisorRecycleBridge(
        int parentPid,
        long parentStartTimeUtcTicks,
        ISupervisorSelectionReader selection,
        ISupervisorBinaryVerifier verifier,
        ISupervisorProcessControl processes)
    {
        _parentPid = parentPid;
        _parentStartTimeUtcTicks = parentStartTimeUtcTicks;
        _selection = selection;
        _verifier = verifier;
        _processes = processes;
    }

    /// <summary>
    /// A bridge for the supervisor named by --parent-pid and --parent-start-time-utc-ticks; null
    /// when the app was not started by a supervisor.
    /// </summary>
    public static SupervisorRecycleBridge? Create(string[] args)
    {
        var parentPid = 0;
        long parentStartTimeUtcTicks = 0;
        var hasPipe = false;
        for (var i = 0; i < args.Length - 1; i++)
        {
            switch (args[i])
            {
                case "--supervisor-pipe": hasPipe = true; break;
                case "--parent-pid": int.TryParse(args[i + 1], out parentPid); break;
                case "--parent-start-time-utc-ticks": long.TryParse(args[i + 1], out parentStartTimeUtcTicks); break;
            }
        }

        if (!hasPipe || parentPid <= 0 || parentStartTimeUtcTicks <= 0)
            return null;

        var paths = WebRuntimePaths.Default();
        return new SupervisorRecycleBridge(
            parentPid,
            parentStartTimeUtcTicks,
            new ActivePointerSupervisorSelectionReader(paths),
            new SupervisorBinaryVerifier(paths, new SupervisorAuthenticodeVerifier()),
            new SupervisorProcessControl());
    }

    /// <summary>
    /// True while the parent supervisor is not the selected, verified one: the app must not take
    /// part in a takeover through a supervisor that is about to be replaced.
    /// </summary>
    public bool RequiresInertLifecycle()
    {
        if (!_processes.TryInspect(_parentPid, _parentStartTimeUtcTicks, out var parent))
            return false;
        if (!_selection.TryAcquire(out var lease))
            return false;
        using (lease)
        {
            return !PathIdentity.Equals(parent.ExecutablePath, lease.Selection.ExecutablePath)
                && _verifier.TryVerify(lease.Selection.ExecutablePath, out _);
        }
    }

    /// <summary>
    /// One check: the parent is current, or it was replaced, or there is nothing to do yet.
    /// </summary>
    internal SupervisorRecycleAttempt TryRecycle()
    {
        if (!_processes.TryInspect(_parentPid, _parentStartTimeUtcTicks, out var parent))
            return SupervisorRecycleAttempt.Waiting;
        if (!_selection.TryAcquire(out var lease))
            return SupervisorRecycleAttempt.Waiting;
        using (lease)
        {
            if (PathIdentity.Equals(parent.ExecutablePath, lease.Selection.ExecutablePath))
                return SupervisorRecycleAttempt.ParentCurrent;
            if (!_verifier.TryVerify(lease.Selection.ExecutablePath, out _))
                return SupervisorRecycleAttempt.Waiting;
            return _processes.TryTerminate(parent) ? SupervisorRecycleAttempt.Terminated : SupervisorRecycleAttempt.Waiting;
        }
    }

    /// <summary>Checks every <see cref="PollInterval"/> until the parent is current or replaced.</summary>
    public async Task RunAsync(CancellationToken cancellationToken)
    {
        while (!cancellationToken.IsCancellationRequested)
        {
            if (TryRecycle() != SupervisorRecycleAttempt.Waiting)
                return;
            await Task.Delay(PollInterval, cancellationToken).ConfigureAwait(false);
        }
    }
}

/// <summary>
/// Reads the supervisor pointer and holds a generation lease while the selection is in use, so the
/// selected generation is not collected meanwhile.
/// </summary>
internal sealed class ActivePointerSupervisorSelectionReader : ISupervisorSelectionReader
{
    private const string SupervisorExeName = "VelraTix.Web.Supervisor.exe";
    private readonly WebRuntimePaths _paths;

    public ActivePointerSupervisorSelectionReader(WebRuntimePaths paths) => _paths = paths;

    public bool TryAcquire(out ISupervisorSelectionLease lease)
    {
        lease = null!;
        var pointer = ActivePointer.TryRead(_paths.SupervisorPointer, out _);
        if (pointer is null)
            return false;

        try
        {
            var generationLease = new GenerationStore(_paths).AcquireGenerationLease("supervisor", pointer.Version);
            var executable = Path.Combine(_paths.SupervisorGenerations, pointer.Directory, SupervisorExeName);
            lease = new Lease(new SupervisorSelection(pointer.Version, executable), generationLease);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private sealed class Lease(SupervisorSelection selection, IDisposable generationLease) : ISupervisorSelectionLease
    {
        public SupervisorSelection Selection { get; } = selection;
        public void Dispose() => generationLease.Dispose();
    }
}

/// <summary>Inspects and ends supervisor processes, checking the start time each time.</summary>
internal sealed class SupervisorProcessControl : ISupervisorProcessControl
{
    public bool TryInspect(int processId, long expectedStartTimeUtcTicks, out SupervisorProcessSnapshot snapshot)
    {
        snapshot = null!;
        try
        {
            using var process = Process.GetProcessById(processId);
            var startTicks = process.StartTime.ToUniversalTime().Ticks;
            if (process.HasExited || !VelraTix.Web.Lifecycle.ProcessLaunchIdentity.Matches(expectedStartTimeUtcTicks, startTicks))
                return false;
            snapshot = new SupervisorProcessSnapshot(processId, startTicks, process.MainModule?.FileName ?? string.Empty);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool TryTerminate(SupervisorProcessSnapshot expected)
    {
        try
        {
            using var process = Process.GetProcessById(expected.ProcessId);
            if (process.StartTime.ToUniversalTime().Ticks != expected.StartTimeUtcTicks)
                return false;
            process.Kill(entireProcessTree: false);
            return process.WaitForExit(5000);
        }
        catch (Exception)
        {
            return false;
        }
    }
}
