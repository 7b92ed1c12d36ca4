using VelraTix.Web.Lifecycle;
using VelraTix.Web.Runtime;

namespace VelraTix.Web.Supervisor;

/// <summary>The health limits the supervisor applies to the web host and to candidates.</summary>
internal static class SupervisorHealthLimits
{
    /// <summary>Time from launch to ready.</summary>
    public static readonly TimeSpan ReadyLimit = TimeSpan.FromSeconds(30);
    /// <summary>The launched host must connect to its pipe within the ready limit.</summary>
    public static readonly TimeSpan ConnectLimit = ReadyLimit;
    /// <summary>Longest gap between heartbeats.</summary>
    public static readonly TimeSpan SilenceLimit = LifecycleProtocol.HeartbeatGrace;
    /// <summary>Time the takeover watchdog has to answer its contract with "armed".</summary>
    public static readonly TimeSpan WatchdogArmLimit = TimeSpan.FromSeconds(10);

    public static HealthPolicyOptions Options() => new()
    {
        ReadyTimeout = ReadyLimit,
        HeartbeatGrace = SilenceLimit
    };
}
