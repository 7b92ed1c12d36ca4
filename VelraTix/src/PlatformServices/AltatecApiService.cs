/*
 * Connects the app to the ALTATEC clinical system and keeps the session manager's organisation,
 * user and patient in step with it. Start runs StartAsync on a background task; StartAsync
 * initialises the COM object and then runs one polling cycle a second while _isRunning is set,
 * until Stop cancels the loop. The Load methods each call InitialiseWithId and then treat a
 * non-empty _sessionId as the sign that ALTATEC is reachable. While offline they skip ALTATEC and
 * restore users and patients from caches keyed by the practice NorriFen.
 * CreateConsultationElements separately turns a consultation into ordered XML consultation
 * elements.
 */
using VelraTix.Core;
using VelraTix.Core.Constants;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Events;
using VelraTix.Core.Extensions;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Providers;
using VelraTix.Core.Enums;
using VelraTix.SessionManager.Interface;
using VelraTix.Services.Interfaces;
using VelraTix.SharedLibrary;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Rollbar.DTOs;
using Exception = System.Exception;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;
using UserControl = System.Windows.Controls.UserControl;
using TaskStatus = System.Threading.Tasks.TaskStatus;
using XMLVallarelMedicalRecord38 = Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;
using VelraTix.ClinicalObserver;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;

namespace VelraTix.PlatformServices
{
    internal partial class AltatecApiService : IApiService
    {
        // Constants for configuration keys
        private const string CLINICAL_SYSTEM_KEY = "ClinicalSystem";
        private const string ORGANISATION_ID_KEY = "OrganisationId";
        private const string SNOMED_KEY = "SNOMED";

        /// <summary>
        /// Date format pattern for ALTATEC integration (Day/Month/Year)
        /// </summary>
        private const string DATEFORMAT_PATTERN = "dd/MM/yyyy";
        /// <summary>
        /// Date-time format pattern for ALTATEC integration (Day/Month/Year Hours:Minutes:Seconds)
        /// </summary>
        private const string DATETIMEFORMAT_PATTERN = "dd/MM/yyyy HH:mm:ss";
        private const string INITIALIZE_WITH_ID_KEY = "ALTATEC.InitializeWithID";
        private const string XML_NAMESPACE_URL = "http://www.altatec.com/emisopen/MedicalRecord";

        // COM call timeout, overridable through the ALTATEC:ComCallTimeoutMs setting
        private const int DefaultComCallTimeoutMs = 30_000;
        /// <summary>
        /// Static readonly, so the setting is read once per process and shared by every instance;
        /// DefaultComCallTimeoutMs (30,000 ms, i.e. 30 seconds) is passed as the fallback value.
        /// </summary>
        private static readonly int ComCallTimeoutMs =
            ConfigMgr.GetAppSettingInt("ALTATEC:ComCallTimeoutMs", DefaultComCallTimeoutMs);

        /// <summary>
        /// COM and XML failures are counted by separate breakers, so trouble on one path does not
        /// open the other. The COM breaker is set to 5 failures and a 2-minute open period.
        /// </summary>
        private readonly CircuitBreaker _comCircuitBreaker =
            new(failureThreshold: 5, openDuration: TimeSpan.FromMinutes(2), name: "ALTATEC_com");

        /// <summary>
        /// The XML breaker is set to 7 failures and a 1-minute open period.
        /// </summary>
        private readonly CircuitBreaker _xmlCircuitBreaker =
            new(failureThreshold: 7, openDuration: TimeSpan.FromMinutes(1), name: "ALTATEC_xml");

        /// <summary>
        /// Stop releases this COM object and sets it to null; the field is not cleared anywhere
        /// else in this code.
        /// </summary>
        private BELNORA.IPatientAccessPrivoFenV4_2 _altatec;
        private string _organisationId = string.Empty;
        private EventHandler? _attachedAltatecProcessExitedHandler;

