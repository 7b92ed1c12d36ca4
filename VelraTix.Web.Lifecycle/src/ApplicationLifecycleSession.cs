/*
 * Checks that an application-role peer sends its lifecycle messages in the right order: a hello
 * first, then ready, then any mix of heartbeats, stand-down requests and bye. Accept runs a
 * four-state machine and hands the first message to AcceptHello. AcceptHello fixes Version and
 * NegotiatedProtocol, and every later message must carry that protocol number. Any message out of
 * order, malformed or on the wrong protocol goes through Reject, which closes the session. Once
 * the session is closed, every further message is rejected.
 */
using System.Security.Cryptography;
using System.Threading.Channels;

namespace VelraTix.Web.Lifecycle;

/// <summary>Client-side canonical protocol state for VelraTix. It is pure
/// enough to compare byte-for-byte decisions with supervisor's server.</summary>
public sealed class ApplicationLifecycleSession
{
    /// <summary>
    /// States only move forward, and Closed is final: no path leaves it.
    /// </summary>
    private enum SessionState { AwaitingHello, AwaitingReady, Running, Closed }
    private readonly string _expectedGeneration;
    private SessionState _state = SessionState.AwaitingHello;
    /// <summary>
    /// Starts at 0, so the first heartbeat only needs a sequence of 1 or more.
    /// </summary>
    private long _lastHeartbeatSequence;

    public ApplicationLifecycleSession(string expectedGeneration)
    {
        _expectedGeneration = expectedGeneration;
    }

    public string? Version { get; private set; }
    public int? NegotiatedProtocol { get; private set; }

    public ApplicationLifecycleAction Accept(LifecycleMessage message)
    {
        if (_state == SessionState.Closed)
        {
            return ApplicationLifecycleAction.Rejected;
        }
        if (_state == SessionState.AwaitingHello)
        {
            return AcceptHello(message);
        }
        // After hello, each message's "v" must equal the negotiated protocol; with 1 negotiated, a
        // ready carrying v=2 closes the session.
        if (message.ProtocolVersion != NegotiatedProtocol)
        {
            return Reject();
        }
        if (_state == SessionState.AwaitingReady)
        {
            if (message.Type != "ready")
            {
                return Reject();
            }
            _state = SessionState.Running;
            return ApplicationLifecycleAction.ReadyAccepted;
        }
        switch (message.Type)
        {
            case "heartbeat":
                // The pattern `is not > 0` rejects both a missing sequence and zero or negative
                // ones; with last = 7, a repeat of 7 closes the session and 8 is accepted.
                if (message.Sequence is not > 0 || message.Sequence <= _lastHeartbeatSequence)
                {
                    return Reject();
                }
                _lastHeartbeatSequence = message.Sequence.Value;
                return ApplicationLifecycleAction.HeartbeatAccepted;
            case "stand_down_request":
                // Stand-down is always refused on this side, but unlike an unknown type the
                // session stays running.
                return ApplicationLifecycleAction.StandDownRefused;
            case "bye":
                _state = SessionState.Closed;
                return ApplicationLifecycleAction.ByeAccepted;
            default:
                return Reject();
        }
    }

    private ApplicationLifecycleAction AcceptHello(LifecycleMessage message)
    {
        // A hello is refused if it carries a QualificationNonce or lacks either protocol bound.
        if (message.Type != "hello"
            || !string.Equals(message.Role, "application", StringComparison.Ordinal)
            || !string.Equals(message.Product, "VelraTix Web", StringComparison.Ordinal)
            || !string.Equals(message.Generation, _expectedGeneration, StringComparison.Ordinal)
            || string.IsNullOrWhiteSpace(message.Version)
            || message.ProtocolMin is null || message.ProtocolMax is null
            || message.QualificationNonce is not null)
        {
            return Reject();
        }
        var protocol = LifecycleProtocol.Negotiate(
            LifecycleProtocol.ProtocolMin,
            LifecycleProtocol.ProtocolMax,
            message.ProtocolMin.Value,
            message.ProtocolMax.Value);
        // The hello's own "v" must already equal the negotiated value; a peer offering 1..3
        // against the local 1..1 negotiates min(1,3) = 1, so its hello must say v=1.
        if (protocol is null || message.ProtocolVersion != protocol.Value)
        {
            return Reject();
        }
        Version = message.Version;
        NegotiatedProtocol = protocol;
        _state = SessionState.AwaitingReady;
        return ApplicationLifecycleAction.HelloAccepted;
    }

    private ApplicationLifecycleAction Reject()
    {
        _state = SessionState.Closed;
        return ApplicationLifecycleAction.Rejected;
    }
}
