/*
 * Runs as a separate watchdog process that restores the "Plan A" program if a takeover fails. The
 * parent passes two anonymous pipe handles on the command line. The watchdog reads one JSON
 * contract line, checks it against the live supervisor and Plan A processes, saves an armed state
 * under the contract's state root and replies "armed". It then polls about every 250 ms. Each pass
 * observes the exact identities of Plan A, the supervisor and any committed web process, checks
 * heartbeat freshness and reads JSON frames from the pipe. Each failure goes to
 * TakeoverWatchdogPolicy, and when the policy answers RestorePlanA, Restore relaunches the
 * hash-checked Plan A executable or records a needs-attention outcome.
 */
using System.IO.Pipes;
using System.Diagnostics;
using System.Text.Json;
using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

internal static class TakeoverWatchdogProgram
{
    /// <summary>
    /// RunAsync requires this as the first argument, while IsRequested accepts it at any position.
    /// </summary>
    internal const string ModeArgument = "--takeover-watchdog";
    internal const string InputHandleArgument = "--watchdog-input-handle";
    internal const string OutputHandleArgument = "--watchdog-output-handle";
    /// <summary>
    /// Once a web process is committed, heartbeats must arrive at least this often.
    /// </summary>
    private static readonly TimeSpan FreshnessLimit = SupervisorHealthLimits.SilenceLimit;
    /// <summary>
    /// An unreadable Plan A identity is tolerated this long, and only acted on once the policy
    /// reports a failure.
    /// </summary>
    private static readonly TimeSpan IndeterminateObservationLimit = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Ordinal, case-sensitive match against every argument.
    /// </summary>
    public static bool IsRequested(string[] args)
        => args.Any(value => string.Equals(value, ModeArgument, StringComparison.Ordinal));

    public static async Task<int> RunAsync(string[] args)
    {
        // Exactly five arguments are expected, in this form: mode, input flag, input handle,
        // output flag, output handle. For example: --takeover-watchdog --watchdog-input-handle 123
        // --watchdog-output-handle 456.
        if (args.Length != 5 || args[0] != ModeArgument || args[1] != InputHandleArgument || args[3] != OutputHandleArgument
            || string.IsNullOrWhiteSpace(args[2]) || string.IsNullOrWhiteSpace(args[4]))
        {
            // Exit code 2 means the arguments are malformed. 3 means the watchdog failed or threw,
            // and 0 means it returned true (disarmed or restored).
            return 2;
        }

        try
        {
            // The handle strings go straight to the pipe clients; a bad handle throws and is
            // mapped to exit code 3.
            using var input = new AnonymousPipeClientStream(PipeDirection.In, args[2]);
            using var output = new AnonymousPipeClientStream(PipeDirection.Out, args[4]);
            return await RunAuthenticatedAsync(input, output).ConfigureAwait(false) ? 0 : 3;
        }
        catch
        {
            return 3;
        }
    }

    internal static Task<bool> RunAuthenticatedAsync(Stream input, Stream output)
        => RunAuthenticatedAsync(input, output, new WindowsExactProcessInspection(),
            new SystemTakeoverWatchdogProcessStarter(), new SystemTakeoverWatchdogTime());

