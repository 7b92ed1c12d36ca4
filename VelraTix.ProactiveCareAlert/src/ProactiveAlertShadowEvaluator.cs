/*
 * Evaluate checks one patient against a fixed sequence of gates and returns the first outcome that
 * applies, so earlier checks win. ToTelemetryValue turns an outcome into a stable snake_case
 * string.
 */
using VelraTix.Core.Models;

namespace VelraTix.ProactiveCareAlert;

/// <summary>
/// Classifies patient-level eligibility without opening an inbox, showing UI,
/// or changing any persisted state. The shadow UI consumes this value but this
/// class deliberately remains free of Avalonia references for testability.
/// </summary>
public static class ProactiveAlertShadowEvaluator
{
    public static ProactiveAlertShadowOutcome Evaluate(
        Patient patient,
        bool force,
        string? analysisInProgressForNhs,
        string? analysisCompletedForNhs,
        bool hasAlertedToday,
        bool patientHasUkMobile)
    {
        ArgumentNullException.ThrowIfNull(patient);

        // A null list means the events were never loaded, which is reported apart from a loaded
        // but empty list.
        if (patient.ClinicalEvents == null)
            return ProactiveAlertShadowOutcome.ClinicalEventsNotLoaded;
        if (patient.ClinicalEvents.Count == 0)
            return ProactiveAlertShadowOutcome.NoClinicalEvents;

        var nhsNumber = patient.NHSNumber;
        // An analysis in progress blocks even a forced run. An empty or missing NHS number never
        // matches.
        if (!string.IsNullOrEmpty(nhsNumber) &&
            string.Equals(analysisInProgressForNhs, nhsNumber, StringComparison.Ordinal))
            return ProactiveAlertShadowOutcome.AnalysisInProgress;

        // Force skips only this gate and the daily limit. With force true, hasAlertedToday true, a
        // UK mobile and consent, the result is WouldReachModel.
        if (!force && !string.IsNullOrEmpty(nhsNumber) &&
            string.Equals(analysisCompletedForNhs, nhsNumber, StringComparison.Ordinal))
            return ProactiveAlertShadowOutcome.AlreadyCompleted;

        if (!force && hasAlertedToday)
            return ProactiveAlertShadowOutcome.DailyLimit;

        // A UK mobile and SMS consent are still required when forced.
        if (!patientHasUkMobile || !patient.SmsConsent)
            return ProactiveAlertShadowOutcome.NoMobileOrConsent;

        return ProactiveAlertShadowOutcome.WouldReachModel;
    }

    /// <summary>
    /// Enum values without a named case map to "unknown".
    /// </summary>
    public static string ToTelemetryValue(ProactiveAlertShadowOutcome outcome)
        => outcome switch
        {
            ProactiveAlertShadowOutcome.WouldReachModel => "would_reach_model",
            ProactiveAlertShadowOutcome.AnalysisInProgress => "analysis_in_progress",
            ProactiveAlertShadowOutcome.AlreadyCompleted => "already_completed",
            ProactiveAlertShadowOutcome.DailyLimit => "daily_limit",
            ProactiveAlertShadowOutcome.ClinicalEventsNotLoaded => "clinical_events_not_loaded",
            ProactiveAlertShadowOutcome.NoClinicalEvents => "no_clinical_events",
            ProactiveAlertShadowOutcome.NoMobileOrConsent => "no_mobile_or_consent",
            _ => "unknown"
        };
}
