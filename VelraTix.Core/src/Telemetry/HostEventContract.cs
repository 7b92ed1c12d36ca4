using VelraTix.Core.Models.Broker;

namespace VelraTix.Core.Telemetry;

/// <summary>
/// The event vocabulary. Values cross the wire as bare strings.
/// </summary>
public static class HostEventTypes
{
    public const string Startup = "host.startup";
    public const string Recovery = "host.recovery";
    public const string ClinicalReachability = "clinical.reachability";
    public const string ClinicalBind = "clinical.bind";
    public const string ClinicalRetrieval = "clinical.retrieval";
    public const string ClinicalInstances = "clinical.instances";
    public const string Fault = "host.fault";

    /// <summary>
    /// Matching is ordinal, so "Host.Startup" is unknown and Report sends it as host.fault.
    /// </summary>
    public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
    {
        Startup, Recovery, ClinicalReachability, ClinicalBind, ClinicalRetrieval, ClinicalInstances, Fault
    };

    /// <summary>
    /// Null is never known.
    /// </summary>
    public static bool IsKnown(string? value) => value != null && All.Contains(value);
}

/// <summary>
/// The outcome vocabulary, shared across event types so a board-wide query can
/// group on it without a per-type decoder.
/// </summary>
public static class HostEventOutcomes
{
    public const string Ok = "ok";
    public const string Refused = "refused";
    public const string Unavailable = "unavailable";
    public const string Timeout = "timeout";
    public const string HostError = "host_error";
    public const string Blocked = "blocked";

    /// <summary>
    /// Report replaces any outcome outside this set with host_error.
    /// </summary>
    public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
    {
        Ok, Refused, Unavailable, Timeout, HostError, Blocked
    };

    public static bool IsKnown(string? value) => value != null && All.Contains(value);
}
