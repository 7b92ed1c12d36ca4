/*
 * Launches and watches the Web application executable named by the active pointer over a
 * named-pipe lifecycle protocol, and records rollback, update and takeover outcomes in a status
 * file. RunAsync starts four guarded loops that share one cancellation source: application
 * supervision, the authenticated session on the parent's (Plan A) lifecycle pipe, the update
 * engine, and a periodic status writer. Fields that heartbeats and status snapshots read are
 * changed under _stateGate, while the authenticated Plan A pipe has its own gate. When a signed
 * generation is authorized for this machine, a clinical takeover path launches the Web host on
 * protocol version 2, arms a watchdog, closes Plan A, confirms that exact process has exited and
 * only then sends a grant. Every child is put into a process-tree job before its start gate is
 * released, and every run ends in StopProcessAsync, which keeps the generation lease until the
 * tree is confirmed gone.
 */
using System.Diagnostics;
using System.IO.Pipes;
using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

/// <summary>
/// The concurrent loops started by RunAsync share the instance fields; those exposed through
/// heartbeats or status are read and written under _stateGate, while the takeover dictionaries,
/// retry flag and pending takeover id are used without a lock by the supervision methods.
/// </summary>
internal sealed class SupervisorHost
{
    /// <summary>
    /// Startup takeover is enabled only when the bootstrap version equals this string by ordinal
    /// comparison and the launch was valid; any other bootstrap version turns takeover off for the
    /// life of this instance.
    /// </summary>
    private const string SupportedFixedBootstrapVersion = "1.0.0";
    /// <summary>
    /// Tick period for both the normal and clinical monitoring loops; each tick re-evaluates
    /// health, the pointer and the takeover retry even when no frame arrived.
    /// </summary>
    private static readonly TimeSpan HealthCheckInterval = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Caps the shutdown-frame write in StopProcessAsync, so a stalled pipe cannot hold back the 5
    /// second exit wait and termination that follow.
    /// </summary>
    private static readonly TimeSpan ShutdownWriteTimeout = TimeSpan.FromSeconds(2);
    /// <summary>
    /// Passed to DrainOrTerminateAsync as the time allowed for the job's tree to empty on its own
    /// before it is terminated.
    /// </summary>
    private static readonly TimeSpan ProcessTreeDrainGrace = TimeSpan.FromSeconds(2);
    /// <summary>
    /// Second argument to DrainOrTerminateAsync: how long to wait for the tree to empty after
    /// terminating it, before exit counts as unconfirmed and the process is quarantined.
    /// </summary>
    private static readonly TimeSpan ProcessTreeTerminationGrace = TimeSpan.FromSeconds(10);
    /// <summary>
    /// Used only for a process with no job: after the 5 second wait and the kill attempt,
    /// StopProcessAsync waits up to this long before quarantining.
    /// </summary>
    private static readonly TimeSpan UngroupedProcessExitGrace = TimeSpan.FromSeconds(35);
    /// <summary>
    /// Minimum spacing per generation, measured on TakeoverClockMilliseconds, between takeover
    /// attempts and between authorization probes; 15 minutes is 900,000 ms.
    /// </summary>
    internal static readonly TimeSpan TakeoverRetryInterval = TimeSpan.FromMinutes(15);
    /// <summary>
    /// Pause between stopping the watchdog without restore and sending shutdown after a clean
    /// clinical exit.
    /// </summary>
    private static readonly TimeSpan CleanExitDisarmGrace = TimeSpan.FromMilliseconds(500);
    /// <summary>
    /// Upper bound on waiting for an authenticated Plan A session before a clinical takeover gives
    /// up; it is polled every 250 ms.
    /// </summary>
    internal TimeSpan PlanASessionWait { get; set; } = TimeSpan.FromSeconds(60);

    private readonly SupervisorOptions _options;
    private readonly string _supervisorVersion;
    private readonly GenerationStore _store;
    private readonly TrustRootRegistry _trustRoots;
    private readonly ITakeoverStartupControl _takeoverStartupControl;
    private readonly IExactProcessInspection _exactProcessInspection;
    private readonly ISupervisorClinicalTakeoverExecution _clinicalTakeoverExecution;
    private readonly IMachineIdentityHashProvider _machineIdentityHashProvider;
    private readonly object _stateGate = new();
    private readonly object _planAPipeGate = new();
    /// <summary>
    /// Set only after the Plan A hello_ack is accepted and cleared when that session ends; takeover
    /// duplicates its handle into the Web process.
    /// </summary>
    private NamedPipeClientStream? _authenticatedPlanAPipe;
    /// <summary>
    /// Last application update outcome, reported in heartbeats and the status file; written by
    /// SetUpdateOutcome and by rollbacks.
    /// </summary>
    private UpdateResult _lastApplicationUpdateResult;
    private RollbackReason _lastApplicationRollbackReason;
    /// <summary>
    /// Incremented under _stateGate each time a Web process is assigned to its job; rollback
    /// reasons are stamped with it so a later qualified run can tell a reason that predates it.
    /// </summary>
    private long _applicationProcessEpoch;
    /// <summary>
    /// Epoch at which the current application rollback reason was recorded, reset to 0 when the
    /// reason is cleared.
    /// </summary>
    private long _lastApplicationRollbackReasonEpoch;
    private UpdateResult _lastSupervisorUpdateResult;
    private RollbackReason _lastSupervisorRollbackReason;
    private string? _appVersion;
    private string? _appGeneration;
    private bool _appReady;
    /// <summary>
    /// Pointer version seen by the last SelectApplication, or "bundled" when the pointer is
    /// unreadable; RunApplicationOnceAsync compares the live pointer with it to spot activations.
    /// </summary>
    private string? _selectedPointerVersion;
    /// <summary>
    /// Random per-instance id sent in the supervisor hello on every Plan A connection.
    /// </summary>
    private readonly string _instanceId = Guid.NewGuid().ToString("N");
    private readonly bool _startupTakeoverEnabled;
    /// <summary>
    /// Clock value of the last authorized takeover attempt per generation; an entry blocks new
    /// attempts and retry probes for TakeoverRetryInterval and is removed when no Plan A session
    /// authenticates in time.
    /// </summary>
    private readonly Dictionary<string, long> _takeoverAttemptedGenerations = new(StringComparer.Ordinal);
    /// <summary>
    /// Clock value of the last authorization probe per generation, set both when a takeover is
    /// tried and when IsTakeoverRetryDue probes.
    /// </summary>
    private readonly Dictionary<string, long> _takeoverRetryProbedAt = new(StringComparer.Ordinal);
    /// <summary>
    /// Set when a normal run ends because a takeover retry is due; the outer loop then drops the
    /// health ledger and loops again with no back-off.
    /// </summary>
    private bool _takeoverRetryRequested;
    /// <summary>
    /// True while takeover is closing Plan A on purpose; WatchParent's exit handler and the Plan A
    /// shutdown listener check it so that closure does not cancel the whole supervisor.
    /// </summary>
    private bool _intentionalPlanAExit;
    /// <summary>
    /// Takeover state published in status; the code here sets inactive, in_progress, qualifying,
    /// active, ended or failed.
    /// </summary>
    private string _takeoverState = "inactive";
    private string? _takeoverReason;
    /// <summary>
    /// Takeover id created when a takeover is authorized and consumed once by the production
    /// takeover, so eligibility evidence and later stages share one id.
    /// </summary>
    private string? _pendingTakeoverId;

    /// <summary>
    /// Monotonic millisecond clock used for all takeover spacing; replaceable, and by default
    /// Environment.TickCount64, which wall-clock changes do not affect.
    /// </summary>
    internal Func<long> TakeoverClockMilliseconds { get; set; } = () => Environment.TickCount64;

    /// <summary>
    /// Production wiring: Windows process inspection, the production clinical takeover execution,
    /// the stable machine hash provider and the embedded trust roots.
    /// </summary>
    public SupervisorHost(SupervisorOptions options)
        : this(options, new TakeoverStartupControl(), new WindowsExactProcessInspection(),
            new ProductionSupervisorClinicalTakeoverExecution(),
            new StableMachineIdentityHashProvider(), TrustRootRegistry.LoadEmbedded()) { }

    /// <summary>
    /// Optional dependencies fall back to the same production implementations the public
    /// constructor uses when passed null.
    /// </summary>
    internal SupervisorHost(
        SupervisorOptions options,
        ITakeoverStartupControl takeoverStartupControl,
        IExactProcessInspection exactProcessInspection,
        ISupervisorClinicalTakeoverExecution? clinicalTakeoverExecution = null,
        IMachineIdentityHashProvider? machineIdentityHashProvider = null,
        TrustRootRegistry? trustRoots = null)
    {
        _options = options;
        _takeoverStartupControl = takeoverStartupControl;
        _exactProcessInspection = exactProcessInspection;
        _clinicalTakeoverExecution = clinicalTakeoverExecution ?? new ProductionSupervisorClinicalTakeoverExecution();
        _machineIdentityHashProvider = machineIdentityHashProvider ?? new StableMachineIdentityHashProvider();
        // Version formatted as major.minor.build, or "unknown" when the assembly carries none.
        _supervisorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "unknown";
        _store = new GenerationStore(options.Paths);
        _trustRoots = trustRoots ?? TrustRootRegistry.LoadEmbedded();
        // Computed once, so the launch flags cannot enable takeover later in this instance's life.
        _startupTakeoverEnabled = string.Equals(options.BootstrapVersion, SupportedFixedBootstrapVersion, StringComparison.Ordinal)
            && options.IsNormalLaunchValid;
    }

