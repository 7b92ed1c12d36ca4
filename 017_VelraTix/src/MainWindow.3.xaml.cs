using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Web;
using VelraTix.SharedLibrary;
using VelraTix.PlatformServices;
using VelraTix.SharedPlatformLibrary;
using VelraTix.Core;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Core.Services;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Helpers;
using VelraTix.Configuration;
using VelraTix.Models;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Common;
using Microsoft.ApplicationInsights.Extensibility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VelraTix.Altatec;
using VelraTix.SystmOne;
using Grpc.Core;
using Grpc.Net.Client;
using VelraTix.Core.Exceptions;
using VelraTix.ProactiveCareAlert;
using VelraTix.AIService;
using Microsoft.Web.WebView2.Core;
using System.Windows.Documents;
using System.IO.Compression;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Imaging;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Text.Json;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Dynamic;
using System.Linq.Expressions;
using VelraTix.Web;

namespace VelraTix;

public partial class MainWindow : Window, IMainWindow
{
    private async Task<(VelraTixPatientRecord? Record, string? FailureReason)> SaveBackgroundTriageRecordAsync(
        ProactiveAlertPatientSnapshot snapshot,
        RisingRiskConfirmationResponse analysis,
        string flowId,
        CancellationToken cancellationToken,
        string cohort = "core20plus5",
        string? pathway = null)
    {
        // Null entries are dropped before the count, so a list holding only nulls takes the
        // missing-services path.
        var savedServices = analysis.RecommendedServices?
            .Where(service => service != null)
            .ToList() ?? new List<RecommendedService>();
        if (savedServices.Count == 0)
        {
            _logger.LogWarning(
                "[MainWindow:BackgroundTriage] Positive result had no persistable services; identityKind={IdentityKind}",
                snapshot.Identity.Kind);
            RecordBackgroundTriageTerminalFailure(flowId, "missing_persistable_services");
            return (null, "missing_persistable_services");
        }

        var uniquePatientPhones = TelephoneNumberHelper.GetUniqueNumbersForPatient(snapshot.Patient);
        var leanServices = savedServices.Select(service => new RecommendedServiceLean
        {
            Organization = service.OrganisationName ?? "Unknown organization",
            Url = service.Url ?? "Service URL not set",
            Title = service.Title,
            WhyRecommended = service.WhyRecommendedShort?.FirstOrDefault() ?? "Service recommendation not set",
            Description = service.Description,
            Micropitch = service.MicroPitch ?? "Service micropitch not set",
            Tooltip = service.Tooltip ?? "Service tooltip not set"
        }).ToList();
        // Listing ids that do not parse as int are left out silently, so this list can be shorter
        // than leanServices.
        var suggestedServiceIds = savedServices
            .Select(service => int.TryParse(service.ListingId, out var id) ? (int?)id : null)
            .Where(id => id.HasValue)
            .Select(id => id.Value)
            .ToList();
        // The record's Service and WhyService fields come from the first service that survived the
        // null filter.
        var firstSavedService = savedServices[0];

        try
        {
            _ledgerService.IngestEvent(flowId, "velratix", phase: "UI_PRESENTED", action: "MIDATO_RECORD_SAVE_STARTED", result: "info");
            // The clinical context is checked again just before the save, since it may have
            // changed while the analysis was running; a mismatch throws
            // ProactiveAlertContextChangedException and is handled in the catch below.
            EnsureModernAltatecBackgroundContextCurrent(snapshot, cancellationToken);
            var savedRecord = await _api.SavePatientRecordAsync(new SavePatientRecordRequest
            {
                Code = snapshot.OrganizationCode,
                NhsNumber = snapshot.Patient.NHSNumber ?? "unknown",
                PatientName = snapshot.Patient.FullName ?? "unknown",
                PatientDateOfBirth = snapshot.Patient.DateOfBirth ?? "unknown",
                Ethnicity = snapshot.Patient.Ethnicity ?? "unknown",
                SeenBy = snapshot.ClinicianName ?? snapshot.ClinicianId,
                OrganizationName = snapshot.OrganizationName ?? snapshot.OrganizationCode,
                Service = firstSavedService.Title,
                Type = "PatientSlipped",
                WhyHelp = analysis.PatientNeedsSummary?.Explanation ?? string.Empty,
                WhyService = firstSavedService.WhyRecommended?.Reason,
                WhatsAppNumber = uniquePatientPhones.FirstOrDefault(string.Empty),
                SuggestedServicesIds = suggestedServiceIds,
                SuggestedServices = leanServices,
                FlowId = flowId,
                Cohort = cohort,
                Pathway = string.IsNullOrWhiteSpace(pathway) ? null : pathway,
            }, cancellationToken);

            _ledgerService.IngestEvent(flowId, "velratix", phase: "UI_PRESENTED", action: "MIDATO_RECORD_SAVE_COMPLETED", result: "success");
            _ledgerService.IngestEvent(flowId, "velratix", phase: "EXITED", action: "FLOW_EXITED", result: "terminal", next: "FLOW_EXIT_RESULT_ROUTED_TO_TRIAGE");
            _logger.LogInformation(
                "[MainWindow:BackgroundTriage] Positive result routed to Triage; identityKind={IdentityKind}",
                snapshot.Identity.Kind);
            return (savedRecord, null);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            _ledgerService.IngestEvent(flowId, "velratix", phase: "UI_PRESENTED", action: "MIDATO_RECORD_SAVE_FAILED", result: "failure");
            RecordBackgroundTriageTerminalFailure(flowId, "triage_save_failed");
            _logger.LogWarning(
                "[MainWindow:BackgroundTriage] Save failed; identityKind={IdentityKind} exceptionType={ExceptionType}",
                snapshot.Identity.Kind,
                ex.GetType().Name);
            return (null, "triage_save_failed");
        }
    }

