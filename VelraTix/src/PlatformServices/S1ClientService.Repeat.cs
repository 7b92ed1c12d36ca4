/*
 * Watches for a running SystmOne desktop client by polling Java process window titles once a
 * second. While it runs, it keeps the session manager's organisation, user and selected patient in
 * step with data read through the SystmOne API service. A background loop started by Start drives
 * activation, deactivation and timed refreshes, and window activation, recent-change checks and
 * retries all feed the same patient load path. Patient loads are serialised by a one-slot
 * semaphore and change the session only through conditional updates keyed by the observed patient
 * and its load trace, so a load that finds the selection changed backs off and marks its trace
 * cancelled. Failed clinical loads trigger forced reloads limited by a per-patient retry budget,
 * and FileBack turns a request into a patient-record update sent with the device ID the loop
 * obtained.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Linq;
using System.Diagnostics;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Enums;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using System.Xml;
using System.Text.Json;
using VelraTix.SystmOne.Interfaces;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Telemetry;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Polling-based service for SystmOne integration
    /// </summary>
    partial class S1ClientService : IModernApiService
    {
        /// <summary>
        /// Time of the last activation-triggered patient check; starting at DateTime.MinValue means
        /// the first non-forced check is never throttled.
        /// </summary>
        private DateTime _lastPatientRecordCheck = DateTime.MinValue;
        /// <summary>
        /// Bumped by each StartAsync run, and a loop keeps going only while its captured value
        /// still matches. A newer loop therefore retires an older one, even though both see
        /// _isRunning as true.
        /// </summary>
        private int _loopGeneration;
        /// <summary>
        /// One-slot gate so only one LoadPatientDetail run at a time reads demographics and swaps
        /// the session patient; retries, timed refreshes and activation checks queue behind it.
        /// </summary>
        private readonly SemaphoreSlim _patientLoadGate = new(1, 1);
        /// <summary>
        /// Per-patient allowance for automatic clinical reloads, keyed by
        /// S1ClinicalLoadGuard.RetryKey. ScheduleBoundedClinicalRetry consumes from it, while
        /// successful loads, new patients and non-automatic forced reloads reset it.
        /// </summary>
        private readonly S1ClinicalRetryBudget _clinicalRetryBudget = new();
        private readonly IHostEventReporter _hostEvents;

        public S1ClientService(
            ILogger<S1ClientService> logger,
            IS1Client s1Client,
            IS1ClientApiService s1ClientApiService,
            ISessionManager sessionManager,
            IPatientCacheService patientCacheService,
            MidaToService midaToService,
            IServiceScopeFactory scopeFactory,
            IHostEventReporter? hostEvents = null)
        {
            // The host event reporter is the only optional dependency; without one a shared null
            // reporter is used, so Report calls need no null checks. Every other dependency throws
            // ArgumentNullException when missing.
            _hostEvents = hostEvents ?? NullHostEventReporter.Instance;
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _s1Client = s1Client ?? throw new ArgumentNullException(nameof(s1Client));
            _s1ClientApiService = s1ClientApiService ?? throw new ArgumentNullException(nameof(s1ClientApiService));
            _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
            _patientCacheService = patientCacheService ?? throw new ArgumentNullException(nameof(patientCacheService));
            _midaToService = midaToService ?? throw new ArgumentNullException(nameof(midaToService));
            _scopeFactory = scopeFactory ?? throw new ArgumentNullException(nameof(scopeFactory));

            // Read API key from configuration
            _currentApiKey = System.Configuration.ConfigurationManager.AppSettings["SystmOne.ApiKey"];

            // A missing key only logs and construction still succeeds. LoadClinicalEventsAsync
            // checks the cached key itself, and FileBack re-reads configuration on each call.
            if (string.IsNullOrWhiteSpace(_currentApiKey))
            {
                _logger.LogError("[S1ClientService] SystmOne.ApiKey not found in App.config");
            }
        }

        // IModernApiService properties
        public ClinicalSystem ClinicalSystem => ClinicalSystem.SystmOne;
        /// <summary>
        /// Always empty here; the organisation read from SystmOne goes to the session manager
        /// through LoadLoginDetails instead.
        /// </summary>
        public string OrganisationId => "";

        // IApiService methods (minimal implementation)
        #region IApiService implementation
        public event EventHandler? StateChanged;
        public event EventHandler<InstanceChangedEventArgs>? InstanceChanged;
        public event EventHandler<ServiceStatusEventArgs>? ServiceStateChanged;

        /// <summary>
        /// Runs the polling loop on the thread pool; a second call is ignored while _mainTask is
        /// set. Stop clears _mainTask, so Start can run again, and the generation counter then
        /// makes any older loop exit.
        /// </summary>
        public void Start()
        {
            if (_mainTask != null)
                return;

            _logger.LogInformation("[S1ClientService:Start] Starting service with new VelraTix.SystmOne library");
            _mainTask = Task.Run(StartAsync);
        }

        /// <summary>
        /// Does not wait for the loop. It clears the running flag, which the loop sees at its next
        /// condition check after its current iteration and delay, and it clears the session
        /// straight away.
        /// </summary>
        public void Stop()
        {
            _logger.LogInformation("[S1ClientService:Stop] Stopping service");
            _isRunning = false;
            IsActive = false;
            _sessionManager.ClearSession();
            _mainTask = null;
            _logger.LogInformation("[S1ClientService:Stop] Service stopped successfully");
        }
        #endregion
        
        // New SDK methods
        public async Task<bool> FileBack(FilebackRequest request)
        {
            // Checked before anything else, so while the switch is on no record is built and no
            // API call is made.
            if (_s1ClientFilebackKillSwitchEnabled)
            {
                _logger.LogWarning("[S1ClientService:FileBack] => Kill switch enabled - FileBack blocked");
                return false;
            }

            try
            {
                // The device ID is set by the polling loop, so until SystmOne has been seen and an
                // ID obtained, every fileback returns false.
                if (string.IsNullOrEmpty(_currentDeviceId))
                {
                    _logger.LogWarning("[S1ClientService:FileBack] No device ID available");
                    return false;
                }

                UpdatePatientRecord patientRecord;

                switch (request.Type)
                {
                    case FilebackType.Task:
                        // Task filebacks target the session's current patient; with no patient
                        // selected, NHSNumber is null and is passed on as null.
                        patientRecord = new UpdatePatientRecord
                        {
                            NHSNumber = _sessionManager.CurrentPatient?.NHSNumber,
                            Title = request.Title,
                            Message = request.Message,
                            Date = request.RequestedDateTime,
                            SnomedCodes = request.SnomedCodes,
                            LeaveRecordOpen = true
                        };
                        break;

                    case FilebackType.Consultation:
                        patientRecord = CreateConsultationPatientRecord(request.RequestedDateTime, request.ConsultationObject);
                        break;

                    // Health checks are recognised but refused, like unknown types, with a false
                    // result rather than an exception.
                    case FilebackType.Healthcheck:
                        _logger.LogWarning("[S1ClientService:FileBack] HealthCheck fileback not supported");
                        return false;

                    default:
                        _logger.LogWarning("[S1ClientService:FileBack] Unknown fileback type: {Type}", request.Type);
                        return false;
                }

                // Get API configuration
                var apiKey = System.Configuration.ConfigurationManager.AppSettings["SystmOne.ApiKey"];
                // Re-read from app settings on each call rather than taken from _currentApiKey; a
                // missing or empty key ends the call with false before any request is sent.
                if (string.IsNullOrEmpty(apiKey))
                {
                    _logger.LogError("[S1ClientService:FileBack] SystmOne API key not configured");
                    return false;
                }

                // Call the API to update patient record
                var success = await _s1ClientApiService.UpdatePatientRecordAsync(apiKey, _currentDeviceId, patientRecord);

                // Returns the API service's own flag. Any exception while building or sending the
                // record is logged and also yields false, so callers only see true or false.
                return success;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientService:FileBack] Exception during fileback");
                return false;
            }
        }


        // Kill switch property for testing/development
        public void ToggleFilebackKillSwitch(bool enabled)
        {
            // Takes effect on the next FileBack call; a call already past the check is not
            // stopped.
            _s1ClientFilebackKillSwitchEnabled = enabled;
        }

        public bool IsFilebackKillSwitchEnabled => _s1ClientFilebackKillSwitchEnabled;


        /// <summary>
        /// Builds a consultation record with one message line per item whose key is not Default.
        /// Each line starts with the first letter of the key's enum name; for example, a key whose
        /// name starts with H and whose message is "cough" adds "H: cough \n". No Title is set.
        /// </summary>
        private UpdatePatientRecord CreateConsultationPatientRecord(DateTime recordDateTime, ConsultationObject consultation)
        {
            var sb = new System.Text.StringBuilder();
            var snomedCodes = new List<SnomedCode>();

            // Build consultation message from items
            foreach (var item in consultation.ConsultationItems)
            {
                if (item.Key != Core.Enums.ConsultationHeaders.Default)
                {
                    sb.Append($"{item.Key.ToString().Substring(0, 1)}: {item.Value.Message} \n");
                }

                // Codes are collected from every item, so a Default item adds codes but no text.
                snomedCodes.AddRange(item.Value.Codes);
            }

            return new UpdatePatientRecord
            {
                NHSNumber = _sessionManager.CurrentPatient?.NHSNumber,
                Message = sb.ToString(),
                Date = recordDateTime,
                SnomedCodes = snomedCodes,
                LeaveRecordOpen = true
            };
        }

        /// <summary>
        /// Runs the once-a-second state machine: inactive to active when a SystmOne window appears,
        /// active to inactive when it disappears, and timed refreshes while it stays active. An
        /// exception in one iteration is reported and logged, and the loop carries on after the
        /// usual delay.
        /// </summary>
        private async Task StartAsync()
        {
            _logger.LogInformation("[S1ClientService:StartAsync] Starting polling loop");

            // Create stopwatches for API call throttling
            Stopwatch loginStopWatch = new Stopwatch();
            Stopwatch patientStopWatch = new Stopwatch();

            _isRunning = true;
            var generation = Interlocked.Increment(ref _loopGeneration);

            while (_isRunning && generation == Volatile.Read(ref _loopGeneration))
            {
                try
                {
                    // Check if SystmOne is running
                    bool isS1Running = IsSystmOneProcessRunning();

                    // Activation path. IsActive is set only once a device ID is in hand, so a
                    // failed device ID request leaves the service inactive and the next iteration
                    // repeats the whole path, including the reachability report and the claim.
                    if (isS1Running && !IsActive)
                    {
                        // SystmOne just started
                        _logger.LogInformation("[S1ClientService:StartAsync] SystmOne detected, initializing connection");
                        _hostEvents.Report("clinical.reachability", "ok", "S1_PROCESS_STARTED", clinicalSystem: ClinicalSystem.SystmOne);
                        // A short-lived scope supplies the clinical manager for the claim and is
                        // disposed right after. The result of TryClaim is not checked, so
                        // activation continues either way.
                        using (var scope = _scopeFactory.CreateScope())
                        {
                            ClinicalSystemArbiter.TryClaim(
                                scope.ServiceProvider.GetRequiredService<VelraTix.SessionManager.Interface.IClinicalManager>(),
                                ClinicalSystem.SystmOne, _logger);
                        }

                        // Try to get or request device ID
                        if (string.IsNullOrWhiteSpace(_currentDeviceId))
                        {
                            // Requested only while no ID is held; nothing in this loop clears
                            // _currentDeviceId, so later reactivations skip this block.
                            _currentDeviceId = await _s1ClientApiService.GetOrRequestDeviceIdAsync(_currentApiKey, force: false);

                            if (string.IsNullOrWhiteSpace(_currentDeviceId))
                            {
                                _hostEvents.Report("clinical.bind", "unavailable", "S1_DEVICE_ID_UNAVAILABLE", clinicalSystem: ClinicalSystem.SystmOne);
                                _logger.LogWarning("[S1ClientService:StartAsync] Failed to obtain device ID, will retry");
                                // continue skips the one-second delay at the bottom, so device ID
                                // attempts are spaced about five seconds apart.
                                await Task.Delay(5000);
                                continue;
                            }

                            _logger.LogInformation("[S1ClientService:StartAsync] Device ID obtained: {DeviceId}", _currentDeviceId);
                            
                            // Update session manager with the device ID for API calls
                            _sessionManager.UpdateDeviceId(_currentDeviceId);
                        }

                        // StateChanged fires before login and patient data are loaded, so
                        // listeners may briefly see an active service with an empty session.
                        IsActive = true;
                        StateChanged?.Invoke(this, EventArgs.Empty);

                        // Load initial data
                        await LoadLoginDetails();
                        // Each stopwatch restarts after its load finishes, so refresh intervals
                        // are measured from the end of the last load.
                        loginStopWatch.Restart();

                        await LoadPatientDetails();
                        patientStopWatch.Restart();
                    }
                    else if (!isS1Running && IsActive)
                    {
                        // SystmOne just closed
                        _logger.LogInformation("[S1ClientService:StartAsync] SystmOne stopped");
                        // Deactivation stops both stopwatches without resetting them; the
                        // activation path restarts them, so stale elapsed time never triggers an
                        // immediate refresh.
                        _hostEvents.Report("clinical.reachability", "unavailable", "S1_PROCESS_STOPPED", clinicalSystem: ClinicalSystem.SystmOne);
                        loginStopWatch.Stop();
                        patientStopWatch.Stop();

                        IsActive = false;
                        _sessionManager.ClearSession();
                        StateChanged?.Invoke(this, EventArgs.Empty);
                    }
                    else if (isS1Running && IsActive)
                    {
                        // SystmOne is running and we're still active
                        // Refresh login details every 5 minutes
                        if (loginStopWatch.ElapsedMilliseconds > 300000)
                        {
                            // Polls run about once a second, so this fires on the first poll after
                            // 300000 ms (five minutes) since the last login load; the patient
                            // check below uses 600000 ms (ten minutes) the same way.
                            await LoadLoginDetails();
                            loginStopWatch.Restart();
                        }

                        // Refresh patient details every 10 minutes
                        if (patientStopWatch.ElapsedMilliseconds > 600000)
                        {
                            // Timed patient refreshes are forced, so they bypass the API service's
                            // patient record cache and reload clinical events even for an
                            // unchanged, completed patient.
                            await LoadPatientDetails(forceLoad: true);
                            patientStopWatch.Restart();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing iteration is reported as a host fault but does not end the loop;
                    // polling resumes after the delay.
                    _hostEvents.Report("host.fault", "host_error", "S1_POLL_LOOP_ERROR", clinicalSystem: ClinicalSystem.SystmOne);
                    _logger.LogError(ex, "[S1ClientService:StartAsync] Error in polling loop");
                }

                // Poll every second
                await Task.Delay(1000);
            }
        }

        /// <summary>
        /// Counts a failure as a retrieval timeout when the exception or its direct inner exception
        /// is a TimeoutException or OperationCanceledException; TaskCanceledException counts
        /// because it derives from the latter. Anything else is a host fault with the caller's
        /// reason code, and only one level of inner exception is checked.
        /// </summary>
        private void ReportSystmOneRetrievalFault(Exception ex, string reason)
        {
            var timeout = ex is TimeoutException or OperationCanceledException
                || ex.InnerException is TimeoutException or OperationCanceledException;
            _hostEvents.Report(
                timeout ? "clinical.retrieval" : "host.fault",
                timeout ? "timeout" : "host_error",
                timeout ? "S1_REQUEST_TIMEOUT" : reason,
                clinicalSystem: ClinicalSystem.SystmOne);
        }

        private bool IsSystmOneProcessRunning()
        {
            try
            {
                // SystmOne is detected by a java or javaw process whose main window title contains
                // "SystmOne", ignoring case. The list is materialised so every process object can
                // be disposed afterwards, including those Any never reached.
                var processes = Process.GetProcessesByName("javaw")
                    .Concat(Process.GetProcessesByName("java")).ToArray();
                var javaProcesses = processes
                    .Any(p =>
                    {
                        // Reading MainWindowTitle can throw, for example when a process exits
                        // between enumeration and the read; such a process just counts as not
                        // matching.
                        try
                        {
                            return !string.IsNullOrEmpty(p.MainWindowTitle) &&
                                   p.MainWindowTitle.Contains("SystmOne", StringComparison.OrdinalIgnoreCase);
                        }
                        catch
                        {
                            return false;
                        }
                    });

                foreach (var process in processes)
                    process.Dispose();
                return javaProcesses;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientService:IsSystmOneProcessRunning] Error checking for SystmOne process");
                // Any enumeration failure counts as not running. If the service was active, the
                // loop then deactivates it and clears the session.
                return false;
            }
        }

        /// <summary>
        /// Copies organisation and user from SystmOne metadata into the session manager, touching
        /// each only when its identity changes; with no device ID it does nothing. Failures are
        /// reported and swallowed, so the polling loop still restarts its stopwatch.
        /// </summary>
        private async Task LoadLoginDetails()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_currentDeviceId))
                {
                    _logger.LogWarning("[S1ClientService:LoadLoginDetails] No device ID available");
                    return;
                }

                _logger.LogDebug("[S1ClientService:LoadLoginDetails] Loading org and user metadata");

                var metadata = await _s1ClientApiService.GetOrgAndUserMetadataAsync(_currentApiKey, _currentDeviceId);

                // A null result is reported as unavailable and leaves the existing organisation
                // and user in place.
                if (metadata == null)
                {
                    _hostEvents.Report(
                        "clinical.retrieval",
                        "unavailable",
                        "S1_LOGIN_DETAILS_FAILED",
                        clinicalSystem: ClinicalSystem.SystmOne);
                    _logger.LogWarning("[S1ClientService:LoadLoginDetails] Failed to load metadata");
                    return;
                }

                // Update organization if available
                if (metadata.Organization != null)
                {
                    var orgCode = metadata.Organization.Code;
                    var orgName = metadata.Organization.Name;

                    var currentOrg = _sessionManager.CurrentOrganization;
                    // With no current organisation, currentOrg?.Code is null, so any non-null code
                    // counts as a change.
                    var codeChanged = orgCode != currentOrg?.Code;

                    // Look up NorriFen by ODS/EP code (cached)
                    var norriFen = await _midaToService.GetNorriFenWithCache(ClinicalSystem.SystmOne, orgCode);

                    // An empty NorriFen never counts as a change by itself, so an empty lookup
                    // cannot replace a known value unless the code also changed. When the code
                    // does change, the organisation is stored with whatever value came back, empty
                    // included.
                    var norriFenChanged = !string.IsNullOrEmpty(norriFen) && norriFen != currentOrg?.NorriFen;

                    if (codeChanged || norriFenChanged)
                    {
                        var organization = new ClinicalSystemOrganisation
                        {
                            Code = orgCode,
                            Name = orgName,
                            NorriFen = norriFen
                        };

                        _sessionManager.UpdateOrganization(organization);
                        _logger.LogInformation("[S1ClientService:LoadLoginDetails] Organization loaded: {OrgName} ({OrgCode})", orgName, orgCode);
                    }
                }

                // Update user if available
                if (metadata.User != null)
                {
                    var userName = metadata.User.UserName;

                    // Users are matched only on user name against the session user's Identifier,
                    // so other fields changing under the same name do not trigger an update.
                    // Missing name and contact fields become empty strings.
                    if (userName != _sessionManager.CurrentUser?.Identifier)
                    {
                        var user = new VelraTix.Core.Models.User
                        {
                            Identifier = userName,
                            FirstName = metadata.User.FirstName ?? "",
                            LastName = metadata.User.LastName ?? "",
                            Email = metadata.User.Email ?? "",
                            JobRole = metadata.User.JobRole ?? "",
                            Title = metadata.User.Title ?? ""
                        };

                        _sessionManager.UpdateUser(user);
                        _logger.LogInformation("[S1ClientService:LoadLoginDetails] User loaded: {UserName}", user.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                ReportSystmOneRetrievalFault(ex, "S1_LOGIN_DETAILS_FAILED");
                _logger.LogError(ex, "[S1ClientService:LoadLoginDetails] Error loading login details");
            }
        }

        /// <summary>
        /// Reconciles the patient selected in SystmOne with the session and then loads clinical
        /// events. It clears the session patient when none is selected, reopens the clinical load
        /// when the same patient is shown, or swaps in a newly mapped patient. forceLoad bypasses
        /// the API service's patient record cache and the skip for completed loads, and
        /// automaticRetry marks a retry so the retry budget is not reset.
        /// </summary>
        private async Task LoadPatientDetail(
            bool forceLoad = false,
            bool automaticRetry = false,
            [System.Runtime.CompilerServices.CallerMemberName] string member = "",
            [System.Runtime.CompilerServices.CallerFilePath] string file = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            // Acquired outside the try so the finally releases only after a successful wait. A
            // retry scheduled from inside a load waits here until that load finishes.
            await _patientLoadGate.WaitAsync();
            try
            {
                Interlocked.Increment(ref _loadPatientDetailsCalls);
                try
                {
                    if (string.IsNullOrWhiteSpace(_currentDeviceId))
                    {
                        _logger.LogWarning("[S1ClientService:LoadPatientDetails] No device ID available");
                        return;
                    }

                    _logger.LogDebug("[S1ClientService:LoadPatientDetails] Loading patient demographics");

                    // The invalidation reason tells automatic retries apart from explicit
                    // refreshes.
                    if (forceLoad)
                    {
                        _s1ClientApiService.InvalidatePatientRecordCache(
                            automaticRetry ? "clinical-record-retry" : "explicit-patient-refresh");
                    }

                    // Capture the pre-load selection and trace before the demographics read so that a
                    // "no patient" result only clears the session if nothing changed in the meantime.
                    var patientObservedBeforeDemographics = _sessionManager.CurrentPatient;
                    var loadObservedBeforeDemographics = patientObservedBeforeDemographics?.ProactiveCareLoad;
                    var demographics = await _s1ClientApiService.GetPatientDemographicsAsync(_currentApiKey, _currentDeviceId);

                    if (demographics == null)
                    {
                        _logger.LogDebug("[S1ClientService:LoadPatientDetails] No patient currently selected in SystmOne");
                        // The outcome of the conditional clear is not checked; either way this
                        // load ends here.
                        _sessionManager.TryClearPatientIfUnchanged(
                            patientObservedBeforeDemographics,
                            loadObservedBeforeDemographics);
                        return;
                    }

                    // A forced refresh, such as window activation or recent-changes polling, must not
                    // retain clinical demographics, trace or memberships belonging to a switched patient.
                    var activePatient = _sessionManager.CurrentPatient;
                    // When SystmOne now shows a different patient from the session's, the cached
                    // record is dropped and demographics are read once more. If that second read
                    // returns null, the load ends without clearing the session.
                    if (activePatient != null && !S1ClinicalLoadGuard.IsSamePatient(activePatient, demographics))
                    {
                        _s1ClientApiService.InvalidatePatientRecordCache("session-patient-mismatch");
                        demographics = await _s1ClientApiService.GetPatientDemographicsAsync(_currentApiKey, _currentDeviceId);
                        if (demographics == null)
                        {
                            return;
                        }
                    }

                    // Re-read after the possible second demographics call, because the session may
                    // have changed during it; the patient and trace captured here are the expected
                    // values for the conditional updates below.
                    activePatient = _sessionManager.CurrentPatient;
                    var observedLoad = activePatient?.ProactiveCareLoad;

                    // Check if already loaded
                    if (S1ClinicalLoadGuard.IsSamePatient(activePatient, demographics))
                    {
                        var observedTrace = observedLoad;
                        // Without forceLoad, a same-patient load that is complete or has a
                        // finished trace is left alone. A patient whose trace is still open
                        // continues to clinical loading on that same trace.
                        if (!forceLoad
                            && (activePatient!.IsClinicalRecordLoadComplete || observedTrace?.IsTerminal == true))
                        {
                            _logger.LogDebug("[S1ClientService:LoadPatientDetails] Same completed/terminal patient load, skipping update");
                            return;
                        }

                        var retryKey = S1ClinicalLoadGuard.RetryKey(activePatient!);
                        // Only non-automatic forced loads restore the budget; automatic retries
                        // consume it without refilling, which is what bounds the retry chain.
                        if (forceLoad && !automaticRetry)
                        {
                            _clinicalRetryBudget.Reset(retryKey);
                        }

                        // A missing or finished trace, or a completed record, is replaced rather
                        // than reused. A deep copy gets a new trace and an incomplete flag, and is
                        // swapped in only if the session still holds the observed patient and
                        // trace. Losing that race closes the new trace as cancelled and records
                        // the load id that superseded it.
                        if (observedTrace == null || observedTrace.IsTerminal || activePatient!.IsClinicalRecordLoadComplete)
                        {
                            var replacement = activePatient!.DeepClone();
                            var reopenedTrace = VelraTix.Core.ProactiveCare.PatientLoadTrace.Begin("modern_systmone");
                            replacement.ProactiveCareLoad = reopenedTrace;
                            replacement.IsClinicalRecordLoadComplete = false;
                            if (!_sessionManager.TryUpdatePatientIfUnchanged(
                                activePatient!,
                                observedTrace,
                                replacement,
                                preserveLoadState: true))
                            {
                                reopenedTrace.Complete(
                                    "cancelled",
                                    "superseded_load",
                                    _sessionManager.CurrentPatient?.ProactiveCareLoad?.LoadId);
                                return;
                            }

                            activePatient = replacement;
                        }

                        // Also guards the open-trace path: if another update replaced the session
                        // patient after the checks above, no clinical events are loaded for the
                        // stale instance.
                        if (!ReferenceEquals(_sessionManager.CurrentPatient, activePatient))
                        {
                            return;
                        }

                        await LoadClinicalEventsAsync(activePatient);
                        return;
                    }

                    // Map all demographics fields to Patient object
                    var patient = new VelraTix.Core.Models.Patient
                    {
                        NHSNumber = demographics.NHSNumber ?? "No NHS Number",
                        PseudoNumber = demographics.PseudoNumber,
                        IdNumber = demographics.IdNumber,
                        DateOfBirth = demographics.DateOfBirth ?? "",
                        FirstName = demographics.FirstName ?? "",
                        LastName = demographics.LastName ?? "",
                        Gender = demographics.Gender ?? "",
                        Ethnicity = string.IsNullOrWhiteSpace(demographics.Ethnicity) ? null : demographics.Ethnicity,
                        Email = demographics.Email ?? "",
                        PhoneNumber = demographics.PhoneNumber ?? "",
                        WorkNumber = demographics.WorkNumber ?? "",
                        AlternateNumber = demographics.AlternateNumber ?? "",
                        AddressLine1 = demographics.AddressLine1 ?? "",
                        AddressLine2 = demographics.AddressLine2 ?? "",
                        City = demographics.City ?? "",
                        PostCode = demographics.PostCode ?? "",
                        SmsConsent = demographics.SmsConsent,
                        ProactiveCareLoad = VelraTix.Core.ProactiveCare.PatientLoadTrace.Begin("modern_systmone"),
                        IsClinicalRecordLoadComplete = false
                    };
                    // A different patient starts with a fresh retry budget. In the mapping above,
                    // a null NHS number becomes "No NHS Number", a blank ethnicity becomes null,
                    // and other missing text fields become empty strings.
                    _clinicalRetryBudget.Reset(S1ClinicalLoadGuard.RetryKey(patient));

                    // Swaps in the new patient only if the session still holds the patient and
                    // trace read above. On failure, the new trace is closed as cancelled and
                    // nothing is cached or loaded.
                    if (!_sessionManager.TryUpdatePatientIfUnchanged(
                        activePatient,
                        observedLoad,
                        patient,
                        preserveLoadState: false))
                    {
                        patient.ProactiveCareLoad.Complete(
                            "cancelled",
                            "superseded_load",
                            _sessionManager.CurrentPatient?.ProactiveCareLoad?.LoadId);
                        return;
                    }

                    // Even after a successful swap, another update may replace the patient before
                    // this check; the load then stops without caching.
                    if (!ReferenceEquals(_sessionManager.CurrentPatient, patient))
                    {
                        return;
                    }

                    // Cache patient in database
                    var demographicsJson = JsonSerializer.Serialize(demographics);
                    // No source time zone is known for these demographics, so the cache entry is
                    // tagged "Unknown".
                    var sourceTimeZone = "Unknown";

                    // A local-cache write failure must not abort clinical retrieval.
                    try
                    {
                        await _patientCacheService.CachePatientAsync(patient, demographicsJson, sourceTimeZone, "SystmOne");
                    }
                    catch (Exception cacheEx)
                    {
                        // Only the exception type name is logged, not its message or stack trace.
                        _logger.LogWarning(
                            "[S1ClientService:LoadPatientDetails] Patient cache failed; continuing clinical load. ExceptionType={ExceptionType}",
                            cacheEx.GetType().Name);
                    }

                    _logger.LogInformation("[S1ClientService:LoadPatientDetails] Patient loaded: NHS={NHSNumber}, Mobile='{Mobile}', Work='{Work}', Alt='{Alt}', SmsConsent={Sms}",
                        patient.NHSNumber, patient.PhoneNumber, patient.WorkNumber, patient.AlternateNumber, patient.SmsConsent);

                    await LoadClinicalEventsAsync(patient);
                }
                catch (Exception ex)
                {
                    // Errors from the demographics reads or session updates are reported and
                    // swallowed, and the finally still releases the gate. Callers therefore do not
                    // see the failure: CheckPatientChangesOnActivation still records its check
                    // time.
                    ReportSystmOneRetrievalFault(ex, "S1_PATIENT_DETAILS_FAILED");
                    _logger.LogError(ex, "[S1ClientService:LoadPatientDetails] Error loading patient details");
                }
            }
            finally
            {
                _patientLoadGate.Release();
            }
        }

        /// <summary>
        /// Fetches coded clinical events for the patient's current trace and publishes them only if
        /// that trace is still the session's current load. Returns true only on success, and every
        /// failure path records a terminal reason on the patient's load. A patient with no trace
        /// returns false at once without recording anything.
        /// </summary>
        private async Task<bool> LoadClinicalEventsAsync(VelraTix.Core.Models.Patient patient)
        {
            var expectedLoad = patient.ProactiveCareLoad;
            if (expectedLoad == null)
            {
                return false;
            }

            try
            {
                // Missing prerequisites end this load and, unlike empty responses and exceptions,
                // schedule no retry.
                if (string.IsNullOrWhiteSpace(_currentApiKey) || string.IsNullOrWhiteSpace(_currentDeviceId))
                {
                    _logger.LogWarning("[S1ClientService:LoadClinicalEvents] No API key / device ID — skipping clinical events");
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.S1PrerequisitesMissing);
                    return false;
                }

                // Retrieve all coded clinical events (SNOMED codes) from S1
                var codedRecord = await _s1ClientApiService.GetCodedRecordAsync(
                    _currentApiKey,
                    _currentDeviceId,
                    fromDate: DateTime.UtcNow.AddYears(-10), // Last 10 years
                    toDate: DateTime.UtcNow.AddDays(1)); // Tomorrow (to ensure we get all up-to-date records)

                // The request spans from ten years before now to one day after now, in UTC.
                // Because the selection may change during the await, the trace is checked before
                // the result is inspected, and a mismatch ends the load with no retry.
                if (!S1ClinicalLoadGuard.IsCurrentLoad(
                    _sessionManager.CurrentPatient,
                    patient,
                    expectedLoad))
                {
                    _hostEvents.Report("clinical.retrieval", "blocked", "S1_PATIENT_MISMATCH", clinicalSystem: ClinicalSystem.SystmOne);
                    _logger.LogInformation("[S1ClientService:LoadClinicalEvents] Patient changed during load — discarding clinical events");
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                // A null record on a still-current load is closed as an empty response, and a
                // retry is requested, which forces a full reload if the budget allows.
                if (codedRecord == null)
                {
                    _logger.LogWarning("[S1ClientService:LoadClinicalEvents] Coded-record retrieval returned no record");
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.S1EmptyResponse);
                    ScheduleBoundedClinicalRetry(patient, expectedLoad);
                    return false;
                }

                // Snapshot before publishing so the loading widget cannot observe a complete
                // patient whose clinical payload has not been attached and notified.
                var snapshot = codedRecord.ClinicalEvents
                    .SelectMany(ev => ev.SnomedCodes.Select(c => new VelraTix.Core.Models.SnomedCode
                    {
                        Code = c.Code,
                        Term = c.Term,
                        Title = string.IsNullOrEmpty(c.Title) ? c.Term : c.Title,
                        Value = c.Value,
                        Units = c.Units,
                        AssignedDate = ev.Date
                    }))
                    .Where(c => c.IsValid())
                    .OrderByDescending(c => c.GetDateTime ?? DateTime.MinValue)
                    .ToList();

                // The snapshot above flattens every event's codes, stamps each with its event's
                // date, and uses Term as Title when Title is empty. It then drops codes failing
                // IsValid and orders them newest first, with undated codes last because they rank
                // as DateTime.MinValue. The trace is checked once more before publishing.
                if (!S1ClinicalLoadGuard.IsCurrentLoad(
                    _sessionManager.CurrentPatient,
                    patient,
                    expectedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                // Events and the complete flag are set on the patient object before the
                // conditional session update. If that update fails, the flag is turned back off
                // and the load closed as a context change, though the events stay on this object.
                patient.ClinicalEvents = snapshot;
                patient.IsClinicalRecordLoadComplete = true;
                if (!_sessionManager.TryUpdatePatientIfCurrent(
                    patient,
                    expectedLoad,
                    preserveLoadState: true))
                {
                    patient.IsClinicalRecordLoadComplete = false;
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                    return false;
                }

                // A successful load restores this patient's retry budget, so a later failure can
                // retry in full again.
                _clinicalRetryBudget.Reset(S1ClinicalLoadGuard.RetryKey(patient));

                _logger.LogInformation("[S1ClientService:LoadClinicalEvents] Loaded {Count} clinical events for NHS={NHS}",
                    snapshot.Count, patient.NHSNumber);
                return true;
            }
            catch (Exception ex)
            {
                // The flag is cleared first. Malformed XML and other faults get different terminal
                // reasons, and only a load that is still current is retried; a failure after the
                // patient changed just closes as a context change.
                patient.IsClinicalRecordLoadComplete = false;
                if (S1ClinicalLoadGuard.IsCurrentLoad(_sessionManager.CurrentPatient, patient, expectedLoad))
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ex is XmlException
                            ? ClinicalRecordLoadTerminalReason.S1MalformedResponse
                            : ClinicalRecordLoadTerminalReason.S1TransportFault);
                    ScheduleBoundedClinicalRetry(patient, expectedLoad);
                }
                else
                {
                    ClinicalRecordLoadAccounting.Complete(
                        patient,
                        ClinicalRecordLoadTerminalReason.ContextChanged);
                }

                // Reported under the patient details reason code, or as a timeout when the
                // exception shows one.
                ReportSystmOneRetrievalFault(ex, "S1_PATIENT_DETAILS_FAILED");
                _logger.LogError(ex, "[S1ClientService:LoadClinicalEvents] Error loading clinical events");
                return false;
            }
        }

        /// <summary>
        /// Starts at most one background reload per call, and none once the service is stopped or
        /// the budget's TryConsume refuses. The reload runs on its own task, so when scheduled from
        /// inside LoadPatientDetail it waits at the gate until the current load releases it.
        /// </summary>
        private void ScheduleBoundedClinicalRetry(
            VelraTix.Core.Models.Patient patient,
            VelraTix.Core.ProactiveCare.PatientLoadTrace failedLoad)
        {
            var retryKey = S1ClinicalLoadGuard.RetryKey(patient);
            if (!_isRunning || !_clinicalRetryBudget.TryConsume(retryKey))
            {
                return;
            }

            _ = Task.Run(async () =>
            {
                // By the time the task runs, the user may have moved on or another load may have
                // replaced the trace. The retry proceeds only if the session still holds this
                // patient with the failed trace.
                if (!S1ClinicalLoadGuard.IsSameLoadReference(
                    _sessionManager.CurrentPatient,
                    patient,
                    failedLoad))
                {
                    return;
                }

                // automaticRetry keeps the budget from being reset, so repeated failures stop once
                // TryConsume refuses.
                await LoadPatientDetail(
                    forceLoad: true,
                    automaticRetry: true);
            });
        }

        /// <summary>
        /// Asks SystmOne whether the current patient's record changed in the last five minutes
        /// (UTC) and, if so, forces a full reload. Without a device ID or a session patient it does
        /// nothing, and it swallows its own errors.
        /// </summary>
        private async Task CheckForPatientChanges()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_currentDeviceId) || !_sessionManager.HasPatient)
                    return;

                _logger.LogDebug("[S1ClientService:CheckForPatientChanges] Checking for patient changes");

                var fromTime = DateTime.UtcNow.AddMinutes(-5);
                var toTime = DateTime.UtcNow;

                var changes = await _s1ClientApiService.GetPatientRecentChangesAsync(_currentApiKey, _currentDeviceId, fromTime, toTime);

                if (changes != null && changes.HasChanges)
                {
                    _logger.LogInformation("[S1ClientService:CheckForPatientChanges] Patient record changes detected");

                    // Reload patient details with force=true to bypass caching and ensure full patient refresh
                    await LoadPatientDetails(forceLoad: true);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientService:CheckForPatientChanges] Error checking for patient changes");
            }
        }

        /// <summary>
        /// Check if the S1 user has switched patients when window is activated or user clicks to check
        /// </summary>
        /// <param name="forceRefresh">If true, bypass throttle (used for manual user clicks)</param>
        public async Task CheckPatientChangesOnActivation(bool forceRefresh = false)
        {
            try
            {
                // Skip throttle if this is a manual user check
                if (!forceRefresh)
                {
                    // Check whether we've had a NHS # check in past 5s - if so, don't check again
                    var secondsSinceLastCheck = DateTime.Now.Subtract(_lastPatientRecordCheck).TotalSeconds;

                    // Non-forced checks within five seconds of the previous one are dropped. For
                    // example, an activation 3.2 s after the last check is skipped, while one at
                    // 5.0 s goes ahead. Both sides of the difference use local time.
                    if (secondsSinceLastCheck < 5)
                    {
                        // Less than 5s since last check, ignore this check
                        _logger.LogDebug("[S1ClientService:CheckPatientChangesOnActivation] Skipping check - last check was {Seconds}s ago", secondsSinceLastCheck);
                        return;
                    }
                }

                // forceRefresh doubles as forceLoad, so a manual click bypasses the patient record
                // cache and reopens even a completed load. The check time is stored after the load
                // returns, so the five-second window runs from the end of the previous check.
                _logger.LogInformation("[S1ClientService:CheckPatientChangesOnActivation] {Type} - checking if patient switched",
                    forceRefresh ? "Manual refresh" : "Window activated");

                // Load patient details from SystmOne
                await LoadPatientDetails(forceRefresh);

                // Update last patient record check value
                _lastPatientRecordCheck = DateTime.Now;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1ClientService:CheckPatientChangesOnActivation] Error checking for patient switch on activation");
            }
        }

        // IPatientModernService implementation - expose internal LoadPatientDetails
        public async Task LoadPatientDetails(bool forceLoad = false)
        {
            // Always passes automaticRetry as false, so a forced call through this entry point
            // resets the retry budget before a same-patient reload.
            await LoadPatientDetail(forceLoad);
        }
    }
}
