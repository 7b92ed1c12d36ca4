/*
 * Decides, for each patient load, whether Proactive Care consults the remote Decision call, and
 * how the load then proceeds. CurrentProactiveCareDecisionGate resolves the gate from a local
 * override, organisation settings, bootstrap values and a per-organisation last-known answer.
 * LookupProactiveCarePreflightAsync pins that gate onto the load, calls Decision when the gate is
 * on, and lets ProactiveCareDecisionRouter choose a route. It stores the decision in a bounded
 * table keyed by load id. Later checks read that table under _proactiveCareDecisionGate: run
 * go-ahead, show_triage and the known ingress mode. The last-known gate cache has its own lock,
 * and nudge contexts sit under a third.
 */
namespace VelraTix
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Threading.Tasks;
    using VelraTix.ConsultationManager.Interface;
    using VelraTix.Core.Enums;
    using VelraTix.Core.Events;
    using VelraTix.Core.Interfaces;
    using VelraTix.Core.Models;
    using VelraTix.Core.Models.RisingRisk;
    using VelraTix.Core.ProactiveCare;
    using VelraTix.PlatformServices;
    using VelraTix.ProactiveAlert;
    using VelraTix.ProactiveCareAlert;
    using VelraTix.Services;
    using VelraTix.Services.Interfaces;
    using VelraTix.SessionManager.Interface;
    using VelraTix.SharedLibrary;
    using VelraTix.SharedPlatformLibrary;
    using VelraTix.SharedPlatformLibrary.Controls;
    using VelraTix.SharedPlatformLibrary.Views;
    using Microsoft.Extensions.Logging;

    public partial class MainWindow : System.Windows.Window, IMainWindow
    {
        private string _lastAuthenticatedIngressOrganizationId;
        private AltatecJcwProactiveCareIngressMode? _lastAuthenticatedIngressMode;

        /// <summary>
        /// Shared limit for two tables. The last-known gate map stops taking new keys at 64 entries
        /// but still updates existing ones. The decision table drops its oldest load id once more
        /// than 64 are held.
        /// </summary>
        private const int ProactiveCareDecisionCap = 64;
        /// <summary>
        /// Read here only as the bootstrap input to ProactiveCareDecisionGate.Resolve, beside
        /// _bootstrapJoyOrganizationId.
        /// </summary>
        private bool? _proactiveCareDecisionBootstrapSetting;
        /// <summary>
        /// Guards _proactiveCareDecisionLastKnown and _proactiveCareDecisionGateLogged, which are
        /// only read and written together inside CurrentProactiveCareDecisionGate.
        /// </summary>
        private readonly object _proactiveCareDecisionGateLock = new object();
        /// <summary>
        /// The last explicit gate answer per organisation key, compared ordinally. Resolve receives
        /// it as the fallback when nothing fresher is available.
        /// </summary>
        private readonly Dictionary<string, bool> _proactiveCareDecisionLastKnown = new Dictionary<string, bool>(StringComparer.Ordinal);
        /// <summary>
        /// The resolution most recently logged, compared with != so that a log line is written only
        /// when the resolution changes.
        /// </summary>
        private ProactiveCareDecisionGateResolution? _proactiveCareDecisionGateLogged;
        /// <summary>
        /// Guards _proactiveCareDecisions, _proactiveCareDecisionOrder and
        /// _latestProactiveCareSettings.
        /// </summary>
        private readonly object _proactiveCareDecisionGate = new object();
        private readonly Dictionary<string, ProactiveCareDecisionContext> _proactiveCareDecisions = new Dictionary<string, ProactiveCareDecisionContext>(StringComparer.Ordinal);
        /// <summary>
        /// Insertion order of load ids in _proactiveCareDecisions, used for oldest-first eviction.
        /// Each id is enqueued at most once while it is still held.
        /// </summary>
        private readonly Queue<string> _proactiveCareDecisionOrder = new Queue<string>();
        /// <summary>
        /// Settings from whichever decision was recorded last, for any load.
        /// </summary>
        private ProactiveCareDecisionSettings _latestProactiveCareSettings;
        private readonly ProactiveCareUiToggles _proactiveCareUiToggles = new ProactiveCareUiToggles();

        /// <summary>
        /// Guards _proactiveCareNudgeContexts. FindProactiveCareLoad reads that map under this
        /// lock.
        /// </summary>
        private readonly object _proactiveCareNudgeGate = new object();
        /// <summary>
        /// The nudge policy is given a clock that returns the current UTC time.
        /// </summary>
        private readonly ProactiveCareNudgePolicy _proactiveCareNudgePolicy = new ProactiveCareNudgePolicy(() => DateTimeOffset.UtcNow);
        private readonly Dictionary<string, ProactiveCareNudgeContext> _proactiveCareNudgeContexts = new Dictionary<string, ProactiveCareNudgeContext>(StringComparer.Ordinal);

        private readonly BoundedRecentMap<ProactiveCareEmittedNudge> _proactiveCareEmittedNudges = new BoundedRecentMap<ProactiveCareEmittedNudge>();
        private System.Windows.Threading.DispatcherTimer _proactiveCareNudgeTimer;
        private ProactiveCareOutcomeReporter _proactiveCareOutcomes;
        private ProactiveCareNudgeSessionTeardown _proactiveCareNudgeTeardown;
        private static readonly TimeSpan ProactiveCareNudgeTimerMinimum;
        private static readonly TimeSpan ProactiveCareNudgeTimerMaximum;
        private const string FallbackHeldReason = "fallback_triage_held";
        private const string AlertAbandonedSavedReason = "alert_abandoned_saved";

        private const string OutcomeSkippedContextChangedReason = "outcome_skipped_context_changed";

        private const string NudgeDroppedNoPageReason = "nudge_dropped_no_page";
        private const string NudgeHeldNoPageReason = "nudge_held_no_page";
        private const string NudgeSkippedContextChangedReason = "nudge_skipped_context_changed";
        private const string ModeUnknownShowTriageWithheldReason = "mode_unknown_show_triage_withheld";
        private const string NudgeHiddenBySettingReason = "nudge_hidden_by_setting";

        private const string NudgesDroppedAtSessionEndReason = "nudges_dropped_at_session_end";
        private const string ShowNudgesOffTrigger = "show_nudges_off";

        public ILogger<MainWindow> _logger;
        private readonly IServiceProvider _serviceProvider;
        private readonly IFatController _fatController;
        private bool _isOffline;
        private IConnectivityService _connectivityService;
        private readonly IMidaToService _api;
        private IApiService _apiService;
        private readonly ISessionManager _sessionManager;
        private readonly IClinicalManager _clinicalManager;
        private readonly IListingsService _listingsService;
        private readonly MidaToService _joy;
        private readonly LogCaptureService _logCapture;
        private readonly S1ResilienceService _s1ResillienceService;
        private readonly FilebackService _filebackService;
        private SystemSettings _systemSettings;
        private SystemSettingsWindow systemSettingsWindow;
        private System.Windows.Forms.NotifyIcon m_notifyIcon;
        private System.Windows.WindowState m_storedWindowState;
        private bool _isLoading;
        private bool _updateAvailable;
        private System.Windows.Media.Animation.Storyboard _forwardStoryboard;
        private System.Windows.Media.Animation.Storyboard _reverseStoryboard;
        private bool _instanceChangeDetected;
        private bool _applicationReady;
        private bool _applicationLaunched;
        private ClinicalSystemStatus _clinicalSystemStatus;
        private DateTime _lastAutoSwitchAt;
        private bool _isAutoSwitchInProgress;
        private static readonly TimeSpan AutoSwitchCooldown;
        private bool detailWindowOpen;
        /// <summary>
        /// Both semaphores start with one permit and allow at most one, so each admits a single
        /// holder at a time.
        /// </summary>
        private readonly SemaphoreSlim _dbOperationSemaphore = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _organizationSettingsSemaphore = new SemaphoreSlim(1, 1);
        private readonly IRisingRiskAnalyticsService _risingRiskAnalyticsService;
        private readonly ILedgerService _ledgerService;
        private readonly ProactiveAlertAttemptGate _altatecJcwProactiveAlertAttempts = new ProactiveAlertAttemptGate();
        private readonly ProactiveCareTriagePreflightCoordinator _proactiveCareTriagePreflights = new ProactiveCareTriagePreflightCoordinator();
        private readonly object _ingressModeGate = new object();
        private System.Threading.Timer _proactiveCareTelemetryHealthTimer;
        private CancellationTokenSource _proactiveAlertCts;
        private readonly object _modernAltatecForegroundGate = new object();
        private ModernAltatecForegroundPresentation _modernAltatecForegroundPresentation;
        private readonly HashSet<ModernAltatecForegroundPresentation> _claimedModernAltatecForegroundPresentations = new HashSet<ModernAltatecForegroundPresentation>();
        private string _proactiveAlertInProgressForNhs;
        private string _proactiveAlertCompletedForNhs;
        private string _clinicalEventsMissingForNhs;
        private int _clinicalEventsMissingCount;
        private string _authToken;
        private readonly ProactiveCareLoadCoordinator _pacLoads = new ProactiveCareLoadCoordinator();
        private readonly object _proactiveCareProgressGate = new object();
        private readonly ProactiveCareProgressQueue _proactiveCareProgress = new ProactiveCareProgressQueue();
        private readonly Dictionary<string, IDisposable> _proactiveCareProgressTerminalSubscriptions = new Dictionary<string, IDisposable>();
        private readonly HashSet<string> _proactiveCareProgressLingering = new HashSet<string>();
        private readonly Dictionary<string, PatientLoadTrace> _proactiveCareProgressLoads = new Dictionary<string, PatientLoadTrace>();
        private readonly HashSet<string> _proactiveCareProgressJournalMarks = new HashSet<string>();
        private readonly Dictionary<string, ProactiveCareWebProgressContext> _proactiveCareWebProgress = new Dictionary<string, ProactiveCareWebProgressContext>();
        private readonly Dictionary<string, ProactiveCareProgressEvent> _proactiveCareWebProgressLastEmitted = new Dictionary<string, ProactiveCareProgressEvent>();
        private System.Windows.Threading.DispatcherTimer _showHelpIconTimer;
        private System.Windows.Threading.DispatcherTimer _hideHelpIconTimer;
        private System.Windows.Threading.DispatcherTimer _showSettingIconTimer;
        private System.Windows.Threading.DispatcherTimer _hideSettingIconTimer;
        private readonly IWindowService windowService;
        private readonly IConsultationManager consultationManager;
        private readonly IEventService eventService;
        private readonly bool _showVelraTixWeb;
        private readonly bool _serverDrivenProactiveAlertEnabled;
        private readonly bool _enableProactiveCareAlertFromConfig;
        private readonly string _bootstrapJoyOrganizationId;
        private readonly string _bootstrapJoyOrganizationCode;
        private bool isFirstLoad;
        private System.Windows.Forms.Timer settingsSyncTimer;
        private int _fetchOrgSettingsCount;
        private int SC_MINIMIZE;
        private int SYSCOMMAND;
        private bool WidgetVisible;
        private int _authFailedRecoveryRunning;
        private DateTime _authFailedRecoveredAt;
        private static readonly TimeSpan AuthFailedRecoveryCooldown;
        private bool _isDragging;
        private bool _dragGestureDetected;
        private bool _pendingPlusAction;
        private bool _webViewWasHiddenAtPressTime;
        private System.Windows.Point? _mousePosition;
        private System.Windows.Threading.DispatcherTimer _processWatchTimer;
        private bool _waitingForAuth;
        private MessageBoxDialog errorDialog;
        private System.Windows.ResourceDictionary _currentColourTheme;
        private bool _sizeChangedWhilePanelOpen;
        private const int MAX_EXCEPTION_COUNT = 5;
        private const int EXCEPTION_RESET_INTERVAL_MINUTES = 10;

        private void InitializeProactiveCareDecision()
        {
            // Outcome requests go to RecordOutcomeAsync. Follow-ups resolve the load id through
            // FindProactiveCareLoad, which yields null for an id held in neither table, and pass
            // the id along as well.
            _proactiveCareOutcomes = new ProactiveCareOutcomeReporter(
                (request, cancellationToken) => _api.RecordOutcomeAsync(request, cancellationToken),
                (loadId, reason) => JournalProactiveCareFollowUp(FindProactiveCareLoad(loadId), reason, loadId),
                null,
                null,
                null,
                _logger);
            // Each call adds another handler, so this initialisation should run once per window.
            _fatController.ProactiveCareNudgeOptionSelected += OnProactiveCareNudgeOptionSelected;
            // On session teardown, held nudges are dropped through DropHeldProactiveCareNudges.
            _proactiveCareNudgeTeardown = new ProactiveCareNudgeSessionTeardown(
                _sessionManager,
                DropHeldProactiveCareNudges);
            // The result is discarded. The call logs the first resolution and seeds the last-known
            // map for the current organisation.
            CurrentProactiveCareDecisionGate();
        }

        /// <summary>
        /// Resolved afresh on every read, so a change of organisation or settings takes effect on
        /// the next read.
        /// </summary>
        private bool UseProactiveCareDecision
            => CurrentProactiveCareDecisionGate().IsOn;

        /// <summary>
        /// A gate pinned on the load outranks the live gate. For example, a load pinned Off reads
        /// false even after the live gate turns On. A null or unpinned load falls back to the live
        /// gate.
        /// </summary>
        private bool UseProactiveCareDecisionFor(VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            var pinned = load?.DecisionGate;
            if (!pinned.HasValue)
            {
                return UseProactiveCareDecision;
            }

            // Only the On state counts as enabled; any other pinned state gives false.
            return pinned.Value == ProactiveCareDecisionGateState.On;
        }

        private ProactiveCareDecisionGateResolution CurrentProactiveCareDecisionGate()
        {
            // Both inputs are read before taking the lock, so the session calls are not made while
            // holding it.
            var organizationNorriFen = _sessionManager.CurrentOrganization?.NorriFen;
            var organizationSetting = _sessionManager.OrganizationSettings?.FeatureFlags?.UseProactiveCareDecision;
            // Prefers the organisation's NorriFen and falls back to the bootstrap organisation id.
            // If both are blank, nothing is looked up or stored.
            var lastKnownKey = string.IsNullOrWhiteSpace(organizationNorriFen) ? _bootstrapJoyOrganizationId : organizationNorriFen;

            lock (_proactiveCareDecisionGateLock)
            {
                bool? lastKnown = null;
                if (!string.IsNullOrWhiteSpace(lastKnownKey)
                    && _proactiveCareDecisionLastKnown.TryGetValue(lastKnownKey, out var known))
                {
                    lastKnown = known;
                }

                var resolution = ProactiveCareDecisionGate.Resolve(
                    ProactiveCareDecisionFeatureGate.LocalOverride(),
                    organizationSetting,
                    organizationNorriFen,
                    _proactiveCareDecisionBootstrapSetting,
                    _bootstrapJoyOrganizationId,
                    lastKnown);

                // Only explicit answers are cached. An existing key is always refreshed, but a new
                // key is added only while fewer than 64 are held. With 64 keys stored, a 65th
                // organisation's answer is not kept, so that organisation gets no last-known
                // fallback.
                if (ProactiveCareDecisionGate.IsExplicitAnswer(resolution)
                    && !string.IsNullOrWhiteSpace(lastKnownKey)
                    && (_proactiveCareDecisionLastKnown.ContainsKey(lastKnownKey)
                        || _proactiveCareDecisionLastKnown.Count < ProactiveCareDecisionCap))
                {
                    _proactiveCareDecisionLastKnown[lastKnownKey] = resolution.IsOn;
                }

                // Inside the lock, so two threads seeing the same change log it once.
                if (_proactiveCareDecisionGateLogged != resolution)
                {
                    _proactiveCareDecisionGateLogged = resolution;
                    _logger.LogInformation(
                        "[MainWindow:ProactiveCareDecision] UseProactiveCareDecision={Enabled} source={Source} state={State}",
                        resolution.IsOn,
                        resolution.Source,
                        resolution.State);
                }

                return resolution;
            }
        }

        private async Task<ProactiveCarePreflightLookup> LookupProactiveCarePreflightAsync(
            ProactiveAlertPatientSnapshot snapshot,
            VelraTix.Core.ProactiveCare.PatientLoadTrace load,
            CancellationToken cancellationToken)
        {
            // The state returned here, not a later re-resolution, drives the rest of this method.
            var gate = load.PinDecisionGate(CurrentProactiveCareDecisionGate().State);

            ProactiveCareDecisionResult decisionResult = null;
            long? decisionCallMs = null;
            // When the gate is not On, no call is made. decisionResult stays null, and the router
            // plans from the gate alone.
            if (gate == ProactiveCareDecisionGateState.On)
            {
                var decisionCall = Stopwatch.StartNew();
                try
                {
                    // A missing NHS number is sent as an empty string. ConfigureAwait(true)
                    // resumes on the captured context, so the steps below run there.
                    decisionResult = await _api.DecisionAsync(
                        snapshot.Patient.NHSNumber ?? string.Empty,
                        _sessionManager.CurrentUser?.JobRole,
                        _clinicalManager.ClinicalSystem.ToString(),
                        snapshot.Patient.DateOfBirth,
                        ProactiveCareMobileGate.HasMobile(snapshot.Patient),
                        ProactiveCareDecisionCdb.For(
                            _clinicalManager.ClinicalSystem,
                            _clinicalManager.CurrentService?.SessionOrganisationId),
                        cancellationToken).ConfigureAwait(true);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation propagates to the caller rather than being turned into an
                    // Unavailable result, and no call timing is recorded.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged by exception type only and becomes
                    // Unavailable("transport_failed"), which the router then plans from.
                    _logger.LogWarning(
                        "[MainWindow:ProactiveCareDecision] Decision call threw; degrading to the Triage search; exceptionType={ExceptionType}",
                        ex.GetType().Name);
                    decisionResult = ProactiveCareDecisionResult.Unavailable("transport_failed");
                }
                // Measured for both a successful call and a failed one.
                decisionCallMs = decisionCall.ElapsedMilliseconds;
            }

            var plan = ProactiveCareDecisionRouter.Plan(gate, decisionResult);

            // Only the first journal reason carries the call duration, so the timing is journaled
            // once. When the gate was not On, decisionCallMs is null for every reason.
            var journaledCallTiming = true;
            foreach (var journalReason in plan.JournalReasons)
            {
                load.Progress(journalReason, journaledCallTiming ? decisionCallMs : null);
                journaledCallTiming = false;
            }

            // Three cases follow. With a decision, it is recorded and its settings applied. With a
            // result but no decision, toggles are applied with null settings. With no result,
            // because the gate was off, the toggles are left untouched.
            var decision = decisionResult?.Decision;
            if (decision != null)
            {
                RememberProactiveCareDecision(load, snapshot, decision);
                ApplyProactiveCareUiToggles(decision.Settings);
                // Only a decision that carries a mode updates the organisation's remembered
                // ingress mode.
                if (decision.Mode is AltatecJcwProactiveCareIngressMode resolvedIngressMode)
                {
                    RememberAuthenticatedIngressMode(snapshot.OrganizationId, resolvedIngressMode);
                }

                _logger.LogInformation(
                    "[MainWindow:ProactiveCareDecision] action={Action} reason={Reason} mode={Mode} hasRecord={HasRecord} route={Route} role={Role} system={System}",
                    decision.Action,
                    decision.Reason ?? "<none>",
                    decision.Mode?.ToString() ?? "<none>",
                    decision.Record is not null,
                    plan.Route,
                    string.IsNullOrWhiteSpace(_sessionManager.CurrentUser?.JobRole) ? "<none>" : _sessionManager.CurrentUser.JobRole,
                    _clinicalManager.ClinicalSystem);
            }
            else if (decisionResult != null)
            {
                // Applied with null so that settings from an earlier decision do not stay in force
                // for this load.
                ApplyProactiveCareUiToggles(null);
                _logger.LogInformation(
                    "[MainWindow:ProactiveCareDecision] decision unavailable reason={Reason}; Proactive Care not shown for this load",
                    decisionResult.UnavailableReason);
            }

            // The second lookup value is false only when legacy search finds no open triage, or
            // when the load continues to Proactive Care without a mobile block. Every other path
            // returns true, and most of those complete the load.
            switch (plan.Route)
            {
                case ProactiveCarePreflightRoute.LegacySearch:
                {
                    // Searches for an existing open triage record. The result is true only when
                    // one is found.
                    var triageRecord = await TryGetExistingOpenTriageAsync(snapshot, cancellationToken).ConfigureAwait(true);
                    return new ProactiveCarePreflightLookup(triageRecord, triageRecord != null);
                }

                case ProactiveCarePreflightRoute.ContinueToPac:
                    // The mobile requirement comes from the decision's settings and is null when
                    // there was no decision. Blocks decides how a null requirement is treated.
                    if (ProactiveCareMobileGate.Blocks(snapshot.Patient, decisionResult?.Decision?.Settings?.RequireMobileNumber))
                    {
                        _logger.LogInformation(
                            "[MainWindow:ProactiveCareDecision] no mobile number on record; Proactive Care not run for this patient");
                        // The reason is journaled as progress before the load is completed as
                        // skipped with the same reason.
                        load.Progress("decision_reason_no_mobile_number");
                        load.Complete("skipped", "decision_reason_no_mobile_number");
                        return new ProactiveCarePreflightLookup(null, true);
                    }

                    // The load proceeds to Proactive Care with no record.
                    return new ProactiveCarePreflightLookup(null, false);

                case ProactiveCarePreflightRoute.ShowRecord:
                {
                    // The record chosen by the router is shown and the lookup is marked handled.
                    // The load is not completed here.
                    var record = plan.Record;
                    return new ProactiveCarePreflightLookup(record, true);
                }

                case ProactiveCarePreflightRoute.Withheld:
                    _logger.LogInformation(
                        "[MainWindow:ProactiveCareDecision] no role-aware Decision ({Reason}); Proactive Care not shown for this load",
                        plan.WithheldReason);
                    // The load is completed as skipped using the router's withheld reason.
                    load.Complete("skipped", plan.WithheldReason);
                    return new ProactiveCarePreflightLookup(null, true);

                default:
                    // Any route not matched above ends the load as skipped with
                    // "decision_nothing".
                    load.Complete("skipped", "decision_nothing");
                    return new ProactiveCarePreflightLookup(null, true);
            }
        }

        private void RememberProactiveCareDecision(
            VelraTix.Core.ProactiveCare.PatientLoadTrace load,
            ProactiveAlertPatientSnapshot snapshot,
            ProactiveCareDecision decision)
        {
            lock (_proactiveCareDecisionGate)
            {
                // Overwritten by every recorded decision, whichever load it belongs to.
                _latestProactiveCareSettings = decision.Settings;
                // A repeat decision for the same load id replaces the stored context but keeps its
                // original place in the eviction order.
                if (!_proactiveCareDecisions.ContainsKey(load.LoadId))
                {
                    _proactiveCareDecisionOrder.Enqueue(load.LoadId);
                }

                _proactiveCareDecisions[load.LoadId] = new ProactiveCareDecisionContext(load, snapshot, decision);
                // Evicts oldest first. With 64 ids held, recording a 65th removes the earliest,
                // and lookups for that load then return null.
                while (_proactiveCareDecisionOrder.Count > ProactiveCareDecisionCap)
                {
                    _proactiveCareDecisions.Remove(_proactiveCareDecisionOrder.Dequeue());
                }
            }
        }

        private ProactiveCareDecisionContext TryGetProactiveCareDecision(string loadId)
        {
            // Dictionary lookups throw on a null key, so a null id returns null first.
            if (loadId == null)
            {
                return null;
            }

            lock (_proactiveCareDecisionGate)
            {
                return _proactiveCareDecisions.TryGetValue(loadId, out var context) ? context : null;
            }
        }

        /// <summary>
        /// The load for this id, looked up in the decision table first and then
        /// in the nudge table.
        /// </summary>
        private VelraTix.Core.ProactiveCare.PatientLoadTrace FindProactiveCareLoad(string loadId)
        {
            if (loadId == null)
            {
                return null;
            }

            // The decision lock is released before the nudge lock is taken, so the two locks are
            // never held together here.
            var decisionContext = TryGetProactiveCareDecision(loadId);
            if (decisionContext != null)
            {
                return decisionContext.Load;
            }

            lock (_proactiveCareNudgeGate)
            {
                return _proactiveCareNudgeContexts.TryGetValue(loadId, out var context)
                    ? context.Load
                    : null;
            }
        }

        /// <summary>
        /// The authenticated ingress-control ruling behind the load's decision, or
        /// null when the decision or its mode is not known for that load.
        /// </summary>
        private AltatecJcwProactiveCareIngressDecision KnownProactiveCareDecisionControl(VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            // While the decision gate is off for this load, no ruling is reported, even if a
            // decision is stored.
            if (!UseProactiveCareDecisionFor(load))
            {
                return null;
            }

            var context = TryGetProactiveCareDecision(load.LoadId);
            // Requires a stored decision whose Mode is non-null; an evicted decision reads as
            // unknown.
            if (context?.Decision is not { Mode: { } mode })
            {
                return null;
            }

            // Off and Shadow get their own reason codes. Any other mode value is reported as
            // active.
            var reason = mode switch
            {
                AltatecJcwProactiveCareIngressMode.Off => "control_authenticated_off",
                AltatecJcwProactiveCareIngressMode.Shadow => "control_authenticated_shadow",
                _ => "control_authenticated_active",
            };
            return new AltatecJcwProactiveCareIngressDecision(mode, reason, true);
        }

        private bool HasProactiveCareRunGoAhead(VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            // Off-gate loads never get a go-ahead. With the gate on, only a stored decision with
            // action RunPac counts, so an evicted or missing decision means no go-ahead.
            if (!UseProactiveCareDecisionFor(load))
            {
                return false;
            }

            var context = TryGetProactiveCareDecision(load.LoadId);
            return context?.Decision is { Action: ProactiveCareDecisionAction.RunPac };
        }

        /// <summary>
        /// Returns true when <paramref name="load"/> is already terminal, or when it
        /// has no run go-ahead and has been completed as skipped.
        /// </summary>
        private bool StopWithoutProactiveCareGoAhead(VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            // Checked first so a load that has already finished is not completed a second time.
            if (load.IsTerminal)
            {
                return true;
            }

            if (HasProactiveCareRunGoAhead(load))
            {
                return false;
            }

            _logger.LogInformation(
                "[MainWindow:ProactiveCareDecision] no run_pac from Joy for this load; Proactive Care not run or shown");
            // Completing the load is a side effect of this check, so callers should stop on true
            // rather than complete the load again.
            load.Complete("skipped", "decision_no_go_ahead");
            return true;
        }

        private bool IsShowTriageDecision(VelraTix.Core.ProactiveCare.PatientLoadTrace load)
        {
            // As with the run go-ahead, show_triage is reported only when the gate is on for the
            // load and a stored decision says ShowTriage.
            if (!UseProactiveCareDecisionFor(load))
            {
                return false;
            }

            var context = TryGetProactiveCareDecision(load.LoadId);
            return context?.Decision is { Action: ProactiveCareDecisionAction.ShowTriage };
        }

        /// <summary>
        /// For a show_triage decision whose mode is not known, asks the ingress control
        /// for the organisation's mode. A failed fetch leaves the mode unknown.
        /// </summary>
        private async Task EnsureIngressModeKnownForShowTriageAsync(
            ProactiveAlertPatientSnapshot snapshot,
            VelraTix.Core.ProactiveCare.PatientLoadTrace load,
            AltatecJcwProactiveCareIngressMode? knownIngressMode,
            CancellationToken cancellationToken)
        {
            // Nothing is fetched unless the decision is show_triage and the snapshot has an
            // organisation id.
            if (!IsShowTriageDecision(load) || string.IsNullOrWhiteSpace(snapshot.OrganizationId))
            {
                return;
            }

            // A mode supplied by the caller, or one already remembered for the organisation, makes
            // the fetch unnecessary.
            if (knownIngressMode is not null || KnownIngressModeFor(snapshot.OrganizationId) is not null)
            {
                return;
            }

            try
            {
                var control = await _api
                    .GetAltatecJcwProactiveCareIngressDecisionAsync(snapshot.OrganizationId, cancellationToken)
                    .ConfigureAwait(true);
                // Only an authenticated answer is remembered. An unauthenticated answer is logged
                // but leaves the mode unknown.
                if (control.Authenticated)
                {
                    RememberAuthenticatedIngressMode(snapshot.OrganizationId, control.Mode);
                }

                _logger.LogInformation(
                    "[MainWindow:ProactiveCareDecision] show_triage arrived without a mode; ingress control answered mode={Mode} authenticated={Authenticated}",
                    control.Mode,
                    control.Authenticated);
            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates to the caller; other failures are absorbed below.
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(
                    "[MainWindow:ProactiveCareDecision] show_triage arrived without a mode and the ingress control fetch failed; exceptionType={ExceptionType}",
                    ex.GetType().Name);
                // The failure is journaled on the load and not rethrown, so the caller continues
                // with the mode unknown.
                load.Progress("ingress_control_fetch_failed");
            }
        }
    }
}