    internal async Task<bool> PrepareServerDrivenEvaluationAsync(
        PatientEvaluationContext context,
        CancellationToken cancellationToken = default)
    {
        var snapshot = context.Snapshot;
        var load = snapshot?.Patient.ProactiveCareLoad;
        if (snapshot == null || load == null) return false;
        // Context is attached before the early returns, so even skipped loads carry journal
        // context.
        load.SetContext(new PatientLoadContext(
            CorrelationId: null,
            IngressAttemptId: null,
            ClinicalSystem: ClinicalSystemJournalValue(_apiService?.ClinicalSystem),
            OrganizationIdentity: snapshot.OrganizationId,
            IngressMode: IngressModeJournalValue(context.IngressMode),
            Caller: "server_driven"));
        // Out of scope is a terminal skip.
        if (context.IngressMode == AltatecJcwProactiveCareIngressMode.NotInScope) return false;
        // Already-terminal load: no evaluation, no downstream work.
        if (load.IsTerminal) return false;
        // Context invalidation before any preflight/assessment/save.
        if (!snapshot.MatchesClinicalContext(_sessionManager.CurrentOrganization?.NorriFen, _sessionManager.CurrentUser?.Identifier))
        {
            load.Complete("cancelled", "context_changed");
            return false;
        }
        RememberAuthenticatedIngressMode(snapshot.OrganizationId, context.IngressMode);
        // A true result means the open-triage preflight has taken over the load, so evaluation
        // stops here.
        if (await EnsureOpenTriagePreflightAsync(snapshot.Patient, load, context.IngressMode))
        {
            return false;
        }
        if (StopWithoutProactiveCareGoAhead(load))
        {
            return false;
        }
        // This is the last cancellation check before the load commits to background continuation.
        cancellationToken.ThrowIfCancellationRequested();
        // Only SharedFoundation ingress continues in the background here; every other in-scope
        // mode returns true to its caller with no further work.
        if (context.IngressMode != AltatecJcwProactiveCareIngressMode.SharedFoundation)
        {
            return true;
        }
        load.EnableBackgroundContinuation();
        EnsureProactiveCareProgress(snapshot.Patient, load, cancellationToken);
        UpdateProactiveCareProgress(snapshot, load);
        // Progress may have ended the load, so the result is re-read after both progress steps.
        return !load.IsTerminal;
    }

