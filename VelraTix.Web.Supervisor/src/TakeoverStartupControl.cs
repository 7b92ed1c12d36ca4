using System.Diagnostics;
using System.IO.Pipes;
using System.Text.Json;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

internal interface ITakeoverStartupControl
{
    /// <summary>
    /// Arms the takeover watchdog, checks authorization again, then closes the launcher's windows.
    /// The watchdog is returned only when the launcher closed; otherwise it has been disarmed.
    /// </summary>
    Task<(TakeoverWatchdogLaunch? Watchdog, PlanACloseResult Close)> ArmAndCloseAsync(
        Func<bool> postArmAuthorization,
        ExactProcessIdentity planA,
        string planAWorkingDirectory,
        string generation,
        string takeoverId,
        string stateRoot,
        TimeSpan armTimeout,
        TimeSpan closeTimeout,
        CancellationToken cancellationToken);
}

internal sealed class TakeoverStartupControl : ITakeoverStartupControl
{
    private static readonly TimeSpan ClosePollInterval = TimeSpan.FromMilliseconds(250);
    private readonly ExactPidPlanACloser _closer;

    public TakeoverStartupControl()
        : this(new ExactPidPlanACloser(new WindowsExactProcessInspection(), new WindowsTopLevelWindowControl(),
            new ThreadBoundedWait())) { }

    internal TakeoverStartupControl(ExactPidPlanACloser closer) => _closer = closer;

    public async Task<(TakeoverWatchdogLaunch? Watchdog, PlanACloseResult Close)> ArmAndCloseAsync(
        Func<bool> postArmAuthorization,
        ExactProcessIdentity planA,
        string planAWorkingDirectory,
        string generation,
        string takeoverId,
        string stateRoot,
        TimeSpan armTimeout,
        TimeSpan closeTimeout,
        CancellationToken cancellationToken)
    {
        var evidence = new TakeoverEvidenceLedger(stateRoot);
        TakeoverWatchdogLaunch? watchdog = null;
        PlanACloseResult? close = null;
        try
        {
            var supervisorPath = Environment.ProcessPath ?? string.Empty;
            long supervisorStart;
            using (var current = Process.GetCurrentProcess()) supervisorStart = current.StartTime.ToUniversalTime().Ticks;
            var contract = new TakeoverWatchdogContract
            {
                SupervisorProcessId = Environment.ProcessId,
                SupervisorStartTimeUtcTicks = supervisorStart,
                SupervisorExecutableSha256 = ExactExecutableHash.Compute(supervisorPath),
                PlanAProcessId = planA.ProcessId,
                PlanAStartTimeUtcTicks = planA.StartTimeUtcTicks,
                PlanAExecutablePath = planA.ExecutablePath,
                PlanAExecutableSha256 = planA.ExecutableSha256,
                PlanAWorkingDirectory = planAWorkingDirectory,
                WebGeneration = generation,
                TakeoverId = takeoverId,
                StateRoot = stateRoot
            };
            close = await TakeoverStartupSequence.ArmThenCloseAsync(
                async token =>
                {
                    watchdog = await TakeoverWatchdogLaunch.TryStartAsync(contract, armTimeout, token).ConfigureAwait(false);
                    if (watchdog is null)
                        evidence.Append(takeoverId, generation, TakeoverEvidenceStages.WatchdogArmed,
                            TakeoverEvidenceResults.Denied, TakeoverEvidenceReasons.WatchdogFailed);
                    return watchdog is not null;
                },
                () =>
                {
                    var authorized = postArmAuthorization();
                    evidence.Append(takeoverId, generation, TakeoverEvidenceStages.PostArmAuthorization,
                        authorized ? TakeoverEvidenceResults.Passed : TakeoverEvidenceResults.Denied,
                        authorized ? TakeoverEvidenceReasons.None : TakeoverEvidenceReasons.AuthorizationDenied);
                    return authorized;
                },
                () =>
                {
                    var result = _closer.Close(planA, closeTimeout, ClosePollInterval);
                    evidence.Append(takeoverId, generation, TakeoverEvidenceStages.CloseRequested,
                        result == PlanACloseResult.Closed ? TakeoverEvidenceResults.Requested : TakeoverEvidenceResults.Denied,
                        result == PlanACloseResult.Closed ? TakeoverEvidenceReasons.None : TakeoverEvidenceReasons.CloseDenied);
                    return result;
                },
                cancellationToken).ConfigureAwait(false);
            if (watchdog is not null && close == PlanACloseResult.Closed) return (watchdog, PlanACloseResult.Closed);
        }
        catch (Exception) when (watchdog is not null)
        {
            await DisarmAsync(watchdog).ConfigureAwait(false);
            throw;
        }

        // Without a confirmed close the launcher stays the incumbent, so the watchdog must not
        // restore it later.
        if (watchdog is not null) await DisarmAsync(watchdog).ConfigureAwait(false);
        return (null, close ?? PlanACloseResult.WrongIdentity);
    }

