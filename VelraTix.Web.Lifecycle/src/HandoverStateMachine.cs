/*
 * Defines wire names for handover states, tunable limits for receiving heartbeats during a
 * handover, and an immutable snapshot of one lifecycle session's negotiated and reported state.
 */
using System.IO.Pipes;

namespace VelraTix.Web.Lifecycle;

public static class HandoverStateWire
{
    /// <summary>
    /// Each known state maps to a fixed lowercase underscore name; any other value, including an
    /// undefined cast, throws.
    /// </summary>
    public static string ToTelemetryValue(HandoverState state) => state switch
    {
        HandoverState.PlanAActive => "plan_a_active",
        HandoverState.StandingDown => "standing_down",
        HandoverState.StoodDown => "stood_down",
        HandoverState.Resumed => "resumed",
        _ => throw new ArgumentOutOfRangeException(nameof(state), state, null)
    };
}

public sealed class HandoverReceiverOptions
{
    public TimeSpan HeartbeatGrace { get; set; } = LifecycleProtocol.HeartbeatGrace;
    public int MinContinuousHeartbeats { get; set; } = 6;

    /// <summary>
    /// One second less than the protocol heartbeat interval, computed when the options object is
    /// created.
    /// </summary>
    public TimeSpan MinHeartbeatSpacing { get; set; } =
        LifecycleProtocol.HeartbeatInterval - TimeSpan.FromSeconds(1);

    /// <summary>
    /// Defaults to false, so stand-down stays off unless set.
    /// </summary>
    public bool StandDownEnabled { get; set; }
}

public sealed class LifecycleSessionSnapshot
{
    public string Role { get; init; } = null!;

    public string Product { get; init; } = null!;

    public string Version { get; init; } = null!;

    public string? Generation { get; init; }

    /// <summary>
    /// Empty rather than null when unset, unlike Generation.
    /// </summary>
    public string SessionId { get; init; } = string.Empty;

    public int? NegotiatedProtocol { get; init; }

    public bool Ready { get; init; }

    public long HeartbeatCount { get; init; }

    public DateTimeOffset? LastHeartbeatUtc { get; init; }

    public bool HeartbeatContinuityBroken { get; init; }

    public string? AppVersion { get; init; }

    public bool? AppReady { get; init; }

    public string? ActiveGeneration { get; init; }

    public string? UpdateResult { get; init; }

    public string? RollbackReason { get; init; }

    public string? SupervisorUpdateResult { get; init; }
    public string? SupervisorRollbackReason { get; init; }
}