    /// <summary>
    /// Maps a terminal model decision to a terminal audit outcome and reason,
    /// or null when the decision is to be presented.
    /// </summary>
    internal static (string Outcome, string Reason)? ClassifyServerDrivenTerminalAudit(
        ProactiveAlertDecision decision,
        bool shadowMode)
    {
        // A failure reason takes precedence over shadow mode and over ShouldShow.
        if (decision.FailureReason is { } failureReason)
        {
            return ("failed", failureReason);
        }
        if (shadowMode)
        {
            // In shadow mode nothing is shown; a would-show decision is audited as
            // shadow_would_reach_model, and any other decision as not_eligible.
            return ("assessed", decision.ShouldShow ? "shadow_would_reach_model" : "not_eligible");
        }
        // A decision that would show but carries no payload cannot be presented, so it is audited
        // as not eligible.
        if (!decision.ShouldShow || decision.Payload == null)
        {
            return ("assessed", "not_eligible");
        }
        return null;
    }

    /// <summary>
    /// Presents a validated model decision for the current patient load, or
    /// completes the load with a single outcome.
    /// </summary>
    internal async Task PresentServerDrivenResultAsync(
        PatientEvaluationContext context,
        ProactiveAlertDecision decision,
        Action showForeground,
        CancellationToken cancellationToken = default)
    {
        var snapshot = context.Snapshot!;
        var load = snapshot.Patient.ProactiveCareLoad!;
        // With no preloaded response there is nothing to present, so the result is routed straight
        // to the triage save with an empty analysis and no alert shown.
        if (decision.PreloadedRisingRiskResponse == null)
        {
            await RouteBackgroundTriageResultAsync(
                snapshot,
                new RisingRiskConfirmationResponse(),
                snapshot.FlowId,
                load,
                cancellationToken,
                alertWasShown: false);
            return;
        }

        var savePhaseStarted = false;
        var displayPhaseStarted = false;
        try
        {
            // Services on the preloaded response are cleared first so that only services hydrated
            // below can be presented; stale entries from the preload never reach the dialog.
            decision.PreloadedRisingRiskResponse.RecommendedServices.Clear();
            // A load that cannot continue in the background is completed as cancelled here, before
            // the services are hydrated.
            if (!load.MayContinueInBackground)
            {
                load.Complete("cancelled", "pharmacy_displayed");
            }

            // Waits the longer of the two primary-service timeouts, so neither limit can cut the
            // hydration short of the other.
            var hydrationTimeout = TimeSpan.FromMilliseconds(Math.Max(
                ProactiveAlertDecisionFactory.PrimaryServiceReadyTimeoutMilliseconds,
                AppConstants.PrimaryServiceFetchTimeout));
            var hydrationWatch = Stopwatch.StartNew();
            var hydratedServices = await ProactiveAlertDecisionFactory.EnsureAtLeastOneValidatedPrimaryServiceAsync(
                (timeToken) => _api.GetSlippedPatientService(snapshot.Patient, decision.RawAnalysis, timeToken),
                decision.PreloadedRisingRiskResponse,
                hydrationTimeout,
                cancellationToken: cancellationToken);
            var hydrationSkipReason = ProactiveAlertDecisionRevalidator.PrimaryServiceHydrationSkipReason(
                hydratedServices,
                hydrationWatch.ElapsedMilliseconds,
                hydrationTimeout);

            if (hydrationSkipReason != null)
            {
                _logger.LogWarning(
                    "[MainWindow:ProactiveAlert] Primary service hydration not ready; skip reason={SkipReason} identityKind={IdentityKind} elapsedMs={ElapsedMs} sequence={Sequence}",
                    hydrationSkipReason,
                    snapshot.Identity.Kind,
                    hydrationWatch.ElapsedMilliseconds,
                    decision.HydrationSequence);
                load.Complete("skipped", hydrationSkipReason);
                return;
            }

            var primaryService = ProactiveAlertDecisionFactory.ResolvePrimaryService(decision.PreloadedRisingRiskResponse);
            var patientEthnicity = snapshot.Patient.Ethnicity ?? string.Empty;
            var presentationRequest = new ProactiveAlertPatientPresentationRequest
            {
                Snapshot = snapshot,
                Decision = decision,
                Load = load,
                CancellationToken = cancellationToken,
                Caller = "proactive_auto",
                TriggerReason = decision.TriggerReason,
                Source = "server_driven",
            };

            SecurityPreference.RecordModernAltatecSuccessfulSaveFromProactiveIngress();
            var pharmacyPresentation = load.Begin(ProactiveCareState.PharmacyPresenting);
            var presentationOutcome = await _proactiveAlertPatientPresentationService!
                .TryPresentAsync(presentationRequest);
            var dialogStarted = presentationOutcome.Sequence is { };
            if (!presentationOutcome.Success)
            {
                // Complete is called here only when no dialog sequence was assigned; with a
                // sequence, the dialog that was started owns its own completion.
                if (!dialogStarted)
                {
                    _proactiveAlertPatientPresentationService.Complete(
                        presentationOutcome.Sequence,
                        "proactive_triage_completed",
                        presentationOutcome.FailureReason ?? "presentation_not_ready");
                }
                pharmacyPresentation.TransitionTo(ProactiveCareState.Failed, "presentation_not_ready");
                _logger.LogWarning(
                    "[MainWindow:S2Presentation] Bridge presentation not ready at positives; reason={Reason} dialogStarted={DialogStarted} identityKind={IdentityKind}",
                    presentationOutcome.FailureReason,
                    dialogStarted,
                    snapshot.Identity.Kind);
                // A setup failure records its specific outcome first and the generic Failed
                // outcome after it, so the load carries both.
                if (presentationOutcome.FailureReason == ProactiveAlertPatientPresentationFailureReasons.SetupUnavailable)
                {
                    load.RecordOutcome(ProactiveCareLoadOutcomes.PresentationSetupFailure);
                }
                load.RecordOutcome(ProactiveCareLoadOutcomes.Failed);
                return;
            }

            // Once the context asks for supersession, the pharmacy presentation moves to Saving
            // instead of staying in the presenting state.
            presentationOutcome.Context!.SupersessionRequested += _ =>
            {
                pharmacyPresentation.TransitionTo(ProactiveCareState.Saving, "proactive_supersession_requested");
            };

            if (dialogStarted)
            {
                // The foreground is only brought forward while the load is still open; a load that
                // finished meanwhile must not raise the window.
                if (!load.IsTerminal)
                {
                    showForeground();
                }
                load.EnableBackgroundContinuation();
                // If the Resume event cannot be queued, the started dialog is closed at once, so
                // it does not stay open with nothing to continue it.
                if (!load.Queue(ProactiveCareEventTypes.Resume).Enqueued)
                {
                    pharmacyPresentation.TransitionTo(ProactiveCareState.Failed, "pharmacy_display_queue_unavailable");
                    _proactiveAlertPatientPresentationService.Complete(
                        presentationOutcome.Sequence,
                        "proactive_triage_completed",
                        "pharmacy_display_queue_unavailable");
                    load.RecordOutcome(ProactiveCareLoadOutcomes.Failed);
                    return;
                }
            }

            var servicesResponse = await _api.GetSlippedPatientService(
                snapshot.Patient,
                decision.RawAnalysis,
                cancellationToken,
                primaryService?.ListingId,
                allowIntermediateStatus: false);
            // Only RiskConfirmed or Completed counts as final detail; any other status, including
            // a null response, fails the presentation.
            if (servicesResponse?.Status != MidaToResponseStatus.RiskConfirmed &&
                servicesResponse?.Status != MidaToResponseStatus.Completed)
            {
                await _proactiveAlertPatientPresentationService.CompleteContextAsync(
                    presentationOutcome.Context,
                    success: false,
                    reason: "detail_not_completed");
                pharmacyPresentation.TransitionTo(ProactiveCareState.Failed, "pharmacy_display_detail_not_completed");
                load.Complete("failed", nameof(ProactiveCareLoadOutcomes.Failed));
                return;
            }

            await ProactiveCareValidatedShellHydrator.HydrateRequiredValidatedShellAsync(
                snapshot.Patient,
                (string) _api.ClinicalSystem,
                _apiService,
                servicesResponse,
                (timeToken) => _api.GetValidatedProactiveShell(primaryService, timeToken),
                patientEthnicity);
            ProactiveAlertDecisionFactory.ApplyValidatedShellToResponse(servicesResponse);
            var validation = ProactiveAlertDecisionRevalidator.Validate(
                ProactiveAlertDecisionValidationStage.BeforeRestoreAndShow,
                snapshot.Patient,
                decision,
                servicesResponse,
                primaryService,
                load,
                _sessionManager,
                _apiService,
                validationTimeUtc: DateTime.UtcNow);
            if (!validation.CanRestoreAndShow)
            {
                // A rejected shell ends the presentation as a failure.
                await _proactiveAlertPatientPresentationService.CompleteContextAsync(
                    presentationOutcome.Context,
                    success: false,
                    reason: $"joy_shell_{validation.Reason}");
                pharmacyPresentation.TransitionTo(
                    ProactiveCareState.Failed,
                    $"joy_shell_{validation.Reason}");
                load.Complete(
                    "failed",
                    nameof(ProactiveCareLoadOutcomes.Failed));
                return;
            }

            var staleRelease = false;
            await _proactiveAlertPatientPresentationService.CompleteContextAsync(
                presentationOutcome.Context,
                success: true,
                beforeShow: () =>
                {
                    // Validation runs a second time inside beforeShow because time has passed
                    // during the detail fetch and shell hydration; the patient, session or
                    // decision may have changed since the first check.
                    var staleValidation = ProactiveAlertDecisionRevalidator.Validate(
                        ProactiveAlertDecisionValidationStage.BeforeRestoreAndShow,
                        snapshot.Patient,
                        decision,
                        servicesResponse,
                        primaryService,
                        load,
                        _sessionManager,
                        _apiService,
                        validationTimeUtc: DateTime.UtcNow);
                    if (!staleValidation.CanRestoreAndShow)
                    {
                        // The flag is read after CompleteContextAsync returns, because a return
                        // from the lambda cannot stop the outer method.
                        staleRelease = true;
                        return;
                    }
                    displayPhaseStarted = true;
                    _logger.LogInformation(
                        "[MainWindow:BridgePresentation] Bridge presentation completed identityKind={IdentityKind} sequence={Sequence}",
                        snapshot.Identity.Kind,
                        decision.HydrationSequence);
                });
            // A stale release ends the load as failed without the Presented outcome, so stale data
            // is neither shown nor saved.
            if (staleRelease)
            {
                // Stale data is neither shown nor saved.
                pharmacyPresentation.TransitionTo(ProactiveCareState.Failed, "presentation_stale_release");
                load.Complete("failed", nameof(ProactiveCareLoadOutcomes.Failed));
                return;
            }
            pharmacyPresentation.TransitionTo(ProactiveCareState.Presented, "pharmacy_displayed");
            load.RecordOutcome(ProactiveCareLoadOutcomes.Presented);
            load.Complete("succeeded", ProactiveCareLoadOutcomes.Presented);
            return;
        }
        catch (ProactiveAlertContextChangedException)
        {
            // Cleanup uses CancellationToken.None so that the context is still released after the
            // caller's token has fired; a cancellation during cleanup is swallowed so the load is
            // still completed.
            try
            {
                await _proactiveAlertPatientPresentationService!.CompleteContextAsync(
                    null,
                    success: false,
                    reason: "patient_ingress_cancelled",
                    cancellationToken: CancellationToken.None);
            }
            catch (OperationCanceledException)
            {
            }
            load.Complete("cancelled", "proactive_ingress_cancelled");
            return;
        }
        catch (Exception ex)
        {
            // Same cleanup as for a context change, but the load ends as failed and the exception
            // is logged.
            try
            {
                await _proactiveAlertPatientPresentationService!.CompleteContextAsync(
                    null,
                    success: false,
                    reason: "patient_ingress_exception",
                    cancellationToken: CancellationToken.None);
            }
            catch (OperationCanceledException)
            {
            }
            load.Complete("failed", nameof(ProactiveCareLoadOutcomes.Failed));
            _logger.LogError(
                ex,
                "[MainWindow:ProactiveAlert] Server-driven presentation failed identityKind={IdentityKind} savePhaseStarted={SavePhaseStarted} displayPhaseStarted={DisplayPhaseStarted}",
                snapshot.Identity.Kind,
                savePhaseStarted,
                displayPhaseStarted);
        }
    }