    /// <summary>
    /// The single cancellation source is cancelled by a parent mismatch or exit, or by a Plan A
    /// shutdown frame; RunAsync completes once all four guarded tasks have finished.
    /// </summary>
    public async Task RunAsync()
    {
        using var cancellation = new CancellationTokenSource();
        // Runs before any loop starts, so a parent that is already gone or mismatched cancels the
        // token before the loops first check it.
        WatchParent(cancellation);
        WriteStatus();
        // One qualifier instance is shared with the update engine through its QualifyAsync
        // delegate.
        var qualifier = new CandidateQualifier();
        await Task.WhenAll(
            Guard(() => SuperviseApplicationAsync(cancellation.Token), cancellation.Token),
            Guard(() => ReportToPlanAAsync(cancellation), cancellation.Token),
            Guard(() => new UpdateEngine(_options.Paths, _store, _trustRoots,
                SetUpdateOutcome, qualifier.QualifyAsync).RunAsync(cancellation.Token), cancellation.Token),
            Guard(() => StatusLoopAsync(cancellation.Token), cancellation.Token)).ConfigureAwait(false);
    }

    /// <summary>
    /// Swallows every exception from work, so one loop failing neither faults Task.WhenAll nor
    /// cancels the sibling loops; that loop simply ends.
    /// </summary>
    private static async Task Guard(Func<Task> work, CancellationToken cancellationToken)
    {
        try { await work().ConfigureAwait(false); }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested) { }
        catch (Exception) { }
    }

    /// <summary>
    /// Cancels the supervisor when the parent's start time does not match the expected ticks (pid
    /// reuse), when the parent exits other than by an intentional takeover close, or when the
    /// lookup throws; a pid of 0 or less turns watching off.
    /// </summary>
    private void WatchParent(CancellationTokenSource cancellation)
    {
        if (_options.ParentPid <= 0) return;

        try
        {
            var parent = Process.GetProcessById(_options.ParentPid);
            // The start-time check via ProcessLaunchIdentity.Matches keeps a new process that
            // reused the pid from being mistaken for the parent.
            if (!ProcessLaunchIdentity.Matches(_options.ParentStartTimeUtcTicks, parent.StartTime.ToUniversalTime().Ticks))
            {
                cancellation.Cancel();
                return;
            }

            // Events must be enabled before subscribing; the HasExited check afterwards covers an
            // exit that happens between the lookup and the subscription.
            parent.EnableRaisingEvents = true;
            parent.Exited += (_, _) =>
            {
                lock (_stateGate)
                {
                    // A takeover that closes Plan A on purpose must leave the supervisor running.
                    if (_intentionalPlanAExit) return;
                }

                cancellation.Cancel();
            };
            if (parent.HasExited) cancellation.Cancel();
        }
        catch (Exception)
        {
            cancellation.Cancel();
        }
    }

    /// <summary>
    /// Each cycle connects within 10 seconds, sends a hello with this process's identity, requires
    /// an accepted hello_ack, publishes the pipe, sends ready, starts the command listener and then
    /// sends a heartbeat each HeartbeatInterval. Any failure other than cancellation waits 30
    /// seconds and reconnects; an empty pipe name ends the method at once.
    /// </summary>
    private async Task ReportToPlanAAsync(CancellationTokenSource cancellation)
    {
        var cancellationToken = cancellation.Token;
        if (string.IsNullOrEmpty(_options.LifecyclePipe)) return;

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                using var pipe = new NamedPipeClientStream(".", _options.LifecyclePipe, PipeDirection.InOut, PipeOptions.Asynchronous);
                // A connect timeout throws a non-cancellation exception, so it lands in the
                // general catch and waits the 30 second back-off.
                await pipe.ConnectAsync(10_000, cancellationToken).ConfigureAwait(false);
                long supervisorStart;
                using (var local = Process.GetCurrentProcess()) supervisorStart = local.StartTime.ToUniversalTime().Ticks;

                await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
                {
                    Type = "hello",
                    Role = "supervisor",
                    Product = "VelraTix Web",
                    Version = _supervisorVersion,
                    Generation = _options.Generation,
                    ActivationId = _options.ActivationId,
                    InstanceId = _instanceId,
                    ProcessId = Environment.ProcessId,
                    ProcessStartTimeUtcTicks = supervisorStart,
                    ProtocolMin = 1,
                    ProtocolMax = 1
                }, cancellationToken).ConfigureAwait(false);

                var ack = await ReadLifecycleAsync(pipe, cancellationToken).ConfigureAwait(false);
                // Any answer other than an accepted hello_ack, including an unparsable one, throws
                // and falls into the reconnect back-off.
                if (ack?.Type != "hello_ack" || ack.Accepted != true)
                    throw new InvalidDataException("Plan A did not authenticate this supervisor session.");
                // Published only after authentication, so a takeover can only duplicate the handle
                // of an authenticated session.
                lock (_planAPipeGate) _authenticatedPlanAPipe = pipe;
                try
                {
                    await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage { Type = "ready" }, cancellationToken).ConfigureAwait(false);
                    // Not awaited; the listener can cancel the whole supervisor while this loop
                    // keeps sending heartbeats.
                    _ = ListenForPlanACommandsAsync(pipe, cancellation);
                    // Restarts per connection, so the first heartbeat of each session carries
                    // sequence 1.
                    long sequence = 0;
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        LifecycleMessage heartbeat;
                        // Built under the lock so the version, readiness and outcome fields in one
                        // heartbeat come from one consistent moment.
                        lock (_stateGate)
                        {
                            heartbeat = new LifecycleMessage
                            {
                                Type = "heartbeat",
                                Sequence = ++sequence,
                                AppVersion = _appVersion,
                                AppReady = _appReady,
                                ActiveGeneration = _appGeneration,
                                UpdateResult = _lastApplicationUpdateResult.ToString(),
                                RollbackReason = _lastApplicationRollbackReason == RollbackReason.None
                                    ? null : _lastApplicationRollbackReason.ToString(),
                                SupervisorUpdateResult = _lastSupervisorUpdateResult.ToString(),
                                SupervisorRollbackReason = _lastSupervisorRollbackReason == RollbackReason.None
                                    ? null : _lastSupervisorRollbackReason.ToString()
                            };
                        }
                        await LifecycleFraming.WriteAsync(pipe, heartbeat, cancellationToken).ConfigureAwait(false);
                        await Task.Delay(LifecycleProtocol.HeartbeatInterval, cancellationToken).ConfigureAwait(false);
                    }
                }
                finally
                {
                    lock (_planAPipeGate)
                    {
                        // Clears the field only if it still holds this session's pipe; since the
                        // finally runs before the using disposes the pipe, the handle is
                        // unpublished before disposal.
                        if (ReferenceEquals(_authenticatedPlanAPipe, pipe)) _authenticatedPlanAPipe = null;
                    }
                }
            }
            catch (OperationCanceledException) { return; }
            catch (Exception)
            {
                // A failed session waits 30 seconds before reconnecting; cancellation during the
                // wait ends the method.
                try { await Task.Delay(TimeSpan.FromSeconds(30), cancellationToken).ConfigureAwait(false); }
                catch (OperationCanceledException) { return; }
            }
        }
    }

    /// <summary>
    /// Reads frames until end of stream or cancellation, ignoring oversized, unparsable or
    /// non-shutdown frames. The first shutdown cancels the whole supervisor unless an intentional
    /// Plan A exit is in progress, in which case only the listener stops. Exceptions end the
    /// listener silently.
    /// </summary>
    private async Task ListenForPlanACommandsAsync(Stream pipe, CancellationTokenSource cancellation)
    {
        try
        {
            while (!cancellation.IsCancellationRequested)
            {
                var read = await LifecycleFraming.ReadLineAsync(pipe, cancellation.Token).ConfigureAwait(false);
                if (read.IsEndOfStream) break;
                if (!read.IsOversized && read.Line is not null
                    && LifecycleMessage.TryParse(read.Line, out var message, out _)
                    && message?.Type == "shutdown")
                {
                    lock (_stateGate)
                    {
                        if (_intentionalPlanAExit) break;
                    }

                    cancellation.Cancel();
                    break;
                }
            }
        }
        catch (OperationCanceledException) { }
        catch (Exception) { }
    }

    /// <summary>
    /// Returns true as soon as a connected authenticated pipe is published and false once the
    /// deadline passes; with the default 60 seconds that is about 240 polls, and cancellation
    /// throws from the delay.
    /// </summary>
    internal async Task<bool> WaitForAuthenticatedPlanASessionAsync(CancellationToken cancellationToken)
    {
        var deadline = DateTime.UtcNow + PlanASessionWait;
        while (true)
        {
            lock (_planAPipeGate)
            {
                if (_authenticatedPlanAPipe is { IsConnected: true }) return true;
            }
            if (DateTime.UtcNow >= deadline) return false;
            await Task.Delay(TimeSpan.FromMilliseconds(250), cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Holding _planAPipeGate for the whole duplication keeps ReportToPlanAAsync's finally from
    /// unpublishing the pipe mid-call, because that finally takes the same lock before the pipe is
    /// disposed.
    /// </summary>
    private bool TryDuplicateAuthenticatedPlanAHandle(Process targetProcess, out long targetHandle)
    {
        lock (_planAPipeGate)
        {
            if (_authenticatedPlanAPipe is null || !_authenticatedPlanAPipe.IsConnected)
            {
                targetHandle = 0;
                return false;
            }

            return ProcessHandleTransfer.TryDuplicateInto(
                _authenticatedPlanAPipe.SafePipeHandle,
                targetProcess,
                out targetHandle);
        }
    }

    /// <summary>
    /// Each pass selects an executable, offers a clinical takeover, checks for a crash loop and
    /// otherwise runs one normal session. A health ledger lives per generation and is discarded
    /// when the generation changes, after a crash-loop rollback and after a takeover retry request.
    /// </summary>
    private async Task SuperviseApplicationAsync(CancellationToken cancellationToken)
    {
        HealthLedger? health = null;
        string? healthGeneration = null;
        while (!cancellationToken.IsCancellationRequested)
        {
            var (exePath, generation) = SelectApplication();
            if (!string.Equals(healthGeneration, generation, StringComparison.Ordinal))
            {
                // A fresh ledger keeps crash history from another generation from counting against
                // this one.
                health = new HealthLedger(SupervisorHealthLimits.Options());
                healthGeneration = generation;
            }

            // Neither pointer, fallback nor bundled executable exists: clear the reported app
            // state and check again in a minute.
            if (exePath is null)
            {
                lock (_stateGate)
                {
                    _appVersion = null;
                    _appGeneration = null;
                    _appReady = false;
                }
                await Task.Delay(TimeSpan.FromMinutes(1), cancellationToken).ConfigureAwait(false);
                continue;
            }

            // Non-null here: on the first pass healthGeneration is null and generation is a
            // string, so a ledger was just created, and every place that nulls health also nulls
            // healthGeneration.
            var activeHealth = health!;
            // A true result ends application supervision entirely; the other guarded loops keep
            // running.
            if (await TryRunAuthorizedClinicalTakeoverOnceAsync(
                    exePath, generation, activeHealth, cancellationToken).ConfigureAwait(false))
            {
                return;
            }

            if (activeHealth.IsCrashLooping)
            {
                // The bundled build has nothing to roll back to, so only the reason is recorded
                // for it.
                var rolledBack = generation != "bundled"
                    && _store.TryRollback("application", generation, out _);
                lock (_stateGate)
                {
                    // Stamped with the current epoch, so only a process started after this point
                    // can clear the reason by qualifying.
                    _lastApplicationRollbackReason = RollbackReason.CrashLoop;
                    _lastApplicationRollbackReasonEpoch = _applicationProcessEpoch;
                    if (rolledBack) _lastApplicationUpdateResult = UpdateResult.RolledBack;
                }
                WriteStatus();
                health = null;
                healthGeneration = null;
                // After a crash loop the next launch waits 5 minutes and starts with a fresh
                // ledger.
                await Task.Delay(TimeSpan.FromMinutes(5), cancellationToken).ConfigureAwait(false);
                continue;
            }

            // True only when the pointer changed or a takeover retry is due, which relaunch at
            // once; false covers launch, protocol and health failures, which wait 10 seconds.
            var exited = await RunApplicationOnceAsync(exePath, generation, activeHealth, cancellationToken).ConfigureAwait(false);
            lock (_stateGate) _appReady = false;
            WriteStatus();
            // The next pass reaches the takeover attempt, since IsTakeoverRetryDue already
            // confirmed no recent attempt exists for this generation.
            if (_takeoverRetryRequested)
            {
                _takeoverRetryRequested = false;
                health = null;
                healthGeneration = null;
                continue;
            }
            if (!exited) await Task.Delay(TimeSpan.FromSeconds(10), cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Prefers the active pointer's directory when it holds both the .complete marker and the
    /// executable. Otherwise it records ActivationInterrupted, tries a rollback and uses the
    /// fallback when that is complete. Last it uses the bundled build, returning a null path if
    /// even that is missing.
    /// </summary>
    private (string? ExePath, string Generation) SelectApplication()
    {
        var active = ActivePointer.TryRead(_options.Paths.AppPointer, out _);
        // Recorded before the completeness check. Example: pointer names 2.1.0 but is incomplete,
        // so 2.0.0 runs; the live pointer still reads 2.1.0, which equals this field, so the run
        // is not ended as a pointer change.
        _selectedPointerVersion = active?.Version ?? "bundled";
        if (active is not null)
        {
            // The pointer's Directory is joined under AppGenerations, while the fallback path
            // comes from GenerationDirectory.
            var candidateDirectory = Path.Combine(_options.Paths.AppGenerations, active.Directory);
            var candidate = Path.Combine(candidateDirectory, "VelraTix.Web.exe");
            if (File.Exists(Path.Combine(candidateDirectory, ".complete")) && File.Exists(candidate))
                return (candidate, active.Version);

            lock (_stateGate)
            {
                // Recorded even when the rollback below fails and the bundled build ends up
                // running.
                _lastApplicationRollbackReason = RollbackReason.ActivationInterrupted;
                _lastApplicationRollbackReasonEpoch = _applicationProcessEpoch;
            }
            if (_store.TryRollback("application", active.Version, out var fallback) && fallback is not null)
            {
                var fallbackDirectory = _options.Paths.GenerationDirectory("application", fallback);
                var fallbackPath = Path.Combine(fallbackDirectory, "VelraTix.Web.exe");
                if (File.Exists(Path.Combine(fallbackDirectory, ".complete")) && File.Exists(fallbackPath))
                    return (fallbackPath, fallback);
            }
        }

        var bundled = Path.Combine(_options.BundledDir, "VelraTix.Web.exe");
        return File.Exists(bundled) ? (bundled, "bundled") : (null, "bundled");
    }

    /// <summary>
    /// Launches one Web process on protocol 1 and monitors it. Returns true only when the pointer
    /// moved or a takeover retry is due; a launch, identity, framing, rejection, health or
    /// connect-timeout failure, end of stream or cancellation returns false. The outer finally
    /// always stops the process.
    /// </summary>
    private async Task<bool> RunApplicationOnceAsync(
        string exePath, string generation, HealthLedger health, CancellationToken cancellationToken)
    {
        // A fresh pipe name per run with one allowed instance, so only one client can occupy it.
        var pipeName = "VelraTix.Web.App." + Guid.NewGuid().ToString("N");
        using var pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1,
            PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        Process? process = null;
        ProcessTreeJob? processJob = null;
        IDisposable? generationLease = null;
        CancellationTokenSource? sessionCancellation = null;
        EventWaitHandle? jobGate = null;
        long processStart = 0;
        long processEpoch = 0;
        CancellationTokenSource? connectCancellation = null;
        try
        {
            try
            {
                // Leases are taken only for stored generations; StopProcessAsync releases the
                // lease once exit is confirmed, or quarantine releases it later.
                if (!string.Equals(generation, "bundled", StringComparison.Ordinal))
                    generationLease = _store.AcquireGenerationLease("application", generation);

                // The child receives this event's name through --job-start-gate, and the event is
                // set only after the process has been assigned to its job.
                var jobGateName = "VelraTix.Web.JobGate." + Guid.NewGuid().ToString("N");
                jobGate = new EventWaitHandle(false, EventResetMode.ManualReset, jobGateName);
                var start = new ProcessStartInfo
                {
                    FileName = exePath,
                    WorkingDirectory = Path.GetDirectoryName(exePath) ?? string.Empty,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                start.ArgumentList.Add("--supervisor-pipe");
                start.ArgumentList.Add(pipeName);
                start.ArgumentList.Add("--parent-pid");
                start.ArgumentList.Add(Environment.ProcessId.ToString());
                start.ArgumentList.Add("--parent-start-time-utc-ticks");
                // The pid plus start-time ticks identify this exact supervisor instance even if
                // the pid is later reused.
                using (var current = Process.GetCurrentProcess())
                    start.ArgumentList.Add(current.StartTime.ToUniversalTime().Ticks.ToString());
                start.ArgumentList.Add("--generation");
                start.ArgumentList.Add(generation);
                start.ArgumentList.Add("--job-start-gate");
                start.ArgumentList.Add(jobGateName);

                process = Process.Start(start);
                if (process is null) return false;
                // If the start time cannot be read the run fails; the outer finally still stops
                // whatever was started.
                try { processStart = process.StartTime.ToUniversalTime().Ticks; }
                catch (Exception) { return false; }
                // Without a job the run is abandoned and StopProcessAsync takes its no-job path.
                processJob = ProcessTreeJob.TryCreateAndAssign(process);
                if (processJob is null) return false;
                jobGate.Set();
                // The epoch advances only for processes that reached their job, and the local copy
                // stamps this run's rollback reasons.
                lock (_stateGate) processEpoch = ++_applicationProcessEpoch;
                health.OnProcessStarted();
                // The connection wait is bounded by ConnectLimit; its timeout throws a
                // cancellation the filter below turns into false, because the outer token is not
                // cancelled.
                connectCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                connectCancellation.CancelAfter(SupervisorHealthLimits.ConnectLimit);
                await pipe.WaitForConnectionAsync(connectCancellation.Token).ConfigureAwait(false);
                // Rejects a client that is not the launched process with the recorded start time.
                if (!NamedPipePeerIdentity.IsExpectedClient(pipe, process, processStart)) return false;

                sessionCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                process.EnableRaisingEvents = true;
                // Process exit cancels the session so both the loop and the pending read end; the
                // handler tolerates the source having already been disposed in the finally.
                process.Exited += (_, _) =>
                {
                    try { sessionCancellation!.Cancel(); }
                    catch (ObjectDisposedException) { }
                };
                ApplicationLifecycleSession lifecycle = new(generation);
                // Boundary reads must run on their own task. Awaiting
                // ReadLineAsync directly would make the periodic status check a
                // lifecycle timeout for an idle but healthy Web host.
                Task<FrameReadResult> pendingRead = LifecycleFraming.ReadLineAsync(
                    pipe, sessionCancellation.Token);

                // Each pass handles at most one frame and then always runs the health, pointer and
                // takeover checks.
                while (!sessionCancellation.IsCancellationRequested)
                {
                    var completed = await Task.WhenAny(
                        pendingRead,
                        Task.Delay(HealthCheckInterval, sessionCancellation.Token)).ConfigureAwait(false);
                    if (ReferenceEquals(completed, pendingRead))
                    {
                        // Already complete; the next read is started straight away so a frame
                        // arriving during processing is not missed.
                        var read = await pendingRead.ConfigureAwait(false);
                        if (read.IsEndOfStream) break;
                        pendingRead = LifecycleFraming.ReadLineAsync(pipe, sessionCancellation.Token);
                        // A single oversized or unparsable frame ends the run with false.
                        if (read.IsOversized || read.Line is null
                            || !LifecycleMessage.TryParse(read.Line, out var lifecycleMessage,
                                out _)
                            || lifecycleMessage is null)
                            return false;

                        // ApplicationLifecycleSession decides what each frame means; this switch
                        // only carries out the side effects.
                        switch (lifecycle.Accept(lifecycleMessage))
                        {
                            case ApplicationLifecycleAction.HelloAccepted:
                                lock (_stateGate)
                                {
                                    _appVersion = lifecycle.Version;
                                    _appGeneration = generation;
                                }
                                await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
                                {
                                    Type = "hello_ack",
                                    Negotiated = lifecycle.NegotiatedProtocol,
                                    Accepted = true,
                                    StandDownEnabled = false
                                }, sessionCancellation.Token).ConfigureAwait(false);
                                break;
                            case ApplicationLifecycleAction.ReadyAccepted:
                                health.OnReady();
                                lock (_stateGate) _appReady = true;
                                WriteStatus();
                                break;
                            case ApplicationLifecycleAction.HeartbeatAccepted:
                                health.OnHeartbeat();
                                try
                                {
                                    // Refresh is needed for a current memory figure; sampling
                                    // failures are ignored and the heartbeat still counts.
                                    process.Refresh();
                                    health.OnResourceSample(process.PrivateMemorySize64);
                                }
                                catch (Exception) { }
                                break;
                            case ApplicationLifecycleAction.StandDownRefused:
                                await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
                                {
                                    Type = "stand_down_result",
                                    Accepted = false,
                                    Reason = "remotely_disabled"
                                }, sessionCancellation.Token).ConfigureAwait(false);
                                break;
                            case ApplicationLifecycleAction.Rejected:
                                return false;
                        }
                    }

                    var reason = health.Evaluate();
                    // If the active pointer names neither the generation being run nor the version
                    // seen when it was selected (a missing pointer counts as "bundled"), returning
                    // true ends this run. The outer loop then relaunches whatever SelectApplication
                    // now picks, without the 10 second back-off.
                    var pointerVersion = ActivePointer.TryRead(_options.Paths.AppPointer, out _)?.Version
                        ?? "bundled";
                    if (string.Equals(pointerVersion, generation, StringComparison.Ordinal) == false
                        && string.Equals(pointerVersion, _selectedPointerVersion, StringComparison.Ordinal) == false)
                    {
                        return true;
                    }
                    // Checked each tick, but IsTakeoverRetryDue probes authorization at most once
                    // per 15 minutes per generation.
                    if (IsTakeoverRetryDue(generation))
                    {
                        _takeoverRetryRequested = true;
                        return true;
                    }

                    // A health failure rolls back stored generations, records the reason with this
                    // run's epoch and breaks, so the run returns false and waits 10 seconds.
                    if (reason is not RollbackReason.None)
                    {
                        var rolledBack = generation != "bundled"
                            && _store.TryRollback("application", generation, out _);
                        lock (_stateGate)
                        {
                            _lastApplicationRollbackReason = reason;
                            _lastApplicationRollbackReasonEpoch = processEpoch;
                            if (rolledBack) _lastApplicationUpdateResult = UpdateResult.RolledBack;
                        }
                        WriteStatus();
                        break;
                    }
                    // Checked every tick once qualified; the clear happens only once because the
                    // reason then becomes None.
                    if (health.IsQualified)
                    {
                        var clearedEarlierFailure = false;
                        lock (_stateGate)
                        {
                            // The earlier failure is cleared only if it was recorded before this
                            // process's epoch. A rollback reason stamped by a later process,
                            // or by the update engine after this run started, is left in place.
                            // Example: reason stamped at epoch 4, this run is epoch 5, so it
                            // clears; stamped at epoch 6, it stays.
                            if (_lastApplicationRollbackReason != RollbackReason.None
                                && processEpoch > _lastApplicationRollbackReasonEpoch)
                            {
                                _lastApplicationRollbackReason = RollbackReason.None;
                                _lastApplicationRollbackReasonEpoch = 0;
                                clearedEarlierFailure = true;
                            }
                        }
                        if (clearedEarlierFailure) WriteStatus();
                    }
                }
                // Reached after a health break or when the session token ends the loop, including
                // process exit.
                return false;
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                return false;
            }
            catch (Exception) { return false; }
            finally
            {
                // These are disposed before StopProcessAsync runs, which is why the Exited handler
                // ignores ObjectDisposedException.
                sessionCancellation?.Dispose();
                connectCancellation?.Dispose();
                jobGate?.Dispose();
            }
        }
        finally
        {
            // Runs for every exit from the method, including early returns before the process
            // started.
            await StopProcessAsync(pipe, process, processJob, generationLease).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Delegates to the injected execution strategy, passing this host so the strategy can call
    /// back into it.
    /// </summary>
    internal Task<bool> RunClinicalTakeoverOnceAsync(
        string exePath,
        string generation,
        HealthLedger health,
        CancellationToken cancellationToken)
    {
        return _clinicalTakeoverExecution.RunAsync(
            this, exePath, generation, health, cancellationToken);
    }

    /// <summary>
    /// Gates in order: a recent attempt, then a probe stamp, suppression, eligibility evidence when
    /// takeover is enabled, authorization, then an attempt stamp and the pending id. The probe
    /// stamp is set even when authorization fails, which also delays IsTakeoverRetryDue probes for
    /// 15 minutes.
    /// </summary>
    internal Task<bool> TryRunAuthorizedClinicalTakeoverOnceAsync(
        string exePath, string generation, HealthLedger health, CancellationToken cancellationToken)
    {
        if (WasAttemptedRecently(generation)) return Task.FromResult(false);
        _takeoverRetryProbedAt[generation] = TakeoverClockMilliseconds();

        var restorationStore = new TakeoverRestorationStore(_options.Paths.TakeoverStateRoot);
        if (restorationStore.IsGenerationSuppressed(generation)) return Task.FromResult(false);
        var takeoverId = Guid.NewGuid().ToString("N");
        // Evidence is written on every probe that passes the first two gates, even if
        // authorization then fails, under the same id that a takeover would use.
        if (_startupTakeoverEnabled) RecordEligibilityEvidence(generation, takeoverId);
        if (!IsStartupTakeoverAuthorized(generation)) return Task.FromResult(false);
        _takeoverAttemptedGenerations[generation] = TakeoverClockMilliseconds();
        _pendingTakeoverId = takeoverId;
        return RunClinicalTakeoverOnceAsync(exePath, generation, health, cancellationToken);
    }

    /// <summary>
    /// Example: attempt at clock 1,000,000 ms; at 1,899,999 the gap of 899,999 is under 900,000, so
    /// it is still recent; at 1,900,000 it is not.
    /// </summary>
    private bool WasAttemptedRecently(string generation)
    {
        return _takeoverAttemptedGenerations.TryGetValue(generation, out var attempted)
            && TakeoverClockMilliseconds() - attempted < (long)TakeoverRetryInterval.TotalMilliseconds;
    }

    /// <summary>
    /// Called every health tick of a normal run; bundled, disabled and recently attempted
    /// generations return false without probing, and a probe inside the interval also returns
    /// false.
    /// </summary>
    internal bool IsTakeoverRetryDue(string generation)
    {
        if (!_startupTakeoverEnabled || string.Equals(generation, "bundled", StringComparison.Ordinal)
            || WasAttemptedRecently(generation)) return false;
        var now = TakeoverClockMilliseconds();
        if (_takeoverRetryProbedAt.TryGetValue(generation, out var lastProbe)
            && now - lastProbe < (long)TakeoverRetryInterval.TotalMilliseconds) return false;
        _takeoverRetryProbedAt[generation] = now;
        return IsStartupTakeoverAuthorized(generation);
    }

    /// <summary>
    /// Requires takeover enabled and a readable pointer whose Directory and Version both equal the
    /// generation, then defers to CanTakeOver with the verified manifest, capability metadata,
    /// parent start ticks, suppression and machine hash; a throwing hash provider passes null.
    /// </summary>
    private bool IsStartupTakeoverAuthorized(string generation)
    {
        if (!_startupTakeoverEnabled) return false;
        var active = ActivePointer.TryRead(_options.Paths.AppPointer, out _);
        if (active is null || !string.Equals(active.Directory, generation, StringComparison.Ordinal)
            || !string.Equals(active.Version, generation, StringComparison.Ordinal)) return false;
        var generationDirectory = _options.Paths.GenerationDirectory("application", generation);
        var manifest = SignedTakeoverManifestReceipt.TryReadAndVerify(generationDirectory, _trustRoots);
        var capability = TakeoverCapabilityMetadata.TryRead(generationDirectory);
        var suppressed = new TakeoverRestorationStore(_options.Paths.TakeoverStateRoot).IsGenerationSuppressed(generation);
        string? machineHash = null;
        try { machineHash = _machineIdentityHashProvider.GetSha256(); } catch { }
        return SupervisorTakeoverEligibility.CanTakeOver(
            generation, active.Version, manifest, capability,
            _options.ParentStartTimeUtcTicks, suppressed, machineHash);
    }

    /// <summary>
    /// Authorization is passed as a callback rather than a precomputed bool, so the startup control
    /// evaluates it at whatever point it chooses.
    /// </summary>
    internal async Task<(TakeoverWatchdogLaunch? Watchdog, PlanACloseResult Close)> TryArmAndCloseAuthorizedAsync(
        ExactProcessIdentity planA,
        string planAWorkingDirectory,
        string generation,
        string takeoverId,
        TimeSpan armTimeout,
        TimeSpan closeTimeout,
        CancellationToken cancellationToken)
    {
        return await _takeoverStartupControl.ArmAndCloseAsync(
            () => IsStartupTakeoverAuthorized(generation),
            planA,
            planAWorkingDirectory,
            generation,
            takeoverId,
            _options.Paths.TakeoverStateRoot,
            armTimeout,
            closeTimeout,
            cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns true after a correlated clinical_exit, or when cancellation ends the monitoring loop
    /// without an exception. Every other outcome goes through FailTakeover, which suppresses the
    /// generation and returns false. Once Plan A's exit is confirmed, failures and cancellation
    /// also ask the watchdog to fall back.
    /// </summary>
    internal async Task<bool> RunClinicalTakeoverProductionAsync(
        string exePath, string generation, HealthLedger health, CancellationToken cancellationToken)
    {
        // Undoing the pending id and the attempt stamp lets the next supervision pass try again
        // without the 15 minute wait.
        if (!await WaitForAuthenticatedPlanASessionAsync(cancellationToken).ConfigureAwait(false))
        {
            _pendingTakeoverId = null;
            _takeoverAttemptedGenerations.Remove(generation);
            return false;
        }
        var takeoverId = _pendingTakeoverId ?? Guid.NewGuid().ToString("N");
        _pendingTakeoverId = null;
        var clinicalPipeName = "VelraTix.Web.Clinical." + Guid.NewGuid().ToString("N");
        using var clinicalPipe = new NamedPipeServerStream(clinicalPipeName,
            PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        ProcessTreeJob? processJob = null;
        IDisposable? generationLease = null;
        TakeoverWatchdogLaunch? watchdog = null;
        bool graceWaitPerformed = false;
        Process? process = null;
        try
        {
            try
            {
                if (!string.Equals(generation, "bundled", StringComparison.Ordinal))
                    generationLease = _store.AcquireGenerationLease("application", generation);

                // Throws if Plan A is gone, which the general catch reports as startup_failure.
                using var planAInspection = Process.GetProcessById(_options.ParentPid);
                // Requires exact tick equality, unlike the ProcessLaunchIdentity.Matches check in
                // WatchParent.
                if (planAInspection.HasExited || planAInspection.StartTime.ToUniversalTime().Ticks != _options.ParentStartTimeUtcTicks)
                    return FailTakeover(generation, "plan_a_identity");
                var planAPath = planAInspection.MainModule?.FileName;
                if (string.IsNullOrWhiteSpace(planAPath) || !Path.IsPathFullyQualified(planAPath))
                    return FailTakeover(generation, "plan_a_path");
                // Path and hash are captured while Plan A is alive so its exact identity can still
                // be checked after it exits.
                var planAHash = ExactExecutableHash.Compute(planAPath);
                Evidence(takeoverId, generation, "target_attested", "matched");

                var jobGateName = "VelraTix.Web.JobGate." + Guid.NewGuid().ToString("N");
                using var jobGate = new EventWaitHandle(false, EventResetMode.ManualReset, jobGateName);
                var start = new ProcessStartInfo
                {
                    FileName = exePath,
                    WorkingDirectory = Path.GetDirectoryName(exePath) ?? string.Empty,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                foreach (var argument in new[]
                {
                    "--supervisor-pipe", clinicalPipeName,
                    "--generation", generation,
                    "--parent-pid", Environment.ProcessId.ToString(),
                    "--parent-start-time-utc-ticks",
                    Process.GetCurrentProcess().StartTime.ToUniversalTime().Ticks.ToString(),
                    "--supervisor-generation", _options.Generation,
                    "--takeover-mode", "clinical",
                    "--takeover-id", takeoverId,
                    "--plan-a-pid", _options.ParentPid.ToString(),
                    "--plan-a-start-time-utc-ticks", _options.ParentStartTimeUtcTicks.ToString(),
                    "--job-start-gate", jobGateName
                }) start.ArgumentList.Add(argument);

                process = Process.Start(start);
                if (process is null) return FailTakeover(generation, "web_launch");
                // The authenticated Plan A pipe handle is duplicated into the new process before
                // job assignment; its value is sent in takeover_authority.
                if (!TryDuplicateAuthenticatedPlanAHandle(process, out var planAAuthorityHandle))
                    return FailTakeover(generation, "plan_a_authority");
                var processStart = process.StartTime.ToUniversalTime().Ticks;
                processJob = ProcessTreeJob.TryCreateAndAssign(process);
                if (processJob is null) return FailTakeover(generation, "web_job");
                // The start gate is released only after job assignment, as in the normal launch.
                jobGate.Set();
                health.OnProcessStarted();

                using var connectCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                connectCancellation.CancelAfter(SupervisorHealthLimits.ConnectLimit);
                await clinicalPipe.WaitForConnectionAsync(connectCancellation.Token).ConfigureAwait(false);
                if (!NamedPipePeerIdentity.IsExpectedClient(clinicalPipe, process, processStart))
                    return FailTakeover(generation, "web_peer");

                // Only protocol version 2 with min and max both 2, role application, this product
                // and generation, and a non-blank version is accepted; the read shares the connect
                // deadline.
                var hello = await ReadLifecycleAsync(clinicalPipe, connectCancellation.Token).ConfigureAwait(false);
                if (hello?.ProtocolVersion != 2 || hello.Type != "hello"
                    || hello.Role != "application" || hello.Product != "VelraTix Web"
                    || hello.Generation != generation || hello.ProtocolMin != 2
                    || hello.ProtocolMax != 2
                    || string.IsNullOrWhiteSpace(hello.Version))
                    return FailTakeover(generation, "hello");
                var webVersion = hello.Version;
                // AuthorityHandle is the handle value duplicated into the Web process, so it is
                // meaningful only in that process.
                await LifecycleFraming.WriteAsync(clinicalPipe, new LifecycleMessage
                {
                    ProtocolVersion = 2,
                    Type = "takeover_authority",
                    Generation = generation,
                    TakeoverId = takeoverId,
                    PlanAProcessId = _options.ParentPid,
                    PlanAProcessStartTimeUtcTicks = _options.ParentStartTimeUtcTicks,
                    AuthorityHandle = planAAuthorityHandle
                }, connectCancellation.Token).ConfigureAwait(false);

                var preflight = await ReadLifecycleAsync(clinicalPipe, connectCancellation.Token).ConfigureAwait(false);
                // The preflight frame must echo version 2, its type, the generation, the takeover
                // id and Plan A's pid and start ticks.
                if (!IsCorrelated(preflight, "preflight_ready", generation, takeoverId,
                        _options.ParentPid, _options.ParentStartTimeUtcTicks))
                    return FailTakeover(generation, "preflight");
                Evidence(takeoverId, generation, "preflight", "ready");
                // Later steps are bounded only by the outer token and their own limits, not by
                // ConnectLimit.
                connectCancellation.Dispose();

                // Set before Plan A is closed so that neither the parent Exited handler nor a Plan
                // A shutdown frame cancels the supervisor.
                lock (_stateGate)
                {
                    _takeoverState = "in_progress";
                    _takeoverReason = null;
                    _intentionalPlanAExit = true;
                }
                WriteStatus();
                // Arming uses WatchdogArmLimit and the Plan A close gets 30 seconds.
                var (guardedWatchdog, planAClose) = await TryArmAndCloseAuthorizedAsync(
                    new ExactProcessIdentity(
                        _options.ParentPid,
                        _options.ParentStartTimeUtcTicks,
                        planAPath,
                        planAHash),
                    Environment.CurrentDirectory,
                    generation,
                    takeoverId,
                    SupervisorHealthLimits.WatchdogArmLimit,
                    TimeSpan.FromSeconds(30),
                    cancellationToken).ConfigureAwait(false);
                watchdog = guardedWatchdog;
                // Resetting the flag lets a later unexpected Plan A exit cancel the supervisor
                // again.
                if (watchdog is null || planAClose != PlanACloseResult.Closed)
                {
                    lock (_stateGate) _intentionalPlanAExit = false;
                    return FailTakeover(generation, $"plan_a_close_{planAClose}");
                }
                var planAToken = new ExactProcessIdentity(_options.ParentPid,
                    _options.ParentStartTimeUtcTicks, planAPath, planAHash);
                // The Web identity hash is computed now, after launch, from the executable path.
                if (!await TryCompleteTakeoverGrantAsync(
                        planAClose,
                        planAToken,
                        new ExactProcessIdentity(process.Id,
                            processStart, exePath!, ExactExecutableHash.Compute(exePath!)),
                        generation,
                        takeoverId,
                        watchdog,
                        new StreamGrantTransport(clinicalPipe),
                        cancellationToken).ConfigureAwait(false))
                {
                    lock (_stateGate) _intentionalPlanAExit = false;
                    return FailTakeover(generation, "plan_a_exit_unconfirmed");
                }
                // The ready deadline restarts from ReadyLimit because arming and closing Plan A
                // took time after OnProcessStarted.
                health.RebasePendingReadyDeadline(SupervisorHealthLimits.ReadyLimit);
                // From here on Plan A has exited, so failures and cancellation also request
                // watchdog fallback.
                graceWaitPerformed = true;
                await using var lifecycleReader = new ClinicalLifecycleReader(
                    clinicalPipe, cancellationToken);
                // The first correlated frame must be clinical_ready and later ones heartbeat;
                // clinical_exit is honored only after ready.
                var heartbeatReceived = false;
                // Counts consecutive ticks with an unreadable pointer; PointerWithdrawal resets it
                // on any readable read.
                int authorityAbsentChecks = 0;
                while (!cancellationToken.IsCancellationRequested)
                {
                    var message = await lifecycleReader.ReadOrTickAsync(
                        HealthCheckInterval, cancellationToken).ConfigureAwait(false);
                    // Clean exit: the watchdog stops without restoring Plan A, then shutdown is
                    // sent best-effort and the takeover is marked ended.
                    if (message is not null && heartbeatReceived
                        && IsCorrelated(message, "clinical_exit", generation, takeoverId,
                            _options.ParentPid, _options.ParentStartTimeUtcTicks))
                    {
                        await watchdog.StopWithoutRestoreAsync(CancellationToken.None).ConfigureAwait(false);
                        await Task.Delay(CleanExitDisarmGrace, CancellationToken.None).ConfigureAwait(false);
                        try
                        {
                            await LifecycleFraming.WriteAsync(clinicalPipe, new LifecycleMessage
                            {
                                ProtocolVersion = 2,
                                Type = "shutdown"
                            }, CancellationToken.None).ConfigureAwait(false);
                        }
                        catch (Exception) { }
                        lock (_stateGate)
                        {
                            _takeoverState = "ended";
                            _takeoverReason = "web_exited";
                            _appReady = false;
                        }
                        WriteStatus();
                        return graceWaitPerformed;
                    }
                    if (message is not null)
                    {
                        // Any other or uncorrelated frame throws, which the catch reports as
                        // malformed_frame and answers with a fallback request; a clinical_exit
                        // before ready fails here too.
                        if (!IsCorrelated(message, heartbeatReceived ? "heartbeat" : "clinical_ready",
                                generation, takeoverId, _options.ParentPid, _options.ParentStartTimeUtcTicks))
                            throw new InvalidDataException("Uncorrelated clinical lifecycle frame.");
                        if (!heartbeatReceived)
                        {
                            Evidence(takeoverId, generation, "clinical_ready", "ready");
                            heartbeatReceived = true;
                            health.OnReady();
                            lock (_stateGate)
                            {
                                _appVersion = webVersion;
                                _appGeneration = generation;
                                // Kept false until the ledger qualifies, while the state moves to
                                // qualifying.
                                _appReady = false;
                                _takeoverState = "qualifying";
                            }
                        }
                        else
                        {
                            // Written once per ledger: EvidenceOnce checks for the stage across
                            // all events, whatever their takeover id.
                            EvidenceOnce(takeoverId, generation, "active_health", "active");
                            health.OnHeartbeat();
                            process.Refresh();
                            health.OnResourceSample(process.PrivateMemorySize64);
                        }
                    }
                    var atomicState = ActivePointer.TryRead(_options.Paths.AppPointer, out _);
                    var pointerWithdrawal = PointerWithdrawal(atomicState, generation, authorityAbsentChecks);
                    var pointerWithdrawn = pointerWithdrawal.Withdrawn;
                    authorityAbsentChecks = pointerWithdrawal.UnreadableChecks;
                    var remoteDisabled = new TakeoverRestorationStore(_options.Paths.TakeoverStateRoot)
                        .IsGenerationSuppressed(generation);
                    var healthReason = health.Evaluate();
                    // The first matching cause names the evidence reason. Example: pointer
                    // withdrawn and process exited gives pointer_withdrawn. The catch recognises
                    // this exact exception type and writes no second evidence entry.
                    if (pointerWithdrawn || remoteDisabled || process.HasExited
                        || healthReason != RollbackReason.None)
                    {
                        Evidence(takeoverId, generation, "authority_withdrawn", "triggered",
                            pointerWithdrawn ? "pointer_withdrawn"
                                : remoteDisabled ? "remote_disabled"
                                : WithdrawReasonFor(process.HasExited, healthReason));
                        throw new InvalidOperationException("Clinical health or authority was lost.");
                    }
                    // The watchdog heartbeat is sent only after every withdrawal check for this
                    // tick has passed.
                    await watchdog.HeartbeatAsync(cancellationToken).ConfigureAwait(false);
                    // Once qualified, active state and a status write repeat on every tick.
                    if (health.IsQualified)
                    {
                        lock (_stateGate)
                        {
                            _appReady = true;
                            _takeoverState = "active";
                        }
                        WriteStatus();
                    }
                }
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                // A cancellation not caused by the outer token, such as the connect or handshake
                // deadline, is reported as timeout.
                return FailTakeover(generation, "timeout");
            }
            catch (Exception exception)
            {
                if (graceWaitPerformed && watchdog is not null)
                {
                    // Exact-type check: the withdrawal exception thrown above already wrote its
                    // own evidence, and outer cancellation writes none.
                    if (exception.GetType() != typeof(InvalidOperationException) && !cancellationToken.IsCancellationRequested)
                    {
                        try { Evidence(takeoverId, generation, "authority_withdrawn", "triggered",
                            FailureReasonFor(exception, process)); }
                        catch { }
                    }
                    try { await watchdog.RequestFallbackAsync(CancellationToken.None).ConfigureAwait(false); }
                    catch { }
                }
                // The reason tells whether the failure came before or after Plan A's confirmed
                // exit.
                return FailTakeover(generation, graceWaitPerformed ? "post_exit_failure" : "startup_failure");
            }
        }
        finally
        {
            // Covers cancellation that ended the loop without an exception after the grant, so the
            // watchdog still falls back.
            if (graceWaitPerformed && cancellationToken.IsCancellationRequested && watchdog is not null)
            {
                try { await watchdog.RequestFallbackAsync(CancellationToken.None).ConfigureAwait(false); }
                catch { }
            }
            // The shutdown frame uses protocol version 2 to match the clinical session.
            await StopProcessAsync(clinicalPipe, process, processJob, generationLease, 2)
                .ConfigureAwait(false);
            watchdog?.Dispose();
        }
        return graceWaitPerformed;
    }

    /// <summary>
    /// Runs after the close: an unclosed Plan A stops the watchdog without restore, and an
    /// unconfirmed exact exit requests fallback. Only a confirmed exit proceeds, in order, to
    /// incumbent-exited, the Web commit, the grant frame and the evidence entry.
    /// </summary>
    internal async Task<bool> TryCompleteTakeoverGrantAsync(
        PlanACloseResult closeResult,
        ExactProcessIdentity planA,
        ExactProcessIdentity web,
        string generation,
        string takeoverId,
        ITakeoverWatchdogSession watchdog,
        IClinicalTakeoverGrantTransport transport,
        CancellationToken cancellationToken)
    {
        if (closeResult != PlanACloseResult.Closed)
        {
            await watchdog.StopWithoutRestoreAsync(CancellationToken.None).ConfigureAwait(false);
            return false;
        }
        if (!TakeoverGrantGate.CanGrant(_exactProcessInspection, planA))
        {
            Evidence(takeoverId, generation, "exact_exit", "denied", "exit_unconfirmed");
            await watchdog.RequestFallbackAsync(CancellationToken.None).ConfigureAwait(false);
            return false;
        }

        Evidence(takeoverId, generation, "exact_exit", "confirmed");
        await watchdog.NotifyIncumbentExitedAsync(cancellationToken).ConfigureAwait(false);
        await watchdog.CommitWebAsync(
            web.ProcessId,
            web.StartTimeUtcTicks,
            web.ExecutablePath,
            web.ExecutableSha256,
            cancellationToken).ConfigureAwait(false);
        await transport.SendAsync(new LifecycleMessage
        {
            ProtocolVersion = 2,
            Type = "takeover_grant",
            Generation = generation,
            TakeoverId = takeoverId,
            PlanAProcessId = planA.ProcessId,
            PlanAProcessStartTimeUtcTicks = planA.StartTimeUtcTicks,
            PlanAExited = true
        }, cancellationToken).ConfigureAwait(false);
        Evidence(takeoverId, generation, "grant", "granted");
        return true;
    }

    /// <summary>
    /// Lets the grant be sent over something other than the clinical pipe; the production path
    /// wraps the pipe in StreamGrantTransport.
    /// </summary>
    internal interface IClinicalTakeoverGrantTransport
    {
        Task SendAsync(LifecycleMessage grant, CancellationToken cancellationToken);
    }

    private sealed class StreamGrantTransport : IClinicalTakeoverGrantTransport
    {
        private readonly Stream _stream;
        public StreamGrantTransport(Stream stream) { _stream = stream; }
        public Task SendAsync(LifecycleMessage grant, CancellationToken cancellationToken)
        {
            return LifecycleFraming.WriteAsync(_stream, grant, cancellationToken);
        }
    }

    /// <summary>
    /// Keeps at most one read outstanding across ticks, so a tick that times out does not abandon a
    /// frame that is half read.
    /// </summary>
    internal sealed class ClinicalLifecycleReader : IAsyncDisposable
    {
        private readonly Stream _stream;
        private readonly CancellationTokenSource _lifetime;
        private Task<LifecycleMessage?>? _pendingRead;

        public ClinicalLifecycleReader(Stream stream, CancellationToken cancellationToken)
        {
            _stream = stream;
            _lifetime = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        }

        public async Task<LifecycleMessage?> ReadOrTickAsync(
            TimeSpan interval, CancellationToken cancellationToken)
        {
            // Reuses the read left from a previous tick that timed out.
            _pendingRead ??= ReadLifecycleAsync(_stream, _lifetime.Token);
            var completed = await Task.WhenAny(
                _pendingRead,
                Task.Delay(interval, cancellationToken)).ConfigureAwait(false);
            // On a tick the read stays pending and null is returned.
            if (!ReferenceEquals(completed, _pendingRead)) return null;
            // End of stream and malformed-frame exceptions from ReadLifecycleAsync surface here to
            // the caller.
            var message = await _pendingRead.ConfigureAwait(false);
            _pendingRead = null;
            return message;
        }

        /// <summary>
        /// Cancels the lifetime source and, if a read is still pending, disposes the stream to
        /// unblock it, then awaits it while ignoring its outcome.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            _lifetime.Cancel();
            if (_pendingRead is not null)
            {
                try { _stream.Dispose(); } catch { }
                try { await _pendingRead.ConfigureAwait(false); } catch { }
            }
            _lifetime.Dispose();
        }
    }

    /// <summary>
    /// With the 1 second tick, 10 consecutive unreadable reads take roughly 10 seconds to count as
    /// withdrawal.
    /// </summary>
    internal const int PointerUnreadableLimit = 10;

    /// <summary>
    /// A missing pointer increments the count. A readable one resets it to 0 and withdraws only if
    /// it names another version that is not newer. Example: running 2.0.0, pointer 2.1.0 is not
    /// withdrawn; 1.9.0 or a non-numeric value is.
    /// </summary>
    internal static (bool Withdrawn, int UnreadableChecks) PointerWithdrawal(
        ActivePointer? pointer, string generation, int unreadableChecks)
    {
        if (pointer is null)
        {
            var next = unreadableChecks + 1;
            return (next >= PointerUnreadableLimit, next);
        }
        return (!string.Equals(pointer.Version, generation, StringComparison.Ordinal)
            && !IsForwardUpgrade(pointer.Version, generation), 0);
    }

    /// <summary>
    /// Both strings must parse as System.Version, whose parts compare numerically, so 2.10 counts
    /// as newer than 2.9.
    /// </summary>
    internal static bool IsForwardUpgrade(string selectedVersion, string runningGeneration)
    {
        return Version.TryParse(selectedVersion, out var selected)
            && Version.TryParse(runningGeneration, out var running)
            && selected > running;
    }

    internal static string WithdrawReasonFor(bool webExited, RollbackReason reason)
    {
        // Heartbeat loss on a live process maps to heartbeat_stale, and every other health reason
        // to health_failure.
        if (!webExited) return reason == RollbackReason.HeartbeatLost ? "heartbeat_stale" : "health_failure";
        return "web_lost";
    }

    /// <summary>
    /// An exited Web process takes precedence over the exception kind; if HasExited itself throws,
    /// the process counts as not exited.
    /// </summary>
    internal static string FailureReasonFor(Exception failure, Process? web)
    {
        bool exited;
        try { exited = web?.HasExited ?? false; }
        catch { exited = false; }
        return exited ? "web_lost" : failure switch
        {
            EndOfStreamException or IOException or ObjectDisposedException => "pipe_lost",
            InvalidDataException => "malformed_frame",
            _ => "observation_indeterminate"
        };
    }

    /// <summary>
    /// Suppressing the generation makes later takeover gates refuse it; suppression errors are
    /// ignored, and the method always returns false.
    /// </summary>
    private bool FailTakeover(string generation, string reason)
    {
        try { new TakeoverRestorationStore(_options.Paths.TakeoverStateRoot).SuppressGeneration(generation); }
        catch { }
        lock (_stateGate)
        {
            _takeoverState = "failed";
            _takeoverReason = reason;
            _appReady = false;
        }
        WriteStatus();
        return false;
    }

    /// <summary>
    /// Appends to the ledger and rewrites status, which embeds the serialized ledger.
    /// </summary>
    private void Evidence(string takeoverId, string generation, string stage, string result, string reason = "none")
    {
        new TakeoverEvidenceLedger(_options.Paths.TakeoverStateRoot)
            .Append(takeoverId, generation, stage, result, reason);
        WriteStatus();
    }

    /// <summary>
    /// Matches the stage against every recorded event, whatever its takeover id.
    /// </summary>
    private void EvidenceOnce(string takeoverId, string generation, string stage, string result)
    {
        var ledger = new TakeoverEvidenceLedger(_options.Paths.TakeoverStateRoot);
        var current = ledger.TryRead();
        if (current is null || !current.Events.Any(e => e.Stage == stage))
        {
            ledger.Append(takeoverId, generation, stage, result);
            WriteStatus();
        }
    }

    /// <summary>
    /// Writes two entries per probe, signed_receipt then signed_audience. A missing manifest passes
    /// a null audience, and a throwing hash provider leaves the audience denied.
    /// </summary>
    private void RecordEligibilityEvidence(string generation, string takeoverId)
    {
        var generationDirectory = _options.Paths.GenerationDirectory("application", generation);
        var manifest = SignedTakeoverManifestReceipt.TryReadAndVerify(generationDirectory, _trustRoots);
        Evidence(takeoverId, generation, "signed_receipt", manifest is null ? "denied" : "passed",
            manifest is null ? "authorization_denied" : "none");
        var audiencePasses = false;
        try
        {
            var hash = _machineIdentityHashProvider.GetSha256();
            audiencePasses = PackageVerifier.AudienceAdmits(manifest?.StartupTakeoverAudience, hash);
        }
        catch { }
        Evidence(takeoverId, generation, "signed_audience", audiencePasses ? "matched" : "denied",
            audiencePasses ? "none" : "authorization_denied");
    }

    /// <summary>
    /// Throws on end of stream and on oversized or unparsable frames; the parsed message may still
    /// be null, which IsCorrelated and the hello check treat as a mismatch.
    /// </summary>
    private static async Task<LifecycleMessage?> ReadLifecycleAsync(Stream stream, CancellationToken cancellationToken)
    {
        var read = await LifecycleFraming.ReadLineAsync(stream, cancellationToken).ConfigureAwait(false);
        if (read.IsEndOfStream) throw new EndOfStreamException();
        if (read.IsOversized || read.Line is null
            || !LifecycleMessage.TryParse(read.Line, out var message, out _))
            throw new InvalidDataException("Malformed lifecycle frame.");
        return message;
    }

    /// <summary>
    /// All six fields must match, including protocol version 2; a null message is never correlated.
    /// </summary>
    private static bool IsCorrelated(LifecycleMessage? message, string type, string generation,
        string takeoverId, int planAProcessId, long planAStartTimeUtcTicks)
    {
        return message is { ProtocolVersion: 2 }
            && message.Type == type
            && message.Generation == generation
            && message.TakeoverId == takeoverId
            && message.PlanAProcessId == planAProcessId
            && message.PlanAProcessStartTimeUtcTicks == planAStartTimeUtcTicks;
    }

    /// <summary>
    /// With no process only the job and lease are released. Otherwise a shutdown frame, a 5 second
    /// wait and termination are followed by a job drain or, with no job, a wait of up to 35
    /// seconds. Confirmed exit disposes everything; otherwise quarantine keeps the lease until the
    /// tree is gone.
    /// </summary>
    private static async Task StopProcessAsync(Stream pipe, Process? process, ProcessTreeJob? processJob,
        IDisposable? generationLease, int protocolVersion = 1)
    {
        if (process is null)
        {
            processJob?.Dispose();
            generationLease?.Dispose();
            return;
        }

        var exitConfirmed = false;
        try
        {
            if (!process.HasExited)
            {
                try
                {
                    using var timeout = new CancellationTokenSource(ShutdownWriteTimeout);
                    await LifecycleFraming.WriteAsync(pipe, new LifecycleMessage
                    {
                        ProtocolVersion = protocolVersion,
                        Type = protocolVersion == 2 ? "shutdown" : "shutdown"
                    }, timeout.Token).ConfigureAwait(false);
                }
                catch (Exception) { }

                // Example worst case with a job: up to 2 seconds writing, 5 waiting, then 2 of
                // drain grace and 10 after termination before quarantine.
                if (!process.WaitForExit(5_000))
                {
                    if (processJob is not null) processJob.Terminate();
                    else
                    {
                        try { process.Kill(true); } catch (Exception) { }
                    }
                }
            }

            if (processJob is not null)
            {
                exitConfirmed = await processJob
                    .DrainOrTerminateAsync(ProcessTreeDrainGrace, ProcessTreeTerminationGrace)
                    .ConfigureAwait(false);
            }
            else
            {
                if (!process.HasExited)
                {
                    try
                    {
                        using var timeout = new CancellationTokenSource(UngroupedProcessExitGrace);
                        await process.WaitForExitAsync(timeout.Token).ConfigureAwait(false);
                    }
                    catch (Exception) { }
                }
                // Exceptions are swallowed, so without a job exit counts as confirmed only if
                // HasExited reads true here.
                exitConfirmed = process.HasExited;
            }
        }
        catch (Exception) { }

        if (exitConfirmed)
        {
            processJob?.Dispose();
            process.Dispose();
            generationLease?.Dispose();
            return;
        }

        QuarantineUntilProcessTreeExits(process, processJob, generationLease);
    }

    /// <summary>
    /// Retries in the background with no time limit: a job is terminated and waited on for a minute
    /// at a time, and a process without one is awaited directly. Errors retry after 1 second, and
    /// the lease is released only after the loop ends.
    /// </summary>
    private static void QuarantineUntilProcessTreeExits(
        Process process,
        ProcessTreeJob? processJob,
        IDisposable? generationLease)
    {
        _ = Task.Run(async () =>
        {
            while (true)
            {
                try
                {
                    if (processJob is not null)
                    {
                        processJob.Terminate();
                        if (await processJob.WaitForEmptyAsync(TimeSpan.FromMinutes(1)).ConfigureAwait(false))
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (!process.HasExited)
                            await process.WaitForExitAsync(CancellationToken.None).ConfigureAwait(false);
                        if (process.HasExited) break;
                    }
                }
                catch (Exception) { }
                await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
            }

            processJob?.Dispose();
            process.Dispose();
            generationLease?.Dispose();
        });
    }

    /// <summary>
    /// Rewrites the status file every 30 seconds; cancellation throws from the delay and Guard
    /// swallows it.
    /// </summary>
    private async Task StatusLoopAsync(CancellationToken cancellationToken)
    {
        while (!cancellationToken.IsCancellationRequested)
        {
            WriteStatus();
            await Task.Delay(TimeSpan.FromSeconds(30), cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Callback from UpdateEngine. An application reason gets the current epoch, so the process
    /// already running cannot clear it and only a later qualified process can. A supervisor reason
    /// is cleared only by Activated with no reason; other kinds change nothing but still rewrite
    /// status.
    /// </summary>
    private void SetUpdateOutcome(string kind, UpdateResult result, RollbackReason rollback)
    {
        lock (_stateGate)
        {
            if (string.Equals(kind, "application", StringComparison.Ordinal))
            {
                _lastApplicationUpdateResult = result;
                if (rollback != RollbackReason.None)
                {
                    _lastApplicationRollbackReason = rollback;
                    _lastApplicationRollbackReasonEpoch = _applicationProcessEpoch;
                }
            }
            else if (string.Equals(kind, "supervisor", StringComparison.Ordinal))
            {
                _lastSupervisorUpdateResult = result;
                if (rollback != RollbackReason.None) _lastSupervisorRollbackReason = rollback;
                else if (result is UpdateResult.Activated)
                {
                    _lastSupervisorRollbackReason = RollbackReason.None;
                }
            }
        }
        WriteStatus();
    }

    /// <summary>
    /// Builds the snapshot, including the serialized evidence, under _stateGate and writes it
    /// outside the lock; any failure is swallowed, so the file can lag until the next write.
    /// </summary>
    private void WriteStatus()
    {
        try
        {
            WebRuntimeStatus status;
            lock (_stateGate)
            {
                status = new WebRuntimeStatus
                {
                    BootstrapVersion = _options.BootstrapVersion,
                    SupervisorVersion = _supervisorVersion,
                    SupervisorGeneration = _options.Generation,
                    AppVersion = _appVersion,
                    AppGeneration = _appGeneration,
                    AppReady = _appReady,
                    UpdateResult = _lastApplicationUpdateResult.ToString(),
                    RollbackReason = _lastApplicationRollbackReason == RollbackReason.None
                        ? null : _lastApplicationRollbackReason.ToString(),
                    SupervisorUpdateResult = _lastSupervisorUpdateResult.ToString(),
                    SupervisorRollbackReason = _lastSupervisorRollbackReason == RollbackReason.None
                        ? null : _lastSupervisorRollbackReason.ToString(),
                    TrustRootState = _trustRoots.IsProvisioned ? "provisioned" : "unprovisioned",
                    TakeoverState = _takeoverState,
                    TakeoverReason = _takeoverReason,
                    TakeoverEvidence = new TakeoverEvidenceLedger(_options.Paths.TakeoverStateRoot).TryReadSerialized()
                };
            }

            status.Write(_options.Paths.StatusFile);
        }
        catch (Exception) { }
    }
}