    private static async Task DisarmAsync(TakeoverWatchdogLaunch watchdog)
    {
        try { await watchdog.StopWithoutRestoreAsync(CancellationToken.None).ConfigureAwait(false); }
        catch (Exception) { }
        watchdog.Dispose();
    }
}

/// <summary>The supervisor's side of the channel to an armed takeover watchdog.</summary>
internal interface ITakeoverWatchdogSession
{
    Task NotifyIncumbentExitedAsync(CancellationToken cancellationToken);
    Task CommitWebAsync(int processId, long startTimeUtcTicks, string executablePath, string executableSha256,
        CancellationToken cancellationToken);
    Task HeartbeatAsync(CancellationToken cancellationToken);
    Task RequestFallbackAsync(CancellationToken cancellationToken);
    Task StopWithoutRestoreAsync(CancellationToken cancellationToken);
}

/// <summary>
/// The watchdog process (this executable in watchdog mode) and its two anonymous pipes: one line of
/// JSON per frame, the contract first.
/// </summary>
internal sealed class TakeoverWatchdogLaunch : ITakeoverWatchdogSession, IDisposable
{
    private readonly Process _process;
    private readonly AnonymousPipeServerStream _input;
    private readonly AnonymousPipeServerStream _output;
    private readonly StreamWriter _writer;
    private readonly StreamReader _reader;
    private readonly TakeoverWatchdogContract _contract;
    private readonly SemaphoreSlim _writeGate = new(1, 1);

    private TakeoverWatchdogLaunch(Process process, AnonymousPipeServerStream input, AnonymousPipeServerStream output,
        TakeoverWatchdogContract contract)
    {
        _process = process;
        _input = input;
        _output = output;
        _contract = contract;
        _writer = new StreamWriter(input, new System.Text.UTF8Encoding(false), 4096, true) { AutoFlush = true };
        _reader = new StreamReader(output, new System.Text.UTF8Encoding(false, true), false, 4096, true);
    }