    /// <summary>
    /// Aborts a presentation that could not be shown, closes the foreground
    /// window and then unfreezes the patient, in that order.
    /// </summary>
    internal static void CompleteFailedModernAltatecForegroundPresentation(
        Action abortPresentation,
        Action closeForegroundWindow,
        Action unfreezePatient)
    {
        ArgumentNullException.ThrowIfNull(abortPresentation);
        ArgumentNullException.ThrowIfNull(closeForegroundWindow);
        ArgumentNullException.ThrowIfNull(unfreezePatient);
        // The order is fixed: abort the presentation, close the window, then unfreeze the patient.
        abortPresentation();
        closeForegroundWindow();
        unfreezePatient();
    }

    private void RecordBackgroundTriageTerminalFailure(string flowId, string reason)
    {
        _ledgerService.IngestEvent(
            flowId,
            "velratix",
            "FAILED",
            "FLOW_FAILED",
            "terminal",
            "FLOW_FAILED_PHASE3",
            1,
            new Dictionary<string, object> { ["reason"] = reason },
            null,
            null);
    }

    /// <summary>
    /// Routes a background-triage result to the Triage save and completes
    /// the load with its outcome.
    /// </summary>
    private async Task RouteBackgroundTriageResultAsync(
        ProactiveAlertPatientSnapshot snapshot,
        RisingRiskConfirmationResponse analysis,
        string flowId,
        PatientLoadTrace load,
        CancellationToken cancellationToken,
        bool notifyClinician = true,
        string successReason = "result_routed_to_triage",
        string cohort = "core20plus5",
        string? pathway = null,
        bool alertWasShown = false)
    {
        var foreground = SecurityPreference.InspectVisibleSlippedPatient(
            snapshot.Patient,
            modelReviewStarted: true);
        // The triage is saved only while the visible slipped patient still matches this snapshot.
        if (!foreground.CanSaveTriage)
        {
            RecordBackgroundTriageTerminalFailure(flowId, "visible_slipped_patient_mismatch");
            load.Complete("failed", "visible_slipped_patient_mismatch");
            return;
        }

        // When an alert was shown, the save waits until the queued presentation has been validated
        // and the display has been confirmed.
        if (alertWasShown)
        {
            await _proactiveAlertPatientPresentationService!
                .CompleteQueuedPresentationValidatedAsync(
                    snapshot,
                    foreground.SourceDescriptor!,
                    cancellationToken);
            await load.AwaitDisplayValidatedAsync(cancellationToken);
        }

        // Saved is recorded before the save is attempted, so it is also present on loads whose
        // save then fails.
        load.RecordOutcome(ProactiveCareLoadOutcomes.Saved);
        var saveResult = await SaveBackgroundTriageRecordAsync(snapshot, analysis, flowId, cancellationToken, cohort, pathway);
        if (saveResult.Record == null)
        {
            // A failed save is reported with a deferred-restart prefix in front of the save
            // failure reason, for example "positive_triage_restart_deferred_triage_save_failed".
            var reason = "positive_triage_restart_deferred_" + (saveResult.FailureReason ?? "triage_save_failed");
            load.Complete("failed", reason);
            return;
        }

        load.Complete("succeeded", successReason);

        // Identity fields are intentionally omitted from telemetry.
        if (notifyClinician)
        {
            _joy.TrackEvent(new AmplitudeItem(
                "jc_proactive_alert_slipped_patient_positive_background_completed",
                _apiService!.ClinicalSystem.ToString(), "",
                new
                {
                    ClinicalSystem = _apiService.ClinicalSystem.ToString(),
                    HashedPatientId = HashPatientId(snapshot.Patient.NHSNumber),
                    SemanticallySafe = true
                }));
        }
    }

