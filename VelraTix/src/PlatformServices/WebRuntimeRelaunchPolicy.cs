using System.ComponentModel;
using VelraTix.Web.Runtime;

namespace VelraTix.PlatformServices;

/// <summary>
/// Decides when the supervisor tries to (re)launch the browser worker.
///
/// When Windows application control refuses the launch
/// (ERROR_ACCESS_DISABLED_BY_POLICY, 1260), relaunching accomplishes nothing,
/// so the supervisor has to know the difference a retry cannot fix.
/// </summary>
internal sealed class WebRuntimeRelaunchPolicy
{
    /// <summary>How long to wait between probes once a policy block is seen.</summary>
    internal static readonly TimeSpan PausedProbeInterval = TimeSpan.FromHours(4);

    /// <summary>A session only counts as healthy once it has stayed up this long.</summary>
    internal static readonly TimeSpan StableSession = TimeSpan.FromMinutes(2);

    /// <summary>How long to wait before relaunching after a stable session has ended.</summary>
    internal static readonly TimeSpan HealthySessionRelaunchDelay = TimeSpan.FromSeconds(5);

    /// <summary>How long to sit out after a missing-bootstrap launch before trying again.</summary>
    internal static readonly TimeSpan MissingBootstrapRetry = TimeSpan.FromSeconds(30);

    /// <summary>
    /// How long after a launch the supervisor will still accept a bootstrap
    /// outcome. The bootstrapper writes within a few seconds, so this is
    /// generous while still bounding how long a launch sits eligible.
    /// </summary>
    internal static readonly TimeSpan BootstrapOutcomeWindow = TimeSpan.FromMinutes(2);

    // ERROR_ACCESS_DISABLED_BY_POLICY (1260) and ERROR_SYSTEM_INTEGRITY_POLICY_VIOLATION
    // (4551) are the Windows answers this runtime treats as a policy block.
    internal const int ErrorAccessDisabledByPolicy = 1260;
    internal const int ErrorSystemIntegrityPolicyViolation = 4551;

    private static readonly TimeSpan[] Backoff =
    {
        TimeSpan.FromSeconds(30),
        TimeSpan.FromMinutes(2),
        TimeSpan.FromMinutes(10),
        TimeSpan.FromMinutes(60)
    };

    private DateTimeOffset? _lastLaunchAt;
    private DateTimeOffset? _supervisorReadyAt;

    // Set once the bootstrapper has been launched and its outcome file is still expected.
    private bool _awaitingBootstrapOutcome;

    public int AttemptsWithoutSession { get; private set; }

    public bool Paused { get; private set; }

    /// <summary>The earliest time the next launch may be made.</summary>
    public DateTimeOffset NextAttempt { get; private set; } = DateTimeOffset.MinValue;

    public bool IsDue(DateTimeOffset now)
    {
        return now >= NextAttempt;
    }

    public void Restart()
    {
        AttemptsWithoutSession = 0;
        Paused = false;
        _supervisorReadyAt = null;
        _awaitingBootstrapOutcome = false;
        // MinValue makes IsDue true immediately.
        NextAttempt = DateTimeOffset.MinValue;
    }

    /// <summary>
    /// MaxValue makes IsDue false for any time, so no launch happens until Restart resets
    /// NextAttempt.
    /// </summary>
    public void Disable()
    {
        _supervisorReadyAt = null;
        _awaitingBootstrapOutcome = false;
        NextAttempt = DateTimeOffset.MaxValue;
    }

    public void OnLaunching(DateTimeOffset now)
    {
        AttemptsWithoutSession++;
        _lastLaunchAt = now;
        _supervisorReadyAt = null;
        _awaitingBootstrapOutcome = false;
        // The next attempt is scheduled here, before the outcome is known, so a launch that never
        // reports anything still waits out its backoff step.
        NextAttempt = now + RetryDelay();
    }

    /// <summary>
    /// Applies how the bootstrapper launch itself went. Returns true when this
    /// call put the policy into the paused state.
    /// </summary>
    public bool OnLaunchOutcome(BootstrapLaunchOutcome outcome, DateTimeOffset now)
    {
        switch (outcome)
        {
            case BootstrapLaunchOutcome.Launched:
                _awaitingBootstrapOutcome = true;
                return false;

            case BootstrapLaunchOutcome.BlockedByPolicy:
                return EnterPause(now);

            case BootstrapLaunchOutcome.Missing:
                // A missing bootstrapper is not the worker failing, so it does not count as an attempt.
                AttemptsWithoutSession = Math.Max(0, AttemptsWithoutSession - 1);
                // This replaces the backoff delay set at launch, so a missing bootstrapper is
                // retried every 30 s regardless of earlier failures.
                NextAttempt = now + MissingBootstrapRetry;
                return false;

            default:
                return false;
        }
    }

