/*
 * Decides whether and how to raise a proactive-care alert for a patient, recording each attempt on
 * a PatientLoadTrace that is created, restarted or reused per call. ShowProactiveAlertAsync first
 * runs an open-triage preflight, then for modern ALTATEC records takes a per-identity reservation
 * from _altatecJcwProactiveAlertAttempts, and runs ShowProactiveAlertForLoadAsync through
 * _pacLoads, releasing the reservation in a finally block. ShowProactiveAlertForLoadAsync picks
 * the server-driven, modern ALTATEC or legacy route from feature flags and the current clinical
 * service. The preflight may present an existing open triage record or publish a nudge, depending
 * on the ingress mode remembered under _ingressModeGate. Static helpers turn modes, systems and
 * progress-bar conditions into journal strings.
 */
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
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IMainWindow
    {
        /// <summary>
        /// Returns false whenever nothing was shown or the attempt was stopped early, otherwise the
        /// result of the load runner; force lets a manual retry restart a finished trace, and
        /// sourcePatient overrides the session's current patient.
        /// </summary>
        private async Task<bool> ShowProactiveAlertAsync(bool force = false, [CallerMemberName] string caller = "", Patient? sourcePatient = null)
        {
            // With neither a source patient nor a current patient there is nothing to alert on.
            var patient = sourcePatient ?? _sessionManager.CurrentPatient;
            if (patient is null)
            {
                return false;
            }

            // The first call starts a trace tagged "clinical_record"; later calls reuse the same
            // trace, so repeated triggers for one patient share one load.
            patient.ProactiveCareLoad ??= PatientLoadTrace.Begin("clinical_record");
            // A forced call on a finished trace replaces it with a fresh "manual_retry" trace,
            // which lets the terminal check below pass.
            if (force && patient.ProactiveCareLoad.IsTerminal)
            {
                patient.ProactiveCareLoad = PatientLoadTrace.Begin("manual_retry");
            }

            // Read after the possible replacement above so the rest of the method works on the
            // live trace.
            var load = patient.ProactiveCareLoad;
            if (load.IsTerminal && !force)
            {
                return false;
            }

            // The preflight returns true when it already handled the patient, the load is
            // finished, or the context changed; each of those ends this attempt.
            if (await EnsureOpenTriagePreflightAsync(patient, load))
            {
                return false;
            }

            // These ids are captured into the snapshot and later compared against the session to
            // detect a patient, organisation or clinician change.
            var expectedOrganizationId = _sessionManager.CurrentOrganization?.NorriFen;
            var expectedClinicianId = _sessionManager.CurrentUser?.Identifier;
            // The snapshot is only captured for a fully loaded record on modern ALTATEC with the
            // legacy client route active; otherwise it stays null and no attempt is reserved.
            var modernSnapshot = patient.IsClinicalRecordLoadComplete
                && !UseServerDrivenProactiveAlert
                && AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService)
                ? ProactiveAlertPatientSnapshot.Capture(
                    patient,
                    expectedOrganizationId,
                    expectedClinicianId,
                    _sessionManager.CurrentOrganization?.Code,
                    _sessionManager.CurrentOrganization?.Name,
                    _sessionManager.CurrentUser?.FullName,
                    _sessionManager.CurrentUser,
                    _sessionManager.CurrentOrganization,
                    _sessionManager.AuthToken,
                    _sessionManager.OrganizationSettings?.FeatureFlags?.JoyQuickFillEnabled ?? false,
                    _sessionManager.OrganizationSettings?.FeatureFlags?.EnableWhatsappSignposting ?? false,
                    _sessionManager.CurrentSnomedCodes)
                : null;

            // Only snapshots with a Jco identity and a bound clinical context take a reservation;
            // every other case runs with a null reservation.
            ProactiveAlertAttemptGate.Reservation? reservedAttempt = null;
            if (modernSnapshot is not null
                && modernSnapshot.Identity.Kind == PatientIdKind.Jco
                && modernSnapshot.HasBoundClinicalContext)
            {
                // The load id is passed so the gate can tell a repeat call from the same load
                // apart from a competing load for the same identity.
                var reservationAttempt = _altatecJcwProactiveAlertAttempts.TryReserveForOwner(
                    modernSnapshot.Identity,
                    load.LoadId,
                    force);
                reservedAttempt = reservationAttempt.Reservation;
                // A null reservation means the identity is already held by an attempt.
                if (reservedAttempt is null)
                {
                    // A repeat from the same owner only notes progress and leaves the load open; a
                    // different owner's attempt marks this load as skipped.
                    if (reservationAttempt.IsSameOwnerDuplicate)
                    {
                        load.Progress("duplicate_notification");
                    }
                    else
                    {
                        load.Complete("skipped", "duplicate_in_progress");
                    }
                    LogAltatecJcwIngress(
                        "duplicate_suppressed",
                        null,
                        modernSnapshot.Identity.Kind,
                        caller);
                    TrackAltatecJcwIngress(
                        load,
                        "jc_proactive_alert_altatec_jcw_ingress_duplicate_suppressed");
                    // Progress UI is dismissed only for the skipped case, so a same-owner repeat
                    // does not hide the owner's own progress.
                    if (!reservationAttempt.IsSameOwnerDuplicate)
                    {
                        DismissProactiveCareProgress(load);
                    }
                    return false;
                }

                // Set only after the reservation succeeds; background continuation is one of the
                // inputs to ClassifyProactiveCareProgressWithholding.
                load.EnableBackgroundContinuation();
                LogAltatecJcwIngress(
                    "reserved",
                    reservedAttempt.AttemptId,
                    modernSnapshot.Identity.Kind,
                    caller);
                TrackAltatecJcwIngress(
                    load,
                    "jc_proactive_alert_altatec_jcw_ingress_reserved");
            }

            try
            {
                // The route selection runs inside _pacLoads with this load; the snapshot and
                // reservation taken above are handed through.
                return await _pacLoads.RunAsync(
                    load,
                    () => ShowProactiveAlertForLoadAsync(force, caller, load, modernSnapshot, reservedAttempt));
            }
            finally
            {
                // Runs even when the route throws, so the reservation is always returned and a
                // later attempt for the same identity can reserve.
                if (reservedAttempt is not null)
                {
                    _altatecJcwProactiveAlertAttempts.Release(reservedAttempt);
                }
                // A finished load also drops its progress UI and the preflight record kept for it.
                if (load.IsTerminal)
                {
                    DismissProactiveCareProgress(load);
                    _proactiveCareTriagePreflights.Forget(load);
                }
            }
        }

        /// <summary>
        /// Chooses the route for one load; every early exit returns false and leaves a reason on
        /// the load.
        /// </summary>
        private async Task<bool> ShowProactiveAlertForLoadAsync(
            bool force,
            string caller,
            PatientLoadTrace load,
            ProactiveAlertPatientSnapshot? reservedSnapshot = null,
            ProactiveAlertAttemptGate.Reservation? reservedAttempt = null)
        {


            _logger.LogInformation("[MainWindow:ShowProactiveAlertAsync] Called by {Caller}", caller);

            // The server-driven route replaces this path entirely; the load gets a progress note,
            // not a completion.
            if (UseServerDrivenProactiveAlert)
            {
                load.Progress("server_driven_route");
                _logger.LogInformation("[MainWindow:ShowProactiveAlertAsync] Server-driven proactive alert enabled; legacy path suppressed");
                return false;
            }

            var currentService = _clinicalManager.CurrentService;
            var isModernAltatec = AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(currentService);
            // Modern ALTATEC only needs a current patient. Other systems wait for the full readiness
            // flag.
            if (isModernAltatec
                ? _sessionManager.CurrentPatient is null
                : !IsProactiveAlertReady)
            {
                // Recorded with Progress rather than Complete, so a later call can still use this
                // load.
                load.Progress("not_ready");
                return false;
            }

            if (StopWithoutProactiveCareGoAhead(load))
            {
                return false;
            }

            if (isModernAltatec)
            {
                // The snapshot and reservation may be null here, for example when the record was
                // not fully loaded when the caller captured them.
                return await RunModernAltatecIngressAsync(force, reservedSnapshot, reservedAttempt, caller, load);
            }

            // Legacy entry depends on the current service and the session's CanRunCore20Plus5Again
            // flag.
            var canRunLegacyMode = AltatecJcwProactiveCareIngressFeatureGate.CanEnterLegacyPath(
                currentService,
                _sessionManager.CanRunCore20Plus5Again);
            // The organisation feature flag wins; the configured default applies only when that
            // flag is null.
            if ((_sessionManager.OrganizationSettings?.FeatureFlags?.EnableProactiveCareAlert ?? _enableProactiveCareAlertFromConfig)
                && canRunLegacyMode)
            {
                try
                {
                    return await ShowProactiveCareAlertAsync(force, legacyRuntimeService: currentService, load: load);
                }
                catch (OperationCanceledException)
                {
                    load.Complete("cancelled", "context_changed");
                    _logger.LogInformation("[MainWindow:ShowProactiveAlertAsync] Legacy proactive-alert attempt cancelled because runtime or patient context changed");
                    return false;
                }
            }

            // A disabled module and a blocked legacy admission get different skip reasons so the
            // journal can tell them apart.
            var skipReason = (_sessionManager.OrganizationSettings?.FeatureFlags?.EnableProactiveCareAlert ?? _enableProactiveCareAlertFromConfig)
                ? "legacy_admission_blocked"
                : "module_disabled";
            load.Complete("skipped", skipReason);
            // Insights are loaded when none are cached or the cached ones have no first name.
            if (_joy.CurrentInsights?.FirstName == null)
            {
                await LoadInsights();
            }

            if ((_joy.CurrentInsights?.TriggerProactiveAlert ?? false)
                && SystemSettingsData.CanFetchClinicalEvents())
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Nulls are logged as "none" so every line carries all four fields.
        /// </summary>
        private void LogAltatecJcwIngress(string outcome, string? attemptId, PatientIdKind? identityKind, string caller)
        {
            _logger.LogInformation(
                "[AltatecJcwPaCIngress] outcome={Outcome} attempt={AttemptId} identityKind={IdentityKind} caller={Caller}",
                outcome,
                attemptId ?? "none",
                identityKind?.ToString() ?? "none",
                caller);
        }

        /// <summary>
        /// Sends an analytics event labelled ALTATEC at the ingress stage; journalReason, when
        /// given, replaces outcome as the reason, and a missing outcome becomes an empty custom
        /// event.
        /// </summary>
        private void TrackAltatecJcwIngress(PatientLoadTrace? load, string eventName, string? outcome = null, string? journalReason = null)
        {
            _joy.TrackEvent(new AmplitudeItem(eventName, "ALTATEC")
            {
                CustomEvent = outcome ?? string.Empty,
                stage = "ingress",
                reason = journalReason ?? outcome,
                load_id = load?.LoadId,
            });
        }

        /// <summary>
        /// Forwards a journal event to analytics, mapping null system or organisation to empty
        /// strings; PreserveOrganizationId is set only when the mirrored event carried a non-empty
        /// organisation id.
        /// </summary>
        private void MirrorPatientLoadJournalEvent(PatientLoadMirrorEvent mirrored)
        {
            _joy.TrackEvent(new AmplitudeItem("jc_proactive_care_load_event", mirrored.ClinicalSystem ?? string.Empty, mirrored.OrganizationId ?? string.Empty)
            {
                stage = mirrored.Stage,
                reason = mirrored.Reason,
                outcome = mirrored.Outcome,
                load_id = mirrored.LoadId,
                source = mirrored.Source,
                route = mirrored.Route,
                ingress_mode = mirrored.IngressMode,
                duration_ms = mirrored.DurationMs,
                PreserveOrganizationId = !string.IsNullOrEmpty(mirrored.OrganizationId),
            });
        }

        /// <summary>
        /// Any failure while snapshotting or sending is caught and logged at debug level with the
        /// exception type only, so the health report never throws into its caller.
        /// </summary>
        private void SendProactiveCareTelemetryHealth(string trigger)
        {
            try
            {
                var health = ProactiveCareTelemetryHealth.Snapshot(PatientLoadJournal.Default);
                _joy.TrackEvent(new AmplitudeItem("jc_proactive_care_telemetry_health", string.Empty, string.Empty)
                {
                    stage = "telemetry",
                    reason = trigger,
                    mirror_dropped = health.MirrorDropped,
                    mirror_queue_cleared = health.MirrorQueueCleared,
                    amplitude_failed_for_good = health.AmplitudeFailedForGood,
                    journal_write_failures = health.JournalWriteFailures,
                    outcome_report_failed = health.OutcomeReportFailed,
                    outcome_report_rejected = health.OutcomeReportRejected,
                });
            }
            catch (Exception exception)
            {
                _logger.LogDebug(
                    "[MainWindow:TelemetryHealth] health event not sent trigger={Trigger} exceptionType={ExceptionType}",
                    trigger,
                    exception.GetType().Name);
            }
        }

        /// <summary>
        /// Clears the session's flow id only when it still equals the given id by ordinal
        /// comparison; a blank id or a flow started since is left alone.
        /// </summary>
        private void ClearCurrentFlowIfOwned(string? flowId)
        {
            if (!string.IsNullOrWhiteSpace(flowId)
                && string.Equals(_sessionManager.CurrentFlowId, flowId, StringComparison.Ordinal))
            {
                _sessionManager.SetCurrentFlowId(null);
            }
        }

        /// <summary>
        /// Throws OperationCanceledException on cancellation, and
        /// ProactiveAlertContextChangedException when the patient, organisation or clinician differ
        /// from the snapshot, the service is no longer modern ALTATEC, or the server-driven route
        /// has been switched on.
        /// </summary>
        private void EnsureModernAltatecAttemptCurrent(
            ProactiveAlertPatientSnapshot snapshot,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!snapshot.Matches(
                    _sessionManager.CurrentPatient,
                    _sessionManager.CurrentOrganization?.NorriFen,
                    _sessionManager.CurrentUser?.Identifier)
                || !AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService)
                || UseServerDrivenProactiveAlert)
            {
                throw new ProactiveAlertContextChangedException();
            }
        }

        /// <summary>
        /// Needs both an organisation code and an NHS number, and asks for at most one open record,
        /// returning the first or null.
        /// </summary>
        private async Task<VelraTixPatientRecord?> TryGetExistingOpenTriageAsync(
            ProactiveAlertPatientSnapshot snapshot,
            CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(snapshot.OrganizationCode)
                || string.IsNullOrWhiteSpace(snapshot.Patient.NHSNumber))
            {
                return null;
            }

            try
            {
                var response = await _api.SelectOpenPatientRecordsAsync(new SelectPatientRecordsRequest
                {
                    Code = snapshot.OrganizationCode,
                    NhsNumber = snapshot.Patient.NHSNumber,
                    Limit = 1
                }, cancellationToken);
                var record = response.FirstOrDefault();
                return record;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception exception)
            {
                _logger.LogWarning(
                    "[AltatecJcwPaCIngress] outcome=open_triage_preflight_failed exceptionType={ExceptionType}",
                    exception.GetType().Name);
                snapshot.Patient.ProactiveCareLoad?.Progress("open_triage_lookup_failed");
                return null;
            }
        }

        /// <summary>
        /// A stored record may be shown in the foreground only while the snapshot still matches the
        /// session's patient, organisation and clinician.
        /// </summary>
        internal static bool CanPresentExistingTriageRecord(
            ProactiveAlertPatientSnapshot snapshot,
            Patient? currentPatient,
            string? currentOrganizationId,
            string? currentClinicianId)
        {
            return snapshot.Matches(currentPatient, currentOrganizationId, currentClinicianId);
        }

        /// <summary>
        /// A result goes to background triage only when the analysis carries no existing triage
        /// record id.
        /// </summary>
        internal static bool ShouldRoutePresentationToBackgroundTriage(RisingRiskConfirmationResponse analysis)
            => analysis.ExistingTriageRecordId is null;

        /// <summary>
        /// Returns false and does nothing while the snapshot still matches the session; otherwise
        /// awaits routeBackground and returns true. Null arguments throw.
        /// </summary>
        internal static async Task<bool> RoutePositiveResultToBackgroundIfNoLongerForegroundEligibleAsync(
            ProactiveAlertPatientSnapshot snapshot,
            Patient? currentPatient,
            string? currentOrganizationId,
            string? currentClinicianId,
            Func<Task> routeBackground)
        {
            ArgumentNullException.ThrowIfNull(snapshot);
            ArgumentNullException.ThrowIfNull(routeBackground);
            if (CanPresentExistingTriageRecord(
                snapshot,
                currentPatient,
                currentOrganizationId,
                currentClinicianId))
            {
                return false;
            }

            await routeBackground();
            return true;
        }

        /// <summary>
        /// Returns true only after the app has shown the record; each check below that fails
        /// returns false and undoes any registration made before it.
        /// </summary>
        private bool TryPresentExistingTriageRecord(
            ProactiveAlertPatientSnapshot snapshot,
            VelraTixPatientRecord record,
            PatientLoadTrace load)
        {
            // Showing a record also needs either the server-driven route or modern ALTATEC, and an
            // auth token.
            if (!CanPresentExistingTriageRecord(
                    snapshot,
                    _sessionManager.CurrentPatient,
                    _sessionManager.CurrentOrganization?.NorriFen,
                    _sessionManager.CurrentUser?.Identifier)
                || (!UseServerDrivenProactiveAlert
                    && !AltatecJcwProactiveCareIngressFeatureGate.IsModernAltatec(_clinicalManager.CurrentService))
                || string.IsNullOrWhiteSpace(AuthToken))
            {
                return false;
            }

            // A record whose analysis has no recommended services cannot be shown, so it is logged
            // and noted as info.
            var analysis = ExistingTriageAlertFactory.Create(record);
            if (analysis.RecommendedServices.Count == 0)
            {
                _logger.LogWarning("[AltatecJcwPaCIngress] outcome=open_triage_unpresentable record={RecordId}", record.Id);
                load.Followup("open_triage_unpresentable", "info");
                return false;
            }

            // A null registration means no foreground slot was granted, and nothing else is
            // attempted.
            var presentation = TryRegisterModernAltatecForegroundPresentation(
                snapshot,
                analysis,
                null,
                load,
                null,
                null);
            if (presentation is null)
            {
                return false;
            }

            // If the session refuses to start the presentation, the registration is released with
            // false.
            if (!_sessionManager.TryBeginRisingRiskPresentation(snapshot.Patient, null, analysis))
            {
                ReleaseModernAltatecForegroundPresentation(presentation, false);
                return false;
            }

            // Presentation needs the running application to be an App instance that accepts the
            // record.
            var presented = Application.Current is App app
                && app.TryPresentRisingRisk(snapshot.Patient, null, analysis, true);
            if (presented)
            {
                presentation.MarkShown();
                return true;
            }

            // Session state is aborted and the patient unfrozen only when this call released the
            // still-unclaimed registration, so a presentation claimed elsewhere is not undone.
            if (ReleaseUnclaimedModernAltatecForegroundPresentation(analysis))
            {
                _sessionManager.AbortRisingRiskPresentation(null, analysis);
                _sessionManager.UnFreezePatient();
            }
            return false;
        }

        /// <summary>
        /// Keeps the mode for a single organisation at a time, overwriting any earlier one; blank
        /// organisation ids are ignored.
        /// </summary>
        private void RememberAuthenticatedIngressMode(
            string organizationId,
            AltatecJcwProactiveCareIngressMode mode)
        {
            if (string.IsNullOrWhiteSpace(organizationId))
            {
                return;
            }

            lock (_ingressModeGate)
            {
                _lastAuthenticatedIngressOrganizationId = organizationId;
                _lastAuthenticatedIngressMode = mode;
            }
        }

        /// <summary>
        /// Only Active allows an existing triage to be shown; Off, Shadow and an unknown (null)
        /// mode all withhold it.
        /// </summary>
        internal static bool CanPresentExistingTriageForMode(
            AltatecJcwProactiveCareIngressMode? mode)
            => mode == AltatecJcwProactiveCareIngressMode.Active;

        /// <summary>
        /// Unlisted or null modes map to null, which KnownIngressModeFor callers journal as no
        /// mode.
        /// </summary>
        internal static string? IngressModeJournalValue(AltatecJcwProactiveCareIngressMode? mode) => mode switch
        {
            AltatecJcwProactiveCareIngressMode.Off => "off",
            AltatecJcwProactiveCareIngressMode.Shadow => "shadow",
            AltatecJcwProactiveCareIngressMode.Active => "active",
            _ => null,
        };

        /// <summary>
        /// Systems other than SystmOne and ALTATEC, and null, map to null.
        /// </summary>
        internal static string? ClinicalSystemJournalValue(VelraTix.Core.Enums.ClinicalSystem? system) => system switch
        {
            VelraTix.Core.Enums.ClinicalSystem.SystmOne => "systmone",
            VelraTix.Core.Enums.ClinicalSystem.ALTATEC => "altatec",
            _ => null,
        };

        /// <summary>
        /// Returns the first failing reason in a fixed order, or null when the progress bar may be
        /// shown; for example, a terminal load with no auth token returns the terminal reason
        /// because that check comes first.
        /// </summary>
        internal static string? ClassifyProactiveCareProgressWithholding(
            bool loadIsTerminal,
            bool clinicalRecordLoadComplete,
            bool backgroundContinuationEnabled,
            bool contextCancellationRequested,
            bool activeModeRoute,
            bool hasPatientKey,
            bool hasOrganization,
            bool hasClinician,
            bool hasAuthToken)
        {
            if (loadIsTerminal)
            {
                return "progress_bar_withheld_terminal";
            }
            if (!clinicalRecordLoadComplete)
            {
                return "progress_bar_withheld_record_incomplete";
            }
            if (!HasStableProactiveCareProgressOwner(
                clinicalRecordLoadComplete,
                backgroundContinuationEnabled,
                contextCancellationRequested))
            {
                return "progress_bar_withheld_no_stable_owner";
            }
            if (!activeModeRoute)
            {
                return "progress_bar_withheld_not_active_mode";
            }
            // Any one of patient key, organisation or clinician missing gives the same reason.
            if (!hasPatientKey || !hasOrganization || !hasClinician)
            {
                return "progress_bar_withheld_missing_context";
            }
            if (!hasAuthToken)
            {
                return "progress_bar_withheld_missing_token";
            }
            return null;
        }

        /// <summary>
        /// Returns the remembered mode only when the organisation id matches exactly (ordinal); any
        /// other id, or a blank one, yields null, which the preflight treats as mode unknown.
        /// </summary>
        private AltatecJcwProactiveCareIngressMode? KnownIngressModeFor(string? organizationId)
        {
            if (string.IsNullOrWhiteSpace(organizationId))
            {
                return null;
            }
            lock (_ingressModeGate)
            {
                return string.Equals(
                    _lastAuthenticatedIngressOrganizationId,
                    organizationId,
                    StringComparison.Ordinal)
                    ? _lastAuthenticatedIngressMode
                    : null;
            }
        }

        /// <summary>
        /// Returns true when the later proactive alert should be suppressed: the lookup asked for
        /// it, the load ended, or the context changed; it returns false when there is no auth token
        /// on an open load or the snapshot is not a bound Jco identity.
        /// </summary>
        private async Task<bool> EnsureOpenTriagePreflightAsync(
            Patient patient,
            PatientLoadTrace load,
            AltatecJcwProactiveCareIngressMode? knownIngressMode = null)
        {
            // A finished load reports true so the caller stops; a missing token on an open load
            // reports false so the caller carries on.
            if (load.IsTerminal || string.IsNullOrWhiteSpace(AuthToken))
            {
                return load.IsTerminal;
            }

            var snapshot = ProactiveAlertPatientSnapshot.Capture(
                patient,
                _sessionManager.CurrentOrganization?.NorriFen,
                _sessionManager.CurrentUser?.Identifier,
                _sessionManager.CurrentOrganization?.Code,
                _sessionManager.CurrentOrganization?.Name,
                _sessionManager.CurrentUser?.FullName,
                _sessionManager.CurrentUser,
                _sessionManager.CurrentOrganization,
                _sessionManager.AuthToken,
                _sessionManager.OrganizationSettings?.FeatureFlags?.JoyQuickFillEnabled ?? false,
                _sessionManager.OrganizationSettings?.FeatureFlags?.EnableWhatsappSignposting ?? false,
                _sessionManager.CurrentSnomedCodes);
            if (snapshot is null
                || snapshot.Identity.Kind != PatientIdKind.Jco
                || !snapshot.HasBoundClinicalContext)
            {
                return false;
            }

            VelraTixPatientRecord? existingRecord = null;
            try
            {
                // RunOnceAsync is given the lookup as its first delegate and the presentation step
                // as its second; the lookup's SuppressLaterPac value is returned as its result.
                var suppressLaterPac = await _proactiveCareTriagePreflights.RunOnceAsync(
                    load,
                    async cancellationToken =>
                    {
                        var lookup = await LookupProactiveCarePreflightAsync(
                            snapshot,
                            load,
                            cancellationToken);
                        // Stored in the captured variable so the presentation delegate can see the
                        // record the lookup found.
                        existingRecord = lookup.Record;
                        if (lookup.Record is not null)
                        {
                            // The mode is resolved only when a record exists, since it matters
                            // only for showing that record.
                            await EnsureIngressModeKnownForShowTriageAsync(
                                snapshot, load, knownIngressMode, cancellationToken);
                        }
                        // Rechecked after the awaits; a token lost during the lookup is treated
                        // the same as a context change.
                        EnsureModernAltatecBackgroundContextCurrent(snapshot, cancellationToken);
                        if (string.IsNullOrWhiteSpace(AuthToken))
                        {
                            throw new ProactiveAlertContextChangedException();
                        }
                        return lookup.SuppressLaterPac;
                    },
                    () =>
                    {
                        // Progress is dismissed first, and the load is stamped with the
                        // organisation and mode before any follow-up is written.
                        DismissProactiveCareProgress(load);
                        // An explicit mode from the caller takes precedence over the remembered
                        // one.
                        var mode = knownIngressMode ?? KnownIngressModeFor(snapshot.OrganizationId);
                        load.SetContext(new PatientLoadContext(
                            OrganizationId: snapshot.OrganizationId,
                            IngressMode: IngressModeJournalValue(mode)));
                        if (!CanPresentExistingTriageForMode(mode))
                        {
                            // An unknown mode on a show-triage decision gets its own reason; other
                            // withheld cases note whether the mode was unknown or blocked the
                            // record.
                            if (mode is null && IsShowTriageDecision(load))
                            {
                                JournalProactiveCareFollowUp(
                                    load, ModeUnknownShowTriageWithheldReason, null);
                            }
                            else
                            {
                                load.Followup(
                                    mode is null
                                        ? "open_triage_suppressed_mode_unknown"
                                        : "open_triage_suppressed_by_mode",
                                    "info");
                            }
                            _logger.LogInformation(
                                "[AltatecJcwPaCIngress] outcome=open_triage_suppressed_by_mode stage=early_preflight mode={Mode} identityKind={IdentityKind}",
                                mode?.ToString() ?? "unknown",
                                snapshot.Identity.Kind);
                            return;
                        }

                        // Needs both a found record and every check in
                        // TryPresentExistingTriageRecord to pass.
                        var presented = existingRecord is not null
                            && TryPresentExistingTriageRecord(snapshot, existingRecord, load);
                        if (presented)
                        {
                            // The outcome is reported with the record id only when the record was
                            // actually shown.
                            ReportProactiveCareOutcome(
                                load, snapshot, "triage_alert", existingRecord!.Id);
                        }
                        _logger.LogInformation(
                            "[AltatecJcwPaCIngress] outcome={Outcome} stage=early_preflight identityKind={IdentityKind}",
                            presented ? "open_triage_presented" : "open_triage_stale_or_unavailable",
                            snapshot.Identity.Kind);
                        if (presented)
                        {
                            load.Followup("open_triage_presented", "shown");
                        }
                        else
                        {
                            load.Followup("open_triage_stale_or_unavailable", "info");
                        }
                        // A record that exists but could not be shown is still surfaced as a
                        // nudge.
                        if (!presented && existingRecord is not null)
                        {
                            PublishProactiveCareOpenTriageNudge(snapshot, existingRecord, load);
                        }
                    });
                if (load.IsTerminal)
                {
                    _proactiveCareTriagePreflights.Forget(load);
                }
                return suppressLaterPac || load.IsTerminal;
            }
            catch (ProactiveAlertContextChangedException)
            {
                load.Complete("cancelled", "context_changed");
                _proactiveCareTriagePreflights.Forget(load);
                return true;
            }
            catch (OperationCanceledException)
            {
                load.Complete("cancelled", "context_changed");
                _proactiveCareTriagePreflights.Forget(load);
                return true;
            }
            catch (Exception exception)
            {
                _logger.LogWarning(
                    "[AltatecJcwPaCIngress] outcome=open_triage_preflight_coordinator_failed exceptionType={ExceptionType}",
                    exception.GetType().Name);
                load.Progress("open_triage_preflight_error_ignored");
                return load.IsTerminal;
            }
        }
    }
}
