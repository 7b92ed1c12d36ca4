/*
 * Describes the decision returned for a patient record and the types around it.
 * ProactiveCareDecision carries the chosen action and ingress mode and parses both from lower-case
 * wire strings. ProactiveCareDecisionResult wraps either a decision or a reason why none is
 * available. Outcome kinds and requests describe what was shown to the user.
 */
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.Models;

namespace VelraTix.Core.ProactiveCare;

public sealed record ProactiveCareDecision(
    ProactiveCareDecisionAction Action,
    VelraTixPatientRecord Record,
    string Reason,
    AltatecJcwProactiveCareIngressMode? Mode,
    ProactiveCareDecisionSettings Settings,
    bool RecordUnreadable = false)
{
    public const string RunPacWire = "run_pac";
    public const string ShowTriageWire = "show_triage";
    public const string NothingWire = "nothing";

    /// <summary>
    /// Input is trimmed and lower-cased, so " RUN_PAC " parses to RunPac. Null or unknown input
    /// returns false but still sets action to RunPac, so callers must check the return value rather
    /// than trust the out value.
    /// </summary>
    public static bool TryParseAction(
        string? value,
        out ProactiveCareDecisionAction action)
    {
        switch (value?.Trim().ToLowerInvariant())
        {
            case RunPacWire:
                action = ProactiveCareDecisionAction.RunPac;
                return true;
            case ShowTriageWire:
                action = ProactiveCareDecisionAction.ShowTriage;
                return true;
            case NothingWire:
                action = ProactiveCareDecisionAction.Nothing;
                return true;
            default:
                action = ProactiveCareDecisionAction.RunPac;
                return false;
        }
    }

    /// <summary>
    /// Null, blank and unrecognised strings all give null, so a missing mode and an unknown mode
    /// look the same to the caller.
    /// </summary>
    public static AltatecJcwProactiveCareIngressMode? ParseMode(string? value) =>
        (value?.Trim().ToLowerInvariant()) switch
        {
            "off" => AltatecJcwProactiveCareIngressMode.Off,
            "shadow" => AltatecJcwProactiveCareIngressMode.Shadow,
            "active" => AltatecJcwProactiveCareIngressMode.Active,
            _ => null
        };
}

public sealed record ProactiveCareDecisionResult
{
    private ProactiveCareDecisionResult(
        ProactiveCareDecision? decision,
        string? unavailableReason)
    {
        Decision = decision;
        UnavailableReason = unavailableReason;
    }

    public ProactiveCareDecision? Decision { get; }

    public string? UnavailableReason { get; }

    /// <summary>
    /// Available rejects a null decision and Unavailable always passes null, so IsAvailable is true
    /// exactly when a decision is present.
    /// </summary>
    public bool IsAvailable => Decision != null;

    public static ProactiveCareDecisionResult Available(
        ProactiveCareDecision decision) =>
        new(decision ?? throw new ArgumentNullException(nameof(decision)),
            null);

    /// <summary>
    /// A null or whitespace reason becomes "transport_failed", so an unavailable result always has
    /// a reason.
    /// </summary>
    public static ProactiveCareDecisionResult Unavailable(string? reason) =>
        new(null,
            string.IsNullOrWhiteSpace(reason)
                ? "transport_failed"
                : reason);
}

public static class ProactiveCareOutcomeKinds
{
    public const string PacAlert = "pac_alert";
    public const string PacNudge = "pac_nudge";
    public const string PacSaved = "pac_saved";
    public const string TriageAlert = "triage_alert";
    public const string TriageNudge = "triage_nudge";

    public static bool IsKnown(string? kind) =>
        kind == PacAlert
        || kind == PacNudge
        || kind == PacSaved
        || kind == TriageAlert
        || kind == TriageNudge;

    /// <summary>
    /// Only "open_triage" maps to an outcome kind, which is TriageNudge; any other value, including
    /// null, gives null.
    /// </summary>
    public static string? ForNudgeKind(string? nudgeKind) =>
        nudgeKind == "open_triage" ? TriageNudge : null;
}

public sealed record ProactiveCareOutcomeRequest(
    string? NhsNumber,
    string Kind,
    int? RecordId,
    string? ClientReference,
    DateTimeOffset ShownAt);
