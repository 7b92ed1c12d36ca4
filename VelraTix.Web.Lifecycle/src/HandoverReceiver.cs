/*
 * Decides, for sessions keyed by id, whether a supervisor may take over, and hands contested work
 * back if that supervisor goes away. OnHello records the peer and negotiates a protocol, and
 * OnReady resets heartbeat tracking. OnHeartbeat counts continuous, well-spaced heartbeats and
 * keeps the latest application status. OnStandDownRequest grants a stand-down only when every
 * check passes; the host then releases resources and calls OnResourcesReleased. Tick resumes
 * legacy duties if the holder disconnects, goes silent, or stand-down is turned off. All state
 * sits behind one lock, and time comes from an injectable clock.
 */
namespace VelraTix.Web.Lifecycle;

/// <summary>
/// Pairs the reply to send back with the action the host must carry out.
/// </summary>
public sealed record StandDownDecision(LifecycleMessage Reply, HandoverAction Action);

/// <summary>
/// Decides whether VelraTix may stand down, and tracks the supervisor's
/// heartbeat to know when it has gone away.
///
/// Failure must fail upward to Plan A, never to a state where neither runs.
/// </summary>
public sealed class HandoverReceiver
{
    /// <summary>
    /// Not read-only in practice: SetStandDownEnabled writes StandDownEnabled on this same object.
    /// </summary>
    private readonly HandoverReceiverOptions _options;
    /// <summary>
    /// Every time comparison uses this clock, so a caller can supply its own time source.
    /// </summary>
    private readonly Func<DateTimeOffset> _clock;
    /// <summary>
    /// Every public member takes this lock, so calls from different connections never interleave
    /// inside a method.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Entries are created by any message for an unknown id, through GetOrAddSession.
    /// </summary>
    private readonly Dictionary<string, Session> _sessions = new();

    /// <summary>
    /// Moves to StandingDown when a request is granted, then StoodDown after release, then Resumed
    /// through ResumeLocked.
    /// </summary>
    private HandoverState _state;
    /// <summary>
    /// Set only when a stand-down is granted, and cleared when responsibilities resume.
    /// </summary>
    private string? _holderSessionId;
    private string? _lastResumeReason;

    public HandoverReceiver(HandoverReceiverOptions options, Func<DateTimeOffset>? clock = null)
    {
        _options = options;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
    }

    public HandoverState State { get { lock (_gate) return _state; } }
    public string? LastResumeReason { get { lock (_gate) return _lastResumeReason; } }
    public bool StandDownEnabled { get { lock (_gate) return _options.StandDownEnabled; } }

    /// <summary>
    /// The hello's fields are stored even when it is refused. Acceptance needs the supervisor role,
    /// the exact product, both protocol bounds and an overlap. Reasons are checked in order: a
    /// wrong role wins over a wrong product, and missing bounds are reported as
    /// protocol_unsupported.
    /// </summary>
    public LifecycleMessage OnHello(string sessionId, LifecycleMessage hello)
    {
        lock (_gate)
        {
            var session = GetOrAddSession(sessionId);
            session.Role = hello.Role;
            session.Product = hello.Product;
            session.Version = hello.Version;
            session.Generation = hello.Generation;

            var isSupervisor = string.Equals(hello.Role, "supervisor", StringComparison.Ordinal);
            var isProduct = string.Equals(hello.Product, "VelraTix Web", StringComparison.Ordinal);
            var protocol = isSupervisor
                && isProduct
                && hello.ProtocolMin.HasValue
                && hello.ProtocolMax.HasValue
                    ? LifecycleProtocol.Negotiate(
                        LifecycleProtocol.ProtocolMin,
                        LifecycleProtocol.ProtocolMax,
                        hello.ProtocolMin.Value,
                        hello.ProtocolMax.Value)
                    : null;

            session.NegotiatedProtocol = protocol;
            return new LifecycleMessage
            {
                Type = "hello_ack",
                Accepted = protocol.HasValue,
                Negotiated = protocol,
                Reason = protocol.HasValue
                    ? null
                    : !isSupervisor ? "wrong_role"
                    : !isProduct ? "malformed_request"
                    : "protocol_unsupported",
                StandDownEnabled = _options.StandDownEnabled,
            };
        }
    }

    /// <summary>
    /// Clears all heartbeat and application status so a repeated ready starts counting afresh; it
    /// does not check that the hello was accepted.
    /// </summary>
    public void OnReady(string sessionId)
    {
        lock (_gate)
        {
            var session = GetOrAddSession(sessionId);
            session.Ready = true;
            session.ReadyAtUtc = _clock();
            session.HeartbeatCount = 0;
            session.LastHeartbeatSequence = 0;
            session.LastHeartbeatUtc = null;
            session.ContinuityBroken = false;
            session.AppReady = null;
            session.ActiveGeneration = null;
        }
    }

