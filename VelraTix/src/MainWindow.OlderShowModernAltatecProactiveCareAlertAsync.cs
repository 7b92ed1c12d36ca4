// MainWindow.xaml.cs's ShowModernAltatecProactiveCareAlertAsync and ThrowModernAltatecExecutionFailureAsync of another
// version (ProactiveCarePipeline, ProactiveCareClientRequest, the proactive-care overlay), which exist nowhere in this
// tree. Moved here unchanged from MainWindow.xaml.cs; left out of the build.
using VelraTix;
using VelraTix.Configuration;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.Altatec;
using VelraTix.Models;
using VelraTix.ProactiveCareAlert;
using VelraTix.Services.Implementation;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedLibrary;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SystmOne;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Size = System.Windows.Size;

namespace VelraTix
{
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// Runs the server pipeline for one attempt. The flow id is unique per call and is cleared
        /// from the session in finally only if it is still the current flow.
        /// </summary>
        private async Task<bool> ShowModernAltatecProactiveCareAlertAsync(
            bool force,
            string caller,
            PatientLoadTrace load,
            ProactiveAlertPatientSnapshot snapshot,
            ProactiveAlertAttemptGate.Reservation? attempt)
        {
            // "N" format gives 32 hex digits with no dashes, for example "paca-altatec-" followed by
            // 32 characters.
            var flowId = $"paca-altatec-{Guid.NewGuid():N}";
            Patient? displayedPatient = null;
            try
            {
                var result = await _proactiveCarePipeline.RunAsync(new ProactiveCareClientRequest
                {
                    FlowId = flowId,
                    Snapshot = snapshot,
                    Force = force,
                    Caller = caller,
                    Loads = _pacLoads,
                    ValidateSnapshotCurrentAsync = cancellationToken =>
                    {
                        // Every pipeline checkpoint throws ProactiveAlertContextChangedException
                        // if the patient, practice, clinician, ALTATEC mode or route has changed
                        // since the snapshot.
                        EnsureModernAltatecAttemptCurrent(snapshot, cancellationToken);
                        return Task.CompletedTask;
                    },
                    TryPresentExistingOpenTriageAsync = cancellationToken =>
                        ExecuteModernAltatecStageAsync(
                            flowId,
                            "open_triage_preflight",
                            ProactiveCareLedgerStage.Triage,
                            () => TryGetExistingOpenTriageAsync(snapshot, cancellationToken)),
                    EnsureBackendReadyAsync = cancellationToken =>
                        ExecuteModernAltatecStageAsync(
                            flowId,
                            "backend_ensure",
                            ProactiveCareLedgerStage.BackendEnsure,
                            () => _proactiveCarePipeline.EnsureBackendReadyAsync(snapshot, cancellationToken)),
                    TryPresentExistingClinicalFindingAsync = (response, cancellationToken) =>
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        return Task.FromResult(TryPresentExistingClinicalFinding(
                            snapshot,
                            response.RecommendationResult));
                    },
                    BuildTriageAnalysisAsync = (response, lifecycle, cancellationToken) =>
                        ExecuteModernAltatecStageAsync(
                            flowId,
                            "triage_confirm",
                            ProactiveCareLedgerStage.Triage,
                            async () =>
                            {
                                var run = await _proactiveCarePipeline.BuildTriageAnalysisAsync(
                                    snapshot,
                                    response,
                                    flowId,
                                    force,
                                    lifecycle,
                                    cancellationToken);
                                // The analysis can take long, so the context is checked again
                                // before its result is used.
                                EnsureModernAltatecAttemptCurrent(snapshot, cancellationToken);
                                return run;
                            }),
                    TryPresentPositiveResultAsync = async (response, analysis, cancellationToken) =>
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        if (!CanPresentExistingTriageRecord(
                            snapshot,
                            _sessionManager.CurrentPatient,
                            _sessionManager.CurrentOrganization?.NorriFen,
                            _sessionManager.CurrentUser?.Identifier))
                        {
                            return false;
                        }

                        // If another presentation holds the slot, this waits on the UI thread for
                        // the app to release it, then tries once more. A second failure gives up
                        // without waiting again.
                        if (!_sessionManager.TryBeginRisingRiskPresentation(snapshot.Patient, flowId, analysis))
                        {
                            await Dispatcher.InvokeAsync(
                                () => (Application.Current as App)?.WaitForRisingRiskReleaseCompletionAsync(cancellationToken),
                                DispatcherPriority.Background,
                                cancellationToken).Task.Unwrap();
                            cancellationToken.ThrowIfCancellationRequested();
                            if (!_sessionManager.TryBeginRisingRiskPresentation(snapshot.Patient, flowId, analysis))
                            {
                                return false;
                            }
                        }

                        // If the foreground registration fails after the slot was taken, the slot
                        // is handed back so later presentations are not blocked.
                        if (!await TryRegisterModernAltatecForegroundPresentation(
                                snapshot,
                                analysis,
                                flowId,
                                load,
                                response,
                                cancellationToken))
                        {
                            _sessionManager.AbortRisingRiskPresentation(flowId, analysis);
                            return false;
                        }

                        // The progress bar is removed just before the alert shows, so the two
                        // never appear together.
                        DismissProactiveCareProgress(load);
                        return await Dispatcher.InvokeAsync(
                            () => (Application.Current as App)?.TryPresentRisingRisk(
                                snapshot.Patient,
                                flowId,
                                analysis,
                                suppressNextSplash: true) == true,
                            DispatcherPriority.Normal,
                            cancellationToken).Task;
                    },
                    BuildBackgroundCandidateAsync = (response, analysis, lifecycle, cancellationToken) =>
                        ExecuteModernAltatecStageAsync(
                            flowId,
                            "post_analysis",
                            ProactiveCareLedgerStage.Post,
                            () => _proactiveCarePipeline.BuildPositiveResultCandidateAsync(
                                response,
                                snapshot,
                                analysis,
                                flowId,
                                force,
                                lifecycle,
                                cancellationToken)),
                    ValidateBackgroundContextAsync = cancellationToken =>
                        Dispatcher.InvokeAsync(() =>
                        {
                            EnsureModernAltatecAttemptCurrent(snapshot, cancellationToken);
                            return Task.CompletedTask;
                        }, DispatcherPriority.Normal, cancellationToken).Task.Unwrap(),
                    PromoteForegroundAsync = async (candidate, cancellationToken) =>
                    {
                        // Eligibility is worked out before queueing, so the app learns whether a
                        // foreground presentation will follow for this candidate.
                        var willPresent = IsForegroundPresentationEligible(
                            snapshot,
                            _sessionManager.CurrentPatient,
                            _sessionManager.CurrentOrganization?.NorriFen,
                            _sessionManager.CurrentUser?.Identifier,
                            _clinicalManager.CurrentService,
                            force);
                        await Dispatcher.InvokeAsync(
                            () => (Application.Current as App)?.EnqueueRisingRiskPresentation(candidate, willPresent),
                            DispatcherPriority.Normal,
                            cancellationToken).Task.Unwrap();
                        if (!willPresent)
                        {
                            load.Followup("foreground_route_unavailable", "info");
                            return;
                        }

                        if (!await TryRegisterModernAltatecForegroundPresentation(
                                snapshot,
                                candidate,
                                null,
                                load,
                                null,
                                cancellationToken))
                        {
                            return;
                        }

                        DismissProactiveCareProgress(load);
                        var presented = await Dispatcher.InvokeAsync(
                            () => (Application.Current as App)?.TryPresentRisingRisk(snapshot.Patient, null, candidate, true),
                            DispatcherPriority.Normal,
                            cancellationToken).Task;
                        // A presentation that failed and that nobody else claimed releases the
                        // patient freeze taken for it.
                        if (presented != true && ReleaseUnclaimedModernAltatecForegroundPresentation(candidate))
                        {
                            _sessionManager.UnFreezePatient();
                        }
                    },
                    BeforeVisibleStageAsync = _ =>
                    {
                        // Records the practice and the last ingress mode seen for it. The mode is
                        // null when the last authenticated practice was a different one.
                        var publishedIngressMode = KnownIngressModeFor(snapshot.OrganizationId);
                        load.SetContext(new PatientLoadContext(
                            organizationId: snapshot.OrganizationId,
                            ingressMode: IngressModeJournalValue(publishedIngressMode)));
                        return Task.CompletedTask;
                    },
                    ShowProgressAsync = candidate => Dispatcher.InvokeAsync(() =>
                    {
                        // An overlay still showing another patient (matched by NHS number) is
                        // closed before this patient's progress is shown.
                        if (_proactiveCareAlert.CurrentContext is { } context
                            && context.Patient.NHSNumber != candidate.Patient.NHSNumber)
                        {
                            _proactiveCareAlert.CloseOverlay();
                        }

                        // Only the first candidate's patient is kept; the final load trace is
                        // written back to it after the run ends.
                        displayedPatient ??= candidate.Patient;
                        displayedPatient.ProactiveCareLoad ??= load;
                        bool loadIdle() => load.IsTerminal;
                        if (!_proactiveCareAlert.ShowLoadingProgress(
                            2,
                            loadIdle: loadIdle,
                            cancellationToken: candidate.AlertLifecycle.CancellationToken,
                            stepSound: ProactiveCarePipeline.IsCompletionCheckpoint(candidate.LatestLedgerStageForProductMessage)
                                ? PacProgressStepSound.Completion
                                : PacProgressStepSound.Generic,
                            productMessage: candidate.LatestProductMessageForProgress))
                        {
                            load.Followup("progress_bar_skipped", "not_shown");
                        }
                    }, DispatcherPriority.Normal, cancellationToken).Task.Unwrap(),
                    CommitOutcomeAsync = (candidate, cancellationToken) =>
                        ExecuteModernAltatecStageAsync(
                            flowId,
                            "triage_write",
                            ProactiveCareLedgerStage.Triage,
                            () => _proactiveCarePipeline.CommitOutcomeAsync(candidate, cancellationToken)),
                    IsProgressStillOwnedAsync = cancellationToken => Dispatcher.InvokeAsync(() =>
                        TryRegisterModernAltatecForegroundPresentation(snapshot, null, null, load, null, cancellationToken),
                        DispatcherPriority.Background,
                        cancellationToken).Task.Unwrap()
                });

