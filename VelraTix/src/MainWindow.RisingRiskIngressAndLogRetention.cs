/*
 * Handles three proactive-care tasks for the main window. The first saves a "PatientSlipped"
 * record when a rising-risk alert is not actioned. It checks the session state, tracking an
 * AmplitudeItem event for each guard that stops it, and builds a lean service list from the
 * event's analysis. The second decides, for one reserved attempt, whether the modern ALTATEC path
 * shows an alert: it reads an ingress mode, branches on Off, Shadow or active, and ends the load
 * trace with one outcome. The third runs a log retention sweep at startup and then every six
 * hours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Core.Models.RisingRisk;
using VelraTix.Core.ProactiveCare;
using VelraTix.ProactiveCareAlert;
using VelraTix.Services.Interfaces;
using VelraTix.SharedPlatformLibrary;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using Microsoft.Extensions.Logging;
# nullable enable

namespace VelraTix
{
    public partial class MainWindow : Window, IMainWindow
    {
      /// <summary>
      /// The guards read the session's current patient and analysis, but the saved services and ids
      /// come from the event's own RisingRiskAnalysis and Patient.
      /// </summary>
      private async Task RecordNonActionedRisingRiskAsync(NonActionedRisingRiskEventArgs e)
      {
        // With no current patient the method returns without tracking anything, unlike the later
        // guards.
        if (_sessionManager.CurrentPatient == null)
        {
          return;
        }

        if (_sessionManager.CurrentRisingRiskAnalysis == null)
        {
          await _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_rising_risk_response_null", _apiService.ClinicalSystem.ToString()));
          return;
        }

        if (!_sessionManager.CurrentRisingRiskAnalysis.IsRisingRisk)
        {
          await _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_not_rising_risk", _apiService.ClinicalSystem.ToString()));
          return;
        }

        // A null service list and an empty one are tracked as the same case.
        if (_sessionManager.CurrentRisingRiskAnalysis.RecommendedServices == null || _sessionManager.CurrentRisingRiskAnalysis.RecommendedServices.Count == 0)
        {
          await _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_contains_no_services", _apiService.ClinicalSystem.ToString()));
          return;
        }

        // Stops when the patient yields no unique telephone number. Otherwise the first number is
        // later sent as WhatsAppNumber.
        List<string> uniqueNumbersForPatient = TelephoneNumberHelper.GetUniqueNumbersForPatient(e.Patient);
        if (uniqueNumbersForPatient.Count == 0)
        {
          await _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_patient_has_no_mobile_number", _apiService.ClinicalSystem.ToString()));
          return;
        }

        ServiceOption selectedRiskService = e.SelectedRiskService;
        List<RecommendedServiceLean> list = new List<RecommendedServiceLean>();
        // Each listing id is parsed as an integer; non-numeric or empty ids are left out, as the
        // loop below skips empty ids.
        List<int>? suggestedServiceIds = e.RisingRiskAnalysis?.RecommendedServices.Where(x => int.TryParse(x.ListingId, out _)).Select(x => int.Parse(x.ListingId)).ToList();
        // Only entries that are non-null and have a non-empty ListingId enter the lean list, in
        // the analysis order.
        foreach (RecommendedService recommendedService in e.RisingRiskAnalysis.RecommendedServices)
        {
          if (recommendedService != null && !string.IsNullOrEmpty(recommendedService.ListingId))
          {
            // Stays empty when WhyRecommendedShort is null. If the sequence is present but has no
            // items, it becomes "Service recommendation not set".
            string text = string.Empty;
            if (recommendedService.WhyRecommendedShort != null)
            {
              text = recommendedService.WhyRecommendedShort.FirstOrDefault("Service recommendation not set");
            }

            // Missing organisation, URL, micropitch and tooltip are replaced with placeholder
            // text. Title and Description are copied as they are.
            list.Add(new RecommendedServiceLean
            {
              Title = recommendedService.Title,
              Description = recommendedService.Description,
              Organization = (recommendedService.OrganisationName ?? "Unknown organization"),
              Url = (recommendedService.Url ?? "Service URL not set"),
              WhyRecommended = text,
              Micropitch = (recommendedService.MicroPitch ?? "Service micropitch not set"),
              Tooltip = (recommendedService.Tooltip ?? "Service tooltip not set")
            });
          }
        }

        // Missing patient and organisation fields are sent as "unknown". Service takes the first
        // lean entry's title, and Type and Cohort are fixed values.
        await _api.SavePatientRecordAsync(new SavePatientRecordRequest
        {
          Code = (_sessionManager.CurrentOrganization?.Code ?? "unknown"),
          NhsNumber = (e.Patient?.NHSNumber ?? "unknown"),
          PatientName = (e.Patient?.FullName ?? "unknown"),
          PatientDateOfBirth = (e.Patient?.DateOfBirth ?? "unknown"),
          Ethnicity = (e.Patient?.Ethnicity ?? "unknown"),
          SeenBy = _sessionManager.CurrentUser?.FullName,
          OrganizationName = (_sessionManager.CurrentOrganization?.Name ?? "unknown"),
          Service = list.First().Title,
          Type = "PatientSlipped",
          WhyHelp = (e.RisingRiskAnalysis?.PatientNeedsSummary?.Explanation ?? ""),
          WhyService = selectedRiskService?.ExpandedDetails,
          WhatsAppNumber = uniqueNumbersForPatient.FirstOrDefault(""),
          SuggestedServicesIds = (suggestedServiceIds ?? new List<int>()),
          SuggestedServices = list,
          FlowId = _sessionManager.CurrentFlowId,
          Cohort = "core20plus5"
        });
      }

      /// <summary>
      /// Decides, for one reserved attempt, whether the modern ALTATEC path shows a proactive-care
      /// alert. Returns true only when an alert was shown. Every early exit first completes the
      /// load trace with an outcome and reason, then logs and tracks it, so each attempt ends with
      /// exactly one terminal state.
      /// </summary>
      private async Task<bool> RunModernAltatecIngressAsync(bool force, ProactiveAlertPatientSnapshot snapshot, ProactiveAlertAttemptGate.Reservation attempt, string caller, PatientLoadTrace load)
      {
        // A null snapshot counts as missing identity, so the reported identity kind is null in
        // that case.
        if (snapshot == null || snapshot.Identity.Kind != PatientIdKind.NhsNumber)
        {
          load.Complete("skipped", "missing_nhs_identity");
          LogAltatecJcwIngress("missing_nhs_identity", null, snapshot?.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_missing_identity");
          return false;
        }

        if (!snapshot.HasBoundClinicalContext)
        {
          load.Complete("skipped", "missing_clinician_or_organization");
          LogAltatecJcwIngress("missing_clinician_or_organization", null, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_missing_context");
          return false;
        }

        // The reservation is checked after identity and context, so a patient without an NHS
        // identity is reported as skipped rather than failed.
        if (attempt == null)
        {
          load.Complete("failed", "missing_reservation");
          LogAltatecJcwIngress("missing_reservation", null, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_failed", "missing_reservation");
          return false;
        }

        try
        {
          // A non-null decision from KnownProactiveCareDecisionControl is used as is. Otherwise
          // the API is asked, with the attempt token so that a newer attempt can cancel the call.
          AltatecJcwProactiveCareIngressDecision decision = KnownProactiveCareDecisionControl(load)
              ?? await _api.GetAltatecJcwProactiveCareIngressDecisionAsync(snapshot.OrganizationId, attempt.Token);
          AltatecJcwProactiveCareIngressMode mode = decision.Mode;
          // Only authenticated decisions are remembered for the organisation.
          if (decision.Authenticated)
          {
            RememberAuthenticatedIngressMode(snapshot.OrganizationId, mode);
          }

          // The context is set before branching, so the Off, Shadow and active outcomes all carry
          // the journaled mode.
          load.SetContext(new PatientLoadContext(null, null, "altatec", snapshot.OrganizationId, IngressModeJournalValue(mode), "modern_altatec_ingress"));
          EnsureModernAltatecBackgroundContextCurrent(snapshot, attempt.Token);
          if (mode == AltatecJcwProactiveCareIngressMode.Off)
          {
            // Off counts as "skipped" when the decision was authenticated and as "failed" when it
            // was not, with the decision's reason either way.
            load.Complete(decision.Authenticated ? "skipped" : "failed", decision.Reason);
            LogAltatecJcwIngress("control_off_or_unavailable", attempt.AttemptId, snapshot.Identity.Kind, caller);
            TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_live_gate_blocked");
            return false;
          }

          // Shadow mode runs the evaluation but never shows an alert here, so it returns false.
          if (mode == AltatecJcwProactiveCareIngressMode.Shadow)
          {
            load.Progress("control_authenticated_shadow");
            await EvaluateModernAltatecShadowAsync(force, snapshot, attempt, caller, load);
            return false;
          }

          load.Progress("control_authenticated_active");
          load.Progress("active_authorized");
          LogAltatecJcwIngress("active_authorized", attempt.AttemptId, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_active_authorized");
          List<SnomedCode> clinicalEvents = snapshot.Patient.ClinicalEvents;
          // A null or empty clinical record stops the attempt before any progress or alert.
          if (clinicalEvents == null || clinicalEvents.Count <= 0)
          {
            load.Complete("skipped", "empty_clinical_record");
            LogAltatecJcwIngress("active_no_clinical_events", attempt.AttemptId, snapshot.Identity.Kind, caller);
            TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_live_gate_blocked", "active_no_clinical_events");
            return false;
          }

          // The progress display is started only for modes that allow it. The update below runs in
          // every active case.
          if (CanShowProactiveCareProgressForMode(mode))
          {
            EnsureProactiveCareProgress(snapshot.Patient, load, attempt.Token);
          }

          UpdateProactiveCareProgress(snapshot, load);
          bool shown = await ShowProactiveCareAlertAsync(force, snapshot, attempt, _clinicalManager.CurrentService, load);
          // Cancellation is checked after the show call. A superseded attempt reports "superseded"
          // and returns false even if an alert was shown.
          if (attempt.Token.IsCancellationRequested)
          {
            load.Complete("cancelled", "superseded");
            LogAltatecJcwIngress("superseded", attempt.AttemptId, snapshot.Identity.Kind, caller);
            TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_superseded");
            return false;
          }

          // For example, if shown is false and the terminal reason is "result_routed_to_triage",
          // the text is "completed_routed_to_triage". It is tracked under the no-show event with
          // that text as detail.
          string text = shown
              ? "completed_shown"
              : (string.Equals(load.TerminalReason, "result_routed_to_triage", StringComparison.Ordinal) ? "completed_routed_to_triage" : "completed_no_show");
          LogAltatecJcwIngress(text, attempt.AttemptId, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, shown
              ? "jc_proactive_alert_altatec_jcw_ingress_completed_shown"
              : "jc_proactive_alert_altatec_jcw_ingress_completed_no_show", text);
          return shown;
        }
        catch (ProactiveAlertExecutionFailedException ex)
        {
          // The failing stage carried by the exception becomes the trace reason and the log
          // outcome suffix.
          load.Complete("failed", ex.Stage);
          LogAltatecJcwIngress("failed_" + ex.Stage, attempt.AttemptId, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_failed", ex.Stage);
          return false;
        }
        catch (ProactiveAlertContextChangedException)
        {
          load.Complete("cancelled", "context_changed");
          LogAltatecJcwIngress("context_changed", attempt.AttemptId, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_context_changed");
          return false;
        }
        catch (OperationCanceledException)
        {
          // A cancellation thrown during the awaits ends the same way as one detected after the
          // show call.
          load.Complete("cancelled", "superseded");
          LogAltatecJcwIngress("superseded", attempt.AttemptId, snapshot.Identity.Kind, caller);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_superseded");
          return false;
        }
        catch (Exception ex2)
        {
          load.Complete("failed", "unexpected_failure");
          // Unexpected failures are logged directly with the exception type name and tracked
          // without a detail string.
          _logger.LogWarning("[AltatecJcwPaCIngress] outcome=failed attempt={AttemptId} identityKind={IdentityKind} exceptionType={ExceptionType}", attempt.AttemptId, snapshot.Identity.Kind, ex2.GetType().Name);
          TrackAltatecJcwIngress(load, "jc_proactive_alert_altatec_jcw_ingress_failed");
          return false;
        }
      }

      /// <summary>
      /// A sweep runs once before the timer starts. Each later sweep runs when a six-hour tick
      /// arrives, and no cancellation token is passed to the wait.
      /// </summary>
      private async Task RunLogRetentionSweepLoopAsync()
      {
        LogRetentionSweeper sweeper = new LogRetentionSweeper();
        // Each sweep is passed to Sweep with a label that names its trigger.
        Sweep("startup", sweeper.RunStartupSweep);
        using PeriodicTimer timer = new PeriodicTimer(TimeSpan.FromHours(6.0));
        while (await timer.WaitForNextTickAsync())
        {
          Sweep("periodic", sweeper.RunPeriodicSweep);
        }
      }
    }
}