    /// <summary>
    /// Heartbeats are ignored without error before ready, and also when stale, out of order or too
    /// soon.
    /// </summary>
    public void OnHeartbeat(string sessionId, LifecycleMessage heartbeat)
    {
        lock (_gate)
        {
            var session = GetOrAddSession(sessionId);
            if (!session.Ready)
            {
                return;
            }

            var now = _clock();
            // Sequences must strictly increase per session, and a zero or missing sequence is
            // dropped.
            if (heartbeat.Sequence is not > 0 || heartbeat.Sequence.Value <= session.LastHeartbeatSequence)
            {
                return;
            }

            // Production cadence is five seconds. A faster existing peer is a
            // tolerated pre-upgrade implementation detail and does not by itself
            // break a strong-evidence takeover.
            if (session.LastHeartbeatUtc is { } earlierAccepted
                && now - earlierAccepted < _options.MinHeartbeatSpacing)
            {
                // A heartbeat that comes too soon is dropped before its sequence or time is
                // stored, so spacing is always measured from the last accepted one.
                return;
            }
            if (session.LastHeartbeatUtc is { } previous
                && now - previous > _options.HeartbeatGrace)
            {
                // A gap longer than the grace period restarts the count. With
                // MinContinuousHeartbeats = 3, the late heartbeat makes the count 1 and marks
                // continuity broken. Two more timely heartbeats bring it to 3, which clears the
                // flag.
                session.ContinuityBroken = true;
                session.HeartbeatCount = 0;
            }
            session.HeartbeatCount++;
            session.LastHeartbeatSequence = heartbeat.Sequence.Value;
            session.LastHeartbeatUtc = now;
            if (session.HeartbeatCount >= _options.MinContinuousHeartbeats)
            {
                session.ContinuityBroken = false;
            }
            // Heartbeats are partial updates: a field left null keeps the value from an earlier
            // heartbeat.
            session.AppVersion = heartbeat.AppVersion ?? session.AppVersion;
            session.AppReady = heartbeat.AppReady ?? session.AppReady;
            session.ActiveGeneration = heartbeat.ActiveGeneration ?? session.ActiveGeneration;
            session.UpdateResult = heartbeat.UpdateResult ?? session.UpdateResult;
            session.RollbackReason = heartbeat.RollbackReason ?? session.RollbackReason;
            session.SupervisorUpdateResult = heartbeat.SupervisorUpdateResult ?? session.SupervisorUpdateResult;
            session.SupervisorRollbackReason = heartbeat.SupervisorRollbackReason ?? session.SupervisorRollbackReason;
        }
    }

    /// <summary>
    /// The checks run in a fixed order and only the first failure is reported. No refusal changes
    /// any state.
    /// </summary>
    public StandDownDecision OnStandDownRequest(string sessionId, LifecycleMessage request)
    {
        lock (_gate)
        {
            var session = GetOrAddSession(sessionId);

            string? refusal = null;
            if (!_options.StandDownEnabled)
            {
                refusal = "remotely_disabled";
            }
            else if (!string.Equals(session.Role, "supervisor", StringComparison.Ordinal))
            {
                refusal = "wrong_role";
            }
            else if (session.NegotiatedProtocol is null)
            {
                refusal = "protocol_unsupported";
            }
            else if (!session.Ready || session.AppReady != true)
            {
                refusal = "not_ready";
            }
            else if (session.ContinuityBroken
                || session.HeartbeatCount < _options.MinContinuousHeartbeats
                || session.LastHeartbeatUtc is null
                || _clock() - session.LastHeartbeatUtc.Value > _options.HeartbeatGrace)
            {
                refusal = "heartbeats_not_continuous";
            }
            else if (string.IsNullOrEmpty(request.Generation)
                     || !string.Equals(request.Generation, session.ActiveGeneration, StringComparison.Ordinal))
            {
                refusal = "generation_mismatch";
            }
            else if (request.Scope is not { Length: 1 } || !string.Equals(request.Scope[0], "all", StringComparison.Ordinal))
            {
                refusal = "scope_unsupported";
            }
            else if (_state is HandoverState.StandingDown or HandoverState.StoodDown)
            {
                refusal = "already_in_progress";
            }

            if (refusal is not null)
            {
                return new StandDownDecision(new LifecycleMessage
                {
                    Type = "stand_down_result",
                    Accepted = false,
                    Reason = refusal,
                }, HandoverAction.None);
            }

            // From here Tick watches this session; the host releases resources and then calls
            // OnResourcesReleased.
            _state = HandoverState.StandingDown;
            _holderSessionId = sessionId;
            return new StandDownDecision(new LifecycleMessage
            {
                Type = "stand_down_result",
                Accepted = true,
            }, HandoverAction.ReleaseContestedResources);
        }
    }

    /// <summary>
    /// Only moves StandingDown to StoodDown; in any other state the call does nothing.
    /// </summary>
    public void OnResourcesReleased()
    {
        lock (_gate)
        {
            if (_state == HandoverState.StandingDown)
            {
                _state = HandoverState.StoodDown;
            }
        }
    }

