/*
 * Tracks one patient-load attempt from its start row to a single terminal row, writing every stage
 * to a PatientLoadJournal under one load id. Begin creates the trace and journals the start;
 * Progress, SetContext, EnableBackgroundContinuation and the pending watchdog add pending rows
 * until Complete or Supersede writes the one load_finished row, after which only follow-up rows
 * are written. All mutable state is guarded by one lock, and terminal callbacks are collected
 * under it but run after it is released. Every journal write result is ANDed into a sticky flag
 * that feeds AuditHealthy. PatientLoadAuditCodes maps sources and reasons onto fixed sets so that
 * unknown text is stored as "unclassified".
 */
namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Correlates one patient-load attempt across an async boundary and writes its durable audit.
/// </summary>
public sealed class PatientLoadTrace
{
    private const string PendingTimeoutReason = "load_pending_timeout";
    private const string WatchedProgressReason = "evaluation_started";
    /// <summary>
    /// Used when "evaluation_started" progress arms the watchdog: with no terminal event within 60
    /// seconds, a pending follow-up row is written.
    /// </summary>
    public static readonly TimeSpan PendingTimeout = TimeSpan.FromSeconds(60);

    private readonly PatientLoadJournal _journal;
    private readonly string _source;
    /// <summary>
    /// Guards every mutable field below and the journal appends made while it is held, so rows from
    /// one trace are written one at a time.
    /// </summary>
    private readonly object _gate = new();
    private bool _terminal;
    /// <summary>
    /// Seeded from the journal's start result; every later Append result is ANDed in, so a single
    /// failed write leaves it false for the rest of the attempt.
    /// </summary>
    private bool _writesSucceeded;
    private string? _terminalReason;
    private bool _backgroundContinuationEnabled;
    private bool _clinicalRecordNotified;
    /// <summary>
    /// Created on first registration and handed off (set to null) when the attempt becomes
    /// terminal, so each callback is taken at most once.
    /// </summary>
    private List<Action<PatientLoadTrace>>? _terminalCallbacks;
    private ProactiveCareDecisionGateState? _decisionGate;
    private Timer? _pendingWatchdog;
    /// <summary>
    /// Incremented on each arm and passed to the timer with it. Example: arm one carries 1, a
    /// re-arm raises the field to 2, and a late fire from arm one then sees 1 != 2 and does
    /// nothing.
    /// </summary>
    private int _watchdogGeneration;
    /// <summary>
    /// Starts empty and only ever changes through Merge in SetContext; every row written afterwards
    /// carries the merged value.
    /// </summary>
    private PatientLoadContext _context = PatientLoadContext.Empty;

    private PatientLoadTrace(string source, PatientLoadJournal journal)
    {
        _journal = journal;
        // Normalised before Start, so a null or unlisted source is journaled as "unclassified" in
        // the start row and in every later row.
        _source = PatientLoadAuditCodes.Source(source);
        // The journal issues the id and reports whether the start row was written; that result
        // seeds the audit-health flag.
        LoadId = journal.Start(_source, out _writesSucceeded);
    }

    /// <summary>Load identifier correlating every row for this attempt.</summary>
    public string LoadId { get; }

    /// <summary>The decision rules gate pinned to this load, once it is established.</summary>
    public ProactiveCareDecisionGateState? DecisionGate
    {
        get { lock (_gate) return _decisionGate; }
    }

    /// <summary>
    /// Pins the load's decision rules gate the first time it is established; later values
    /// are ignored so one load never mixes pathway rules. Returns the pinned value.
    /// </summary>
    public ProactiveCareDecisionGateState PinDecisionGate(ProactiveCareDecisionGateState state)
    {
        lock (_gate)
        {
            // The first non-null value wins. Example: pinning A and then B returns A both times,
            // and DecisionGate reads A.
            _decisionGate ??= state;
            return _decisionGate.Value;
        }
    }

    /// <summary>True once the attempt has reached a terminal audit event.</summary>
    public bool IsTerminal
    {
        get { lock (_gate) return _terminal; }
    }

    /// <summary>Terminal reason id, or null while the attempt is still pending.</summary>
    public string? TerminalReason
    {
        get { lock (_gate) return _terminalReason; }
    }

