namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// The machine-readable reason codes a proactive-care decision can carry. Reasons are a
/// closed set on purpose: the audit log joins them up, so a free-text reason would be
/// unqueryable and would leak clinically meaningful strings into a diagnostics file.
/// </summary>
public static class ProactiveCareDecisionReasons
{
    // ── first match wins (R.4 rules 1–9) ────────────────────────────────────────────

    /// <summary>No intervention has ever been recorded for the patient.</summary>
    public const string NoRecords = "no_records";
    /// <summary>
    /// This code has no summary here, but JournalReason accepts it like the other closed-set codes.
    /// </summary>
    public const string NoHistory = "no_history";

    /// <summary>The most recent intervention was a recorded triage outcome.</summary>
    public const string LastWasTriage = "last_was_triage";

    /// <summary>The most recent intervention was an outstanding post-appointment care plan.</summary>
    public const string LastWasPac = "last_was_pac";

    /// <summary>The admin has capped how many errand alerts a patient can receive.</summary>
    public const string LimitReached = "limit_reached";

    /// <summary>Proactive care is off entirely (R.5).</summary>
    public const string ModeOff = "mode_off";

    /// <summary>"Test" mode (R.5) — decides, reports the result to the dashboard, acts on nothing.</summary>
    public const string ModeShadow = "mode_shadow";

    /// <summary>Rule 5 — a triage has already been raised for this record today.</summary>
    public const string AssessedToday = "assessed_today";

    /// <summary>
    /// The clinician's role is not in the admin's allow-list, or the role is Unknown and
    /// therefore cannot be distinguished from one that is. Fails closed.
    /// </summary>
    public const string RoleBlocked = "role_blocked";

    /// <summary>Rule 8 — the patient has no mobile number on record.</summary>
    public const string NoMobileNumber = "no_mobile_number";

    /// <summary>
    /// The portion of a reason code that is allowed into a contact attempt's free-text
    /// outcome. Deliberately distinct from the bare reason word: the backend's
    /// recontact-hold predicate counts <c>unanswered = 'No'</c> as evidence the patient was
    /// actually reached, so the bare word "no_mobile_number" as an outcome would freeze the
    /// very recomputation it describes for 90 days.
    /// </summary>
    private const string JournalPrefix = "decision_reason_";

    /// <summary>
    /// <paramref name="reason"/> with <see cref="JournalPrefix"/> applied, or null when it is
    /// not one of the closed-set constants above. Returning null rather than passing
    /// <paramref name="reason"/> through means an unexpected string is dropped from the
    /// journal outcome instead of leaking clinically meaningful free text into it.
    /// </summary>
    public static string? JournalReason(string reason) => reason switch
    {
        NoRecords or NoHistory or LastWasTriage or LastWasPac or RoleBlocked or LimitReached
            or ModeOff or ModeShadow or AssessedToday or NoMobileNumber => JournalPrefix + reason,
        _ => null,
    };
}