    public static async Task<TakeoverWatchdogLaunch?> TryStartAsync(TakeoverWatchdogContract contract, TimeSpan armTimeout,
        CancellationToken cancellationToken)
    {
        var executable = Environment.ProcessPath;
        if (string.IsNullOrEmpty(executable)) return null;
        var input = new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable);
        var output = new AnonymousPipeServerStream(PipeDirection.In, HandleInheritability.Inheritable);
        Process? process = null;
        try
        {
            var start = new ProcessStartInfo(executable) { UseShellExecute = false, CreateNoWindow = true };
            start.ArgumentList.Add(TakeoverWatchdogProgram.ModeArgument);
            start.ArgumentList.Add(TakeoverWatchdogProgram.InputHandleArgument);
            start.ArgumentList.Add(input.GetClientHandleAsString());
            start.ArgumentList.Add(TakeoverWatchdogProgram.OutputHandleArgument);
            start.ArgumentList.Add(output.GetClientHandleAsString());
            process = Process.Start(start);
            input.DisposeLocalCopyOfClientHandle();
            output.DisposeLocalCopyOfClientHandle();
            if (process is not null)
            {
                var launch = new TakeoverWatchdogLaunch(process, input, output, contract);
                if (await launch.TryArmAsync(armTimeout, cancellationToken).ConfigureAwait(false)) return launch;
                try { process.Kill(); } catch (Exception) { }
                launch.Dispose();
                return null;
            }
        }
        catch (Exception)
        {
            try { process?.Kill(); } catch (Exception) { }
            process?.Dispose();
        }
        input.Dispose();
        output.Dispose();
        return null;
    }

    /// <summary>Sends the contract and waits, within the arm limit, for the matching "armed" frame.</summary>
    private async Task<bool> TryArmAsync(TimeSpan armTimeout, CancellationToken cancellationToken)
    {
        await _writer.WriteLineAsync(JsonSerializer.Serialize(_contract)).ConfigureAwait(false);
        var read = _reader.ReadLineAsync();
        var completed = await Task.WhenAny(read, Task.Delay(armTimeout, cancellationToken)).ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();
        if (!ReferenceEquals(completed, read)) return false;
        var line = await read.ConfigureAwait(false);
        if (line is null) return false;
        var frame = JsonSerializer.Deserialize<TakeoverWatchdogFrame>(line);
        return frame is { Type: "armed" }
            && string.Equals(frame.TakeoverId, _contract.TakeoverId, StringComparison.Ordinal)
            && string.Equals(frame.WebGeneration, _contract.WebGeneration, StringComparison.Ordinal);
    }

    public Task NotifyIncumbentExitedAsync(CancellationToken cancellationToken)
        => SendAsync(new TakeoverWatchdogFrame { Type = "incumbent_exited" }, cancellationToken);

    public Task CommitWebAsync(int processId, long startTimeUtcTicks, string executablePath, string executableSha256,
        CancellationToken cancellationToken)
        => SendAsync(new TakeoverWatchdogFrame
        {
            Type = "commit",
            ProcessId = processId,
            ProcessStartTimeUtcTicks = startTimeUtcTicks,
            ExecutablePath = executablePath,
            ExecutableSha256 = executableSha256
        }, cancellationToken);

    public Task HeartbeatAsync(CancellationToken cancellationToken)
        => SendAsync(new TakeoverWatchdogFrame { Type = "heartbeat" }, cancellationToken);

    public Task RequestFallbackAsync(CancellationToken cancellationToken)
        => SendAsync(new TakeoverWatchdogFrame { Type = "fallback" }, cancellationToken);

    public Task StopWithoutRestoreAsync(CancellationToken cancellationToken)
        => SendAsync(new TakeoverWatchdogFrame { Type = "disarm" }, cancellationToken);

    private async Task SendAsync(TakeoverWatchdogFrame frame, CancellationToken cancellationToken)
    {
        frame.WebGeneration = _contract.WebGeneration;
        frame.TakeoverId = _contract.TakeoverId;
        await _writeGate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try { await _writer.WriteLineAsync(JsonSerializer.Serialize(frame)).ConfigureAwait(false); }
        finally { _writeGate.Release(); }
    }

    /// <summary>
    /// Closes the channel. A watchdog not yet disarmed sees end of stream and restores the launcher
    /// if it has exited.
    /// </summary>
    public void Dispose()
    {
        try { _writer.Dispose(); } catch (Exception) { }
        _reader.Dispose();
        _input.Dispose();
        _output.Dispose();
        _process.Dispose();
        _writeGate.Dispose();
    }
}

/// <summary>The first line the watchdog reads: who may be restored, and who must stay alive.</summary>
internal sealed class TakeoverWatchdogContract
{
    public int SupervisorProcessId { get; set; }
    public long SupervisorStartTimeUtcTicks { get; set; }
    public string SupervisorExecutableSha256 { get; set; } = string.Empty;
    public int PlanAProcessId { get; set; }
    public long PlanAStartTimeUtcTicks { get; set; }
    public string PlanAExecutablePath { get; set; } = string.Empty;
    public string PlanAExecutableSha256 { get; set; } = string.Empty;
    public string PlanAWorkingDirectory { get; set; } = string.Empty;
    public string WebGeneration { get; set; } = string.Empty;
    public string TakeoverId { get; set; } = string.Empty;
    public string StateRoot { get; set; } = string.Empty;
}

/// <summary>A frame on the watchdog channel; only "commit" carries a process identity.</summary>
internal sealed class TakeoverWatchdogFrame
{
    public string Type { get; set; } = string.Empty;
    public string? WebGeneration { get; set; }
    public string? TakeoverId { get; set; }
    public int? ProcessId { get; set; }
    public long? ProcessStartTimeUtcTicks { get; set; }
    public string? ExecutablePath { get; set; }
    public string? ExecutableSha256 { get; set; }
}