                // A pipeline failure is reported as an outcome and ends here; only thrown
                // exceptions go on to the execution-failure report.
                if (result.Status == ProactiveCarePipelineStatus.Failed)
                {
                    load.Complete("error", result.StopReason ?? "altatec_pipeline_error");
                    TrackProactiveCareOutcome(load, snapshot, "error");
                    _logger.LogWarning(
                        "[AltatecJcwPaCIngress] outcome=pipeline_error flow={FlowId} reason={Reason} attempt={AttemptId} identityKind={IdentityKind}",
                        flowId,
                        result.StopReason,
                        attempt?.AttemptId ?? "none",
                        snapshot.Identity.Kind);
                    return false;
                }

                // Closes a completion backstop overlay left for this load; the follow-up records
                // whether it closed or is still waiting.
                var backstopOverlayStillVisible = _proactiveCareAlert.TryCloseResolvedCompletionBackstop(
                    load.LoadId,
                    out var closedBackstopReason);
                if (closedBackstopReason is not null)
                {
                    load.Followup(closedBackstopReason, backstopOverlayStillVisible ? "overlay_waiting" : "closed");
                }
                // The result counts as shown if the pipeline presented it directly or a background
                // candidate was presented later.
                var wasShown = result.Status == ProactiveCarePipelineStatus.Presented || result.Candidate?.Presented == true;
                load.Complete(
                    wasShown ? "positive" : "no_care_gap",
                    result.StopReason);
                if (displayedPatient is not null)
                {
                    displayedPatient.ProactiveCareLoad = load;
                }
                _logger.LogInformation(
                    "[AltatecJcwPaCIngress] outcome={Outcome} flow={FlowId} attempt={AttemptId} identityKind={IdentityKind}",
                    wasShown ? "server_alert_shown" : "server_completed_without_alert",
                    flowId,
                    attempt?.AttemptId ?? "none",
                    snapshot.Identity.Kind);
                return wasShown;
            }
            catch (ProactiveAlertContextChangedException)
            {
                load.Complete("cancelled", "context_changed");
                return false;
            }
            catch (OperationCanceledException)
            {
                load.Complete("cancelled", "context_changed");
                return false;
            }
            catch (Exception exception)
            {
                LogAltatecJcwIngress(
                    "error",
                    attempt?.AttemptId,
                    snapshot.Identity.Kind,
                    caller);
                _logger.LogWarning(
                    exception,
                    "[AltatecJcwPaCIngress] outcome=error flow={FlowId} exceptionType={ExceptionType}",
                    flowId,
                    exception.GetType().Name);
                load.Complete("error", "altatec_supervisor_exception");
                // This always throws, either the original exception or a remote-evidence
                // exception, so the return after it is never reached.
                await ThrowModernAltatecExecutionFailureAsync(
                    flowId,
                    "current",
                    ProactiveCareLedgerStage.Post,
                    exception);
                return false;
            }
            finally
            {
                ClearCurrentFlowIfOwned(flowId);
            }
        }


        private async Task ThrowModernAltatecExecutionFailureAsync(
            string flowId, string stage, ProactiveCareLedgerStage ledgerStage, Exception exception)
        {
            try
            {
                // The report waits at most 3000 ms, so a slow backend cannot hold up the failure
                // path for long.
                var response = await _joy.ReportProactiveCareExecutionFailureAsync(
                    flowId,
                    stage,
                    ledgerStage,
                    ProactiveCareCorrelation.StableException(exception, stage: stage),
                    nextAction: "retry",
                    timeoutMs: 3000);
                ProactiveCareRemoteEvidenceException.ThrowIfFailure(response, flowId, stage, _logger);
            }
            catch (ProactiveCareRemoteEvidenceException)
            {
                // A rejected or failed remote report must not be wrapped again as a quarantine, so
                // it passes through unchanged.
                throw;
            }
            catch (Exception acknowledgementException)
            {
                _logger.LogWarning(
                    acknowledgementException,
                    "[AltatecJcwPaCIngress] outcome=execution_failure_quarantined flow={FlowId} stage={Stage} originalExceptionType={OriginalExceptionType}",
                    flowId,
                    stage,
                    exception.GetType().Name);
                throw new ProactiveCareRemoteEvidenceException(
                    flowId,
                    stage,
                    ProactiveCareReportOutcome.Rejected,
                    "execution_failure_quarantined",
                    null,
                    null);
            }

            // Only reached when the failure report was accepted; the original exception is
            // rethrown so the caller's error handling still sees it, at the cost of its original
            // stack trace.
            throw exception;
        }

    }
}
