/*
 * Hosts a WebView2 dashboard and links it to the session manager, the external referral
 * coordinator and the clinical transports. InitializeAsync must run first: it stores the view and
 * its dispatcher, creates the 150 ms debounce timer, attaches every handler and only then
 * navigates, and NavigateToInitialPage does nothing before that. Session changes go through
 * PushCurrentState, and the timer's tick runs ExecutePushCurrentState on the UI thread. The
 * clinical system is recomputed on every read from the bound flags, the observer, an explicit
 * binding, the configured default and the last choice. An ALTATEC patient db id is held as a live
 * or retained snapshot tied to an owning patient and a 30-second grace window. New-window requests
 * leave the app only as absolute http, https or mailto URIs.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using VelraTix.ClinicalObserver;
using VelraTix.ClinicalObserver.Diagnostics;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Services;
using VelraTix.SessionManager.Interface;
using VelraTix.SharedPlatformLibrary.Diagnostics;
using VelraTix.SystmOne.Interfaces;
namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// View model for VelraTix WebView integration
/// </summary>
public partial class VelraTixWebViewModel : IDisposable
{
    // ---- injected services --------------------------------------------
    private ISessionManager sm;
    private IClinicalManager cmgr;
    private IFatController fc;
    private IS1Client s1;
    private IExternalReferralCoordinator extRef;
    /// <summary>
    /// Optional services stay null when they are not injected, so each use of them must check for
    /// null, as the TransportLost subscription in InitializeAsync does.
    /// </summary>
    private VelraTix.Altatec.Contracts.IAltatecService? _altatecService;
    private VelraTix.Altatec.Bridge.AltatecDispatchApiDispatcher? _altatecDispatcher;
    private IClinicalObserver? _clinicalObserver;
    private VelraTix.Services.Interfaces.IS1ClientApiService? _s1ClientApiService;
    private IDiagnosticSnapshotService? _diagnosticSnapshots;
    private IAltatecLegacyInitialiser? _legacyAltatecInitialiser;
    /// <summary>
    /// These three readonly services get a fallback in the constructor when none is injected (a
    /// null reporter, a no-op flow logger and a new scraper), so they are never null and need no
    /// checks.
    /// </summary>
    private readonly VelraTix.Core.Telemetry.IHostEventReporter _hostEvents;
    private Int32 _lastReportedInstanceCount = -1;
    private readonly IBridgeFlowLogger _flow;
    private readonly IExternalFormScraper _externalFormScraper;
    /// <summary>
    /// Both are null until InitializeAsync stores the WebView2 and its dispatcher;
    /// NavigateToInitialPage does nothing while the dispatcher is still null.
    /// </summary>
    private WebView2? _webView;
    private Dispatcher? _dispatcher;
    /// <summary>
    /// Advanced only through Interlocked.Increment in BuildEvent, so the first event built after
    /// construction carries sequence number 1 and no two events share a number.
    /// </summary>
    private Int32 _sequence;
    private System.Boolean _disposed;
    /// <summary>
    /// Set to a fresh GUID each time InitializeAsync runs, so every initialisation logs its own id.
    /// </summary>
    private String? _sessionId;
    /// <summary>
    /// Published is a static event, so this flag stops a second InitializeAsync call on the same
    /// instance from attaching the handler twice.
    /// </summary>
    private Boolean _workstationChallengeSubscribed;
    // Cached on the first GetInitialNavigationUrl from the
    // "VelraTixWebViewUrl" app setting.
    private String? _baseUrl;
    // One-shot transition flags. Read+set together inside a dispatcher tick
    // so the read+set pair is atomic to PushCurrentState. Native side decides
    // the WHEN of emit; React renders the WHAT.
    private Boolean _prevHadSession;
    private Boolean _prevHadPatient;

    private String? _lastWatcherEventAt;

    // Wire-contract pin. Bump in lockstep with the C# DTOs and the React mirror.
    private const String BridgeContractVersion = "2.0.0";

    // ---- shared statics -------------------------------------------------
    private static readonly System.Text.Json.JsonSerializerOptions _jsonOpts = new()
    {
        PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
    };
    /// <summary>
    /// Read once, when the type is first used, and shared by every instance.
    /// </summary>
    private static readonly String _hostVersion = VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion();
    // ALTATEC Web window titles carry "DB=10075" or "DB=10075*".
    private static readonly System.Text.RegularExpressions.Regex AltatecDbCodeRegex =
        new(@"DB=(\d+)\*?", System.Text.RegularExpressions.RegexOptions.Compiled);
    // diag:log batches from the page, kept beside the bridge-flow log (swept after 7 days).
    private static readonly Lazy<Serilog.ILogger> _webConsoleLog = new(() =>
        new Serilog.LoggerConfiguration()
            .WriteTo.File(
                path: System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "VelraTix", "Logs", "web-console", "web-console-.log"),
                rollingInterval: Serilog.RollingInterval.Day,
                outputTemplate: "{Message:lj}{NewLine}")
            .CreateLogger());

    // set by the ClinicalSystemsFilter subscription.
    private Boolean _clinicalSystemProcessDetected;

    /// <summary>
    /// A non-empty set at the end of InitializeAsync, after the observer bootstrap, is enough to
    /// mark a clinical system process as detected.
    /// </summary>
    private readonly System.Collections.Generic.HashSet<Int32> _activePids = new();
    private Boolean _isAmbiguousMultiInstance;

    // ---- clinical-system determination --------------------------------
    private VelraTix.Core.Enums.ClinicalSystem _configuredDefaultSystem;
    /// <summary>
    /// Together with the two bound flags and the configured default, these nullable values are the
    /// inputs that CurrentSystemResolution passes to ClinicalSystemResolver.Resolve on every read.
    /// </summary>
    private VelraTix.Core.Enums.ClinicalSystem? _observerActiveSystem;
    private VelraTix.Core.Enums.ClinicalSystem? _explicitBoundSystem;
    private VelraTix.Core.Enums.ClinicalSystem? _lastChosenSystem;
    private Int32? _altatecInitialisedCode;
    private readonly HashSet<Int32> _altatecApprovalPushedCodes = new();
    private Int32? _pendingCredentialedAltatecSwitchCdb;
    private Boolean _credentialedAltatecSwitchReconciliationInFlight;
    private Boolean _bridgeEstablished;
    private Boolean _altatecBound;
    private Boolean _systmOneBound;
    private Task<String>? _modernSystmOneDeviceIdLookup;
    /// <summary>
    /// Holds the db id, the owning patient identity, the UTC capture time and a Live flag, and is
    /// replaced or cleared only by the Remember, Retain and Forget methods below.
    /// </summary>
    private AltatecPatientDbIdSnapshot? _altatecPatientDbId;
    private Boolean _contextLookupAttempted;
    private Boolean _contextLookupInFlight;
    private String? _contextLookupFailure;
    private readonly BridgeAnswerLedger _answers = new();
    private readonly AltatecWriteLedger _altatecWrites = new(500);

    // ---- patient presence polling -------------------------------------
    private DispatcherTimer? _patientGraceTimer;
    private Boolean _patientObservedAbsent;
    /// <summary>
    /// Grace window passed to AltatecPatientDbIdRetention.Resolve, which also appears in the
    /// retention log message.
    /// </summary>
    private const Int32 PatientGraceSeconds = 30;
    private DispatcherTimer? _systmOnePatientPollTimer;
    private readonly PatientPollKeys _pollKeys = new();
    private Boolean _systmOnePollInFlight;
    private Int32 _systmOneEmptyPollStreak;
    private const Int32 SystmOnePatientPollSeconds = 3;
    private const Int32 SystmOnePatientCloseStreak = 2;
    private DispatcherTimer? _altatecPatientPollTimer;
    private Boolean _altatecPollInFlight;
    private Int32 _altatecEmptyPollStreak;
    private readonly AltatecSwitchCatchUp _altatecSwitchCatchUp = new();
    private Int32 _altatecQuietPollStreak;

    // ---- workstation-lock state ---------------------------------------
    private volatile Boolean _workstationLocked;
    private Boolean _clinicianAbsentAnswer;
    private PatientApiAnswer _altatecApiAnswer = PatientApiAnswer.NotAsked;
    private PatientApiAnswer _systmOneApiAnswer = PatientApiAnswer.NotAsked;
    private String? _lastStatedPresence;
    private Boolean _lockBannerUp;
    private readonly VelraTix.Altatec.IUserInputClock _inputClock = VelraTix.Altatec.WindowsUserInputClock.Instance;
    private const Int32 AltatecPatientPollSeconds = 3;
    private const Int32 AltatecPatientCloseStreak = 2;

    private String? _lastPushedPatientId;
    private DispatcherTimer? _pushDebounceTimer;
    private AltatecSessionIdentity _altatecSessionIdentity;
    private VelraTix.Core.Enums.ClinicalSystem? _framePatientWithheldFrom;
    internal const Int32 StaleCacheRefillWaitMs = 4000;
    internal const Int32 StaleCacheRefillPollMs = 200;
    private String _lastPushReason = "unspecified";
    private static Int32 _attachmentsSwept;
    private VelraTix.Altatec.AltatecListRecordReader? _altatecListReader;

    // ---- proactive care -----------------------------------------------
    private readonly ProactiveCareProgressReplayStore _proactiveCareProgressReplay = new();
    /// <summary>
    /// Capacity given to the bounded map of proactive-care nudge registrations below.
    /// </summary>
    internal const Int32 ProactiveCareNudgeIdCap = 64;
    private readonly VelraTix.Core.ProactiveCare.BoundedRecentMap<ProactiveCareNudgeRegistration> _proactiveCareNudges =
        new(ProactiveCareNudgeIdCap);
    private readonly Object _proactiveCareGate = new();
    private Boolean _showProactiveCareProgress;

    /// <summary>
    /// Only the first five services are required. The constructor only stores references and
    /// subscribes to nothing, so no event can reach this instance until InitializeAsync runs.
    /// </summary>
    public VelraTixWebViewModel(
        ISessionManager sessionManager,
        IClinicalManager clinicalManager,
        IFatController fatController,
        IS1Client systmOneClient,
        IExternalReferralCoordinator externalReferralCoordinator,
        VelraTix.Altatec.Contracts.IAltatecService? altatecService = null,
        VelraTix.Altatec.Bridge.AltatecDispatchApiDispatcher? altatecDispatcher = null,
        IClinicalObserver? clinicalObserver = null,
        IBridgeFlowLogger? bridgeFlow = null,
        IExternalFormScraper? externalFormScraper = null,
        VelraTix.Services.Interfaces.IS1ClientApiService? s1ClientApiService = null,
        Microsoft.Extensions.Configuration.IConfiguration? configuration = null,
        IDiagnosticSnapshotService? diagnosticSnapshots = null,
        VelraTix.Core.Telemetry.IHostEventReporter? hostEvents = null,
        IAltatecLegacyInitialiser? legacyAltatecInitialiser = null)
    {
        sm   = sessionManager;
        cmgr = clinicalManager;
        fc   = fatController;
        s1   = systmOneClient;
        extRef = externalReferralCoordinator;
        _altatecService = altatecService;
        _altatecDispatcher = altatecDispatcher;
        _clinicalObserver = clinicalObserver;
        _s1ClientApiService = s1ClientApiService;
        _diagnosticSnapshots = diagnosticSnapshots;
        _legacyAltatecInitialiser = legacyAltatecInitialiser;
        _hostEvents = hostEvents ?? VelraTix.Core.Telemetry.NullHostEventReporter.Instance;
        _flow = bridgeFlow ?? new NoOpBridgeFlowLogger();
        _externalFormScraper = externalFormScraper ?? new ExternalFormScraper();
    }

    /// <summary>
    /// Not cached: each read calls the resolver again with the current six inputs, so two reads on
    /// either side of a field change can return different systems.
    /// </summary>
    private ClinicalSystemResolution CurrentSystemResolution
        => ClinicalSystemResolver.Resolve(_altatecBound, _systmOneBound, _explicitBoundSystem, _observerActiveSystem, _configuredDefaultSystem, _lastChosenSystem);

    private VelraTix.Core.Enums.ClinicalSystem ActiveClinicalSystem => CurrentSystemResolution.System;

    /// <summary>
    /// Computed on every read from the held snapshot, the identity of the patient open now, the
    /// current UTC time and the 30-second grace window.
    /// </summary>
    private Int32? AltatecPatientDbIdForCurrentPatient
        => AltatecPatientDbIdRetention.Resolve(_altatecPatientDbId, CurrentPatientIdentity(), DateTime.UtcNow, PatientGraceSeconds);

    private void RememberAltatecPatientDbId(Int32 dbId, String? ownerPatientId)
    {
        // Zero and negative ids are ignored and leave any held snapshot as it is.
        if (dbId <= 0) return;

        // With no owner given, the id is tied to the patient now open.
        // AltatecPatientDbIdForCurrentPatient uses this owner to withhold the id from a different
        // patient.
        var owner = string.IsNullOrWhiteSpace(ownerPatientId) ? CurrentPatientIdentity() : ownerPatientId;
        // The earlier snapshot is kept only to decide whether the change is worth logging.
        var previous = _altatecPatientDbId;
        _altatecPatientDbId = new AltatecPatientDbIdSnapshot(dbId, owner, DateTime.UtcNow, true);
        // With nothing held, previous?.DbId is null, so remembering 42 logs. Remembering 42 again
        // while a live 42 is held refreshes the capture time without a log line.
        if (previous?.DbId != dbId || previous?.Live != true)
        {
            _flow.Log($"[altatec-dbid] holding dbid={dbId} for the open patient (live)", nameof(RememberAltatecPatientDbId));
        }
    }

    /// <summary>
    /// Acts only on a live snapshot. It turns the id into a retained one so that it can still be
    /// used for a short while after the patient closes, instead of being dropped at once.
    /// </summary>
    private void RetainAltatecPatientDbId(String why)
    {
        if (_altatecPatientDbId is not { Live: true } held) return;

        var retained = held;
        retained.Live = false;
        // The capture time is reset here, so the 30-second grace counts from the moment the id
        // stopped being live and not from when it was first seen.
        retained.CapturedAtUtc = DateTime.UtcNow;
        // The changed snapshot is stored back into the field so that later reads see Live false.
        _altatecPatientDbId = retained;
        _flow.Log($"[altatec-dbid] {why} — retaining dbid={held.DbId} for up to {PatientGraceSeconds}s rather than asking the clinician to re-open the patient", nameof(RetainAltatecPatientDbId));
    }

    /// <summary>
    /// Clears the snapshot at once, whether it is live or retained. It does nothing when no id is
    /// held.
    /// </summary>
    private void ForgetAltatecPatientDbId(String why)
    {
        if (_altatecPatientDbId is not { } held) return;

        _altatecPatientDbId = null;
        _flow.Log($"[altatec-dbid] {why} — discarding dbid={held.DbId}", nameof(ForgetAltatecPatientDbId));
    }

    /// <summary>
    /// The machine id fails when it is null, blank, longer than 255 characters, or holds any
    /// whitespace or control character, so "PC 01" is rejected for its space. The session id only
    /// has to be non-blank. On failure the identity is null, so callers must check the result
    /// first.
    /// </summary>
    internal static bool TryBuildWorkstationIdentity(
        String? hostMachineId, String? hostSessionId, DateTime capturedAtUtc,
        out WorkstationIdentityDto identity, out String error)
    {
        identity = null!;
        if (string.IsNullOrWhiteSpace(hostMachineId) || hostMachineId.Length > 255 ||
            hostMachineId.Any(char.IsWhiteSpace) || hostMachineId.Any(char.IsControl))
        {
            error = "The host machine identity is unavailable or invalid.";
            return false;
        }
        if (string.IsNullOrWhiteSpace(hostSessionId))
        {
            error = "The host session identity is unavailable.";
            return false;
        }
        // The capture time is turned to UTC and written in round-trip "O" form; a value with
        // Unspecified kind is treated as local time by ToUniversalTime. The challenge starts as
        // null.
        identity = new WorkstationIdentityDto(hostMachineId, hostSessionId, capturedAtUtc.ToUniversalTime().ToString("O"), null);
        error = String.Empty;
        return true;
    }

    /// <summary>
    /// Runs the same validation as the overload above and returns its error unchanged on failure.
    /// On success it copies the record with the challenge set, which may be null.
    /// </summary>
    internal static bool TryBuildWorkstationIdentity(
        String? hostMachineId, String? hostSessionId, DateTime capturedAtUtc, String? challenge,
        out WorkstationIdentityDto identity, out String error)
    {
        if (!TryBuildWorkstationIdentity(hostMachineId, hostSessionId, capturedAtUtc, out identity, out error))
            return false;

        identity = identity with { Challenge = challenge };
        return true;
    }

    /// <summary>
    /// Succeeds only when root.payload is an object whose challenge property is a JSON string. A
    /// missing payload, a payload of another kind, or a challenge that is JSON null or a number
    /// each give false with a null challenge. TryGetProperty throws when root itself is not an
    /// object.
    /// </summary>
    internal static bool TryReadWorkstationIdentityChallenge(System.Text.Json.JsonElement root, out String? challenge)
    {
        challenge = null;
        if (!root.TryGetProperty("payload", out var payload) ||
            payload.ValueKind != System.Text.Json.JsonValueKind.Object ||
            !payload.TryGetProperty("challenge", out var value) ||
            value.ValueKind != System.Text.Json.JsonValueKind.String)
        {
            return false;
        }
        challenge = value.GetString();
        return true;
    }

    /// <summary>
    /// Ordinal, case-sensitive match, so a publication aimed at "abc" does not match a session
    /// "ABC"; two null ids compare as equal.
    /// </summary>
    internal static bool IsWorkstationIdentityChallengeForSession(
        WorkstationIdentityChallengeRegistry.ChallengePublication publication, String? hostSessionId)
        => string.Equals(publication.TargetHostSessionId, hostSessionId, StringComparison.Ordinal);

    /// <summary>
    /// The order of the steps matters. The dispatcher must be stored before the debounce timer is
    /// built on it, CoreWebView2 must exist before settings and handlers are touched, and
    /// navigation comes last. Any exception is logged and rethrown with its original stack.
    /// </summary>
    public async Task InitializeAsync(WebView2 webView)
    {
        try
        {
            _webView   = webView;
            _dispatcher = webView.Dispatcher;
            _sessionId  = Guid.NewGuid().ToString();

            // Subscribe to workstation-identity challenges before the first load.
            if (!_workstationChallengeSubscribed)
            {
                // Static event, so the handler stays attached beyond any single WebView load.
                WorkstationIdentityChallengeRegistry.Published += OnWorkstationIdentityChallengePublished;
                _workstationChallengeSubscribed = true;
            }
            // Seed the determination with the configured clinical system.
            _configuredDefaultSystem = cmgr.ClinicalSystem;

            _flow.Log($"InitializeAsync entered, sessionId={_sessionId}, instanceKey={sm.InstanceKey ?? "<null>"}, system={ActiveClinicalSystem} (determination={CurrentSystemResolution.WireCode})",
                nameof(InitializeAsync));
            // Debounce window for push coalescing: a rapid burst of changes
            // collapses to ONE push of the final state.

            // Debounce tick: clears the timer, then runs the actual build +
            // PostWebMessageAsString on the same UI thread that scheduled it.
            _pushDebounceTimer = new DispatcherTimer(DispatcherPriority.Normal, _dispatcher)
            {
                Interval = TimeSpan.FromMilliseconds(150)
            };
            // Stopping in the tick makes one start of the timer give one push, run 150 ms later on
            // the dispatcher thread that owns the timer.
            _pushDebounceTimer.Tick += (_, _) =>
            {
                _pushDebounceTimer.Stop();
                ExecutePushCurrentState();
            };

            // Every instance uses the user data folder chosen by WebView2CacheManager, so browser
            // caches persist across runs.
            var environment = await CoreWebView2Environment.CreateAsync(
                userDataFolder: VelraTix.SharedPlatformLibrary.WebView.WebView2CacheManager.UserDataFolder);

            // CoreWebView2 is null until this await completes, so nothing below could run before
            // it.
            await webView.EnsureCoreWebView2Async(environment);

            // After a dashboard version upgrade, remove any stale dashboard
            // bundle from browser caches that survived last session.
            await VelraTix.SharedPlatformLibrary.WebView.WebView2CacheManager
                .InvalidateStaleBundlesOnVersionChangeAsync(
                    webView.CoreWebView2,
                    msg => _flow.Log(msg, nameof(InitializeAsync)));

            // Hides the status bar and developer tools but keeps the default alert, confirm and
            // prompt dialogs.
            webView.CoreWebView2.Settings.IsStatusBarEnabled         = false;
            webView.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = true;
            webView.CoreWebView2.Settings.AreDevToolsEnabled         = false;   // Enable for debugging; disable in prod.

            webView.CoreWebView2.WebMessageReceived   += OnWebMessageReceived;
            webView.CoreWebView2.NavigationCompleted  += OnNavigationCompleted;
            webView.CoreWebView2.NewWindowRequested   += OnNewWindowRequested;
            extRef.Completed     += OnExternalReferralCompleted;
            extRef.Cancelled     += OnExternalReferralCancelled;
            extRef.QuickFillRequested += OnQuickFillRequested;

            s1.TransportLost += OnSystmOneTransportLost;

            // The null-conditional assignment leaves this subscription out when no ALTATEC service
            // was injected.
            _altatecService?.TransportLost += OnAltatecTransportLost;

            // Patient and login changes share one handler, and that handler ignores its arguments
            // and always asks for a debounced push.
            sm.PatientChanged   += OnSessionChanged;
            sm.UserLoginChanged += OnSessionChanged;
            sm.AltatecActivationRequired += OnAltatecActivationRequired;
            _flow.Log("subscribed to SessionManager: PatientChanged, UserLoginChanged, AltatecActivationRequired", nameof(InitializeAsync));

            // Without an observer, no observer-driven patient refresh is wired. The
            // session-manager events above still drive pushes.
            if (_clinicalObserver != null)
            {
                BootstrapFromObserver(_clinicalObserver);
                _flow.Log("Patient observation enabled — ClinicalObserver injected and bootstrapped", nameof(InitializeAsync));
            }
            else
            {
                _flow.Log("Neither ClinicalObserver nor PatientWatcher injected — OCR-triggered patient refresh disabled", nameof(InitializeAsync));
            }

            // Checked after the observer bootstrap, so the flag turns true when any active pid is
            // recorded by then, or when the session manager already has a user or an organisation.
            if (_activePids.Count > 0 || sm.HasUser || sm.HasOrganization)
            {
                _clinicalSystemProcessDetected = true;
                _flow.Log($"bootstrap: clinical system already active (system={ActiveClinicalSystem}, activePids={_activePids.Count}, hasUser={sm.HasUser}, hasOrg={sm.HasOrganization}) → flag=true", nameof(InitializeAsync));
            }

            // The first navigation happens only after every handler is attached, so no message or
            // new-window request from the first page goes unhandled. Any exception in this method
            // is logged and passed on to the caller.
            webView.CoreWebView2.Navigate(GetInitialNavigationUrl());
        }
        catch (Exception ex)
        {
            _flow.Log($"InitializeAsync failed: {ex.GetType().Name}: {ex.Message}", nameof(InitializeAsync));
            throw;
        }
    }

    /// <summary>Reload the host to the initial navigation URL, skipping the
    /// navigation when the WebView is already on that URL.</summary>
    public void NavigateToInitialPage()
    {
        string url;
        try
        {
            // The URL is built on the calling thread and navigation is queued on the dispatcher.
            // The catch only covers building the URL and queuing the work; an exception inside the
            // queued delegate happens later, outside it.
            url = GetInitialNavigationUrl();
            _dispatcher?.InvokeAsync(() =>
            {
                // The core may not exist yet, or may be gone, when the queued work runs.
                if (_webView?.CoreWebView2 == null) return;
                // When either URI fails to parse as absolute, the check is skipped and navigation
                // goes ahead.
                if (Uri.TryCreate(_webView.CoreWebView2.Source, UriKind.Absolute, out var current) &&
                    Uri.TryCreate(url, UriKind.Absolute, out var target) &&
                    IsAlreadyOnUrl(current, target))
                {
                    return;
                }
                _webView.CoreWebView2.Navigate(url);
            });
        }
        catch (Exception)
        {
        }
    }

    /// <summary>Per-segment Uri equality that ignores trailing slashes and the
    /// case of host and path. Used to skip redundant Navigate calls.</summary>
    private static bool IsAlreadyOnUrl(Uri current, Uri target)
    {
        if (current.Scheme != target.Scheme) return false;
        if (!current.Host.Equals(target.Host, StringComparison.OrdinalIgnoreCase)) return false;
        if (current.Port != target.Port) return false;
        var currentPath = current.AbsolutePath.TrimEnd('/');
        var targetPath = target.AbsolutePath.TrimEnd('/');
        if (!currentPath.Equals(targetPath, StringComparison.OrdinalIgnoreCase)) return false;
        if (current.Query != target.Query) return false;
        if (current.Fragment != target.Fragment) return false;
        return true;
    }

    /// <summary>Composes the host boot URL from the configured base URL, the
    /// escaped informational version and the host token of the current
    /// clinical-system determination.</summary>
    private String GetInitialNavigationUrl()
    {
        // The app setting is read only while the cached value is null or empty, and the fixed
        // fallback is used when the setting is absent.
        if (string.IsNullOrEmpty(_baseUrl))
        {
            _baseUrl = System.Configuration.ConfigurationManager.AppSettings["VelraTixWebViewUrl"]
                       ?? "https://dashboard.example";
        }
        var version = VelraTix.Core.Helpers.SystemHelpers.GetInformationalVersion();
        // Percent-escaped for use as a query value, so "1.2.3+abc" becomes "1.2.3%2Babc".
        var encryptedVersion = Uri.EscapeDataString(version);
        var resolution = CurrentSystemResolution;
        // The host token comes from the determination at call time, so the URL changes when the
        // resolved system changes.
        var host = HostBootQuery.HostToken(resolution);
        _flow.Log(
            $"GetInitialNavigationUrl: host={host} (determination={resolution.WireCode}, hasOrganisation={sm.HasOrganization})",
            nameof(GetInitialNavigationUrl));
        return _baseUrl + "/" + HostBootQuery.Build(host, encryptedVersion);

    }

    private void OnNavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs a)
    {
    }

    private void OnNewWindowRequested(object? sender, CoreWebView2NewWindowRequestedEventArgs e)
    {
        // Every request is marked handled, so the WebView never opens a window
        // of its own; only a classified target is handed to the system handler.
        e.Handled = true;

        // Relative, unparsable and non-web targets are logged and dropped.
        if (!TryResolveExternalTarget(e.Uri, out var target))
        {
            _flow.Log($"NewWindowRequested rejected, unsupported target '{e.Uri}'", nameof(OnNewWindowRequested));
            return;
        }

        try
        {
            // UseShellExecute is needed so the URI opens in the user's default browser or mail
            // client. A launch failure is only logged.
            Process.Start(new ProcessStartInfo { FileName = target.ToString(), UseShellExecute = true });
            _flow.Log($"NewWindowRequested handed to default handler: {target}", nameof(OnNewWindowRequested));
        }
        catch (Exception ex)
        {
            _flow.Log($"NewWindowRequested Process.Start failed: {ex.GetType().Name}: {ex.Message}", nameof(OnNewWindowRequested));
        }
    }

    /// <summary>
    /// Classifies a <c>window.open</c> target for hand-off to the system handler.
    /// Only http(s) and mailto leave the app; relative and unrecognised schemes
    /// are declined so nothing is launched from an indeterminate origin. Pure
    /// — extracted from <see cref="OnNewWindowRequested"/> so the security
    /// policy is asserted without an interactive WebView2 host.
    /// </summary>
    internal static bool TryResolveExternalTarget(string? url, out Uri target)
    {
        target = null!;

        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            return false;

        if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeMailto)
            return false;

        target = uri;
        return true;
    }
    /// <summary>
    /// Every patient or login change passes the same "session-changed" reason to PushCurrentState.
    /// </summary>
    private void OnSessionChanged(object? sender, SessionChangeEventArgs a)
    {
        _flow.Log("OnSessionChanged → PushCurrentState (debounced)", nameof(OnSessionChanged));
        PushCurrentState("session-changed");
    }

    /// <summary>
    /// Fired when the host acknowledges an OCR signal.
    /// </summary>
    public event EventHandler<OcrSignalAcknowledgedEventArgs>? OcrSignalAcknowledged;

    /// <summary>Build a single WatcherEventDto with the per-session sequence counter
    /// + a fresh eventId + a stamped ISO-8601 emittedAt. One allowAll flag drives
    /// every allowed action. clinicalSystem comes from the active determination;
    /// patientId / userId / modelDb / ocrConfidence stay null.</summary>
    private WatcherEventDto BuildEvent(
        string reasonCode,
        string mode,
        bool allowAll,
        string headline,
        string? body = null,
        IReadOnlyList<WatcherOptionDto>? options = null,
        IReadOnlyDictionary<string, object>? extras = null,
        WatcherPatientDto? patient = null)
        => new WatcherEventDto(
            EventId: Guid.NewGuid().ToString("N"),
            SequenceNumber: System.Threading.Interlocked.Increment(ref _sequence),
            Timestamp: DateTime.UtcNow.ToString("O"),
            EventType: reasonCode,
            ClinicalSystem: ToReactClinicalSystem(ActiveClinicalSystem) ?? "UNKNOWN",
            PreviousPatientId: null,
            CurrentPatientId: CurrentFramePatient().Patient?.NHSNumber,
            ActiveActionId: null,
            ActionPatientId: null,
            IsActionPatientStillCurrent: null,
            ReasonCode: reasonCode,
            RecommendedMode: mode,
            AllowedActions: new WatcherAllowedActionsDto(
                CanContinueJoyAction: allowAll,
                CanSubmitToJoy: allowAll,
                CanAutomatedWriteback: allowAll,
                CanPasteOnlyWriteback: allowAll),
            Headline: headline,
            Body: body,
            Options: options ??
            [
                new WatcherOptionDto("dismiss", "Dismiss", "dismiss", "ghost"),
            ],
            Extras: extras,
            Patient: patient);

    /// <summary>Consolidated clinical-system + patient pair. The single
    /// place the projection layer decides WHICH clinical system a patient
    /// is mapped against: one clinical-system determination, one patient,
    /// resolved together.</summary>
    private FramePatient.Choice CurrentFramePatient()
        => CurrentFramePatient(CurrentSystemResolution.System);

    /// <summary>Frame-patient projection for an explicitly determined system.</summary>
    private FramePatient.Choice CurrentFramePatient(VelraTix.Core.Enums.ClinicalSystem reported)
        => FramePatient.Resolve(reported, sm.CurrentPatient, sm.PatientFor(reported));
}
