/*
 * Runs the server-driven proactive care alert flow for a patient load: preparing it, classifying
 * and presenting the model decision, and saving positive background triage results through the API
 * with ledger events keyed by a flow id. Each PatientLoadTrace is shared across these steps; once
 * it is completed it counts as terminal, and later steps check IsTerminal before doing more work.
 * Session manager state (patient, organisation NorriFen, user identifier) is rechecked before
 * saves and presentation, and a mismatch cancels the load or throws
 * ProactiveAlertContextChangedException. Modern-ALTATEC ingress builds an evaluation context
 * through the trigger host and hands it to the coordinator. A per-user database log limits how
 * often alerts are raised, and a few properties derive readiness, the telemetry organisation code
 * and widget sizes.
 */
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
    /// Returns the saved record with a null reason on success, or a null record and a reason string
    /// on a handled failure; cancellation is rethrown rather than returned. A blank pathway is sent
    /// as null.
    /// </summary>
    private async Task<(VelraTixPatientRecord? Record, string? FailureReason)> SaveBackgroundTriageRecordAsync(
        ProactiveAlertPatientSnapshot snapshot,
        RisingRiskConfirmationResponse analysis,
        string flowId,
        CancellationToken cancellationToken,
        string cohort = "core20plus5",
        string? pathway = null)
    {
        // Null entries are dropped and a null list becomes empty, so only real services count
        // towards the check below.
        var savedServices = analysis.RecommendedServices?
            .Where(service => service != null)
            .ToList() ?? new List<RecommendedService>();
        // With nothing to persist, the API is never called; a terminal failure is written to the
        // ledger and the reason is returned.
        if (savedServices.Count == 0)
        {
            _logger.LogWarning(
                "[MainWindow:BackgroundTriage] Positive result had no persistable services; identityKind={IdentityKind}",
                snapshot.Identity.Kind);
            RecordBackgroundTriageTerminalFailure(flowId, "missing_persistable_services");
            return (null, "missing_persistable_services");
        }

        // The first unique number becomes WhatsAppNumber, or an empty string when the patient has
        // none.
        var uniquePatientPhones = TelephoneNumberHelper.GetUniqueNumbersForPatient(snapshot.Patient);
        // Missing organisation, URL, short reason, micropitch and tooltip get placeholder text;
        // Title and Description are copied as they are. Only the first short reason is kept.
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
        // Listing ids that do not parse as int, including null, are dropped, so ids "12", "x", "7"
        // give [12, 7] while all three services stay in the lean list.
        var suggestedServiceIds = savedServices
            .Select(service => int.TryParse(service.ListingId, out var id) ? (int?)id : null)
            .Where(id => id.HasValue)
            .Select(id => id.Value)
            .ToList();
        // Index 0 exists because the empty case returned above; this service alone fills Service
        // and WhyService.
        var firstSavedService = savedServices[0];

        try
        {
            // The context check runs after the started event and just before the request, so a
            // changed organisation or user stops the save before anything is sent.
            _ledgerService.IngestEvent(flowId, "velratix", stateCode: "UI_PRESENTED", eventCode: "MIDATO_RECORD_SAVE_STARTED", status: "info");
            EnsureModernAltatecBackgroundContextCurrent(snapshot, cancellationToken);
            // Missing patient fields are sent as "unknown"; SeenBy falls back to the clinician id
            // and the organisation name to its code.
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

            // On success the flow gets both the save-completed event and a terminal exit event
            // whose outcome marks the result as routed to triage.
            _ledgerService.IngestEvent(flowId, "velratix", stateCode: "UI_PRESENTED", eventCode: "MIDATO_RECORD_SAVE_COMPLETED", status: "success");
            _ledgerService.IngestEvent(flowId, "velratix", stateCode: "EXITED", eventCode: "FLOW_EXITED", status: "terminal", outcomeCode: "FLOW_EXIT_RESULT_ROUTED_TO_TRIAGE");
            _logger.LogInformation(
                "[MainWindow:BackgroundTriage] Positive result routed to Triage; identityKind={IdentityKind}",
                snapshot.Identity.Kind);
            return (savedRecord, null);
        }
        catch (OperationCanceledException)
        {
            // Cancellation writes no failure events, so the caller sees the cancellation itself.
            throw;
        }
        catch (Exception ex)
        {
            // Any other failure writes a save-failed event and a terminal flow failure. Only the
            // exception type name is logged, not its message.
            _ledgerService.IngestEvent(flowId, "velratix", stateCode: "UI_PRESENTED", eventCode: "MIDATO_RECORD_SAVE_FAILED", status: "failure");
            RecordBackgroundTriageTerminalFailure(flowId, "triage_save_failed");
            _logger.LogWarning(
                "[MainWindow:BackgroundTriage] Save failed; identityKind={IdentityKind} exceptionType={ExceptionType}",
                snapshot.Identity.Kind,
                ex.GetType().Name);
            return (null, "triage_save_failed");
        }
    }

    /// <summary>
    /// Returns false whenever evaluation must stop and true when the caller may go on. The load's
    /// context is set before the Off check, so even skipped loads carry clinical system,
    /// organisation, ingress mode and route.
    /// </summary>
    internal async Task<bool> PrepareServerDrivenEvaluationAsync(
        PatientEvaluationContext context,
        CancellationToken cancellationToken = default)
    {
        var snapshot = context.Snapshot;
        var load = snapshot?.Patient.ProactiveCareLoad;
        // Without a snapshot or a load, nothing is recorded and false is returned.
        if (snapshot == null || load == null) return false;
        load.SetContext(new PatientLoadContext(
            ClinicalSystem: ClinicalSystemJournalValue(_apiService?.ClinicalSystem),
            OrganizationId: snapshot.OrganizationId,
            IngressMode: IngressModeJournalValue(context.IngressMode),
            Route: "server_driven"));
        // Off, the out-of-scope mode, is a terminal skip.
        if (context.IngressMode == AltatecJcwProactiveCareIngressMode.Off) return false;
        // Already-terminal load: no evaluation, no downstream work.
        if (load.IsTerminal) return false;
        // Context invalidation before any preflight/assessment/save.
        if (!snapshot.MatchesClinicalContext(_sessionManager.CurrentOrganization?.NorriFen, _sessionManager.CurrentUser?.Identifier))
        {
            // The load is closed as cancelled so it does not stay open after a context change.
            load.Complete("cancelled", "context_changed");
            return false;
        }
        // The ingress mode is remembered only once the clinical context has been confirmed.
        RememberAuthenticatedIngressMode(snapshot.OrganizationId, context.IngressMode);
        // A true result from the preflight means the flow stops here.
        if (await EnsureOpenTriagePreflightAsync(snapshot.Patient, load, context.IngressMode))
        {
            return false;
        }
        if (StopWithoutProactiveCareGoAhead(load))
        {
            return false;
        }
        // Cancellation is checked only after the preflights, and it throws rather than returning
        // false.
        cancellationToken.ThrowIfCancellationRequested();
        // Only Active ingress continues in the background here; every other in-scope
        // mode returns true to its caller with no further work.
        if (context.IngressMode != AltatecJcwProactiveCareIngressMode.Active)
        {
            return true;
        }
        // Active ingress allows background continuation and starts and reports progress before
        // deciding the result.
        load.EnableBackgroundContinuation();
        EnsureProactiveCareProgress(snapshot.Patient, load, cancellationToken);
        UpdateProactiveCareProgress(snapshot, load);
        // If the progress steps already completed the load, this returns false even for Active
        // ingress.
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
        // A failure reason takes precedence over shadow mode and ShouldShow.
        if (decision.FailureReason is { } failureReason)
        {
            return ("failed", failureReason);
        }
        if (shadowMode)
        {
            // Shadow mode never presents; the reason only records whether the decision would have
            // shown.
            return ("assessed", decision.ShouldShow ? "shadow_would_reach_model" : "not_eligible");
        }
        // ShouldShow with a null payload counts as not eligible, so (no failure, ShouldShow true,
        // Payload null, not shadow) gives ("assessed", "not_eligible").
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
    internal Task PresentServerDrivenResultAsync(
        PatientEvaluationContext context,
        ProactiveAlertDecision decision,
        Action showForeground,
        CancellationToken cancellationToken = default)
    {
        // Snapshot and load are dereferenced without null checks, so the context must carry both.
        // The work is synchronous and every path returns a completed task.
        var snapshot = context.Snapshot!;
        var load = snapshot.Patient.ProactiveCareLoad!;
        // Shadow mode is derived from the ingress mode rather than passed in.
        if (ClassifyServerDrivenTerminalAudit(
                decision,
                context.IngressMode == AltatecJcwProactiveCareIngressMode.Shadow) is { } audit)
        {
            load.Complete(audit.Outcome, audit.Reason);
            return Task.CompletedTask;
        }

        // A load that finished meanwhile must not raise the window, and the snapshot must still
        // match the patient, practice and clinician before UI is shown.
        if (load.IsTerminal)
        {
            return Task.CompletedTask;
        }
        // Cancellation and a mismatch with the current patient, organisation or user both close
        // the load as cancelled.
        if (cancellationToken.IsCancellationRequested ||
            !snapshot.Matches(
                _sessionManager.CurrentPatient,
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier))
        {
            load.Complete("cancelled", "context_changed");
            return Task.CompletedTask;
        }

        // Shown first and completed after, so a failed show is still recorded by the presenter
        // on an open load.
        showForeground();
        load.Complete("assessed", "evaluation_positive");
        return Task.CompletedTask;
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
        // All three callbacks are checked before any runs, so a null argument throws without
        // partial side effects.
        ArgumentNullException.ThrowIfNull(abortPresentation);
        ArgumentNullException.ThrowIfNull(closeForegroundWindow);
        ArgumentNullException.ThrowIfNull(unfreezePatient);
        abortPresentation();
        closeForegroundWindow();
        unfreezePatient();
    }

    private void RecordBackgroundTriageTerminalFailure(string flowId, string reason)
    {
        // Arguments are positional; the reason goes into the event's data dictionary under
        // "reason".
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

    private void EnsureModernAltatecBackgroundContextCurrent(
        ProactiveAlertPatientSnapshot snapshot,
        CancellationToken cancellationToken)
    {
        // Cancellation is checked first; a context mismatch throws instead of returning, so
        // callers abort their current step.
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
        // The first pass assumes no alert today, so the database is queried only when the outcome
        // could still change.
        var outcome = ProactiveAlertShadowEvaluator.Evaluate(
            snapshot.Patient,
            force,
            _proactiveAlertInProgressForNhs,
            _proactiveAlertCompletedForNhs,
            hasAlertedToday: false,
            patientHasUkMobile: PatientHasUkMobile(snapshot.Patient));
        if (outcome is ProactiveAlertShadowOutcome.WouldShow or ProactiveAlertShadowOutcome.IneligiblePractice)
        {
            // With force set, the alert log is not read and hasAlertedToday stays false.
            var hasAlertedToday = !force && await HasAlertedTodayAsync(snapshot.ClinicianId);
            // After the await, the attempt is checked again before the result is used.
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
            // The attempt is still checked on this branch so both branches verify it before the
            // load is completed.
            EnsureModernAltatecAttemptCurrent(snapshot, attempt.Token);
        }

        // One telemetry value feeds the load reason, the log and the telemetry event; the reason
        // and log entry get a "shadow_" prefix. The load is always completed as skipped, so shadow
        // evaluation shows nothing.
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
        // Cancellation is checked before either context check.
        cancellationToken.ThrowIfCancellationRequested();
        // A snapshot selects the modern-ALTATEC check; without one, the legacy runtime, user,
        // organisation and record load must all still match.
        if (ingressSnapshot != null)
        {
            EnsureModernAltatecBackgroundContextCurrent(ingressSnapshot, cancellationToken);
            return;
        }

        // The legacy attempt continues only if the runtime, user and organisation still match and
        // the record load is still current.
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
        // Without a snapshot there is nothing to evaluate, and no alert is reported.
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

    /// <summary>
    /// Evaluates an authorised modern-ALTATEC attempt as the server-driven route does: the
    /// patient's record is built into an evaluation context and the coordinator prepares this
    /// window, asks the model and presents the result. True when the alert was presented.
    /// </summary>
    private async Task<bool> EvaluateAndHandleModernAltatecIngressAsync(
        bool force,
        ProactiveAlertPatientSnapshot snapshot,
        ProactiveAlertAttemptGate.Reservation attempt,
        IApiService runtimeService,
        PatientLoadTrace load)
    {
        // The legacy user and organisation are passed as null; because a snapshot is supplied,
        // only the modern-ALTATEC check runs.
        EnsureProactiveAlertAttemptCurrent(
            snapshot, attempt.Token, runtimeService, snapshot.Patient, load, null, null);
        // A null context means there is nothing to evaluate, so no alert is reported.
        var context = await _serviceProvider
            .GetRequiredService<VelraTix.ProactiveAlert.ProactiveAlertTriggerHost>()
            .BuildContextAsync(runtimeService.ClinicalSystem, attempt.Token);
        if (context is null)
        {
            return false;
        }

        // The force flag is applied to a copy of the context made with a with-expression before
        // the coordinator runs.
        await _serviceProvider
            .GetRequiredService<ProactiveCareAlertCoordinator>()
            .InitiateAsync(context with { IsForce = force }, attempt.Token);
        // Success is read back from the load: only the "evaluation_positive" terminal reason, set
        // after the foreground is shown, counts as presented.
        return string.Equals(load.TerminalReason, "evaluation_positive", StringComparison.Ordinal);
    }


    /// <summary>
    /// A null patient gives PatientIdentity.None. The ALTATEC database id is formatted with the
    /// invariant culture so it does not depend on the machine locale.
    /// </summary>
    private static PatientIdentity ResolvePatientIdentity(Patient? patient) =>
        patient == null
            ? PatientIdentity.None
            : PatientIdentity.Resolve(
                patient.NHSNumber,
                patient.PseudoNumber,
                patient.AltatecDbId?.ToString(CultureInfo.InvariantCulture));

    /// <summary>
    /// Only the digits of the NHS number are hashed; a null or empty number, or a null result from
    /// Compute, gives an empty string.
    /// </summary>
    private static string HashPatientId(string? nhsNumber) =>
        string.IsNullOrEmpty(nhsNumber)
            ? string.Empty
            : PatientReference.Compute("nhs", PatientReference.Digits(nhsNumber)) ?? string.Empty;

    /// <summary>
    /// A null service or any other clinical system maps to "unknown".
    /// </summary>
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
        // Nothing is recorded when there is no current user identifier.
        if (!string.IsNullOrEmpty(userId)) await RecordAlertAsync(userId);
    }

    private async Task<bool> HasAlertedTodayAsync(string userId)
    {
        try
        {
            // A missing context factory, like any failure below, lets the alert go ahead by
            // returning false.
            var factory = _serviceProvider.GetService<IDbContextFactory<VelraTixDbContext>>();
            if (factory == null) return false;
            using var context = factory.CreateDbContext();
            // Only the latest AlertDate for the user is read, or null if the user has no rows.
            var lastAlert = await context.ProactiveAlertLogs
                .Where(l => l.UserId == userId)
                .OrderByDescending(l => l.AlertDate)
                .Select(l => (DateTime?)l.AlertDate)
                .FirstOrDefaultAsync();
            var schedule = _sessionManager.OrganizationSettings?.ProactiveAlertSchedule;
            // Suppression is decided against the organisation's schedule, using UTC now.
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
            // The first row for the user is updated in place, otherwise one is added, so each user
            // normally keeps a single log row.
            var existing = await context.ProactiveAlertLogs.FirstOrDefaultAsync(l => l.UserId == userId);
            if (existing != null) existing.AlertDate = now;
            else context.ProactiveAlertLogs.Add(new ProactiveAlertLog { UserId = userId, AlertDate = now });
            await context.SaveChangesAsync();
            // The telemetry event is sent only after the save succeeds; any failure is logged and
            // swallowed.
            _joy.TrackEvent(new AmplitudeItem("jc_proactive_alert_daily_limit_recorded", _apiService.ClinicalSystem.ToString(), ""));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MainWindow] Failed to record proactive alert log");
        }
    }

    /// <summary>
    /// Ready when no API service is set; otherwise the service must be active, the session ready
    /// and the auth token non-empty.
    /// </summary>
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
            // A missing organisation or code gives an empty string.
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

    public int ButtonImageSize =>
        SystemSettingsData.WidgetSize == SystemSettingsSize.Large ? 18 : 16;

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