        /// <summary>
        /// Both settings are read once at construction; the AppSettings indexer gives null for a
        /// missing key.
        /// </summary>
        private readonly string? _supplierId = ConfigurationManager.AppSettings["Altatec.SupplierId"];
        private readonly string? _address = ConfigurationManager.AppSettings["Altatec.Address"];
        /// <summary>
        /// Null or empty means no session, which is what IsInitialised tests. Start and Stop set it
        /// to null, and a change of OrganisationId empties it.
        /// </summary>
        private string? _sessionId;
        /// <summary>
        /// Cleared on Start and again before each new patient's demographics are loaded, so it
        /// never carries over from the previous patient.
        /// </summary>
        private bool _patientHasFileback;
        private bool _noCurrentPatientReported;
        private readonly MidaToService _joy;
        private readonly VelraTix.Core.Interfaces.IConnectivityService _connectivityService;
        private readonly IPatientCacheService _patientCacheService;
        private readonly IUserCacheService _userCacheService;

        /// <summary>
        /// Gates the polling cycles only. While it is false the StartAsync loop keeps ticking each
        /// second but does no work.
        /// </summary>
        private bool _isRunning;

        /// <summary>
        /// Setting a different value drops the session, so IsInitialised becomes false until the
        /// next initialisation. For example, a change from "A" to "B" empties _sessionId, while
        /// setting "A" again leaves the session untouched.
        /// </summary>
        public string OrganisationId
        {
            get => _organisationId;
            set
            {
                if (_organisationId != value)
                {
                    _organisationId = value;
                    // Reset session when organization ID changes
                    _sessionId = string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the organisation id only while a session exists and null otherwise, so callers
        /// cannot read an id left over from an ended session.
        /// </summary>
        public string? SessionOrganisationId
        {
            get { return IsInitialised ? _organisationId : null; }
        }

        public event EventHandler<InstanceChangedEventArgs>? InstanceChanged;
        public event EventHandler? StateChanged;
        public event EventHandler<ServiceStatusEventArgs>? ServiceStateChanged;
        public event EventHandler<SessionChangeEventArgs>? PatientRecordChanged;
        public event EventHandler<ClinicalSystemAutoSwitchRequestedEventArgs>? AutoSwitchRequested;

        private readonly AltatecProcessContinuity _processContinuity;

        private Process? _attachedAltatecProcess;

        public ClinicalSystem ClinicalSystem => ClinicalSystem.ALTATEC;

        /// <summary>
        /// Single test of "initialised" for the whole class; the Load methods check it right after
        /// calling InitialiseWithId.
        /// </summary>
        private bool IsInitialised => !String.IsNullOrEmpty(_sessionId);

        /// <summary>
        /// Only stores dependencies and builds the process-continuity helper. No COM or network
        /// work happens until Start.
        /// </summary>
        public AltatecApiService(
            ILogger<AltatecApiService> logger,
            IEventService eventService,
            VelraTix.ConsultationManager.Interface.IConsultationManager consultationManager,
            VelraTix.SessionManager.Interface.ISessionManager sessionManager,
            MidaToService midaToService,
            VelraTix.Core.Interfaces.IConnectivityService connectivityService,
            IPatientCacheService patientCacheService,
            IUserCacheService userCacheService)
        {
            _joy = midaToService;
            _connectivityService = connectivityService;
            _patientCacheService = patientCacheService;
            _userCacheService = userCacheService;
            _processContinuity = new AltatecProcessContinuity();
            // Starting minimised makes IsActive false from construction, even if _isActive is
            // later set before the window state is known.
            _isMinimized = true;
            _logger = logger;
            this.eventService = eventService;
            this.consultationManager = consultationManager;
            _sessionManager = sessionManager;
        }

        /// <summary>
        /// True only when both conditions hold; an active but minimised ALTATEC reports false.
        /// </summary>
        public bool IsActive { get { return this._isActive && !_isMinimized; } }

        private DateTime _retryTime;
        private DateTime _showConnectionErrorTimeout;
        /// <summary>
        /// Startup auto-switch bookkeeping. Start and Stop reset all three fields so each start is
        /// judged on its own, and the threshold of 10 is compared against the missing-process
        /// count.
        /// </summary>
        private int _startupProcessMissingCount;
        private bool _hasBeenActiveSinceStart;
        private bool _autoSwitchSuggestedThisStart;
        private const int StartupMissingThresholdForAutoSwitch = 10;

        private bool _isActive;
        private bool _isMinimized;

        private readonly ILogger<AltatecApiService> _logger;
        private readonly IEventService eventService;
        private readonly VelraTix.ConsultationManager.Interface.IConsultationManager consultationManager;
        private readonly VelraTix.SessionManager.Interface.ISessionManager _sessionManager;

        /// <summary>
        /// Null means no polling loop exists. Start creates one only in that case, and Stop sets it
        /// back to null.
        /// </summary>
        private Task _mainTask;
        private CancellationTokenSource? _pollingCts;

        // Runtime kill-switch for the ALTATEC fileback write path. Defaults to false (write enabled).
        private static bool _altatecFilebackKillSwitchEnabled = false;

        /// <summary>
        /// Calling Start again while a loop exists does not create a second loop, but it still
        /// resets the session, the fileback flag and the startup counters below.
        /// </summary>
        public void Start()
        {
            if (_mainTask == null)
            {
                // The token source has to be assigned before Task.Run, because StartAsync reads
                // _pollingCts.Token as it begins.
                _pollingCts = new CancellationTokenSource();
                _mainTask = Task.Run(() => StartAsync());
            }

            _patientHasFileback = false;
            _isActive = false;
            _sessionId = null;
            // The loop may already be running by this point; it starts doing cycles on its next
            // one-second tick after _isRunning is set.
            _isRunning = true;
            // Reset startup counters
            _startupProcessMissingCount = 0;
            _hasBeenActiveSinceStart = false;
            _autoSwitchSuggestedThisStart = false;
        }

        /// <summary>
        /// The flags are cleared first, so a polling cycle that runs during teardown sees the
        /// service as stopped. The process is then detached, the session cleared and the COM object
        /// released. Cancelling last ends the loop.
        /// </summary>
        public void Stop()
        {
            _logger?.LogInformation("[AltatecApiService] Stopping service");
            _isRunning = false;
            _isActive = false;
            _sessionId = null;
            _startupProcessMissingCount = 0;
            _hasBeenActiveSinceStart = false;
            _autoSwitchSuggestedThisStart = false;

            // Detach from ALTATEC-owned process to ensure this service does not own/close it.
            DetachAltatecProcess();

            // Clear session state
            _sessionManager.ClearSession();
            // Release COM object
            if (_altatec != null)
            {
                try
                {
                    // _altatec is set to null only after a successful release. If the release
                    // throws, the field keeps its reference and only a warning is logged.
                    Marshal.ReleaseComObject(_altatec);
                    _altatec = null;
                    _logger?.LogInformation("[AltatecApiService] COM object released successfully");
                }
                catch (Exception ex)
                {
                    _logger?.LogWarning("[AltatecApiService:Stop] Error releasing COM object: {Message}", ex.Message);
                }
            }

            // The loop checks cancellation at the top of each pass. Because Task.Delay is not
            // given the token, the loop ends after its current one-second delay finishes.
            _pollingCts?.Cancel();
            // Clearing the task lets the next Start create a new token source and a fresh loop.
            _mainTask = null;
            _logger?.LogInformation("[AltatecApiService] Service stopped successfully");

        }

        /// <summary>
        /// Starts ALTATEC integration
        /// </summary>
        public async Task StartAsync()
        {
            // The token is captured once. When _pollingCts is null, CancellationToken.None is used
            // and nothing in this code can cancel the loop.
            var token = _pollingCts?.Token ?? CancellationToken.None;
            // When COM initialisation fails the method returns at once and no polling runs for
            // this start.
            if (!InitializeComObjectAsync())
            {
                return;
            }
            _logger?.LogInformation("Start polling for `ALTATEC Web Health Care System`");


            // One polling state object lives for the whole loop, so whatever it tracks carries
            // over from one cycle to the next.
            var pollingState = new AltatecPollingState();
            // The loop runs until Stop cancels it; _isRunning is checked once a second.
            while (!token.IsCancellationRequested)
            {
                if (_isRunning)
                {
                    await ProcessPollingCycleAsync(pollingState);
                }

                // Fixed one-second cadence, whether or not a cycle ran.
                await Task.Delay(TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>
        /// Static and free of instance state. Each Process* call appends its section's elements to
        /// the shared list and returns the next sequence number, which the next section continues
        /// from. This keeps numbering continuous across all sections, and the call order fixes the
        /// element order. The plan section's returned number is dropped because nothing follows it.
        /// </summary>
        public static List<XMLVallarelMedicalRecord38.ElementListTypeConsultationElement> CreateConsultationElements(AltatecUser user, DateTime recordDateTime, ConsultationObject consultation)
        {
            var elements = new List<XMLVallarelMedicalRecord38.ElementListTypeConsultationElement>();

            // Create processing context
            var context = new ConsultationProcessingContext(user, recordDateTime);

            // Track sequence numbers for SOAP sections
            short sequenceNumber = 0;

            // === SUBJECTIVE ===
            sequenceNumber = ProcessProblemSection(consultation, elements, context, sequenceNumber);
            sequenceNumber = ProcessHistorySection(consultation, elements, context, sequenceNumber);
            sequenceNumber = ProcessFamilyHistorySection(consultation, elements, context, sequenceNumber);

            // === OBJECTIVE ===
            sequenceNumber = ProcessExaminationSection(consultation, elements, context, sequenceNumber);

            // === ASSESSMENT/EVALUATION ===
            sequenceNumber = ProcessSocialSection(consultation, elements, context, sequenceNumber);
            sequenceNumber = ProcessProcedureSection(consultation, elements, context, sequenceNumber);

            // === PLAN ===
            ProcessPlanSection(consultation, elements, context, sequenceNumber);

            return elements;
        }

        /// <summary>
        /// Any failure ends with the organisation cleared, whether initialisation fails, no data
        /// comes back, or an exception is thrown. An organisation is only written, and the device
        /// id only set, when it differs from the one already in the session.
        /// </summary>
        public async Task LoadOrganizationDetails()
        {
            try
            {
                // InitialiseWithId is expected to set _sessionId; the check below tests exactly
                // that.
                InitialiseWithId();

                if (!IsInitialised)
                {
                    _logger?.LogInformation("[AltatecApiService::LoadOrganizationDetails] Not initialized. Skipping.");
                    await _sessionManager.ClearOrganizationAsync();
                    return;
                }

                var userDataXml = await GetOrganisationData();
                if (userDataXml == null)
                {
                    await _sessionManager.ClearOrganizationAsync();
                    return;
                }

                var organisation = await ParseAndCreateOrganisationAsync(userDataXml);
                // A null parse result or an unchanged organisation leaves the session as it is.
                // Repeated polls of the same practice therefore cause no update and no heartbeat
                // refresh.
                if (organisation != null && _sessionManager.IsOrganizationDifferent(organisation))
                {
                    await _sessionManager.UpdateOrganizationAsync(organisation);
                    // The "_altatec" suffix gives this machine a different device id per clinical
                    // system. The same id is set on the offline path.
                    var deviceId = VelraTix.Core.Helpers.Helpers.GetMachineId() + "_altatec";
                    _sessionManager.UpdateDeviceId(deviceId);
                    _logger?.LogInformation("[AltatecApiService::LoadOrganizationDetails] ALTATEC device ID set: {DeviceId}", deviceId);
                    // The heartbeat context is refreshed only when the running application is this
                    // app's App type; otherwise this step is skipped.
                    if ((System.Windows.Application.Current as App) is { } app1)
                    {
                        app1.TryUpdateHeartbeatContext("AltatecApiService.LoadOrganizationDetails");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and clears the organisation, so a stale practice is not left in
                // the session after an error.
                _logger?.LogError(ex, "[AltatecApiService::LoadOrganizationDetails] Unable to load organisation from ALTATEC. See the {Message} {StackTrace}", ex.Message, ex.StackTrace);
                await _sessionManager.ClearOrganizationAsync();
            }
        }

        /// <summary>
        /// Runs in two modes. Offline, it never contacts ALTATEC and can only add a cached user
        /// when none is signed in. Online, it initialises, fetches and parses the user, and updates
        /// and caches that user only when it differs from the current one.
        /// </summary>
        public async Task LoadUserDetails()
        {
            try
            {
                // Check if we're offline - if so, skip all ALTATEC operations and use cached user
                var isOnline = _connectivityService?.IsOnline ?? true;
                // Offline, a cached user is restored only if no user is already signed in. Without
                // a NorriFen, the first cached ALTATEC user from any practice is used; otherwise the
                // last user accessed for that NorriFen.
                if (!isOnline)
                {
                    _logger?.LogInformation("[AltatecApiService::LoadUserDetails] Offline detected, loading cached user");
                    // When a user is already signed in, the offline branch leaves that user in
                    // place and returns.
                    if (_sessionManager.CurrentUser == null)
                    {
                        var norriFen = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;
                        var cachedUserEntry = string.IsNullOrEmpty(norriFen)
                            ? (await _userCacheService.GetCachedUsersAsync(string.Empty, ClinicalSystem.ALTATEC.ToString())).FirstOrDefault()
                            : await _userCacheService.GetLastAccessedUserAsync(norriFen, ClinicalSystem.ALTATEC.ToString());

                        if (cachedUserEntry != null)
                        {
                            var cachedUser = _userCacheService.ToUser(cachedUserEntry);
                            await _sessionManager.UpdateUserAsync(cachedUser);
                            // The cached organisation is restored together with the user so that
                            // the NorriFen-keyed patient cache lookup works while offline.
                            if (!string.IsNullOrEmpty(cachedUserEntry.OrganizationCode))
                            {
                                // The organisation is rebuilt from the cached user entry. The name
                                // defaults to an empty string when the cache holds none.
                                var cachedOrg = new ClinicalSystemOrganisation
                                {
                                    Code = cachedUserEntry.OrganizationCode,
                                    Name = cachedUserEntry.OrganizationName ?? string.Empty,
                                    NorriFen = cachedUserEntry.NorriFen
                                };
                                await _sessionManager.UpdateOrganizationAsync(cachedOrg);
                                // Uses the same "_altatec" suffix as LoadOrganizationDetails, so
                                // the offline device id matches the online one.
                                var cachedDeviceId = VelraTix.Core.Helpers.Helpers.GetMachineId() + "_altatec";
                                _sessionManager.UpdateDeviceId(cachedDeviceId);
                                if ((System.Windows.Application.Current as App) is { } app2)
                                {
                                    app2.TryUpdateHeartbeatContext("AltatecApiService.LoadUserDetails.CachedOrg");
                                }
                            }
                            _logger?.LogInformation("[AltatecApiService::LoadUserDetails] Restored cached user {UserName} while offline", cachedUser.FullName);
                            return;
                        }

                        _logger?.LogWarning("[AltatecApiService::LoadUserDetails] No cached user available while offline");
                    }
                    // Returns whether or not a cached user was found; offline, the method never
                    // falls through to ALTATEC.
                    return;
                }

                InitialiseWithId();

                if (!IsInitialised)
                {
                    _logger?.LogInformation("[AltatecApiService::LoadUserDetails] Initialization failed");
                    await _sessionManager.ClearUserAsync();
                    return;
                }

                var userData = await GetUserDataFromAltatec();
                if (userData == null)
                {
                    await _sessionManager.ClearUserAsync();
                    return;
                }

                var currentUser = ParseAndCreateUser(userData);
                // Unchanged users are neither written nor re-cached, so a poll that sees the same
                // user does nothing.
                if (currentUser != null && _sessionManager.IsUserDifferent(currentUser))
                {
                    await _sessionManager.UpdateUserAsync(currentUser);
                    
                    // Cache user for offline login support
                    try
                    {
                        var organizationCode = _sessionManager.CurrentOrganization?.Code ?? string.Empty;
                        // The user is cached only when an organisation code is known, because the
                        // NorriFen lookup needs it. A caching error is logged and the load carries
                        // on.
                        if (!string.IsNullOrEmpty(organizationCode))
                        {
                            var norriFen = await _joy.GetNorriFenWithCache(ClinicalSystem.ALTATEC, organizationCode);
                            // A null NorriFen is stored as an empty string.
                            await _userCacheService.CacheUserAsync(currentUser, norriFen ?? string.Empty, ClinicalSystem.ALTATEC.ToString(), _sessionManager.CurrentOrganization);
                        }
                    }
                    catch (Exception cacheEx)
                    {
                        _logger?.LogWarning(cacheEx, "[AltatecApiService::LoadUserDetails] Failed to cache user, but continuing");
                        // Don't fail user loading if caching fails
                    }
                }
            }
            catch (Exception ex)
            {
                // The fallback here restores only the user and not the cached organisation, unlike
                // the offline branch above. Online, an error clears the user.
                _logger?.LogError(ex, "[AltatecApiService::LoadUserDetails] Unable to load user details. See {Message} {StackTrace} for more detail", ex.Message, ex.StackTrace);
                
                // Fallback: If error occurs and we're offline, try to load cached user
                var isOnline = _connectivityService?.IsOnline ?? true;
                if (!isOnline)
                {
                    if (_sessionManager.CurrentUser == null)
                    {
                        try
                        {
                            var norriFen = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;
                            var cachedUser = string.IsNullOrEmpty(norriFen)
                                ? (await _userCacheService.GetCachedUsersAsync(string.Empty, ClinicalSystem.ALTATEC.ToString())).FirstOrDefault()
                                : await _userCacheService.GetLastAccessedUserAsync(norriFen, ClinicalSystem.ALTATEC.ToString());

                            if (cachedUser != null)
                            {
                                var user = _userCacheService.ToUser(cachedUser);
                                await _sessionManager.UpdateUserAsync(user);
                                _logger?.LogInformation("[AltatecApiService::LoadUserDetails] Restored cached user {UserName} as fallback", user.FullName);
                            }
                        }
                        catch (Exception cacheEx)
                        {
                            _logger?.LogError(cacheEx, "[AltatecApiService::LoadUserDetails] Failed to load cached user fallback");
                        }
                    }
                }
                else
                {
                    await _sessionManager.ClearUserAsync();
                }
            }
        }

        /// <summary>
        /// Loads the ALTATEC patient in stages and checks at each await that ALTATEC is still on
        /// the same patient, session and organisation. A stale result is discarded instead of
        /// shown. Offline, only the last cached patient for the NorriFen is shown. forceLoad skips
        /// both "same patient" early exits.
        /// </summary>
        public async Task LoadPatientDetails(bool forceLoad = false)
        {
            try
            {
                // Check if we're offline - if so, skip ALTATEC initialization and use cached patient
                var isOnline = _connectivityService?.IsOnline ?? true;
                // Use NorriFen as the cache identifier: stable across org code changes and uniquely identifies our practice.
                var norriFen = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;

                // Offline, the clinical system is not contacted at all. The last patient cached
                // under this practice's NorriFen is shown, and without a NorriFen or a cache entry the
                // patient is cleared.
                if (!isOnline)
                {
                    // Without a NorriFen, or with no cache entry for it, this falls through to
                    // ClearPatientAsync below.
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Offline detected, skipping ALTATEC initialization and loading from cache");
                    if (!string.IsNullOrEmpty(norriFen))
                    {
                        var cachedEntry = await _patientCacheService.GetLastAccessedPatientAsync(norriFen, "ALTATEC");
                        if (cachedEntry != null)
                        {
                            var patient = _patientCacheService.DeserializePatient(cachedEntry);
                            await _sessionManager.UpdatePatientAsync(patient, false);
                            _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} while offline", patient.NHSNumber);
                            return;
                        }

                        _logger?.LogWarning("[AltatecApiService::LoadPatientDetails] No cached patient available while offline");
                    }
                    await _sessionManager.ClearPatientAsync();
                    return;
                }

                InitialiseWithId();

                if (!IsInitialised)
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Initialization failed");
                    await _sessionManager.ClearPatientAsync();
                    return;
                }

                // The session and organisation are captured before any await.
                // IsLiveAltatecPatientCurrentAsync compares against these, so a re-initialisation
                // or an organisation change during the load marks the load as stale.
                var capturedSessionId = _sessionId;
                var capturedOrganisationId = OrganisationId;

                // A result of -1 means ALTATEC has no patient open, and the displayed patient is
                // cleared.
                var patientId = await GetCurrentPatientId();
                if (patientId == -1)
                {
                    await _sessionManager.ClearPatientAsync();
                    return;
                }

                // Return early when the open record is already the displayed ALTATEC patient with the
                // same database id, which avoids a demographics round trip on every poll.
                // forceLoad bypasses this.
                if (_sessionManager.HasPatient && !forceLoad && _sessionManager.CurrentPatient is ALTATECPatient altatecCurrent && altatecCurrent.DBId == patientId)
                {
                    return;
                }

                // Reset fileback flag for new patient load
                _patientHasFileback = false;

                // A null or empty demographics result clears the patient rather than leaving the
                // previous one on screen.
                var patientInformationString = await GetPatientDemographics(patientId.Value);
                if (string.IsNullOrEmpty(patientInformationString))
                {
                    await _sessionManager.ClearPatientAsync();
                    return;
                }

                var newPatient = ParseAndCreatePatient(patientInformationString);
                // Each load of a new patient carries its own trace, which the checks below compare.
                if (newPatient != null) newPatient.ProactiveCareLoad ??= VelraTix.Core.ProactiveCare.PatientLoadTrace.Begin("altatec");

                // Context guard: ALTATEC may have switched patient during the demographics call above.
                if (!await IsLiveAltatecPatientCurrentAsync(patientId.Value, capturedSessionId, capturedOrganisationId))
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] ALTATEC patient context changed during demographics retrieval; discarding stale load");
                    return;
                }

                // Cache patient for offline use if we have NHS number and NorriFen
                if (newPatient != null && !string.IsNullOrEmpty(norriFen) && !string.IsNullOrEmpty(newPatient.NHSNumber))
                {
                    try
                    {
                        // Caching happens before the IsPatientDifferent check, so a patient that
                        // reaches this point is re-cached even when it is already displayed. The
                        // offline branches read entries back through DeserializePatient.
                        var patientData = JsonConvert.SerializeObject(newPatient);
                        await _patientCacheService.CachePatientAsync(newPatient, patientData, norriFen ?? string.Empty, "ALTATEC");
                        _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Cached patient {NhsNumber} for offline use", newPatient.NHSNumber);
                    }
                    catch (Exception cacheEx)
                    {
                        _logger?.LogWarning(cacheEx, "[AltatecApiService::LoadPatientDetails] Failed to cache patient, but continuing");
                        // Don't fail patient loading if caching fails
                    }
                }

                // A demographics string that does not parse clears the patient, with no caching
                // done.
                if (newPatient == null)
                {
                    await _sessionManager.ClearPatientAsync();
                    return;
                }

                // Skip UI update and clinical event loading when the loaded patient matches the
                // already-displayed patient.
                if (!forceLoad && !_sessionManager.IsPatientDifferent(newPatient))
                {
                    return;
                }

                // The patient is shown before enrichment. The clinical record is published later,
                // and only if the context still matches.
                await _sessionManager.UpdatePatientAsync(newPatient, false);

                // Load clinical record (notes and events) for the patient
                var capturedLoad = newPatient.ProactiveCareLoad;
                if (!ClinicalRecordLoadAccounting.IsCurrent(_sessionManager, newPatient, capturedLoad))
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Patient context changed before clinical enrichment; discarding stale load");
                    return;
                }

                // The delegate repeats the full live-context check, so LoadAdditionalPatientData
                // can consult it while loading. The returned flag only decides which message is
                // logged below.
                var clinicalRecordLoaded = await LoadAdditionalPatientData(
                    patientId.Value,
                    newPatient,
                    () => IsLiveAltatecPatientCurrentAsync(patientId.Value, capturedSessionId, capturedOrganisationId, newPatient, capturedLoad));
                // A final check after enrichment. If ALTATEC moved on, the load is recorded as
                // ended with ContextChanged and nothing is published.
                if (!await IsLiveAltatecPatientCurrentAsync(patientId.Value, capturedSessionId, capturedOrganisationId, newPatient, capturedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(newPatient, ClinicalRecordLoadTerminalReason.ContextChanged);
                    return;
                }

                // Publishing happens only if the session still holds this patient and this trace.
                // A false result means a newer load has taken over.
                if (!ClinicalRecordLoadAccounting.TryPublishCurrent(_sessionManager, newPatient, capturedLoad, true))
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Patient context changed while clinical enrichment was in flight; discarding stale load");
                    return;
                }

                // Both branches have already published; this choice only changes the log message.
                if (clinicalRecordLoaded)
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Clinical record published for NHS={NHS}, Count={Count}",
                        newPatient.NHSNumber, newPatient.ClinicalEvents.Count);
                }
                else
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Clinical events not loaded for NHS={NHS} — skipping notification",
                        newPatient.NHSNumber);
                }
            }
            catch (Exception ex)
            {
                // The fallback needs both offline status and a NorriFen. In every other case,
                // including an online error raised after the patient was shown, the displayed
                // patient is cleared.
                _logger?.LogError(ex, "[AltatecApiService::LoadPatientDetails] Unable to load patient detail. See {Message} {StackTrace} for more detail", ex.Message, ex.StackTrace);

                // Fallback: If error occurs and we're offline, try to load cached patient
                var isOnline = _connectivityService?.IsOnline ?? true;
                var norriFen = _sessionManager.CurrentOrganization?.NorriFen ?? string.Empty;
                if (!isOnline && !string.IsNullOrEmpty(norriFen))
                {
                    _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Error occurred while offline, attempting cached patient fallback");
                    try
                    {
                        var cachedEntry = await _patientCacheService.GetLastAccessedPatientAsync(norriFen, "ALTATEC");
                        if (cachedEntry != null)
                        {
                            var patient = _patientCacheService.DeserializePatient(cachedEntry);
                            await _sessionManager.UpdatePatientAsync(patient, false);
                            _logger?.LogInformation("[AltatecApiService::LoadPatientDetails] Loaded cached patient {NhsNumber} as fallback", patient.NHSNumber);
                            return;
                        }
                    }
                    catch (Exception cacheEx)
                    {
                        _logger?.LogError(cacheEx, "[AltatecApiService::LoadPatientDetails] Failed to load cached patient fallback");
                    }
                }

                // Reached online, when offline without a NorriFen, when no cache entry exists, or
                // when the cache fallback itself fails.
                await _sessionManager.ClearPatientAsync();
            }
        }
    }
}