    /// <summary>Safe structural context currently correlated with this attempt.</summary>
    public PatientLoadContext Context
    {
        get { lock (_gate) return _context; }
    }

    /// <summary>Merges safe structural context and emits it only when new information was accepted.</summary>
    public void SetContext(PatientLoadContext context)
    {
        // Null or empty input neither writes a row nor takes the lock.
        if (context is null || context.IsEmpty) return;
        lock (_gate)
        {
            var merged = _context.Merge(context);
            // If the merge added nothing, no row is written, so repeating the same context does
            // not flood the journal.
            if (merged == _context) return;
            _context = merged;
            // Emit a typed follow-up after terminal capture, otherwise a progress row.
            _writesSucceeded &= _journal.Append(
                _terminal ? "load_followup" : "load_progress",
                LoadId, _source, _terminal ? "info" : "pending",
                "context_stamped", context: _context);
        }
    }

    /// <summary>Records a post-terminal observation with the already-stamped structural context.</summary>
    public void Followup(
        string reason,
        string outcome = "info",
        long? durationMs = null)
    {
        lock (_gate)
        {
            // Unlike Progress, this write has no terminal check, so it also records before the
            // load finishes.
            _writesSucceeded &= _journal.Append(
                "load_followup", LoadId, _source,
                outcome, reason, context: _context, durationMs: durationMs);
        }
    }

    /// <summary>True once a continuation with a visible result is allowed to keep the attempt live.</summary>
    public bool BackgroundContinuationEnabled
    {
        get { lock (_gate) return _backgroundContinuationEnabled; }
    }

    /// <summary>False when this attempt or its durable journal could not be audited reliably.</summary>
    public bool AuditHealthy
    {
        // Combines this attempt's own write record with the journal's overall health; either one
        // failing makes the audit unhealthy.
        get { lock (_gate) return _writesSucceeded && _journal.IsHealthy; }
    }

    /// <summary>Begins a patient-load trace and journals the start event.</summary>
    public static PatientLoadTrace Begin(string source)
        => Begin(source, PatientLoadJournal.Default);

    /// <summary>Begins a patient-load trace on an explicit journal.</summary>
    public static PatientLoadTrace Begin(string source, PatientLoadJournal journal)
    {
        // Source is not checked because a null source is normalised to "unclassified".
        ArgumentNullException.ThrowIfNull(journal);
        return new PatientLoadTrace(source, journal);
    }

    /// <summary>Records a non-terminal stage reached by this load.</summary>
    public void Progress(string reason, long? durationMs = null)
    {
        lock (_gate)
        {
            // Once terminal, progress is dropped silently, so late stages from async work never
            // follow the load_finished row.
            if (_terminal)
            {
                return;
            }

            _writesSucceeded &= _journal.Append("load_progress", LoadId, _source,
                "pending", reason, context: _context, durationMs: durationMs);
            // Only this exact reason arms the watchdog. Each repeat re-arms it with a fresh 60
            // seconds, replacing the earlier timer.
            if (reason == WatchedProgressReason)
            {
                ArmPendingWatchdogLocked(PendingTimeout);
            }
        }
    }

    /// <summary>
    /// Arms or re-arms the bounded pending watchdog. Watched progress arms it automatically; call this
    /// across a wait that reports no progress of its own.
    /// </summary>
    public void ArmPendingWatchdog(TimeSpan wait)
    {
        lock (_gate)
        {
            if (_terminal)
            {
                return;
            }

            // A caller-supplied wait replaces any running timer, including one armed by watched
            // progress.
            ArmPendingWatchdogLocked(wait);
        }
    }

