/*
 * Decides which patient-load audit events are mirrored to a single PostHog event, and gives each
 * mirrored event a stage label derived from its reason. ShouldMirror always passes lifecycle start
 * and finish, host_event and audit_loss. It filters progress and followup events against fixed
 * lists of routine reasons. Stage checks reason groups in a fixed order and returns the first
 * match, so moving a check can change the labels of reasons that fit more than one group.
 * PatientLoadMirrorEvent works out its stage from its own event and reason each time Stage is
 * read.
 */
using System;
using System.Collections.Generic;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Safe, non-clinical representation for the one PostHog event permitted by
/// the Desktop parity specification.  Values are allow-listed tokens; no patient
/// identity, consultation value, question, answer, URL or diagnostic message belongs
/// in this model.
/// </summary>
public sealed record PatientLoadMirrorEvent(
    string Event,
    string Source,
    string LoadId,
    string Outcome,
    string Reason,
    string RelatedLoadId,
    string ClinicalSystem,
    string OrganizationId,
    string IngressMode,
    string Route,
    long? DurationMs = null)
{
    /// <summary>
    /// Recomputed from Event and Reason on every read, so it always agrees with Stage for those
    /// values.
    /// </summary>
    public string Stage => PatientLoadMirrorPolicy.Stage(Event, Reason);
}

public static class PatientLoadMirrorPolicy
{
    /// <summary>
    /// The single event name that every mirrored record is sent under.
    /// </summary>
    public const string EventName = "jc_proactive_care_load_event";

    /// <summary>
    /// A null reason is looked up as an empty string, which neither list contains, so a progress or
    /// followup event with no reason is mirrored. Unknown event names are never mirrored.
    /// </summary>
    public static bool ShouldMirror(string? eventName, string? reason) => eventName switch
    {
        "load_started" or "load_finished" or "host_event" or "audit_loss" => true,
        "load_followup" => !UnmirroredFollowupReasons.Contains(reason ?? string.Empty),
        "load_progress" => !UnmirroredProgressReasons.Contains(reason ?? string.Empty),
        _ => false
    };

    /// <summary>
    /// Gives each lifecycle reason an explicit, closed stage label.  This keeps
    /// Desktop support telemetry aligned with the Server and Web mirrors while
    /// remaining stable even if a native ordering step changes.
    /// </summary>
    public static string Stage(string? eventName, string reason)
    {
        // Host and loss events are labelled host whatever their reason.
        if (eventName == "host_event" || eventName == "audit_loss")
            return "host";
        // The reason must be non-null, because StartsWith is called on it.
        if (reason.StartsWith("decision_", StringComparison.Ordinal) ||
            reason == "mode_unknown_show_triage_withheld")
        {
            return "decision";
        }
        if (reason.StartsWith("nudge_", StringComparison.Ordinal) ||
            reason == "nudges_dropped_at_session_end")
        {
            return "nudge";
        }
        if (reason.StartsWith("progress_bar_", StringComparison.Ordinal))
            return "widget";
        // This check comes before the alert and preflight checks. So "alert_abandoned_saved" and
        // "open_triage_exists" become outcome, even though they also fit the alert_ and
        // open_triage_ prefixes further down.
        if (reason.StartsWith("fallback_triage_", StringComparison.Ordinal) ||
            reason.StartsWith("outcome_", StringComparison.Ordinal) ||
            reason is "result_saved_silently" or "alert_abandoned_saved" ||
            reason is "result_routed_to_triage" or "not_eligible" ||
            reason is "not_rising_risk" or "local_alert_disabled" ||
            reason is "evaluation_positive" or "open_triage_exists" ||
            reason is "pac_alert_follow_up_failed")
        {
            return "outcome";
        }
        // "open_triage_pending" does not start with "triage_", so it falls through to preflight.
        if (reason.StartsWith("alert_", StringComparison.Ordinal) ||
            reason.StartsWith("toast_", StringComparison.Ordinal) ||
            reason.StartsWith("triage_", StringComparison.Ordinal) ||
            reason == "missing_persistable_services" ||
            reason == "positive_result_lost_no_presentation")
        {
            return "alert";
        }
        if (reason.StartsWith("open_triage_", StringComparison.Ordinal) ||
            reason.StartsWith("control_", StringComparison.Ordinal) ||
            reason.StartsWith("shadow_", StringComparison.Ordinal) ||
            reason.StartsWith("altatec_", StringComparison.Ordinal) ||
            reason is "no_patient_identity" or "sms_consent_missing" or
                "coordinator_faulted" or "patient_parity_mismatch" or
                "daily_limit" or "missing_uk_mobile" or
                "trigger_dropped_no_patient" or
                "presenter_unavailable" or "ingress_control_fetch_failed")
        {
            return "preflight";
        }
        // Any reason that matches no group, including unfamiliar ones, defaults to ingress.
        return "ingress";
    }

    /// <summary>
    /// Routine progress reasons that are kept out of the mirror. The comparison is ordinal, so a
    /// reason that differs only in letter case is mirrored.
    /// </summary>
    private static readonly HashSet<string> UnmirroredProgressReasons = new(StringComparer.Ordinal)
    {
        "published_to_joy", "awaiting_clinical_record", "clinical_record_loaded",
        "context_stamped", "background_continuation_enabled", "background_continuing",
        "retrieval_started", "eligibility_started", "confirmation_started",
        "ingress_requested", "alert_requested", "awaiting_active_attempt",
        "retry_scheduled", "server_driven_route", "active_authorized",
        "server_driven_authorized", "control_authenticated_active",
        "control_decision_pending", "web_event_progress", "web_event_nudge"
    };
    /// <summary>
    /// "context_stamped" and the two web_event reasons are left out of the mirror for followups as
    /// well as for progress events.
    /// </summary>
    private static readonly HashSet<string> UnmirroredFollowupReasons = new(StringComparer.Ordinal)
    {
        "context_stamped", "web_event_progress", "web_event_nudge"
    };
}