    /// <summary>
    /// Whether the supervisor still needs to know how the last launch went. An
    /// expectation older than <see cref="BootstrapOutcomeWindow"/> is dropped.
    /// </summary>
    public bool NeedsBootstrapOutcome(DateTimeOffset now)
    {
        // The expectation is also dropped when no launch time exists, so the flag cannot stay set
        // indefinitely.
        if (_awaitingBootstrapOutcome &&
            (_lastLaunchAt is not { } launchedAt ||
             now - launchedAt > BootstrapOutcomeWindow))
        {
            _awaitingBootstrapOutcome = false;
        }

        return _awaitingBootstrapOutcome;
    }

    /// <summary>
    /// Applies the outcome bootstrap.mjs reported for the last launch. A status
    /// written before that launch belongs to the previous one and is ignored, so a
    /// slow file write cannot re-punish a launch that has since been made again.
    /// </summary>
    public bool OnBootstrapStatus(BootstrapStatus status, DateTimeOffset now)
    {
        if (!_awaitingBootstrapOutcome ||
            _lastLaunchAt is not { } launchedAt ||
            status is null ||
            status.UpdatedUtc < launchedAt)
        {
            return false;
        }

        if (string.Equals(status.Outcome, "launch_failed", StringComparison.Ordinal))
        {
            _awaitingBootstrapOutcome = false;

            // Windows answered the launch request itself. Damping the retry cannot
            // change that answer, so stop knocking until the next probe.
            EnterPause(now);
            return true;
        }

        // Any other outcome text leaves the expectation open until the window in
        // NeedsBootstrapOutcome expires.
        if (string.Equals(status.Outcome, "launched", StringComparison.Ordinal))
            _awaitingBootstrapOutcome = false;

        return false;
    }

    public void OnSupervisorReady(DateTimeOffset now)
    {
        // A worker reaching ready proves launches work again, so a pause is lifted here without
        // waiting for the probe.
        Paused = false;
        _awaitingBootstrapOutcome = false;
        // ??= keeps the first ready time, so repeated ready signals in one session do not restart
        // the stability clock.
        _supervisorReadyAt ??= now;
    }

    /// <summary>
    /// Called when a supervised worker has gone away. A session only resets the
    /// backoff if it survived <see cref="StableSession"/>; a worker that dies
    /// seconds after launch must not look healthy.
    /// </summary>
    public void OnSupervisorReleased(DateTimeOffset now)
    {
        // A release with no ready time recorded is never stable, so it falls through to the
        // backoff branch.
        bool sessionWasStable = _supervisorReadyAt is { } readyAt && now - readyAt >= StableSession;
        _supervisorReadyAt = null;

        if (sessionWasStable)
        {
            // Resetting the count means the next unstable exit starts again from the 30 s step.
            AttemptsWithoutSession = 0;
            NextAttempt = now + HealthySessionRelaunchDelay;
        }
        else
        {
            // Uses the current attempt count without incrementing it; the increment happens only
            // in OnLaunching.
            NextAttempt = now + RetryDelay();
        }
    }

    /// <summary>
    /// The wait before the next launch: the probe interval while paused, otherwise
    /// the backoff step for the number of attempts made without a session.
    /// </summary>
    private TimeSpan RetryDelay()
    {
        if (Paused)
            return PausedProbeInterval;

        // The attempt count is clamped to the table, so attempt 1 waits 30 s, attempt 2 waits 2
        // min, attempt 3 waits 10 min, and attempt 4 or later stays at 60 min. A count of 0 is
        // treated as 1.
        int startup = Math.Clamp(AttemptsWithoutSession, 1, Backoff.Length) - 1;
        return Backoff[startup];
    }

    /// <summary>
    /// Returns true only on the first entry into the pause, so callers can act once per transition
    /// while every call still pushes the next probe out by four hours.
    /// </summary>
    private bool EnterPause(DateTimeOffset now)
    {
        bool transitioned = !Paused;
        Paused = true;
        NextAttempt = now + PausedProbeInterval;
        return transitioned;
    }

    /// <summary>
    /// True when the exception, or any inner exception, is a Windows refusal of the
    /// launch by application control policy.
    /// </summary>
    public static bool IsApplicationControlBlock(Exception exception)
    {
        // Walks the whole InnerException chain, since the Win32Exception may be wrapped by the
        // launching code.
        for (Exception? current = exception; current is not null; current = current.InnerException)
        {
            if (current is Win32Exception { NativeErrorCode: ErrorAccessDisabledByPolicy or ErrorSystemIntegrityPolicyViolation })
                return true;
        }

        return false;
    }
}