    /// <summary>
    /// Caller must hold _gate. The timer fires once (infinite period) and passes this trace and
    /// its arm generation as state, so the lambda captures nothing.
    /// </summary>
    private void ArmPendingWatchdogLocked(TimeSpan wait)
    {
        // The old timer is disposed and the generation raised before the new timer is built, so
        // any fire of the old one already queued is treated as stale.
        _pendingWatchdog?.Dispose();
        _watchdogGeneration++;
        _pendingWatchdog = new Timer(
            static state =>
            {
                // The state tuple is unpacked here; the trace is not captured by the lambda.
                var (trace, generation) = ((PatientLoadTrace, int))state!;
                lock (trace._gate)
                {
                    // A fire from an earlier arm is stale once a later arm has replaced it.
                    if (generation == trace._watchdogGeneration) trace.OnPendingTimeout();
                }
            },
            (this, _watchdogGeneration),
            wait,
            Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// Runs with _gate already held by the timer callback; the inner lock re-enters, which
    /// Monitor-based locks allow on the same thread.
    /// </summary>
    private void OnPendingTimeout()
    {
        try
        {
            lock (_gate)
            {
                // The timer is dropped first, so the fire is one-shot even if the load is already
                // terminal.
                _pendingWatchdog?.Dispose();
                _pendingWatchdog = null;
                if (_terminal)
                {
                    return;
                }

                // Non-terminal: records a pending follow-up without completing the load.
                _writesSucceeded &= _journal.Append(
                    "load_followup", LoadId, _source, "pending",
                    PendingTimeoutReason, context: _context);
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged at Debug level with the exception type, so a timer thread
            // never throws out of this method.
            Serilog.Log.Debug("[PatientLoadTrace] pending watchdog failed exceptionType={ExceptionType}",
                ex.GetType().Name);
        }
    }

    /// <summary>
    /// Records that the visible result may finish in the background after the user has moved away.
    /// This is opt-in; without it a superseded load is cancelled.
    /// </summary>
    public void EnableBackgroundContinuation()
    {
        lock (_gate)
        {
            // Enabling twice writes no second row, and enabling after the finish is ignored.
            if (_terminal || _backgroundContinuationEnabled)
            {
                return;
            }

            _backgroundContinuationEnabled = true;
            _writesSucceeded &= _journal.Append(
                "load_progress", LoadId, _source,
                "pending", "background_continuation_enabled",
                context: _context);
        }
    }

    /// <summary>
    /// Claims the one-time clinical-record notification for this attempt.
    /// </summary>
    public bool TryClaimClinicalRecordNotification()
    {
        lock (_gate)
        {
            // Returns true only for the first claim made while the load is pending; later claims,
            // or any claim after the finish, return false. The claim itself writes no row.
            if (_terminal || _clinicalRecordNotified)
            {
                return false;
            }
            _clinicalRecordNotified = true;
            return true;
        }
    }

    /// <summary>Registers work to run exactly once as soon as this attempt becomes terminal.</summary>
    public IDisposable RegisterTerminalCallback(Action<PatientLoadTrace> callback)
    {
        ArgumentNullException.ThrowIfNull(callback);
        IDisposable? registration = null;
        var invokeNow = false;
        lock (_gate)
        {
            // If the load is already terminal, the callback is not stored; it runs once, right
            // away, on the caller's thread.
            if (_terminal)
            {
                invokeNow = true;
            }
            else
            {
                // Order of registration is the order of invocation, because the list is walked in
                // sequence.
                _terminalCallbacks ??= [];
                _terminalCallbacks.Add(callback);
                registration = new TerminalCallbackRegistration(this, callback);
            }
        }

        // The immediate call runs after the lock is released, so the callback does not run while
        // _gate is held.
        if (invokeNow)
        {
            InvokeTerminalCallback(callback);
        }

        // The late path returns a shared no-op registration, since nothing is left to remove.
        return registration ?? EmptyRegistration.Instance;
    }

    /// <summary>Marks this load stale when a newer load replaces it. Background attempts may finish silently.</summary>
    public void Supersede(string? relatedLoadId = null, string cancellationReason = "superseded_load")
    {
        List<Action<PatientLoadTrace>>? callbacks = null;
        lock (_gate)
        {
            if (_terminal)
            {
                return;
            }

            // With continuation enabled, the supersede is recorded as a pending row and the load
            // stays live: its watchdog, callbacks and later Complete all still apply.
            if (_backgroundContinuationEnabled)
            {
                _writesSucceeded &= _journal.Append(
                    "load_progress", LoadId, _source,
                    "pending", "background_continuing", relatedLoadId,
                    context: _context);
                return;
            }

            // The cancellation reason is normalised in CompleteCore, so an unlisted reason is
            // stored as "unclassified".
            CompleteCore("cancelled", cancellationReason, relatedLoadId);
            callbacks = TakeTerminalCallbacks();
        }
        // Callbacks run outside the lock; if Supersede returned early, this line is never reached.
        InvokeTerminalCallbacks(callbacks);
    }

    /// <summary>Completes this load exactly once with a stable outcome and reason id.</summary>
    public void Complete(string outcome, string reason, string? relatedLoadId = null, long? durationMs = null)
    {
        List<Action<PatientLoadTrace>>? callbacks;
        lock (_gate)
        {
            if (_terminal)
            {
                return;
            }

            // The outcome is passed to the journal unchanged, while the reason goes through the
            // reason list.
            CompleteCore(outcome, reason, relatedLoadId, durationMs);
            callbacks = TakeTerminalCallbacks();
        }
        InvokeTerminalCallbacks(callbacks);
    }

    /// <summary>
    /// Caller must hold _gate. The trace is marked terminal before the write, so a failed write
    /// still leaves it terminal; the failure only clears the audit-health flag.
    /// </summary>
    private void CompleteCore(
        string outcome, string reason, string? relatedLoadId, long? durationMs = null)
    {
        _terminal = true;
        _terminalReason = PatientLoadAuditCodes.Reason(reason);
        // The watchdog stops here, so no pending-timeout row can follow the finished row.
        _pendingWatchdog?.Dispose();
        _pendingWatchdog = null;
        _writesSucceeded &= _journal.Append("load_finished", LoadId, _source,
            outcome, _terminalReason, relatedLoadId, context: _context, durationMs: durationMs);
    }

    /// <summary>
    /// Caller must hold _gate; clearing the field means a second Complete or Supersede finds no
    /// callbacks to run.
    /// </summary>
    private List<Action<PatientLoadTrace>>? TakeTerminalCallbacks()
    {
        var callbacks = _terminalCallbacks;
        _terminalCallbacks = null;
        return callbacks;
    }

    private void RemoveTerminalCallback(Action<PatientLoadTrace> callback)
    {
        lock (_gate)
        {
            // After the finish the list is null, so a late dispose does nothing; List.Remove drops
            // only the first matching delegate.
            _terminalCallbacks?.Remove(callback);
        }
    }

    private void InvokeTerminalCallbacks(List<Action<PatientLoadTrace>>? callbacks)
    {
        if (callbacks is null)
        {
            return;
        }

        // Each callback is wrapped on its own, so one that throws does not stop the others.
        foreach (var callback in callbacks)
        {
            InvokeTerminalCallback(callback);
        }
    }

    private void InvokeTerminalCallback(Action<PatientLoadTrace> callback)
    {
        try
        {
            callback(this);
        }
        catch (Exception ex)
        {
            // Only the exception type is logged, at Warning level, and the exception is not
            // rethrown.
            Serilog.Log.Warning("[PatientLoadTrace] terminal callback threw exceptionType={ExceptionType}",
                ex.GetType().Name);
        }
    }

    /// <summary>
    /// Returned to callers so they can drop a callback before the load finishes.
    /// </summary>
    private sealed class TerminalCallbackRegistration : IDisposable
    {
        private Action<PatientLoadTrace>? _callback;
        private PatientLoadTrace? _owner;
        public TerminalCallbackRegistration(PatientLoadTrace owner, Action<PatientLoadTrace> callback)
        { _callback = callback; _owner = owner; }
        public void Dispose()
        {
            // The exchange lets only the first Dispose reach the owner; repeated or concurrent
            // disposes do nothing.
            var owner = Interlocked.Exchange(ref _owner, null);
            if (owner is not null) owner.RemoveTerminalCallback(_callback!);
        }
    }

    /// <summary>
    /// Shared no-op handle for callbacks that already ran at registration.
    /// </summary>
    private sealed class EmptyRegistration : IDisposable
    {
        public static EmptyRegistration Instance { get; } = new();
        public void Dispose() { }
    }
}

/// <summary>
/// Bounds durable audit values to known identifiers.
/// Unmapped values become stable internal markers instead of free-form text.
/// </summary>
internal static class PatientLoadAuditCodes
{
    /// <summary>
    /// Each lookup is exact and case-sensitive (ordinal). Example: "audit" is kept, while "Audit",
    /// null or any unlisted text becomes "unclassified".
    /// </summary>
    internal static string Source(string? value) => Normalise(value, Sources);
    internal static string Outcome(string? value) => Normalise(value, Outcomes);

    /// <summary>
    /// Maps "pending" to "unclassified" before the outcome lookup, so a finish cannot be recorded
    /// as still pending; other values follow Outcome.
    /// </summary>
    internal static string TerminalOutcome(string? value)
        => value == "pending" ? "unclassified" : Outcome(value);
    internal static string Reason(string? value) => Normalise(value, Reasons);

    /// <summary>
    /// Shared fallback: anything not in the given set, including null, returns the single marker
    /// "unclassified".
    /// </summary>
    private static string Normalise(string? value, HashSet<string> allowed)
        => value is not null && allowed.Contains(value) ? value : "unclassified";

    private static readonly HashSet<string> Sources = new(StringComparer.Ordinal)
    {
        "modern_altatec", "modern_altatec_ocr", "legacy_altatec",
        "modern_systmone", "legacy_systmone", "clinical_record",
        "manual_retry", "audit", "host", "unclassified",
    };

    private static readonly HashSet<string> Outcomes = new(StringComparer.Ordinal)
    {
        "pending", "assessed", "skipped",
        "failed", "cancelled", "info",
        "shown", "triage", "unclassified",
    };

    /// <summary>
    /// Every reason written through Reason must appear here exactly as spelled; for example,
    /// "evaluation_started" and "load_pending_timeout" are listed, so the watchdog rows keep their
    /// ids.
    /// </summary>
    private static readonly HashSet<string> Reasons = new(StringComparer.Ordinal)
    {
        "load_requested", "journal_write_failed", "unclassified",
        "published_to_joy", "awaiting_clinical_record",
        "clinical_record_loaded", "patient_changed",
        "patient_cleared", "patient_declined",
        "session_cleared", "session_disposed",
        "frozen_patient", "awaiting_user_acceptance",
        "duplicate_notification", "superseded_load",
        "same_patient_republished", "clinical_record_failed",
        "ingress_requested", "already_completed",
        "missing_nhs_identity", "missing_clinician_or_organization",
        "not_ready", "unauthenticated",
        "module_disabled", "legacy_admission_blocked",
        "server_driven_route", "control_off_or_unavailable",
        "active_authorized", "server_driven_authorized",
        "empty_clinical_record", "control_missing_organization",
        "control_missing_token", "control_token_refresh_failed",
        "control_request_failed", "control_http_status",
        "control_invalid_json", "control_invalid_response",
        "control_organization_mismatch", "control_invalid_mode",
        "control_authenticated_off", "control_authenticated_shadow",
        "control_authenticated_active", "missing_uk_mobile",
        "sms_consent_missing", "eligibility_started",
        "not_eligible", "confirmation_started",
        "not_rising_risk", "local_alert_disabled",
        "alert_requested", "presentation_unavailable",
        "context_changed", "superseded",
        "unexpected_failure", "duplicate_in_progress",
        "awaiting_active_attempt", "ledger_start_failed",
        "missing_reservation", "payload_build_failed",
        "eligibility_response_invalid", "eligibility_request_failed",
        "eligibility_unexpected_failure", "confirmation_request_failed",
        "confirmation_unexpected_failure", "retrieval_started",
        "clinical_record_empty", "patient_demographics_request_failed",
        "medical_record_request_failed", "medical_record_empty_response",
        "medical_record_invalid", "medical_record_unexpected_error",
        "ocr_demographics_only", "retry_scheduled",
        "clinical_record_fetch_disabled", "s1_clinical_record_prerequisites_missing", "s1_clinical_record_throttled",
        "s1_clinical_record_not_initialized", "s1_clinical_record_empty_response", "s1_clinical_record_invalid",
        "s1_clinical_record_unexpected_error",
        "altatec_medical_record_empty_response", "altatec_medical_record_invalid",
        "altatec_medical_record_unexpected_error", "shadow_missing_identity",
        "shadow_missing_clinical_events", "shadow_empty_clinical_events", "shadow_in_progress",
        "shadow_already_completed", "shadow_daily_limit", "shadow_no_mobile_or_consent",
        "shadow_would_reach_model", "daily_limit",
        "shadow_analysis_in_progress",
        "shadow_clinical_events_not_loaded", "shadow_no_clinical_events",
        "shadow_unknown",
        "open_triage_exists", "result_routed_to_triage",
        "triage_save_failed", "background_continuation_enabled",
        "background_continuing", "patient_navigated",
        "record_identity_mismatch", "evaluation_endpoint_unconfigured",
        "evaluation_server_unavailable", "evaluation_request_timed_out",
        "evaluation_cancelled", "evaluation_http_status",
        "evaluation_response_invalid", "evaluation_unexpected_failure",
        "web_event_progress", "web_event_nudge",
        "decision_run_pac", "decision_show_triage",
        "decision_nothing", "decision_unavailable",
        "decision_reason_no_records", "decision_reason_no_history",
        "decision_reason_last_was_triage", "decision_reason_last_was_pac",
        "decision_reason_limit_reached", "decision_reason_mode_off",
        "decision_reason_mode_shadow", "decision_reason_assessed_today",
        "decision_reason_no_mobile_number", "decision_reason_role_blocked",
        "decision_record_unreadable", "mode_unknown_show_triage_withheld",
        "decision_gate_unresolved", "decision_gate_off",
        "decision_no_go_ahead", "fallback_triage_shown",
        "fallback_triage_held", "result_saved_silently",
        "alert_abandoned_saved", "outcome_reported",
        "outcome_report_failed", "outcome_skipped_context_changed",
        "nudge_shown", "nudge_opened", "nudge_dismissed",
        "nudge_held_quiet", "nudge_dropped_no_page", "nudge_held_no_page",
        "nudge_skipped_context_changed", "nudges_dropped_at_session_end",
        "nudge_hidden_by_setting", "context_stamped",
        "altatec_init_failed", "altatec_activation_required",
        "altatec_session_error", "altatec_organisation_unavailable",
        "no_patient_identity", "patient_parity_mismatch",
        "coordinator_faulted", "presenter_unavailable",
        "host_inert", "superseded_by_same_patient",
        "superseded_by_other_patient",
        "security_context_changed", "clinical_service_changed",
        "control_decision_pending", "open_triage_lookup_failed",
        "open_triage_unpresentable", "open_triage_presented",
        "open_triage_suppressed_by_mode", "open_triage_suppressed_mode_unknown",
        "open_triage_stale_or_unavailable", "open_triage_preflight_error_ignored", "trigger_dropped_no_patient",
        "s1_record_not_correlated", "s1_read_throttled",
        "evaluation_started",
        "evaluation_positive",
        "progress_bar_shown", "progress_bar_compact",
        "progress_bar_held", "progress_bar_dismissed",
        "progress_bar_withheld_not_active_mode", "progress_bar_withheld_no_stable_owner",
        "progress_bar_withheld_missing_context", "progress_bar_withheld_missing_token",
        "progress_bar_withheld_terminal", "progress_bar_withheld_record_incomplete",
        "alert_shown", "alert_closed_by_clinician",
        "alert_closed_patient_changed", "alert_closed_record_closed",
        "alert_closed_superseded", "alert_action_ignore",
        "alert_action_refer", "alert_action_signpost",
        "alert_action_no_action", "alert_action_triage",
        "alert_action_suppressed", "alert_fileback_ok",
        "alert_fileback_failed", "triage_record_saved",
        "triage_save_cancelled",
        "missing_persistable_services",
        "positive_result_lost_no_presentation", "toast_result_ready",
        "toast_save_failed", "save_failed_in_app",
        "toast_view_triage_clicked",
        "decision_unavailable_timed_out", "decision_unavailable_transport_failed",
        "decision_unavailable_http_status", "decision_unavailable_http_status_5xx",
        "decision_unavailable_not_found", "decision_unavailable_invalid_response",
        "decision_unavailable_missing_token", "decision_unavailable_missing_nhs_number",
        "load_pending_timeout",
        "confirmation_timed_out",
        "confirmation_response_invalid",
        "confirmation_received",
        "confirmation_http_4xx",
        "confirmation_http_5xx",
        "evaluation_empty_body", "evaluation_http_4xx",
        "evaluation_http_5xx", "evaluation_http_401",
        "outcome_report_rejected", "ingress_control_fetch_failed",
        "pac_alert_follow_up_failed",
    };
}
