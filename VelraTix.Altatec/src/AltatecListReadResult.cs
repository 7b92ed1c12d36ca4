using VelraTix.Core.Models.Ehr;

namespace VelraTix.Altatec;

/// <summary>Result of a List-Read attempt relayed to ALTATEC.</summary>
public sealed record AltatecListReadResult(
    /// <summary>What the attempt did — see <see cref="AltatecListReadOutcome"/>.</summary>
    AltatecListReadOutcome Outcome,
    /// <summary>Clinical events returned by the attempt.</summary>
    IReadOnlyList<EhrClinicalEvent> Events,
    /// <summary>The patient's NHS number from ALTATEC, when identified.</summary>
    string? NhsNumber,
    /// <summary>The patient's ALTATEC patient-database id, when identified.</summary>
    int? AltatecDbId,
    /// <summary>Time the attempt took, in milliseconds.</summary>
    long ElapsedMs,
    /// <summary>Set when throttled: how long to wait before the next attempt.</summary>
    TimeSpan? RetryAfter,
    /// <summary>Short human-readable explanation.</summary>
    string? Reason);