    private void EnsureModernAltatecBackgroundContextCurrent(
        ProactiveAlertPatientSnapshot snapshot,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // The check fails on a changed organisation or user, and also, when the alert is not
        // server-driven, when the current service is no longer modern ALTATEC.
        if (!snapshot.MatchesClinicalContext(
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier) ||
            (!UseServerDrivenProactiveAlert &&
             !AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService)))
        {
            throw new ProactiveAlertContextChangedException();
        }
    }

    private async Task EvaluateModernAltatecShadowAsync(
        bool force,
        ProactiveAlertPatientSnapshot snapshot,
        ProactiveAlertAttemptGate.Reservation attempt,
        string caller,
        PatientLoadTrace load)
    {
        var outcome = ProactiveAlertShadowEvaluator.Evaluate(
            snapshot.Patient,
            force,
            _proactiveAlertInProgressForNhs,
            _proactiveAlertCompletedForNhs,
            hasAlertedToday: false,
            patientHasUkMobile: PatientHasUkMobile(snapshot.Patient));
        // The cheap evaluation runs first; the alert log is queried only when the outcome could
        // still change, and forcing skips that query.
        if (outcome is ProactiveAlertShadowOutcome.WouldShow or ProactiveAlertShadowOutcome.IneligiblePractice)
        {
            var hasAlertedToday = !force && await HasAlertedTodayAsync(snapshot.ClinicianId);
            // Both branches confirm that the attempt is still current before the load is
            // completed.
            EnsureModernAltatecAttemptCurrent(snapshot, attempt.Token);
            outcome = ProactiveAlertShadowEvaluator.Evaluate(
                snapshot.Patient,
                force,
                _proactiveAlertInProgressForNhs,
                _proactiveAlertCompletedForNhs,
                hasAlertedToday,
                PatientHasUkMobile(snapshot.Patient));
        }
        else
        {
            EnsureModernAltatecAttemptCurrent(snapshot, attempt.Token);
        }

        var value = ProactiveAlertShadowEvaluator.ToTelemetryValue(outcome);
        load.Complete("skipped", "shadow_" + value);
        LogAltatecJcwIngress(
            "shadow_" + value,
            attempt.AttemptId,
            snapshot.Identity.Kind,
            caller);
        TrackAltatecJcwIngress(load,
            "jc_proactive_alert_altatec_jcw_ingress_shadow_evaluated",
            value,
            "shadow_" + value);
    }

    private void EnsureProactiveAlertAttemptCurrent(
        ProactiveAlertPatientSnapshot ingressSnapshot,
        CancellationToken cancellationToken,
        IApiService legacyRuntimeService,
        Patient legacyPatient,
        PatientLoadTrace? legacyLoad,
        User? legacyUser,
        ClinicalSystemOrganisation? legacyOrganisation)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // A snapshot selects the modern-ALTATEC check; without one, the legacy runtime, user,
        // organisation and record load must all still match.
        if (ingressSnapshot != null)
        {
            EnsureModernAltatecBackgroundContextCurrent(ingressSnapshot, cancellationToken);
            return;
        }

        if (!AltatecJcwProactiveCareIngressFeatureGate.CanContinueLegacyAttempt(
                legacyRuntimeService,
                _clinicalManager.CurrentService,
                legacyUser,
                _sessionManager.CurrentUser,
                legacyOrganisation,
                _sessionManager.CurrentOrganization) ||
            !ClinicalRecordLoadAccounting.IsCurrent(_sessionManager, legacyPatient, legacyLoad))
        {
            throw new ProactiveAlertContextChangedException();
        }
    }

    private async Task<bool> ShowProactiveCareAlertAsync(
        bool force = false,
        ProactiveAlertPatientSnapshot? ingressSnapshot = null,
        ProactiveAlertAttemptGate.Reservation? ingressAttempt = null,
        IApiService? legacyRuntimeService = null,
        PatientLoadTrace? load = null)
    {
        if (ingressSnapshot == null)
        {
            return false;
        }

        // Modern-ALTATEC ingress needs both an attempt reservation and a runtime service; a missing
        // one throws instead of being evaluated.
        return await EvaluateAndHandleModernAltatecIngressAsync(
            force,
            ingressSnapshot,
            ingressAttempt ?? throw new InvalidOperationException("modern-ALTATEC ingress requires its attempt reservation"),
            legacyRuntimeService ?? throw new InvalidOperationException("modern-ALTATEC ingress requires its owning runtime service"),
            load);
    }


    private static PatientIdentity ResolvePatientIdentity(Patient? patient) =>
        patient == null
            ? PatientIdentity.None
            : PatientIdentity.Resolve(
                patient.NHSNumber,
                patient.PseudoNumber,
                patient.AltatecDbId?.ToString(CultureInfo.InvariantCulture));

    private static string HashPatientId(string? nhsNumber) =>
        string.IsNullOrEmpty(nhsNumber)
            ? string.Empty
            : Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(nhsNumber))).ToLowerInvariant();

    private static string DetectSourceSystem(IApiService? service) =>
        service?.ClinicalSystem switch
        {
            VelraTix.Core.Enums.ClinicalSystem.SystmOne => "SystmOne",
            VelraTix.Core.Enums.ClinicalSystem.ALTATEC => "ALTATEC",
            _ => "unknown"
        };

    public async Task RecordProactiveAlertAsync()
    {
        var userId = _sessionManager.CurrentUser?.Identifier;
        if (!string.IsNullOrEmpty(userId)) await RecordAlertAsync(userId);
    }

    /// <summary>
    /// A missing factory or a database error counts as not alerted, so a failed check allows the
    /// alert.
    /// </summary>
    private async Task<bool> HasAlertedTodayAsync(string userId)
    {
        try
        {
            var factory = _serviceProvider.GetService<IDbContextFactory<VelraTixDbContext>>();
            if (factory == null) return false;
            using var context = factory.CreateDbContext();
            // Only the user's latest alert date matters; the organisation schedule decides whether
            // that date suppresses a new alert.
            var lastAlert = await context.ProactiveAlertLogs
                .Where(l => l.UserId == userId)
                .OrderByDescending(l => l.AlertDate)
                .Select(l => (DateTime?)l.AlertDate)
                .FirstOrDefaultAsync();
            var schedule = _sessionManager.OrganizationSettings?.ProactiveAlertSchedule;
            return ProactiveAlertGate.IsSuppressed(lastAlert, schedule, DateTime.UtcNow);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MainWindow] Failed to check proactive alert log, allowing alert");
            return false;
        }
    }

    private async Task RecordAlertAsync(string userId)
    {
        try
        {
            var factory = _serviceProvider.GetService<IDbContextFactory<VelraTixDbContext>>();
            if (factory == null) return;
            using var context = factory.CreateDbContext();
            var now = DateTime.UtcNow;
            // The log keeps at most one row per user, updated in place, so only the latest alert
            // date is stored.
            var existing = await context.ProactiveAlertLogs.FirstOrDefaultAsync(l => l.UserId == userId);
            if (existing != null) existing.AlertDate = now;
            else context.ProactiveAlertLogs.Add(new ProactiveAlertLog { UserId = userId, AlertDate = now });
            // The telemetry event fires only after the save succeeds; failures are logged and not
            // rethrown.
            await context.SaveChangesAsync();
            _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_daily_limit_recorded", _apiService.ClinicalSystem.ToString(), ""));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MainWindow] Failed to record proactive alert log");
        }
    }

    private bool IsReady =>
        _apiService == null ||
        (_apiService.IsActive && _sessionManager.IsReady && !string.IsNullOrEmpty(AuthToken));

    private bool IsProactiveAlertReady =>
        _showVelraTixWeb
            ? _sessionManager.CurrentPatient?.ClinicalEvents is { Count: > 0 }
            : IsReady;

    private string JoyOrgCode
    {
        get
        {
            var code = _sessionManager.CurrentOrganization?.Code ?? string.Empty;
            // In web mode on ALTATEC, one leading A or a followed only by digits is dropped, so
            // "A12345" becomes "12345"; codes such as "A" or "AB1" are returned unchanged.
            if (_showVelraTixWeb &&
                _apiService?.ClinicalSystem == VelraTix.Core.Enums.ClinicalSystem.ALTATEC &&
                code.Length > 1 &&
                (code[0] == 'A' || code[0] == 'a') &&
                code.Substring(1).All(char.IsDigit))
            {
                return code.Substring(1);
            }
            return code;
        }
    }

    /// <summary>
    /// Large widgets get 18-pixel button images; every other size gets 16.
    /// </summary>
    public int ButtonImageSize =>
        SystemSettingsData.WidgetSize == SystemSettingsSize.Large ? 18 : 16;

    /// <summary>
    /// Any size other than Medium or Large, including Small, falls back to 24.
    /// </summary>
    public int ButtonSize =>
        SystemSettingsData.WidgetSize switch
        {
            SystemSettingsSize.Medium => 30,
            SystemSettingsSize.Large => 32,
            _ => 24
        };

    public int TriangleGridSize =>
        SystemSettingsData.WidgetSize is SystemSettingsSize.Medium or SystemSettingsSize.Large ? 19 : 15;

    public IConnectivityService ConnectivityService { get; }
}
