/*
 * Models one supervised child's health from reported events and clock readings, and turns it into
 * a qualification flag and a rollback reason. The supervisor reports start, ready, heartbeats and
 * memory samples, then polls IsQualified or Evaluate. Time comes only from the injected clock, so
 * the same sequence of events always gives the same outcome. Per-run state resets on each start,
 * while restart timestamps persist across starts within the crash window.
 */
namespace VelraTix.Web.Runtime;

public sealed class HealthPolicyOptions
{
    public TimeSpan ReadyTimeout { get; set; } = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Heartbeats count as consecutive only while each arrives within HeartbeatGrace of the
    /// previous one.
    /// </summary>
    public int QualificationHeartbeats { get; set; } = 6;
    public TimeSpan HeartbeatGrace { get; set; } = TimeSpan.FromSeconds(15);
    /// <summary>
    /// Crash looping means strictly more starts than this; with the defaults, the fourth start
    /// within an hour triggers it.
    /// </summary>
    public int MaxRestartsInWindow { get; set; } = 3;
    public TimeSpan CrashWindow { get; set; } = TimeSpan.FromHours(1);
    /// <summary>
    /// 512 MiB is 536,870,912 bytes; only values above it count as unhealthy.
    /// </summary>
    public long MaxPrivateBytes { get; set; } = 512L * 1024 * 1024;
}

/// <summary>Deterministic model of the rollback rules for a supervised child process.</summary>
public sealed class HealthLedger
{
    private readonly HealthPolicyOptions _options;
    private readonly Func<DateTimeOffset> _clock;
    private readonly List<DateTimeOffset> _restarts = new();
    private DateTimeOffset? _startedUtc;
    private DateTimeOffset? _readyUtc;
    /// <summary>
    /// Per-run ready deadline, which RebasePendingReadyDeadline can change.
    /// </summary>
    private TimeSpan _readyTimeout;
    private DateTimeOffset? _lastHeartbeatUtc;
    private int _consecutiveHeartbeats;
    private long _lastPrivateBytes;

    public HealthLedger(HealthPolicyOptions options, Func<DateTimeOffset>? clock = null)
    {
        _options = options;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
        _readyTimeout = options.ReadyTimeout;
    }

    public void OnProcessStarted()
    {
        var now = _clock();
        _startedUtc = now;
        _readyTimeout = _options.ReadyTimeout;
        _readyUtc = null;
        _lastHeartbeatUtc = null;
        _consecutiveHeartbeats = 0;
        _lastPrivateBytes = 0;
        _restarts.Add(now);
        // This start is counted before older ones are pruned, so it always contributes to the
        // crash-loop count.
        _restarts.RemoveAll(t => now - t > _options.CrashWindow);
    }
    public void OnReady() => _readyUtc = _clock();

    /// <summary>Restart the ready deadline of a started child that has not yet reported ready.
    /// A child that is already ready remains unchanged.</summary>
    public void RebasePendingReadyDeadline(TimeSpan? readyTimeout = null)
    {
        if (_startedUtc is not null && _readyUtc is null)
        {
            _startedUtc = _clock();
            _readyTimeout = readyTimeout ?? _options.ReadyTimeout;
        }
    }
    public void OnHeartbeat()
    {
        var now = _clock();
        // A gap longer than the grace restarts the streak, and this heartbeat then counts as the
        // first.
        if (_lastHeartbeatUtc.HasValue && now - _lastHeartbeatUtc.Value > _options.HeartbeatGrace)
        {
            _consecutiveHeartbeats = 0;
        }

        _consecutiveHeartbeats++;
        _lastHeartbeatUtc = now;
    }
    public void OnResourceSample(long privateBytes) => _lastPrivateBytes = privateBytes;
    /// <summary>
    /// A run with no resource sample counts as 0 bytes.
    /// </summary>
    public bool IsQualified => _readyUtc is not null
        && _consecutiveHeartbeats >= _options.QualificationHeartbeats
        && !IsCrashLooping
        && _lastPrivateBytes <= _options.MaxPrivateBytes;

    public bool IsCrashLooping
    {
        get
        {
            var now = _clock();
            // The getter prunes expired restarts as a side effect.
            _restarts.RemoveAll(t => now - t > _options.CrashWindow);
            return _restarts.Count > _options.MaxRestartsInWindow;
        }
    }

    public RollbackReason Evaluate()
    {
        var now = _clock();
        // A crash loop is reported before every other reason.
        if (IsCrashLooping) return RollbackReason.CrashLoop;
        if (_startedUtc is not null && _readyUtc is null && now - _startedUtc.Value > _readyTimeout)
        {
            return RollbackReason.ReadyTimeout;
        }

        if (_readyUtc is not null)
        {
            // Before the first heartbeat, the grace period counts from the ready time; for
            // example, ready at t with no heartbeat gives HeartbeatLost at t+16s under the
            // 15-second default.
            var last = _lastHeartbeatUtc ?? _readyUtc;
            if (now - last!.Value > _options.HeartbeatGrace) return RollbackReason.HeartbeatLost;
        }

        return _lastPrivateBytes > _options.MaxPrivateBytes ? RollbackReason.ResourceUnhealthy : RollbackReason.None;
    }
}