    /// <summary>
    /// While a stand-down is pending or done, the holder must stay known, connected and
    /// heartbeating within grace. The first failed check resumes legacy responsibilities with its
    /// reason, and outside those two states nothing happens.
    /// </summary>
    public HandoverAction Tick()
    {
        lock (_gate)
        {
            if (_state is not (HandoverState.StandingDown or HandoverState.StoodDown))
            {
                return HandoverAction.None;
            }
            if (!_options.StandDownEnabled)
            {
                return ResumeLocked("remotely_disabled");
            }
            if (_holderSessionId is null || !_sessions.TryGetValue(_holderSessionId, out var holder))
            {
                return ResumeLocked("holder_unknown");
            }
            if (!holder.Connected)
            {
                return ResumeLocked("holder_disconnected");
            }
            // A holder that has never sent a heartbeat counts as lost.
            if (holder.LastHeartbeatUtc is not { } last || _clock() - last > _options.HeartbeatGrace)
            {
                return ResumeLocked("holder_heartbeat_lost");
            }
            return HandoverAction.None;
        }
    }

    /// <summary>
    /// Turning this off makes the next Tick resume during a stand-down and refuses new requests.
    /// </summary>
    public void SetStandDownEnabled(bool enabled)
    {
        lock (_gate) { _options.StandDownEnabled = enabled; }
    }

    /// <summary>
    /// Unknown ids are ignored.
    /// </summary>
    public void OnDisconnected(string sessionId)
    {
        lock (_gate)
        {
            if (!_sessions.TryGetValue(sessionId, out var session))
            {
                return;
            }
            // A supervisor must be able to restart and take over after its old
            // socket dies. Once a handover has progressed, though, the old
            // session remains needed to distinguish ownership from the crash case.
            var isHolder = string.Equals(_holderSessionId, sessionId, StringComparison.Ordinal);
            var standDownInProgress = _state is HandoverState.StandingDown or HandoverState.StoodDown;
            // Keeping the holder's entry, marked disconnected, lets Tick report
            // holder_disconnected instead of holder_unknown. ResumeLocked removes the entry
            // afterwards.
            if (isHolder && standDownInProgress)
            {
                session.Connected = false;
            }
            else
            {
                _sessions.Remove(sessionId);
            }
        }
    }

    /// <summary>Copied out under the lock so a UI failure cannot leave this
    /// receiver locked.</summary>
    public IReadOnlyList<LifecycleSessionSnapshot> Snapshot()
    {
        // Select is lazy, so ToList is what makes the copy happen inside the lock.
        lock (_gate)
        {
            return _sessions.Values.Select(session => new LifecycleSessionSnapshot
            {
                SessionId = session.SessionId,
                Role = session.Role,
                Product = session.Product,
                Version = session.Version,
                Generation = session.Generation,
                NegotiatedProtocol = session.NegotiatedProtocol,
                Ready = session.Ready,
                HeartbeatCount = session.HeartbeatCount,
                LastHeartbeatUtc = session.LastHeartbeatUtc,
                HeartbeatContinuityBroken = session.ContinuityBroken,
                AppVersion = session.AppVersion,
                AppReady = session.AppReady,
                ActiveGeneration = session.ActiveGeneration,
                UpdateResult = session.UpdateResult,
                RollbackReason = session.RollbackReason,
                SupervisorUpdateResult = session.SupervisorUpdateResult,
                SupervisorRollbackReason = session.SupervisorRollbackReason,
            }).ToList();
        }
    }

    /// <summary>
    /// Called only from Tick while _gate is held. It drops the holder's session only if that
    /// session is disconnected, so a connected supervisor keeps its entry.
    /// </summary>
    private HandoverAction ResumeLocked(string reason)
    {
        var holderId = _holderSessionId;
        _state = HandoverState.Resumed;
        _lastResumeReason = reason;
        _holderSessionId = null;
        if (holderId is not null && _sessions.TryGetValue(holderId, out var holder) && !holder.Connected)
        {
            _sessions.Remove(holderId);
        }
        return HandoverAction.ResumeLegacyResponsibilities;
    }

    /// <summary>
    /// New sessions start as connected but not ready, with no role, so a stand-down request before
    /// hello is refused with wrong_role.
    /// </summary>
    private Session GetOrAddSession(string sessionId)
    {
        if (!_sessions.TryGetValue(sessionId, out var session))
        {
            session = new Session { SessionId = sessionId };
            _sessions[sessionId] = session;
        }
        return session;
    }

    /// <summary>
    /// A mutable record for each session, read and written only under _gate.
    /// </summary>
    private sealed class Session
    {
        public string SessionId { get; init; } = string.Empty;
        /// <summary>
        /// Only OnDisconnected sets this to false, and only for the stand-down holder.
        /// </summary>
        public bool Connected { get; set; } = true;
        public string? Role;
        public string? Product;
        public string? Version;
        public string? Generation;
        public int? NegotiatedProtocol;
        public bool Ready;
        public DateTimeOffset? ReadyAtUtc;
        public long HeartbeatCount;
        public long LastHeartbeatSequence;
        public DateTimeOffset? LastHeartbeatUtc;
        public bool ContinuityBroken;
        public string? AppVersion;
        public bool? AppReady;
        public string? ActiveGeneration;
        public string? UpdateResult;
        public string? RollbackReason;
        public string? SupervisorUpdateResult;
        public string? SupervisorRollbackReason;
    }
}