    /// <summary>
    /// This overload takes the process inspection, the starter and the clock as parameters so they
    /// can be replaced; the overload above supplies the system implementations.
    /// </summary>
    internal static async Task<bool> RunAuthenticatedAsync(Stream input, Stream output,
        IExactProcessInspection exactProcesses, ITakeoverWatchdogProcessStarter processStarter,
        ITakeoverWatchdogTime time)
    {
        // The throwing UTF-8 decoder rejects invalid byte sequences instead of substituting
        // characters. leaveOpen is true, so the caller still owns and disposes the pipe streams.
        using var reader = new StreamReader(input, new System.Text.UTF8Encoding(false, true), false, 4096, true);
        // AutoFlush pushes each reply frame to the peer as soon as it is written.
        using var writer = new StreamWriter(output, new System.Text.UTF8Encoding(false), 4096, true) { AutoFlush = true };
        // The first line must be the contract. A closed pipe yields null, which
        // TryDeserializeStrict rejects.
        var contractLine = await reader.ReadLineAsync().ConfigureAwait(false);
        if (!TryDeserializeStrict<TakeoverWatchdogContract>(contractLine, out var contract) || contract is null || !ValidateContract(contract, exactProcesses))
        {
            return false;
        }

        // The restoration data is written to disk before "armed" is acknowledged, so a later
        // restore has what it needs.
        var store = new TakeoverRestorationStore(contract.StateRoot);
        var evidence = new TakeoverEvidenceLedger(contract.StateRoot);
        store.PersistArmedState(new TakeoverRestorationState(contract.WebGeneration, contract.TakeoverId,
            contract.PlanAProcessId, contract.PlanAStartTimeUtcTicks, contract.PlanAExecutablePath,
            contract.PlanAExecutableSha256, contract.PlanAWorkingDirectory));
        evidence.Append(contract.TakeoverId, contract.WebGeneration, "watchdog_armed", "armed", "none");
        await writer.WriteLineAsync(System.Text.Json.JsonSerializer.Serialize(new TakeoverWatchdogFrame
        {
            Type = "armed",
            WebGeneration = contract.WebGeneration,
            TakeoverId = contract.TakeoverId
        })).ConfigureAwait(false);
        var policy = new TakeoverWatchdogPolicy();
        var planAIdentity = new ExactProcessIdentity(contract.PlanAProcessId, contract.PlanAStartTimeUtcTicks,
            contract.PlanAExecutablePath, contract.PlanAExecutableSha256);
        // Set at most once, by a valid commit frame. Until then the web-lost and heartbeat checks
        // are skipped.
        ExactObservedProcess? committedWeb = null;
        // Staleness is only measured after a commit, and the commit resets this timestamp.
        var lastFresh = time.UtcNow;
        // Marks the start of an unbroken run of Indeterminate or WrongIdentity observations of
        // Plan A.
        DateTimeOffset? planAIndeterminateSince = null;
        var postCloseFallback = false;
        // Only one read is pending at a time. Task.WhenAny below does not cancel it, so the same
        // read carries over loop passes until it completes.
        var read = reader.ReadLineAsync();
        while (true)
        {
            var planAObservation = exactProcesses.Observe(planAIdentity);
            if (planAObservation is ExactProcessObservation.ConfirmedExited)
            {
                planAIndeterminateSince = null;
                // Plan A exiting goes to the policy through OnIncumbentExited rather than
                // OnFailure.
                if (policy.OnIncumbentExited() is TakeoverWatchdogAction.RestorePlanA)
                {
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
            }
            else if (planAObservation is ExactProcessObservation.Indeterminate or ExactProcessObservation.WrongIdentity)
            {
                // The window starts at the first unclear observation and is cleared by a Running
                // or ConfirmedExited one. For example, unclear at t=0 and still unclear at t=30s
                // with policy.Failure set gives needs-attention and a false return.
                var since = planAIndeterminateSince ??= time.UtcNow;
                if (policy.Failure is not null && time.UtcNow - since >= IndeterminateObservationLimit)
                {
                    // The reason depends on whether an explicit fallback frame was received
                    // earlier.
                    PersistNeedsAttentionOnce(contract, store, evidence,
                        postCloseFallback ? "post-close-needs-attention" : "observation-indeterminate");
                    return false;
                }
            }
            else
            {
                planAIndeterminateSince = null;
            }

            // The supervisor identity pairs the contract's process id and hash with this
            // watchdog's own executable path. If that path is not fully qualified the result is
            // Indeterminate, which never triggers supervisor loss.
            var supervisorPath = Environment.ProcessPath ?? string.Empty;
            var supervisorObservation = Path.IsPathFullyQualified(supervisorPath)
                ? exactProcesses.Observe(new ExactProcessIdentity(contract.SupervisorProcessId,
                    contract.SupervisorStartTimeUtcTicks, supervisorPath, contract.SupervisorExecutableSha256))
                : ExactProcessObservation.Indeterminate;
            // Only a confirmed exit or a changed identity counts as losing the supervisor;
            // Indeterminate is ignored here.
            if ((supervisorObservation is ExactProcessObservation.ConfirmedExited or ExactProcessObservation.WrongIdentity)
                && policy.OnFailure(TakeoverWatchdogFailure.SupervisorLost) is TakeoverWatchdogAction.RestorePlanA)
            {
                evidence.Append(contract.TakeoverId, contract.WebGeneration, "authority_withdrawn", "triggered", "supervisor_lost");
                return Restore(contract, store, evidence, exactProcesses, processStarter);
            }

            if (committedWeb is not null)
            {
                // The full identity is checked, so a reused process id with another start time or
                // binary shows up as WrongIdentity.
                var observation = exactProcesses.Observe(new ExactProcessIdentity(
                    committedWeb.ProcessId, committedWeb.StartTimeUtcTicks,
                    committedWeb.ExecutablePath, committedWeb.ExecutableSha256));
                if ((observation is ExactProcessObservation.ConfirmedExited or ExactProcessObservation.WrongIdentity)
                    && policy.OnFailure(TakeoverWatchdogFailure.WebLost) is TakeoverWatchdogAction.RestorePlanA)
                {
                    evidence.Append(contract.TakeoverId, contract.WebGeneration,
                        "authority_withdrawn", "triggered", "web_lost");
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
            }

            // The comparison is strictly greater than: a gap exactly equal to FreshnessLimit is
            // still fresh.
            if (committedWeb is not null && time.UtcNow - lastFresh > FreshnessLimit
                && policy.OnFailure(TakeoverWatchdogFailure.HeartbeatStale) is TakeoverWatchdogAction.RestorePlanA)
            {
                evidence.Append(contract.TakeoverId, contract.WebGeneration,
                    "authority_withdrawn", "triggered", "heartbeat_stale");
                return Restore(contract, store, evidence, exactProcesses, processStarter);
            }

            // If the 250 ms delay wins, the loop re-checks the processes and keeps waiting on the
            // same pending read.
            var completed = await Task.WhenAny(read, time.Delay(TimeSpan.FromMilliseconds(250))).ConfigureAwait(false);
            if (completed != read)
            {
                continue;
            }

            string? line;
            // A faulted read is treated like end of stream.
            try { line = await read.ConfigureAwait(false); }
            catch { line = null; }
            if (line is null)
            {
                if (policy.OnFailure(TakeoverWatchdogFailure.PipeEndOfStream) is TakeoverWatchdogAction.RestorePlanA)
                {
                    evidence.Append(contract.TakeoverId, contract.WebGeneration, "authority_withdrawn", "triggered", "pipe_lost");
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
                // After end of stream with no restore, the read is swapped for a task that never
                // completes. The loop then keeps polling processes without reading the closed
                // reader again.
                read = Task.Delay(Timeout.Infinite).ContinueWith<string?>(_ => null);
                continue;
            }

            // The next read is started before this frame is handled, so a read is always pending.
            read = reader.ReadLineAsync();
            // A line that fails strict parsing is ignored unless the policy asks for a restore.
            if (!TryDeserializeStrict<TakeoverWatchdogFrame>(line, out var frame) || frame is null)
            {
                if (policy.OnFailure(TakeoverWatchdogFailure.MalformedFrame) is TakeoverWatchdogAction.RestorePlanA)
                {
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
                continue;
            }

            // Each frame type also requires the process fields to be absent or present as
            // expected. Any other combination falls through to the final MalformedFrame branch.
            if (frame.Type == "fallback"
                && frame.ProcessId is null && frame.ProcessStartTimeUtcTicks is null)
            {
                // Recorded so a later indeterminate timeout uses the post-close reason. The
                // fallback_owned reply is written before the policy is consulted.
                postCloseFallback = true;
                await writer.WriteLineAsync(System.Text.Json.JsonSerializer.Serialize(new TakeoverWatchdogFrame
                {
                    Type = "fallback_owned",
                    WebGeneration = contract.WebGeneration,
                    TakeoverId = contract.TakeoverId
                })).ConfigureAwait(false);
                if (policy.OnFailure(TakeoverWatchdogFailure.ExplicitFallback) is TakeoverWatchdogAction.RestorePlanA)
                {
                    evidence.Append(contract.TakeoverId, contract.WebGeneration,
                        "authority_withdrawn", "triggered", "explicit_fallback");
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
            }
            else if (frame.Type == "disarm" && frame.ProcessId is null && frame.ProcessStartTimeUtcTicks is null)
            {
                // Disarming returns true (exit 0) without writing to the store or the ledger here.
                return true;
            }
            else if (frame.Type == "incumbent_exited" && frame.ProcessId is null && frame.ProcessStartTimeUtcTicks is null)
            {
                // The peer's report alone is not trusted: it only takes effect when this watchdog
                // also observes Plan A as exited.
                if (exactProcesses.Observe(planAIdentity) is not ExactProcessObservation.ConfirmedExited)
                {
                    continue;
                }
                if (policy.OnIncumbentExited() is TakeoverWatchdogAction.RestorePlanA)
                {
                    return Restore(contract, store, evidence, exactProcesses, processStarter);
                }
            }
            else if (frame.Type == "commit" && committedWeb is null && frame.ProcessId is > 0
                     && frame.ProcessStartTimeUtcTicks is > 0 && frame.ExecutablePath is not null
                     && frame.ExecutableSha256 is not null && ExactExecutableHash.IsCanonical(frame.ExecutableSha256)
                     && Path.IsPathFullyQualified(frame.ExecutablePath)
                     && exactProcesses.Observe(new ExactProcessIdentity(
                         frame.ProcessId.Value, frame.ProcessStartTimeUtcTicks.Value,
                         frame.ExecutablePath, frame.ExecutableSha256)) is ExactProcessObservation.Running)
            {
                committedWeb = new(
                    frame.ProcessId.Value,
                    frame.ProcessStartTimeUtcTicks.Value,
                    frame.ExecutablePath,
                    frame.ExecutableSha256);
                // Committing starts the heartbeat clock fresh.
                lastFresh = time.UtcNow;
            }
            else if (frame.Type == "heartbeat" && committedWeb is not null && frame.ProcessId is null
                     && frame.ProcessStartTimeUtcTicks is null)
            {
                // A heartbeat that arrives before any commit does not match here and is treated as
                // malformed.
                lastFresh = time.UtcNow;
            }
            else if (policy.OnFailure(TakeoverWatchdogFailure.MalformedFrame) is TakeoverWatchdogAction.RestorePlanA)
            {
                return Restore(contract, store, evidence, exactProcesses, processStarter);
            }
        }
    }

    /// <summary>
    /// The contract passes only if ids and ticks are positive and Plan A and the supervisor have
    /// different ids. Hashes must be canonical, paths fully qualified, and Plan A's file and
    /// directory must exist. Both exact identities must be Running, and the Plan A file on disk
    /// must hash to the contract value.
    /// </summary>
    private static bool ValidateContract(TakeoverWatchdogContract contract, IExactProcessInspection exactProcesses)
    {
        if (contract.SupervisorProcessId <= 0 || contract.SupervisorStartTimeUtcTicks <= 0
            || contract.PlanAProcessId <= 0 || contract.PlanAStartTimeUtcTicks <= 0
            || contract.PlanAProcessId == contract.SupervisorProcessId
            || !ExactExecutableHash.IsCanonical(contract.SupervisorExecutableSha256)
            || !Path.IsPathFullyQualified(contract.PlanAExecutablePath)
            || !Path.IsPathFullyQualified(contract.PlanAWorkingDirectory)
            || !Directory.Exists(contract.PlanAWorkingDirectory)
            || !File.Exists(contract.PlanAExecutablePath)
            || !Path.IsPathFullyQualified(contract.StateRoot)
            || !ExactExecutableHash.IsCanonical(contract.PlanAExecutableSha256)
            || !Path.IsPathFullyQualified(Environment.ProcessPath ?? string.Empty)
            || exactProcesses.Observe(new ExactProcessIdentity(contract.SupervisorProcessId,
                    contract.SupervisorStartTimeUtcTicks, Environment.ProcessPath,
                    contract.SupervisorExecutableSha256)) is not ExactProcessObservation.Running
            || exactProcesses.Observe(new ExactProcessIdentity(contract.PlanAProcessId,
                    contract.PlanAStartTimeUtcTicks, contract.PlanAExecutablePath,
                    contract.PlanAExecutableSha256)) is not ExactProcessObservation.Running)
        {
            return false;
        }

        // Hashing reads the file and can throw; any exception rejects the contract.
        try { return ExactExecutableHash.Matches(contract.PlanAExecutablePath, contract.PlanAExecutableSha256); }
        catch { return false; }
    }

    /// <summary>
    /// A restore needs Plan A confirmed exited and a successful claim. It then suppresses the
    /// generation, re-verifies the file hash, launches the program and attests the new process. Any
    /// shortfall records needs-attention and returns false.
    /// </summary>
    private static bool Restore(TakeoverWatchdogContract contract, TakeoverRestorationStore store,
        TakeoverEvidenceLedger evidence, IExactProcessInspection exactProcesses,
        ITakeoverWatchdogProcessStarter processStarter)
    {
        var planAIdentity = new ExactProcessIdentity(contract.PlanAProcessId, contract.PlanAStartTimeUtcTicks,
            contract.PlanAExecutablePath, contract.PlanAExecutableSha256);
        // Plan A is never relaunched unless its exit is confirmed; an unclear or still-running
        // state is recorded for attention instead.
        if (exactProcesses.Observe(planAIdentity) is not ExactProcessObservation.ConfirmedExited)
        {
            PersistNeedsAttentionOnce(contract, store, evidence, "observation-indeterminate");
            return false;
        }

        // If the claim for this generation and takeover already exists, nothing is launched and
        // true is returned.
        if (!store.TryClaimRestoration(contract.WebGeneration, contract.TakeoverId))
        {
            return true;
        }

        evidence.Append(contract.TakeoverId, contract.WebGeneration, "restore_claim", "claimed", "none");
        // The generation is suppressed before the launch attempt, so it stays suppressed even if
        // the launch fails.
        store.SuppressGeneration(contract.WebGeneration);
        try
        {
            // The file is hashed again because it may have changed since the contract was
            // validated.
            if (!ExactExecutableHash.Matches(contract.PlanAExecutablePath, contract.PlanAExecutableSha256))
            {
                evidence.Append(contract.TakeoverId, contract.WebGeneration,
                    "restore_file_hash", "denied", "restore_hash_mismatch");
                PersistNeedsAttentionOnce(contract, store, evidence, "post-close-needs-attention");
                return false;
            }

            evidence.Append(contract.TakeoverId, contract.WebGeneration, "restore_file_hash", "matched", "none");
            var restored = processStarter.StartVerified(contract.PlanAExecutablePath,
                contract.PlanAWorkingDirectory,
                contract.PlanAExecutableSha256);
            // The started process must report a positive id and start time. Its path must
            // normalise to the contract path, its hash must match exactly, and it must settle to
            // Running within ObserveRestoredProcess's window.
            if (restored is not null && restored.ProcessId > 0 && restored.StartTimeUtcTicks > 0
                && Path.IsPathFullyQualified(restored.ExecutablePath)
                && ExactExecutableHash.IsCanonical(restored.ExecutableSha256)
                && PathsEqual(restored.ExecutablePath, contract.PlanAExecutablePath)
                && string.Equals(restored.ExecutableSha256, contract.PlanAExecutableSha256, StringComparison.Ordinal)
                && ObserveRestoredProcess(exactProcesses, restored) is ExactProcessObservation.Running)
            {
                evidence.Append(contract.TakeoverId, contract.WebGeneration, "restored_process_attested", "matched", "none");
                evidence.Append(contract.TakeoverId, contract.WebGeneration, "terminal_outcome", "restored", "none");
                return true;
            }
        }
        catch { }
        // This line is reached by a rejected launch result or by any exception during hashing or
        // starting.
        PersistNeedsAttentionOnce(contract, store, evidence, "restore-launch-failed");
        return false;
    }

    private static ExactProcessObservation ObserveRestoredProcess(IExactProcessInspection exactProcesses,
        ExactProcessIdentity restored)
    {
        // Polls every 100 ms while the result is Indeterminate, for at most about 10 seconds, then
        // returns the last observation. Thread.Sleep blocks the calling thread.
        var deadline = Stopwatch.StartNew();
        while (true)
        {
            var observation = exactProcesses.Observe(restored);
            if (observation is not ExactProcessObservation.Indeterminate
                || deadline.Elapsed >= TimeSpan.FromSeconds(10))
            {
                return observation;
            }
            Thread.Sleep(100);
        }
    }

    private static void PersistNeedsAttentionOnce(TakeoverWatchdogContract contract, TakeoverRestorationStore store,
        TakeoverEvidenceLedger evidence, string proposedReason)
    {
        // If a needs-attention record already exists, its stored reason wins over proposedReason.
        var needsAttention = store.GetOrCreateNeedsAttention(contract.WebGeneration, contract.TakeoverId, proposedReason);
        // Only "restore-launch-failed" maps to restore_launch_failed. Any other stored reason,
        // including post-close-needs-attention, is logged as observation_indeterminate.
        var reason = needsAttention.Reason == "restore-launch-failed"
            ? "restore_launch_failed"
            : "observation_indeterminate";
        evidence.AppendOnce(contract.TakeoverId, contract.WebGeneration, "terminal_outcome", "needs_attention", reason);
    }

    /// <summary>
    /// Both paths are normalised with GetFullPath, so relative segments resolve first. The
    /// comparison ignores case on Windows only.
    /// </summary>
    private static bool PathsEqual(string left, string right)
        => string.Equals(Path.GetFullPath(left), Path.GetFullPath(right), OperatingSystem.IsWindows()
            ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);

    private static bool TryDeserializeStrict<T>(string? line, out T? value)
        where T : class
    {
        value = null;
        // Lines larger than 16384 UTF-8 bytes are rejected before parsing.
        if (line is null || System.Text.Encoding.UTF8.GetByteCount(line) > 16384)
        {
            return false;
        }

        try
        {
        using var document = System.Text.Json.JsonDocument.Parse(line);
            if (document.RootElement.ValueKind != JsonValueKind.Object)
            {
                return false;
            }

            // Any T other than the contract type is checked against the frame's property list.
            var allowed = typeof(T) == typeof(TakeoverWatchdogContract)
                ? new HashSet<string>(StringComparer.Ordinal)
                {
                    nameof(TakeoverWatchdogContract.SupervisorProcessId),
                    nameof(TakeoverWatchdogContract.SupervisorStartTimeUtcTicks),
                    nameof(TakeoverWatchdogContract.SupervisorExecutableSha256),
                    nameof(TakeoverWatchdogContract.PlanAProcessId),
                    nameof(TakeoverWatchdogContract.PlanAStartTimeUtcTicks),
                    nameof(TakeoverWatchdogContract.PlanAExecutablePath),
                    nameof(TakeoverWatchdogContract.PlanAExecutableSha256),
                    nameof(TakeoverWatchdogContract.PlanAWorkingDirectory),
                    nameof(TakeoverWatchdogContract.WebGeneration),
                    nameof(TakeoverWatchdogContract.TakeoverId),
                    nameof(TakeoverWatchdogContract.StateRoot)
                }
                : new HashSet<string>(StringComparer.Ordinal)
                {
                    nameof(TakeoverWatchdogFrame.Type),
                    nameof(TakeoverWatchdogFrame.WebGeneration),
                    nameof(TakeoverWatchdogFrame.TakeoverId),
                    nameof(TakeoverWatchdogFrame.ProcessId),
                    nameof(TakeoverWatchdogFrame.ProcessStartTimeUtcTicks),
                    nameof(TakeoverWatchdogFrame.ExecutablePath),
                    nameof(TakeoverWatchdogFrame.ExecutableSha256)
                };
            var names = new HashSet<string>(StringComparer.Ordinal);
            // A property outside the allow-list, a wrong-case name or a repeated name rejects the
            // line. For example, {"Type":"heartbeat","Type":"commit"} fails because names.Add
            // returns false the second time.
            if (document.RootElement.EnumerateObject().Any(property => !allowed.Contains(property.Name) || !names.Add(property.Name)))
            {
                return false;
            }
            // The line is parsed a second time, now into T with default serializer options; a JSON
            // null result counts as failure.
            value = System.Text.Json.JsonSerializer.Deserialize<T>(line);
            return value is not null;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The identity of the committed web process, copied from the accepted commit frame and
    /// re-observed on every loop pass.
    /// </summary>
    private sealed record ExactObservedProcess(int ProcessId, long StartTimeUtcTicks, string ExecutablePath,
        string ExecutableSha256);
}
