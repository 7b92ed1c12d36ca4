// MainWindow.ServerDrivenProactiveAlerts.cs's PresentServerDrivenResultAsync and RouteBackgroundTriageResultAsync of another version
// (preloaded-response hydration, patient presentation service, revalidator, SecurityPreference), which exist
// nowhere in this tree. Moved here unchanged from MainWindow.ServerDrivenProactiveAlerts.cs; left out of the build.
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

}
