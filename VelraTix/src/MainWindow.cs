using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Models;
using VelraTix.ProactiveAlert;
using VelraTix.ProactiveCareAlert;
using VelraTix.SharedPlatformLibrary;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.JsonWebTokens;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    /// <summary>
    /// Does the proactive care alert ride the clinical-observer server's webhook?
    /// When <c>false</c> the client runs the client-side path in
    /// <see cref="VelraTix.ProactiveAlert.ProactiveCareAlertCoordinator"/>.
    /// </summary>
    private bool UseServerDrivenProactiveAlert => _serverDrivenProactiveAlertEnabled;

    /// <summary>
    /// When a triage fallback is about to run, either presents the stored record in the
    /// alert or holds a nudge that opens it.
    /// </summary>
    private bool TryPresentProactiveCareFallback(
        ProactiveAlertPatientSnapshot snapshot,
        PatientLoadTrace? load,
        bool shadowMode)
    {
        if (load is null)
            return false;

        var decision = TryGetProactiveCareDecision(load.LoadId);
        var stored = decision?.Decision.Record;

        var confirmed = CanPresentExistingTriageRecord(
            snapshot,
            _sessionManager.CurrentPatient,
            _sessionManager.CurrentOrganization?.NorriFen,
            _sessionManager.CurrentUser?.Identifier);

        // alertWillShow is always false here; the router picks the route from whether a stored
        // record exists and the context is confirmed.
        switch (ProactiveCareDecisionRouter.PlanFallback(UseProactiveCareDecisionFor(load), shadowMode, alertWillShow: false, hasFallbackRecord: stored is not null, clinicianOnPatient: confirmed))
        {
            case ProactiveCareFallbackRoute.PresentAlert:
                // The stored record is non-null on this route; the router is given storedRecord
                // true only when it exists.
                if (TryPresentExistingTriageRecord(snapshot, stored!, load))
                {
                    load.Progress("fallback_triage_shown");
                    ReportProactiveCareOutcome(load, snapshot, ProactiveCareOutcomeKinds.TriageAlert, stored!.Id);
                    _logger.LogInformation(
                        "[MainWindow:ProactiveCareDecision] fallback record presented in the alert");
                    return true;
                }

                _logger.LogInformation(
                    "[MainWindow:ProactiveCareDecision] fallback record could not be presented (slot busy or context changed)");
                return false;

            case ProactiveCareFallbackRoute.Nudge:
                // A held triage nudge does not count as presented, so the caller still completes
                // the run with its own outcome.
                SubmitProactiveCareNudge(
                    ProactiveCareNudge.ForOpenTriage(
                        snapshot.Patient.FullName,
                        stored!.Id,
                        stored.CreatedAt),
                    snapshot,
                    load,
                    isFallback: true);
                return false;

            default:
                return false;
        }
    }

    /// <summary>
    /// Closes a run that may present the stored record instead of the alert.
    /// </summary>
    private void CompleteProactiveCareRunWithFallback(
        ProactiveAlertPatientSnapshot? snapshot,
        PatientLoadTrace? load,
        bool shadowMode,
        string outcome,
        string reason,
        long? durationMs = null)
    {
        var submittedNudge = snapshot is not null
            && TryPresentProactiveCareFallback(snapshot, load, shadowMode);
        if (submittedNudge)
        {
            load?.Progress(reason, durationMs);
            load?.Complete("assessed", "fallback_triage_shown");
        }
        else
        {
            load?.Complete(outcome, reason, durationMs: durationMs);
        }
    }

    /// <summary>
    /// Reports what the user (or the app itself) did with one of this run's alerts,
    /// keyed by `LoadId`. No-op unless the decision engine owns this load, there is
    /// a decision to report against, the clinical context still matches, and a
    /// reporter exists.
    /// </summary>
    private void ReportProactiveCareOutcome(PatientLoadTrace? load, ProactiveAlertPatientSnapshot? snapshot,
        string kind, int? recordId, DateTimeOffset? shownAt = null)
    {
        // The decision-engine check comes first; a null load also ends here.
        if (!UseProactiveCareDecisionFor(load) || load is null || _proactiveCareOutcomes is null)
            return;

        if (TryGetProactiveCareDecision(load.LoadId) is null)
        {
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] outcome not reported kind={Kind}: no Decision for this load",
                kind);
            return;
        }

        // The snapshot is assumed non-null once the load has a decision.
        if (!snapshot!.MatchesClinicalContext(
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier))
        {
            JournalProactiveCareFollowUp(load, OutcomeSkippedContextChangedReason);
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] outcome not reported kind={Kind}: security context changed",
                kind);
            return;
        }

        // TryReport returns false when this load already reported, so a second outcome for the
        // same run is only logged.
        var reported = _proactiveCareOutcomes.TryReport(load.LoadId, snapshot.Patient.NHSNumber, kind, recordId, shownAt);
        _logger.LogInformation(
            "[MainWindow:ProactiveCareDecision] outcome {State} kind={Kind} hasRecord={HasRecord}",
            reported ? "queued" : "already reported", kind, recordId.HasValue);
    }

    /// <summary>
    /// Closes out an alert the user answered by saving triage work silently. Records the
    /// follow-up line and reports the `pac_saved` outcome carrying the saved record id.
    /// </summary>
    private void RecordSilentTriageSave(ProactiveAlertPatientSnapshot? snapshot,
        VelraTixPatientRecord savedRecord, PatientLoadTrace? load)
    {
        JournalProactiveCareFollowUp(load, "result_saved_silently");
        // The outcome is still reported without an id; the log line marks that case.
        if (!savedRecord.Id.HasValue)
        {
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] pac_saved about to be reported without a record id (the Triage save returned none)");
        }

        ReportProactiveCareOutcome(load, snapshot, ProactiveCareOutcomeKinds.PacSaved, savedRecord.Id);
    }

    /// <summary>
    /// Closes out an alert the user abandoned after having saved triage work: the saved
    /// record still earns a `pac_alert` outcome carrying its id.
    /// </summary>
    private void RecordAbandonedAlertSave(ProactiveAlertPatientSnapshot? snapshot,
        VelraTixPatientRecord savedRecord, PatientLoadTrace? load)
    {
        JournalProactiveCareFollowUp(load, AlertAbandonedSavedReason);
        ReportProactiveCareOutcome(load, snapshot, ProactiveCareOutcomeKinds.PacAlert, savedRecord.Id);
    }

    /// <summary>
    /// Reports the `pac_alert` outcome for the in-client alert, carrying the alert's `shownAt`.
    /// Skipped when the alert was claimed for triage.
    /// </summary>
    private void ReportProactiveCareAlertOutcome(ProactiveAlertPatientSnapshot? snapshot, PatientLoadTrace? load,
        ModernAltatecForegroundPresentation presentation, DateTimeOffset shownAt)
    {
        // An alert claimed for triage reports through the triage save path instead.
        if (!UseProactiveCareDecisionFor(load) || load is null || presentation.IsClaimedForTriage)
            return;

        // A cancelled token means the security context changed while the alert was open, so no
        // outcome is sent.
        if (presentation.Token.IsCancellationRequested)
        {
            JournalProactiveCareFollowUp(load, OutcomeSkippedContextChangedReason);
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] pac_alert not reported: the presentation's security context was cancelled");
            return;
        }

        ReportProactiveCareOutcome(load, snapshot, ProactiveCareOutcomeKinds.PacAlert,
            presentation.SavedTriageRecordId, shownAt);
    }

    /// <summary>
    /// Waits for the alert presentation to reach its terminal state, then reports the
    /// `pac_alert` outcome.
    /// </summary>
    private async Task ReportProactiveCareAlertOutcomeWhenTerminalAsync(
        ProactiveAlertPatientSnapshot? snapshot,
        PatientLoadTrace? load,
        ModernAltatecForegroundPresentation presentation,
        DateTimeOffset shownAt)
    {
        try
        {
            // Any failure while waiting or reporting is logged and journaled, not rethrown, since
            // nothing awaits this task.
            await presentation.TerminalCompletion;
            ReportProactiveCareAlertOutcome(snapshot, load, presentation, shownAt);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MainWindow:ProactiveCareDecision] pac_alert follow-up for the in-client run failed");
            JournalProactiveCareFollowUp(load, "pac_alert_follow_up_failed");
        }
    }

    /// <summary>
    /// Journals a follow-up outcome: a load that is still running gets a progress
    /// breadcrumb, otherwise a completed audit trace is written.
    /// </summary>
    private static void JournalProactiveCareFollowUp(PatientLoadTrace? load, string reason, string? relatedLoadId = null)
    {
        // A load that has finished cannot take more progress, so a separate audit trace carries
        // the reason and links to the load id.
        if (load is not null && !load.IsTerminal)
        {
            load.Progress(reason);
        }
        else
        {
            PatientLoadTrace.Begin("audit")
                .Complete("assessed", reason, load?.LoadId ?? relatedLoadId);
        }
    }

    /// <summary>
    /// Hands a decision-engine nudge to the held-nudge policy instead of emitting it
    /// directly. The policy may show it at once, hold it, or fold it into a digest.
    /// </summary>
    private void SubmitProactiveCareNudge(
        ProactiveCareNudge nudge,
        ProactiveAlertPatientSnapshot snapshot,
        PatientLoadTrace? load,
        bool isFallback = false)
    {
        // A changed clinical context is checked before the ShowNudges setting, so it wins as the
        // withheld reason.
        var followUpWithheldReason = ProactiveCareNudgeWithheldReason(
            snapshot.MatchesClinicalContext(
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier),
            _proactiveCareUiToggles.ShowNudges);
        if (followUpWithheldReason is not null)
        {
            JournalProactiveCareFollowUp(load, followUpWithheldReason);
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] nudge not submitted kind={Kind} reason={Reason}",
                nudge.Kind, followUpWithheldReason);
            return;
        }

        var patientRef = HashPatientId(snapshot.Patient.NHSNumber);
        // The patient reference is set on the nudge before either path, so direct and held nudges
        // carry the same value.
        nudge = nudge with { PatientRef = patientRef };

        if (!UseProactiveCareDecisionFor(load))
        {
            // Outside the decision engine the nudge bypasses the policy; a fallback is marked
            // shown only when the publish returned an id.
            if (PublishProactiveCareNudgeDirect(nudge, load) is not null && isFallback)
                JournalProactiveCareFollowUp(load, "fallback_triage_shown");
            return;
        }

        ProactiveCareNudgePolicy.PolicyOutput output;
        ProactiveCareBehaviour behaviour;
        string submittedKey;
        // Settings, the context entry and the submit happen under one lock, so a timer tick cannot
        // release this nudge before its context is stored under the same key.
        lock (_proactiveCareNudgeGate)
        {
            behaviour = ConfigureProactiveCareNudgePolicy();
            // Without a load the key is a fresh GUID, so the nudge still has a unique context
            // entry, but nothing else can look it up by load later.
            submittedKey = load?.LoadId ?? Guid.NewGuid().ToString("N");
            _proactiveCareNudgeContexts[submittedKey] = new ProactiveCareNudgeContext(load, snapshot, isFallback, false);
            output = _proactiveCareNudgePolicy.Submit(nudge, patientRef, submittedKey);
        }

        // Nothing emitted and no digest means the nudge is being held; quiet mode and fallbacks
        // each leave a breadcrumb.
        if (output.Emit.Count == 0 && output.Digest is null)
        {
            if (behaviour == ProactiveCareBehaviour.Quiet)
            {
                JournalProactiveCareFollowUp(load, "nudge_held_quiet");
            }

            if (isFallback)
            {
                JournalProactiveCareFollowUp(load, FallbackHeldReason);
            }
        }

        ApplyProactiveCareNudgePolicyOutput(output, submittedKey);
    }

    /// <summary>
    /// Pushes the latest settings into the nudge policy so its behaviour and timing
    /// follow the server's config, falling back to the local widget setting.
    /// </summary>
    private ProactiveCareBehaviour ConfigureProactiveCareNudgePolicy()
    {
        ProactiveCareDecisionSettings? latest;
        lock (_proactiveCareDecisionGate)
        {
            latest = _latestProactiveCareSettings;
        }

        // Server settings win; the local widget setting is used only when no server settings have
        // arrived.
        var behaviour = latest?.EffectiveBehaviour
            ?? ProactiveCareBehaviours.FromSetting(SystemSettingsData.WidgetBehaviour);

        _proactiveCareNudgePolicy.Configure(behaviour, latest);
        return behaviour;
    }

    /// <summary>
    /// Emits whatever the policy released, publishes the queue state, and re-arms the
    /// timer for the next spaced-out release.
    /// </summary>
    private void ApplyProactiveCareNudgePolicyOutput(
        ProactiveCareNudgePolicy.PolicyOutput output,
        string? submittedKey = null)
    {
        foreach (var held in output.Emit)
        {
            EmitProactiveCareNudge(held);
        }

        var digest = output.Digest;
        if (digest is not null)
        {
            EmitProactiveCareDigest(digest, output.DigestFolded);
        }

        foreach (var replaced in output.Replaced)
        {
            // A replaced nudge that carries the key just submitted keeps its context, because that
            // entry now belongs to the newer nudge.
            if (!string.Equals(replaced.LoadId, submittedKey, StringComparison.Ordinal))
            {
                TakeProactiveCareNudgeContext(replaced.LoadId);
            }

            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] held nudge replaced by a newer outcome for the same patient kind={Kind}",
                replaced.Nudge.Kind);
        }

        int waiting;
        lock (_proactiveCareNudgeGate)
        {
            waiting = _proactiveCareNudgePolicy.Waiting;
        }

        // The queue count is read again under the lock, because another submit or tick may have
        // changed it since the output was built; it is published when either the policy flagged a
        // change or the counts differ.
        if (output.WaitingChanged || waiting != output.Waiting)
        {
            try
            {
                _fatController.PublishProactiveCareQueue(waiting);
            }
            catch (Exception invokeEx)
            {
                _logger.LogWarning(invokeEx, "[MainWindow:ProactiveCareDecision] queue emit failed");
            }
        }

        UpdateProactiveCareNudgeTimer();
    }

    /// <summary>
    /// Shows one released nudge. If the user moved to another patient while it was
    /// held, it is dropped instead: a nudge from the previous run is stale.
    /// </summary>
    private void EmitProactiveCareNudge(ProactiveCareNudgePolicy.HeldNudge held)
    {
        var context = PeekProactiveCareNudgeContext(held.LoadId);
        // A missing context means the nudge was already dropped or taken; it is skipped and the
        // policy is told it was not shown.
        if (context is null
            || !context.Snapshot.MatchesClinicalContext(
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier))
        {
            TakeProactiveCareNudgeContext(held.LoadId);
            lock (_proactiveCareNudgeGate)
            {
                _proactiveCareNudgePolicy.NudgeNotShown();
            }

            JournalProactiveCareFollowUp(context?.Load, NudgeSkippedContextChangedReason, held.LoadId);
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] nudge not emitted kind={Kind}: {Why}",
                held.Nudge.Kind,
                context is null ? "no context for this load" : "security context changed");
            return;
        }

        var nudgeId = PublishProactiveCareNudgeDirect(held.Nudge, context.Load);
        if (nudgeId is null)
        {
            // No live widget page: requeue the nudge so it can be retried later.
            int waiting;
            // The no-page breadcrumb is written once per held nudge; later retries only log at
            // debug level, so a closed page does not flood the trace on every tick.
            var journalNoPage = !context.NoPageJournaled;
            lock (_proactiveCareNudgeGate)
            {
                waiting = _proactiveCareNudgePolicy.Requeue(held);
                // The context is updated only if it is still present, so a nudge dropped meanwhile
                // is not brought back.
                if (journalNoPage && held.LoadId is { } heldLoadId && _proactiveCareNudgeContexts.ContainsKey(heldLoadId))
                {
                    _proactiveCareNudgeContexts[heldLoadId] = context with { NoPageJournaled = true };
                }
            }

            if (journalNoPage)
            {
                JournalProactiveCareFollowUp(context.Load, NudgeHeldNoPageReason, held.LoadId);
                _logger.LogInformation(
                    "[MainWindow:ProactiveCareDecision] nudge held (web page closed), will retry kind={Kind} waiting={Waiting}",
                    held.Nudge.Kind, waiting);
            }
            else
            {
                _logger.LogDebug(
                    "[MainWindow:ProactiveCareDecision] nudge still held (web page closed) kind={Kind}",
                    held.Nudge.Kind);
            }

            return;
        }

        // The context is taken only after a successful publish; on the requeue path above it must
        // stay so the retry can find it.
        TakeProactiveCareNudgeContext(held.LoadId);

        // Remember what was emitted under what id, so the web page's own
        // "opened"/"dismissed" outcomes can be matched back.
        RegisterEmittedProactiveCareNudge(nudgeId, context, held.Nudge.Kind);
        // Context is non-null here, because the method returned earlier when it was null.
        JournalProactiveCareFollowUp(context?.Load, "nudge_shown", held.LoadId);
        if (context?.IsFallback == true)
        {
            JournalProactiveCareFollowUp(context.Load, "fallback_triage_shown", held.LoadId);
        }

        if (context is not null)
        {
            var shownKind = ProactiveCareOutcomeKinds.ForNudgeKind(held.Nudge.Kind);
            if (shownKind is not null)
            {
                ReportProactiveCareOutcome(context.Load, context.Snapshot, shownKind,
                    held.Nudge.RecordId);
            }
        }
    }

    /// <summary>
    /// Emits a combined "N are waiting for review" nudge. If no page received it,
    /// the folded nudges are dropped.
    /// </summary>
    private void EmitProactiveCareDigest(
        ProactiveCareDigest digest,
        IReadOnlyList<ProactiveCareNudgePolicy.HeldNudge> folded)
    {
        string? nudgeId;
        try
        {
            nudgeId = _fatController.PublishProactiveCareDigest(digest);
        }
        catch (Exception invokeEx)
        {
            _logger.LogWarning(invokeEx, "[MainWindow:ProactiveCareDecision] digest emit failed");
            nudgeId = null;
        }

        // Unlike a single nudge, a digest that reached no page is not requeued; its folded nudges
        // are dropped and their contexts removed.
        if (nudgeId is null)
        {
            foreach (var held in folded)
            {
                JournalProactiveCareFollowUp(TakeProactiveCareNudgeContext(held.LoadId)?.Load, NudgeDroppedNoPageReason, held.LoadId);
            }

            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] digest not shown (web page closed); {Count} held nudge(s) dropped",
                folded.Count);
            return;
        }

        // A digest has no single load, so the emitted record falls back to the current
        // organisation and clinician.
        RegisterEmittedProactiveCareNudge(nudgeId, null, "digest");

        _logger.LogInformation(
            "[MainWindow:ProactiveCareDecision] digest emitted waiting={Waiting} nudgeId={NudgeId}",
            digest.Waiting, nudgeId);

        // The digest is a real shown outcome, and with it the held nudges it folded.
        foreach (var held in folded)
        {
            var context = TakeProactiveCareNudgeContext(held.LoadId);
            JournalProactiveCareFollowUp(context?.Load, "nudge_shown", held.LoadId);
            if (context?.IsFallback == true)
            {
                JournalProactiveCareFollowUp(context.Load, "fallback_triage_shown", held.LoadId);
            }

            if (context is not null)
            {
                var shownKind = ProactiveCareOutcomeKinds.ForNudgeKind(held.Nudge.Kind);
                if (shownKind is not null)
                {
                    ReportProactiveCareOutcome(context.Load, context.Snapshot, shownKind,
                        held.Nudge.RecordId);
                }
            }
        }
    }

    private void RegisterEmittedProactiveCareNudge(
        string nudgeId, ProactiveCareNudgeContext? context, string kind)
    {
        var emitted = new ProactiveCareEmittedNudge(
            Load: context?.Load,
            OrganizationId: context?.Snapshot.OrganizationId ?? _sessionManager.CurrentOrganization?.NorriFen,
            ClinicianId: context?.Snapshot.ClinicianId ?? _sessionManager.CurrentUser?.Identifier,
            Kind: kind);

        lock (_proactiveCareNudgeGate)
        {
            _proactiveCareEmittedNudges.Set(nudgeId, emitted);
        }
    }

    private ProactiveCareNudgeContext? PeekProactiveCareNudgeContext(string? key)
    {
        if (key is null)
            return null;

        lock (_proactiveCareNudgeGate)
        {
            return _proactiveCareNudgeContexts.TryGetValue(key, out var context)
                ? context
                : null;
        }
    }

    private ProactiveCareNudgeContext? TakeProactiveCareNudgeContext(string? key)
    {
        if (key is null)
            return null;

        lock (_proactiveCareNudgeGate)
        {
            return _proactiveCareNudgeContexts.Remove(key, out var context)
                ? context
                : null;
        }
    }

    /// <summary>
    /// Arms the dispatcher timer for the policy's next spaced-out release, or stops
    /// it when nothing is held.
    /// </summary>
    private void UpdateProactiveCareNudgeTimer()
    {
        // Queueing work on a dispatcher that is shutting down would never run, so the timer is
        // left alone then.
        if (Dispatcher.HasShutdownStarted || Dispatcher.HasShutdownFinished)
        {
            return;
        }

        // InvokeAsync only after confirming the Dispatcher can still run work.
        Dispatcher.InvokeAsync(() =>
        {
            TimeSpan? interval;
            lock (_proactiveCareNudgeGate)
            {
                interval = ProactiveCareNudgePolicy.IntervalUntil(
                    _proactiveCareNudgePolicy.NextDueAt(),
                    DateTimeOffset.UtcNow,
                    ProactiveCareNudgeTimerMinimum,
                    ProactiveCareNudgeTimerMaximum);
            }

            // A null interval means nothing is held, so the timer is stopped rather than re-armed.
            if (interval is not { } timerInterval)
            {
                _proactiveCareNudgeTimer?.Stop();
                return;
            }

            if (_proactiveCareNudgeTimer is null)
            {
                _proactiveCareNudgeTimer = new DispatcherTimer(
                    DispatcherPriority.Background,
                    Dispatcher);
                _proactiveCareNudgeTimer.Tick += OnProactiveCareNudgeTimerTick;
            }

            // Stop before setting Interval so the new interval is counted from now, not from the
            // previous start.
            _proactiveCareNudgeTimer.Stop();
            _proactiveCareNudgeTimer.Interval = timerInterval;
            _proactiveCareNudgeTimer.Start();
        });
    }

    private void OnProactiveCareNudgeTimerTick(object? sender, EventArgs e)
    {
        try
        {
            ProactiveCareNudgePolicy.PolicyOutput output;
            lock (_proactiveCareNudgeGate)
            {
                // Pick up setting changes with the same preparation the submit path uses.
                ConfigureProactiveCareNudgePolicy();
                output = _proactiveCareNudgePolicy.Tick();
            }

            ApplyProactiveCareNudgePolicyOutput(output);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MainWindow:ProactiveCareDecision] nudge timer tick failed");
        }
    }

    /// <summary>
    /// Why a nudge is withheld, or <c>null</c> when it may be submitted.
    /// </summary>
    internal static string? ProactiveCareNudgeWithheldReason(bool clinicalContextCurrent, bool showNudges)
    {
        // Returns the context-change reason even when nudges are also hidden by setting.
        if (!clinicalContextCurrent)
        {
            return NudgeSkippedContextChangedReason;
        }

        return showNudges ? null : NudgeHiddenBySettingReason;
    }

    /// <summary>The widget only renders decision-engine nudges when <c>ShowNudges</c> is on.</summary>
    private void ApplyProactiveCareUiToggles(ProactiveCareDecisionSettings settings)
    {
        var change = _proactiveCareUiToggles.Apply(settings);

        if (change.NudgesTurnedOff)
        {
            // Turning nudges off keeps the emitted-nudge map, so outcomes for nudges already on
            // screen still match.
            DropHeldProactiveCareNudges(
                ShowNudgesOffTrigger,
                NudgeHiddenBySettingReason,
                forgetEmitted: false);
        }

        if (change.ProgressChanged)
        {
            ApplyProactiveCareProgressVisibility(change.ShowProgress);
        }
    }

    /// <summary>
    /// Shows or hides the in-page progress pill now. Hiding clears what was emitted;
    /// showing re-sends the current stage.
    /// </summary>
    private void ApplyProactiveCareProgressVisibility(bool visible)
    {
        _fatController.SetProactiveCareProgressVisible(visible);

        lock (_proactiveCareProgressGate)
        {
            // Hiding clears the last-emitted record so showing again re-sends every stage instead
            // of skipping unchanged ones.
            if (!visible)
            {
                _proactiveCareWebProgressLastEmitted.Clear();
                _fatController.DismissAllProactiveCareProgress();
                return;
            }

            PublishProactiveCareWebProgress(null);
            PublishProactiveCareProgressChange(null, _proactiveCareProgress.Current);
        }
    }

    private void DropHeldProactiveCareNudges(string trigger)
    {
        lock (_proactiveCareDecisionGate)
        {
            // Forgetting the server settings makes the policy fall back to the local widget
            // setting until new settings arrive.
            _latestProactiveCareSettings = null;
        }

        if (_proactiveCareUiToggles.Reset().ProgressChanged)
        {
            ApplyProactiveCareProgressVisibility(false);
        }

        // At session end the emitted-nudge map is cleared too, so a late Open or Dismiss from the
        // old session is ignored as unknown.
        DropHeldProactiveCareNudges(trigger, NudgesDroppedAtSessionEndReason, forgetEmitted: true);
    }

    private void DropHeldProactiveCareNudges(string trigger, string reason, bool forgetEmitted)
    {
        IReadOnlyList<ProactiveCareNudgePolicy.HeldNudge> dropped;
        lock (_proactiveCareNudgeGate)
        {
            dropped = _proactiveCareNudgePolicy.DropAll();
            if (forgetEmitted)
            {
                _proactiveCareEmittedNudges.Clear();
            }
        }

        foreach (var held in dropped)
        {
            // Each dropped nudge's context is taken so its load gets a closing trace with the drop
            // reason.
            JournalProactiveCareFollowUp(TakeProactiveCareNudgeContext(held.LoadId)?.Load, reason, held.LoadId);
        }

        if (forgetEmitted)
        {
            lock (_proactiveCareNudgeGate)
            {
                // Contexts of nudges already emitted or not held by the policy are cleared as well
                // when the session ends.
                _proactiveCareNudgeContexts.Clear();
            }
        }

        if (dropped.Count > 0)
        {
            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] {Count} held nudge(s) dropped at {Trigger}",
                dropped.Count, trigger);
            try
            {
                // The queue is published as zero only when something was dropped, since DropAll
                // empties it.
                _fatController.PublishProactiveCareQueue(0);
            }
            catch (Exception invokeEx)
            {
                _logger.LogWarning(invokeEx, "[MainWindow:ProactiveCareDecision] queue emit failed at {Trigger}", trigger);
            }
        }

        UpdateProactiveCareNudgeTimer();
    }

    /// <summary>
    /// Handles the widget's "Open" and "Dismiss" nudge outcomes. The nudge id maps
    /// back to the load and security context captured when the nudge was emitted.
    /// </summary>
    private void OnProactiveCareNudgeOptionSelected(
        object? sender, ProactiveCareNudgeOptionSelectedEventArgs e)
    {
        var reason = e.IsOpen
            ? "nudge_opened"
            : e.IsDismiss ? "nudge_dismissed" : null;
        if (reason is null)
        {
            return;
        }

        ProactiveCareEmittedNudge? emitted;
        lock (_proactiveCareNudgeGate)
        {
            // Remove, not read: each nudge id yields at most one outcome, so a repeated click is
            // ignored as unknown.
            _proactiveCareEmittedNudges.Remove(e.NudgeId, out emitted);
        }

        if (emitted is null)
        {
            _logger.LogDebug(
                "[MainWindow:ProactiveCareDecision] {Reason} for an unknown nudge id kind={Kind}; ignored",
                reason, e.Kind);
            return;
        }

        JournalProactiveCareFollowUp(emitted.Load, reason);

        _logger.LogInformation(
            "[MainWindow:ProactiveCareDecision] {Reason} kind={Kind}",
            reason, e.Kind);

        // Dismiss only journals; only Open goes on to open the analytics.
        if (!e.IsOpen)
        {
            return;
        }

        // Only open the analytics for the same organisation and clinician the nudge was emitted for.
        if (!string.Equals(emitted.OrganizationId, _sessionManager.CurrentOrganization?.NorriFen, StringComparison.Ordinal)
            || !string.Equals(emitted.ClinicianId, _sessionManager.CurrentUser?.Identifier, StringComparison.Ordinal))
        {
            return;
        }

        // The check avoids queueing work on a dispatcher that has begun shutting down.
        if (Dispatcher.HasShutdownStarted)
        {
            return;
        }

        Dispatcher.InvokeAsync(() =>
        {
            if (Application.Current is App app)
            {
                app.OpenSlippageAnalytics();
            }
        });
    }

    private string AuthToken
    {
        get { return _authToken; }
        // A null or empty token still replaces the stored field but is never persisted, pushed to
        // the token service or read for an e-mail.
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Persist the token without blocking the caller's thread.
                Task.Run(async () => await SaveAuthToken(value));

                try
                {
                    (_serviceProvider.GetService(typeof(VelraTix.Services.Interfaces.ITokenService)) as VelraTix.Services.Interfaces.ITokenService)?.SetToken(value);
                    _joy.ApplyAuthToken(value);
                }
                catch (Exception ex)
                {
                    _logger?.LogWarning(ex, "Failed to set token in TokenService");
                }

                // Take the user's email from the token's `email` claim, but never overwrite
                // a value that is already set.
                if (string.IsNullOrEmpty(_sessionManager.CurrentUser.Email)
                    && new JsonWebToken(value).TryGetPayloadValue<string>("email", out var tokenEmail)
                    && !string.IsNullOrWhiteSpace(tokenEmail)
                    && tokenEmail.Contains('@'))
                {
                    _sessionManager.CurrentUser.Email = tokenEmail;
                }
            }
            _authToken = value;
        }
    }
}
