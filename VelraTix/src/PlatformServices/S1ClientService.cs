/*
 * Bridges a locally running clinical desktop client to the session manager. A background polling
 * loop watches for the client's window, obtains a device identifier, and loads organisation, user
 * and open-patient demographics, then refreshes them on timers. Patient loads pass through a
 * single gate. Each new or refreshed patient gets a load trace and a clinical-record fetch, held
 * in a dictionary keyed by patient identity, so the fetch can finish and write back even after the
 * clinician navigates away. Record fetches fall back to an identity-bound request and allow a
 * bounded automatic retry. FileBack sends health checks and consultations through the API service
 * with the same device identifier unless a static kill switch is set.
 */
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Linq;
using VelraTix.Core.Constants;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.ProactiveCare;
using VelraTix.Core.Telemetry;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using VelraTix.SystmOne;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Modern = VelraTix.Core.Models;
using Enums = VelraTix.Core.Enums;

namespace VelraTix.PlatformServices;

internal partial class S1ClientService : IModernApiService
{
    #region Constructor
    /// <summary>
    /// Every required dependency is null-checked here, and a no-op reporter is used when none is
    /// given. The API key is read from app settings; if it is missing, that is only logged, so
    /// construction still succeeds. Later work then either runs with the blank key or, as the
    /// clinical-record load does, checks the key and skips.
    /// </summary>
    public S1ClientService(Microsoft.Extensions.Logging.ILogger<S1ClientService> logger,
        IS1Client s1Client,
        IS1ClientApiService s1ClientApiService,
        VelraTix.SessionManager.Interface.ISessionManager sessionManager,
        IPatientCacheService patientCacheService,
        MidaToService midaToService,
        IServiceScopeFactory scopeFactory,
        IHostEventReporter? hostEvents = null)
    {
        _hostEvents = hostEvents ?? NullHostEventReporter.Instance;
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _s1Client = s1Client ?? throw new ArgumentNullException(nameof(s1Client));
        _s1ClientApiService = s1ClientApiService ?? throw new ArgumentNullException(nameof(s1ClientApiService));
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
        _patientCacheService = patientCacheService ?? throw new ArgumentNullException(nameof(patientCacheService));
        _midaToService = midaToService ?? throw new ArgumentNullException(nameof(midaToService));
        _scopeFactory = scopeFactory ?? throw new ArgumentNullException(nameof(scopeFactory));

        // The polling loop and the record loads reuse this key, which is read once here. FileBack
        // reads the setting again on each call instead.
        _currentApiKey = ConfigurationManager.AppSettings["SystmOne.ApiKey"];
        if (String.IsNullOrWhiteSpace(_currentApiKey))
        {
            _logger.LogError("[S1ClientService] SystmOne.ApiKey not found in App.config");
        }
    }
    #endregion
    #region Constants and fields

    private readonly Microsoft.Extensions.Logging.ILogger<S1ClientService> _logger;
    private readonly IS1Client _s1Client;
    private readonly IS1ClientApiService _s1ClientApiService;
    private readonly VelraTix.SessionManager.Interface.ISessionManager _sessionManager;
    private readonly IPatientCacheService _patientCacheService;
    private readonly MidaToService _midaToService;
    private readonly IServiceScopeFactory _scopeFactory;

    /// <summary>
    /// Reports S1 retrieval and account faults.
    /// </summary>
    private readonly IHostEventReporter _hostEvents;

    /// <summary>
    /// Retains the in-flight patient-record read and stores completed records even if the
    /// clinician navigates to another patient while the server is still responding.
    /// </summary>
    private sealed partial class InFlightRecordLoad
    {
        /// <summary>
        /// The run delegate goes inside Task.Run but first awaits the release signal, so Completion
        /// exists before any work starts. The caller can store the entry in the in-flight
        /// dictionary and only then call Release, which lets the run's own cleanup find and remove
        /// it. RunContinuationsAsynchronously stops the awaiting code from running inline on the
        /// thread that calls Release.
        /// </summary>
        public InFlightRecordLoad(Patient patient, PatientLoadTrace load, Func<InFlightRecordLoad, Task> run)
        {
            _released = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            Patient = patient;
            Load = load;
            Completion = Task.Run(async () =>
            {
                await _released.Task.ConfigureAwait(false);
                await run(this).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// TrySetResult makes repeat calls harmless: only the first call lets the run proceed.
        /// </summary>
        public void Release()
        {
            _released.TrySetResult();
        }
    }

    /// <summary>
    /// Stays null until AcquireAndPublishDeviceIdAsync succeeds. Login, patient, record and
    /// fileback paths return early or skip work while it is blank.
    /// </summary>
    private string? _currentDeviceId = null;
    /// <summary>
    /// StartAsync sets this flag and Stop clears it. The loop, retry scheduling and the
    /// identity-fetch throttle all check it, so no new record work begins after a stop.
    /// </summary>
    private bool _isRunning = false;
    private string _currentApiKey = string.Empty;
    /// <summary>
    /// MinValue makes the first activation check always run, because the elapsed seconds against
    /// DateTime.Now are then huge.
    /// </summary>
    private DateTime _lastPatientRecordCheck = DateTime.MinValue;
    /// <summary>
    /// This single-slot gate lets only one LoadPatientDetail run at a time, so two demographics
    /// reads cannot race to replace the session patient.
    /// </summary>
    private readonly SemaphoreSlim _patientLoadGate = new(1, 1);

    private static int _loadPatientDetailsCalls = 0;
    /// <summary>
    /// Retries are tracked per patient. ScheduleBoundedClinicalRetry consumes them, and they reset
    /// on a new patient, on a successful record load, or on an explicit forced load that is not
    /// itself an automatic retry.
    /// </summary>
    private readonly S1ClinicalRetryBudget _clinicalRetryBudget = new();

    /// <summary>The delay between identity-bound record fetch attempts.</summary>
    internal TimeSpan IdentityFetchRetryDelay = Core.Constants.Delays.SystmOne_GetPatientRecord_Throttle;

    /// <summary>
    /// Retained record-read work keyed by patient identity, not the current viewport patient.
    /// A completed read may update and persist its own patient even after visual navigation.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, InFlightRecordLoad> _inFlightRecordLoads = new(StringComparer.Ordinal);

    /// <summary>
    /// Stop cancels this source, and Start replaces it once cancelled. Record loads capture its
    /// token when they begin, so a restart does not revive the token an older load is watching.
    /// </summary>
    private CancellationTokenSource _lifetime = new();

    /// <summary>
    /// The record's NHS number, pseudo number and strategic reporting identifier are read by XPath
    /// and handed to the guard. A record fetched for whatever happens to be open can then be
    /// checked against the patient this load belongs to.
    /// </summary>
    private static bool IsRecordForPatient(S1Response response, Patient patient)
    {
        return S1ClinicalLoadGuard.IsRecordForPatient(
            response.GetValue<string>("//Identity/NHSNumber"),
            response.GetValue<string>("//Identity/PseudoNumber"),
            response.GetValue<string>("//Identity/StrategicReportingIdentifier"),
            patient);
    }

    /// <summary>
    /// The ref flag makes this note at most once per load, and nothing is noted while the patient
    /// is still on screen. The same flag is later logged as OffScreen when the load completes.
    /// </summary>
    private void NoteNavigation(ref bool noted, PatientLoadTrace load, Patient patient)
    {
        if (noted || ClinicalRecordLoadAccounting.IsOnScreen(_sessionManager, patient, load)) { return; }
        noted = true;
        load.Progress("patient_navigated");
        _logger.LogInformation("[S1ClientService:LoadClinicalEvents] Clinician navigated during the record load; LoadId={LoadId} continues for its own patient.", load.LoadId);
    }

    /// <summary>
    /// The trace context is built from the patient identifiers, then merged with the fixed system
    /// and route labels.
    /// </summary>
    private static PatientLoadContext SystmOneLoadContext(string? nhsNumber, string? pseudoNumber)
    {
        return PatientLoadContext.ForPatient(nhsNumber, pseudoNumber)
            .Merge(new PatientLoadContext(
                ClinicalSystem: "systmone",
                Route: "server_driven"));
    }

    /// <summary>
    /// Waits until every retained record read has finished.
    /// </summary>
    internal Task WaitForInFlightRecordLoadsAsync()
    {
        // The dictionary values are copied when this is called, so loads registered afterwards are
        // not awaited.
        return Task.WhenAll(_inFlightRecordLoads.Values.Select(entry => entry.Completion).ToArray());
    }

    /// <summary>
    /// Schedules one bounded retry of the patient load after an empty or failed clinical record retrieval.
    /// The periodic reconciliation, normal consultation lifecycle and diagnostics remain the broader recovery surfaces.
    /// </summary>
    private void ScheduleBoundedClinicalRetry(Patient patient, PatientLoadTrace failedLoad)
    {
        // The retry is dropped when the service is stopped or the budget for this patient key is
        // spent, so repeated failures cannot loop without end.
        var retryKey = S1ClinicalLoadGuard.RetryKey(patient);
        if (!_isRunning || !_clinicalRetryBudget.TryConsume(retryKey)) return;
        // A load that has already reached its terminal state takes a follow-up note rather than a
        // progress step.
        if (failedLoad.IsTerminal)
        {
            failedLoad.Followup("retry_scheduled", "info");
        }
        else
        {
            failedLoad.Progress("retry_scheduled");
        }
        _ = Task.Run(async () =>
        {
            // The retry runs only if the session still shows this patient with this same load
            // reference, so navigation between the failure and the retry drops it. It forces a
            // load so the cache is bypassed, and it is marked automatic so the budget is not
            // reset.
            if (!S1ClinicalLoadGuard.IsSameLoadReference(_sessionManager.CurrentPatient, patient, failedLoad)) { return; }
            await LoadPatientDetail(forceLoad: true, automaticRetry: true);
        });
    }
    #endregion
    #region Properties
    public Enums.ClinicalSystem ClinicalSystem => Enums.ClinicalSystem.SystmOne;
    public string? OrganisationId { get; } = "";
    public bool IsActive { get; private set; }
    #endregion
    #region Interface implementation events
    public event EventHandler? StateChanged;

    // Modern IModernApiService events
    public event EventHandler<InstanceChangedEventArgs>? InstanceChanged;
    public event EventHandler<ServiceStatusEventArgs>? ServiceStateChanged;
    #endregion
    #region Interface implementation methods
    public void Start()
    {
        // Start does nothing while the loop task is held. Stop nulls it, which permits a later
        // restart.
        if (_mainTask is not null) return;

        _logger.LogInformation("[S1ClientService:Start] Starting service with new VelraTix.SystmOne library");

        // Recreate cancellation token if it was cancelled
        if (_lifetime.IsCancellationRequested)
        {
            // A cancelled token source cannot be reset, so a fresh one is created. Loops and loads
            // still hold the old token and stay cancelled.
            _lifetime.Dispose();
            _lifetime = new CancellationTokenSource();
        }

        // The loop runs unawaited. Its per-iteration catch keeps one failing pass from ending it.
        _mainTask = Task.Run(StartAsync);
    }

    public void Stop()
    {
        _logger.LogInformation("[S1ClientService:Stop] Stopping service");

        // Both the flag and the cancellation are checked only at the top of the loop. The loop may
        // be sleeping in its uncancellable one-second delay, so it exits on the next pass.
        _isRunning = false;
        _lifetime.Cancel();

        IsActive = false;
        // Clearing the session removes this system's device, organisation, user and patient state,
        // so the UI does not keep showing a stopped connection.
        _sessionManager.ClearSession(Enums.ClinicalSystem.SystmOne);
        _mainTask = null;

        _logger.LogInformation("[S1ClientService:Stop] Service stopped successfully");
    }

    /// <summary>
    /// Submits a healthcheck or consultation record to SystmOne using the new SystmOne library.
    /// </summary>
    public async Task<bool> FileBack(VelraTix.Core.Models.FilebackRequest request)
    {
        // Code-enforced kill switch (defense in depth): runs even if the UI guard is bypassed.
        if (_s1ClientFilebackKillSwitchEnabled)
        {
            // The flag is static, so the switch applies to every instance in the process.
            _logger.LogWarning("[S1ClientService:FileBack] => Kill switch enabled - FileBack blocked");
            return false;
        }

        try
        {
            // Ensure we have a device ID
            if (string.IsNullOrEmpty(_currentDeviceId))
            {
                _logger.LogWarning("[S1ClientService:FileBack] No device ID available");
                return false;
            }

            // Build the patient record based on fileback type
            VelraTix.Core.IntegratedClient.FunctionParameters.UpdatePatientRecord patientRecord;

            // Only the HealthCheck and Consultation types build a record; every other type returns
            // false without calling the API.
            switch (request.Type)
            {
                case VelraTix.Core.Enums.FilebackType.HealthCheck:
                    // The NHS number comes from the session's current patient when this is called,
                    // not from the request. With no current patient it is null.
                    patientRecord = new VelraTix.Core.IntegratedClient.FunctionParameters.UpdatePatientRecord
                    {
                        NHSNumber = _sessionManager.CurrentPatient?.NHSNumber,
                        Title = request.Title,
                        Message = request.Message,
                        Date = request.RequestedDateTime,
                        SnomedCodes = request.SnomedCodes,
                        LeaveRecordOpen = true // Keep record open so VCR can add more details
                    };
                    break;

                case VelraTix.Core.Enums.FilebackType.Consultation:
                    patientRecord = CreateConsultationPatientRecord(request.RequestedDateTime, request.ConsultationObject);
                    break;

                case VelraTix.Core.Enums.FilebackType.Referral:
                    _logger.LogWarning("[S1ClientService:FileBack] HealthCheck fileback not supported");
                    return false;

                default:
                    _logger.LogWarning("[S1ClientService:FileBack] Unknown fileback type: {Type}", request.Type);
                    return false;
            }

            // The setting is read again on each call rather than using the key cached at
            // construction.
            var apiKey = ConfigurationManager.AppSettings["SystmOne.ApiKey"];
            if (string.IsNullOrEmpty(apiKey))
            {
                _logger.LogError("[S1ClientService:FileBack] SystmOne API key not configured");
                return false;
            }

            // Call the new library
            var success = await _s1ClientApiService.UpdatePatientRecordAsync(
                apiKey,
                _currentDeviceId,
                patientRecord,
                CancellationToken.None);

            // The API result passes straight through. Any exception is logged and turned into
            // false, so callers only ever see true or false.
            return success;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ClientService:FileBack] Exception during fileback");
            return false;
        }
    }
    #endregion

    #region FileBack Kill Switch

    private static bool _s1ClientFilebackKillSwitchEnabled;

    /// <summary>
    /// Toggle the FileBack kill switch for SystmOne.
    /// When enabled, all FileBack operations will be blocked.
    /// </summary>
    public void ToggleFilebackKillSwitch(bool enabled)
    {
        _s1ClientFilebackKillSwitchEnabled = enabled;
    }

    /// <summary>
    /// Check if FileBack kill switch is currently enabled.
    /// </summary>
    public bool IsFilebackKillSwitchEnabled => _s1ClientFilebackKillSwitchEnabled;

    #endregion

    #region Helper Methods

    /// <summary>
    /// Converts a ConsultationObject to an UpdatePatientRecord.
    /// Combines the consultation items into the message and extracts SNOMED codes.
    /// </summary>
    private VelraTix.Core.IntegratedClient.FunctionParameters.UpdatePatientRecord CreateConsultationPatientRecord(
        DateTime recordDateTime,
        VelraTix.Core.Models.ConsultationObject consultation)
    {
        // Combine consultation items into a single message
        var messageBuilder = new StringBuilder();
        // Each non-MRC item adds "<first letter of the header name>: <message> \n". For example, a
        // header whose name starts with P and the message "x" yield "P: x \n". Codes from every
        // item, MRC included, are gathered into one list.
        var allSnomedCodes = new List<VelraTix.Core.Models.SnomedCode>();

        foreach (var item in consultation.ConsultationItems)
        {
            // Add section header and message (skip MRC entries)
            if (item.Key != VelraTix.Core.Enums.ConsultationHeaders.MRC)
            {
                // Substring(0, 1) takes only the first character of the enum name, so two headers
                // sharing an initial produce the same prefix.
                messageBuilder.Append(item.Key.ToString().Substring(0, 1) + ": ");
                messageBuilder.Append(item.Value.Message);
                messageBuilder.Append(" \n");
            }

            // Collect SNOMED codes
            allSnomedCodes.AddRange(item.Value.Codes);
        }

        return new VelraTix.Core.IntegratedClient.FunctionParameters.UpdatePatientRecord
        {
            NHSNumber = _sessionManager.CurrentPatient?.NHSNumber,
            Message = messageBuilder.ToString(),
            Date = recordDateTime,
            SnomedCodes = allSnomedCodes,
            LeaveRecordOpen = true // Keep record open so VCR can add more details if needed
        };
    }


    #endregion
    #region Internal Methods
    /// <summary>
    /// The loop acts as a state machine over two facts: whether the client window is seen and
    /// whether the service is active. Appearance claims the system, gets a device ID, activates and
    /// loads login then patient. Disappearance deactivates and clears the session. While both hold,
    /// timers refresh the data. Each pass ends with a one-second delay.
    /// </summary>
    private async Task StartAsync()
    {
        _logger.LogInformation("[S1ClientService:StartAsync] Starting polling loop");

        var loginStopWatch = new Stopwatch();
        var patientStopWatch = new Stopwatch();
        // The token is captured once, so a later replacement in Start does not affect this loop's
        // exit condition.
        var loopLifetime = _lifetime.Token;
        _isRunning = true;

        while (_isRunning && !loopLifetime.IsCancellationRequested)
        {
            try
            {
                var isProcessRunning = IsSystmOneProcessRunning();

                if (isProcessRunning && !IsActive)
                {
                    _logger.LogInformation("[S1ClientService:StartAsync] SystmOne detected, initializing connection");
                    _hostEvents.Report("clinical.reachability", "ok", "S1_PROCESS_STARTED", clinicalSystem: Enums.ClinicalSystem.SystmOne);

                    using (var scope = _scopeFactory.CreateScope())
                    {
                        var clinicalManager = scope.ServiceProvider.GetRequiredService<IClinicalManager>();
                        // The claim goes through a short-lived DI scope that is disposed straight
                        // away; its result does not gate activation.
                        ClinicalSystemArbiter.TryClaim(clinicalManager, Enums.ClinicalSystem.SystmOne, _logger);
                    }

                    // Without a device ID the service stays inactive, so the next pass tries the
                    // whole activation again.
                    if (!await AcquireAndPublishDeviceIdAsync())
                    {
                        await Task.Delay(5000);
                        // Continue skips the one-second delay at the bottom, so the retry interval
                        // is the five seconds above.
                        continue;
                    }

                    IsActive = true;
                    StateChanged?.Invoke(this, EventArgs.Empty);

                    // Login details load before the patient. Each stopwatch restarts after its
                    // load finishes, so the refresh intervals count from completion.
                    await LoadLoginDetails();

                    loginStopWatch.Restart();

                    await LoadPatientDetails();

                    patientStopWatch.Restart();
                }
                else if (!isProcessRunning && IsActive)
                {
                    _logger.LogInformation("[S1ClientService:StartAsync] SystmOne stopped");
                    _hostEvents.Report("clinical.reachability", "unavailable", "S1_PROCESS_STOPPED", clinicalSystem: Enums.ClinicalSystem.SystmOne);

                    loginStopWatch.Stop();
                    patientStopWatch.Stop();
                    IsActive = false;

                    _sessionManager.ClearSession(Enums.ClinicalSystem.SystmOne);

                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
                else if (isProcessRunning && IsActive)
                {
                    // Every 5 minutes - refresh login details
                    if (loginStopWatch.ElapsedMilliseconds > (300000)) // Five minutes
                    {
                        await LoadLoginDetails();
                        loginStopWatch.Restart();
                    }

                    if (patientStopWatch.ElapsedMilliseconds > (600000)) // TEN MINUTES
                    {
                        // A forced load invalidates the patient cache, so this ten-minute poll
                        // (600000 ms) really queries the client instead of reusing stale data.
                        await LoadPatientDetails(forceLoad: true);
                        patientStopWatch.Restart();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failing step in a pass is reported and logged, and the loop carries on after
                // its usual delay.
                _hostEvents.Report("host.fault", "host_error", "S1_POLL_LOOP_ERROR", clinicalSystem: Enums.ClinicalSystem.SystmOne);
                _logger.LogError(ex, "[S1ClientService:StartAsync] Error in polling loop");
            }

            await Task.Delay(1000);
        }
    }

    /// <summary>
    /// Acquires the S1 device identifier and publishes it to the session.
    /// Returns false when it could not be obtained, so the caller retries later.
    /// </summary>
    internal async Task<bool> AcquireAndPublishDeviceIdAsync()
    {
        // After the first success the ID is cached, and later calls only publish it to the session
        // again.
        if (string.IsNullOrWhiteSpace(_currentDeviceId))
        {
            _currentDeviceId = await _s1ClientApiService.GetOrRequestDeviceIdAsync(_currentApiKey);

            if (string.IsNullOrWhiteSpace(_currentDeviceId))
            {
                _hostEvents.Report("clinical.bind", "unavailable", "S1_DEVICE_ID_UNAVAILABLE", clinicalSystem: Enums.ClinicalSystem.SystmOne);
                _logger.LogWarning("[S1ClientService:StartAsync] Failed to obtain device ID, will retry");
                return false;
            }

            _logger.LogInformation("[S1ClientService:StartAsync] Device ID obtained: {DeviceId}", _currentDeviceId);
        }

        _sessionManager.UpdateDeviceId(_currentDeviceId, Enums.ClinicalSystem.SystmOne);
        return true;
    }

    private void ReportSystmOneRetrievalFault(Exception ex, string reason)
    {
        // A timeout or cancellation, either directly or wrapped one level deep, is reported as a
        // retrieval timeout. Anything else becomes a host fault under the supplied reason code.
        var timedOut = ex is TimeoutException
            || ex is OperationCanceledException
            || ex.InnerException is TimeoutException
            || ex.InnerException is OperationCanceledException;
        _hostEvents.Report(
            timedOut ? "clinical.retrieval" : "host.fault",
            timedOut ? "timeout" : "host_error",
            timedOut ? "S1_REQUEST_TIMEOUT" : reason,
            clinicalSystem: Enums.ClinicalSystem.SystmOne);
    }

    private bool IsSystmOneProcessRunning()
    {
        try
        {
            // The client is recognised as any java or javaw process whose main window title
            // contains the client's name, ignoring case.
            var processes = System.Diagnostics.Process.GetProcessesByName("javaw")
                .Concat(System.Diagnostics.Process.GetProcessesByName("java")).ToArray();

            try
            {
                return processes.Any(p =>
                {
                    try
                    {
                        // Reading MainWindowTitle can throw for a process that has exited or
                        // cannot be queried. Each such process just counts as false.
                        return !string.IsNullOrEmpty(p.MainWindowTitle) &&
                               p.MainWindowTitle.Contains("SystmOne", StringComparison.OrdinalIgnoreCase);
                    }
                    catch
                    {
                        return false;
                    }
                });
            }
            finally
            {
                // Process objects hold native handles. The finally block disposes every one of
                // them even if the Any check throws.
                foreach (var p in processes)
                {
                    p.Dispose();
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ClientService:IsSystmOneProcessRunning] Error checking for SystmOne process");
            return false;
        }
    }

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

            var metadata = await _s1ClientApiService.GetOrgAndUserMetadataAsync(
                _currentApiKey,
                _currentDeviceId);

            if (metadata == null)
            {
                _hostEvents.Report("clinical.retrieval", "unavailable", "S1_LOGIN_DETAILS_FAILED", clinicalSystem: Enums.ClinicalSystem.SystmOne);
                _logger.LogWarning("[S1ClientService:LoadLoginDetails] Failed to load metadata");
                return;
            }

            if (metadata.Organization != null)
            {
                var orgCode = metadata.Organization.Code;
                var orgName = metadata.Organization.Name;

                var currentOrg = _sessionManager.OrganizationFor(Enums.ClinicalSystem.SystmOne);
                // The organisation is replaced when its code changes, or when a non-empty Norrifen
                // differs from the stored one; an empty lookup result alone never triggers a
                // change.
                var codeChanged = orgCode != currentOrg?.Code;
                // The lookup runs on every refresh, even when the code has not changed. For
                // example, with the same code and a stored value "A", a lookup returning empty
                // leaves the organisation alone, while "B" replaces it.
                var norriFenString = await _midaToService.GetNorriFenWithCache(
                    Enums.ClinicalSystem.SystmOne,
                    orgCode);
                var norriFenChanged = !string.IsNullOrEmpty(norriFenString) && norriFenString != currentOrg?.NorriFen;

                if (codeChanged || norriFenChanged)
                {
                    var organization = new ClinicalSystemOrganisation
                    {
                        Code = orgCode,
                        Name = orgName,
                        NorriFen = norriFenString
                    };

                    _sessionManager.UpdateOrganization(organization, Enums.ClinicalSystem.SystmOne);
                    _logger.LogInformation("[S1ClientService:LoadLoginDetails] Organization loaded: {OrgName} ({OrgCode})",
                        orgName, orgCode);
                }
            }

            if (metadata.User != null)
            {
                var username = metadata.User.UserName;
                var currentUser = _sessionManager.UserFor(Enums.ClinicalSystem.SystmOne);

                // The user is replaced only when the username changes; updated names or roles
                // under the same username are not picked up. Missing fields are stored as empty
                // strings.
                if (username != currentUser?.Identifier)
                {
                    var user = new User
                    {
                        Identifier = username,
                        FirstName = metadata.User.FirstName ?? "",
                        LastName = metadata.User.LastName ?? "",
                        Email = metadata.User.Email ?? "",
                        JobRole = metadata.User.JobRole ?? "",
                        Title = metadata.User.Title ?? ""
                    };

                    _sessionManager.UpdateUser(user, Enums.ClinicalSystem.SystmOne);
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
    /// Under the gate, demographics are read, and then the session patient is left alone, refreshed
    /// in place, or replaced by a new Patient. Each path that ends with a current patient starts
    /// the identity-keyed record load. Session writes use compare-and-swap, so a load that was
    /// overtaken abandons its result.
    /// </summary>
    private async Task LoadPatientDetail(bool forceLoad = false, bool automaticRetry = false, [System.Runtime.CompilerServices.CallerMemberName] string member = "",
        [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
    {
        // The wait cannot be cancelled. The release in the finally block covers every early return
        // and exception.
        await _patientLoadGate.WaitAsync();

        try
        {
            System.Threading.Interlocked.Increment(ref _loadPatientDetailsCalls);

            if (string.IsNullOrWhiteSpace(_currentDeviceId))
            {
                _logger.LogWarning("[S1ClientService:LoadPatientDetails] No device ID available");
                return;
            }

            _logger.LogDebug("[S1ClientService:LoadPatientDetails] Loading patient demographics");

            // A background refresh must ask SystmOne for the open record. Reusing the last
            // patient cache turns the poll into a local no-op. Explicit actions use one fresh call too.
            if (forceLoad)
            {
                // The reason string only labels the invalidation; the choice between labels
                // depends on whether this is an automatic retry.
                _s1ClientApiService.InvalidatePatientRecordCache(automaticRetry ? "clinical-record-retry" : "explicit-patient-refresh");
            }

            // Captured BEFORE the demographics call: the session's patient when the load
            // began. The empty-demographics path reports THIS, not whatever the session holds once the
            // call returns, which may already be a different patient.
            var patientObservedBeforeDemographics = _sessionManager.CurrentPatient;
            var demographics = await _s1ClientApiService.GetPatientDemographicsAsync(
                _currentApiKey,
                _currentDeviceId);

            // Demographics return null on timeout, exception, OR a genuine "no patient open" -
            // they don't distinguish.
            if (demographics == null)
            {
                _logger.LogInformation("[S1ClientService:LoadPatientDetails] Demographics came back empty (no patient, timeout or error); keeping the patient on screen (had patient: {HadPatient})",
                    patientObservedBeforeDemographics != null);
                return;
            }

            // The session's patient can lag behind SystmOne's own patient selection.
            // A mismatch here invalidates the cache and asks SystmOne afresh, so one stale
            // identity cannot be dispatched.
            var initiallyTargetedPatient = _sessionManager.CurrentPatient;
            // Demographics are fetched afresh only once. If they still mismatch, the fresh result
            // is handled below as a new patient.
            if (initiallyTargetedPatient is not null && !S1ClinicalLoadGuard.IsSamePatient(initiallyTargetedPatient, demographics))
            {
                _s1ClientApiService.InvalidatePatientRecordCache("session-patient-mismatch");
                demographics = await _s1ClientApiService.GetPatientDemographicsAsync(
                    _currentApiKey,
                    _currentDeviceId);
                if (demographics == null) { return; }
            }

            // The session is read again because the awaits above may have let another update
            // replace the patient.
            var targetedPatient = _sessionManager.CurrentPatient;
            var load = targetedPatient?.ProactiveCareLoad;
            // Re-selecting the same completed patient is not a new patient. Without a forced
            // load, a completed or terminal load suppresses the refresh.
            var patientLoadComplete = targetedPatient?.IsClinicalRecordLoadComplete == true;
            // Example: same patient, forceLoad false and load complete, so the method returns.
            // With forceLoad true, it continues into the refresh below.
            if (S1ClinicalLoadGuard.IsSamePatient(targetedPatient, demographics) &&
                !forceLoad &&
                (patientLoadComplete || load?.IsTerminal == true))
            {
                _logger.LogDebug("[S1ClientService:LoadPatientDetails] Same completed/terminal patient load, skipping update");
                return;
            }
            if (targetedPatient is not null && S1ClinicalLoadGuard.IsSamePatient(targetedPatient, demographics))
            {
                var retryKey = S1ClinicalLoadGuard.RetryKey(targetedPatient);
                // An explicit forced load restores the full retry allowance, but an automatic
                // retry does not, so chained retries keep consuming it.
                if (forceLoad && !automaticRetry) { _clinicalRetryBudget.Reset(retryKey); }
                // A fresh trace is created only when there is no live load. A load still running
                // is reused, and StartClinicalRecordLoad then adopts the in-flight fetch.
                if (load is null || load.IsTerminal || targetedPatient.IsClinicalRecordLoadComplete)
                {
                    // The session's object is cloned rather than mutated. The swap succeeds only
                    // if the session still holds the same patient and load, and
                    // preserveClinicalEvents keeps the events on display while the record is
                    // fetched again.
                    var refreshedTarget = targetedPatient.DeepClone();
                    var refreshLoad = PatientLoadTrace.Begin("modern_systmone");
                    refreshLoad.SetContext(SystmOneLoadContext(
                        targetedPatient.NHSNumber,
                        targetedPatient.PseudoNumber));
                    refreshedTarget.ProactiveCareLoad = refreshLoad;
                    refreshedTarget.IsClinicalRecordLoadComplete = false;
                    if (!_sessionManager.TryUpdatePatientIfUnchanged(
                        targetedPatient,
                        load,
                        refreshedTarget,
                        preserveClinicalEvents: true))
                    {
                        // When the swap is lost, the new trace is closed as cancelled and points
                        // at the winning load's ID.
                        refreshLoad.Complete(
                            "cancelled",
                            "superseded_load",
                            _sessionManager.CurrentPatient?.ProactiveCareLoad?.LoadId);
                        return;
                    }
                    targetedPatient = refreshedTarget;
                }
                // Another thread may have replaced the patient after the swap, so the fetch starts
                // only for the object that is current.
                if (!ReferenceEquals(_sessionManager.CurrentPatient, targetedPatient))
                {
                    return;
                }
                StartClinicalRecordLoad(targetedPatient);
                return;
            }

            // Missing demographics become empty strings, a missing NHS number becomes placeholder
            // text, and blank ethnicity becomes null.
            var patient = new Patient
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

                ProactiveCareLoad = PatientLoadTrace.Begin("modern_systmone"),
                IsClinicalRecordLoadComplete = false
            };
            patient.ProactiveCareLoad.SetContext(SystmOneLoadContext(
                demographics.NHSNumber,
                demographics.PseudoNumber));
            // A newly opened patient starts with a full retry allowance.
            _clinicalRetryBudget.Reset(S1ClinicalLoadGuard.RetryKey(patient));

            // The swap compares against the patient and load seen before the demographics await,
            // so a session changed in the meantime discards this result.
            if (!_sessionManager.TryUpdatePatientIfUnchanged(targetedPatient, load, patient))
            {
                patient.ProactiveCareLoad.Complete(
                    "cancelled",
                    "superseded_load",
                    _sessionManager.CurrentPatient?.ProactiveCareLoad?.LoadId);
                return;
            }
            if (!ReferenceEquals(_sessionManager.CurrentPatient, patient)) { return; }

            // The raw demographics are cached as JSON. A cache failure logs only the exception
            // type, and the clinical load still goes ahead.
            var serializedJson = JsonSerializer.Serialize(demographics);
            var madeByPostCodeOrImmediateFromPostCode = "Unknown";

            try
            {
                await _patientCacheService.CachePatientAsync(
                    patient,
                    serializedJson,
                    madeByPostCodeOrImmediateFromPostCode,
                    "SystmOne");
            }
            catch (Exception cacheEx)
            {
                _logger.LogWarning(
                    "[S1ClientService:LoadPatientDetails] Patient cache failed; continuing clinical load. ExceptionType={ExceptionType}",
                    cacheEx.GetType().Name);
            }

            _logger.LogInformation("[S1ClientService:LoadPatientDetails] Patient loaded: NHS={NHSNumber}, Mobile='{Mobile}', Work='{Work}', Alt='{Alt}', SmsConsent={Sms}",
                patient.NHSNumber, patient.PhoneNumber, patient.WorkNumber, patient.AlternateNumber, patient.SmsConsent);

            StartClinicalRecordLoad(patient);
        }
        catch (Exception ex)
        {
            ReportSystmOneRetrievalFault(ex, "S1_PATIENT_DETAILS_FAILED");
            _logger.LogError(ex, "[S1ClientService:LoadPatientDetails] Error loading patient details");
        }
        finally
        {
            _patientLoadGate.Release();
        }
    }

    /// <summary>
    /// Retains the in-flight GetPatientRecord under the patient identity.
    /// </summary>
    private void StartClinicalRecordLoad(Patient patient)
    {
        // A patient without a trace gets no fetch.
        var load = patient.ProactiveCareLoad;
        if (load is null) return;
        var identityKey = S1ClinicalLoadGuard.InFlightKey(patient);

        // Only one live fetch exists per identity. If the same patient arrives again with a
        // different trace, that trace is closed as skipped and points at the active load. The same
        // trace is only logged.
        if (_inFlightRecordLoads.TryGetValue(identityKey, out var active) && !active.Completion.IsCompleted)
        {
            if (!ReferenceEquals(active.Load, load))
            {
                // This newcomer instance merely replayed the same record identity. Adopt the
                // already-owned load and close this extra one.
                load.Complete("skipped", "same_patient_republished", active.Load.LoadId);
            }
            _logger.LogInformation(
                "[S1ClientService:LoadClinicalRecord] Same patient republished while its record fetch is in flight; adopting LoadId={LoadId}.",
                active.Load.LoadId);
            return;
        }

        load.EnableBackgroundContinuation();
        // The entry is stored before Release so the run's finally block can find itself. Any
        // completed entry under the same key is overwritten.
        var entry = new InFlightRecordLoad(patient, load, self => LoadClinicalRecordByIdentityAsync(self, identityKey));
        _inFlightRecordLoads[identityKey] = entry;
        entry.Release();
    }

    /// <summary>
    /// Fetches the patient's clinical record, maps it to the canonical clinical-event
    /// representation, and writes it back to the stored patient.
    /// </summary>
    private async Task LoadClinicalRecordByIdentityAsync(
        InFlightRecordLoad entry,
        string identityKey)
    {
        var patient = entry.Patient;
        var expectedLoad = entry.Load;
        var navigationNoted = false;
        // The token is captured now, so this load watches the lifetime that was current when it
        // started.
        var stopping = _lifetime.Token;
        try
        {
            // Both values are required. When either is missing, the load closes with a
            // prerequisite reason and no retry is scheduled.
            if (string.IsNullOrWhiteSpace(_currentApiKey) || string.IsNullOrWhiteSpace(_currentDeviceId))
            {
                _logger.LogWarning("[S1ClientService:LoadClinicalEvents] No API key / device ID — skipping clinical events");
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.S1PrerequisitesMissing);
                return;
            }

            // Local copies keep both requests in this load on the same credentials even if the
            // fields change meanwhile.
            var apiKey = _currentApiKey;
            var deviceId = _currentDeviceId;
            expectedLoad.Progress("retrieval_started");
            // The first attempt asks for whatever record is open. If that is null or belongs to
            // another patient because the clinician moved, the code falls back to a fetch bound to
            // this patient's identity.
            var record = await _s1ClientApiService.GetFullPatientRecordAsync(apiKey, deviceId);

            if (record is null || !IsRecordForPatient(record, patient))
            {
                NoteNavigation(ref navigationNoted, expectedLoad, patient);
                record = await FetchRecordByIdentityAsync(patient, expectedLoad, apiKey, deviceId, stopping);
                // Null caused by a stop, a cancellation or a load already ended closes as context
                // changed, with no retry. Any other null falls through to the empty-response path,
                // which does retry.
                if (record is null && (!_isRunning || stopping.IsCancellationRequested || expectedLoad.IsTerminal))
                {
                    ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.ContextChanged);
                    return;
                }
            }

            if (record is null)
            {
                _logger.LogWarning("[S1ClientService:LoadClinicalEvents] Identity-bound record retrieval returned no record");
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.S1EmptyResponse);
                ScheduleBoundedClinicalRetry(patient, expectedLoad);
                return;
            }
            // A record that still names someone else is blocked and closed as a mismatch, and no
            // retry is scheduled.
            if (!IsRecordForPatient(record, patient))
            {
                _hostEvents.Report("clinical.retrieval", "blocked", "S1_PATIENT_MISMATCH", clinicalSystem: Enums.ClinicalSystem.SystmOne);
                _logger.LogWarning("[S1ClientService:LoadClinicalEvents] Identity-bound record names a different patient; discarding clinical events");
                ClinicalRecordLoadAccounting.Complete(patient, ClinicalRecordLoadTerminalReason.RecordIdentityMismatch);
                return;
            }

            // The events projected cover the last ten years in UTC up to tomorrow. Each event's
            // codes are flattened into one SnomedCode per code carrying the event date, with Title
            // falling back to Term. Invalid codes are dropped, and the list is ordered newest
            // first with undated codes last through MinValue.
            var clinicalEvents = _s1ClientApiService.ProjectCodedRecord(record.Document, DateTime.UtcNow.AddYears(-10), DateTime.UtcNow.AddDays(1)).ClinicalEvents
                .SelectMany(ev => ev.SnomedCodes.Select(c => new SnomedCode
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

            NoteNavigation(ref navigationNoted, expectedLoad, patient);
            // If the load has ended, or the patient now carries a different trace, the fetched
            // events are dropped without a write.
            if (expectedLoad.IsTerminal || !ReferenceEquals(patient.ProactiveCareLoad, expectedLoad))
            {
                return;
            }

            patient.ClinicalEvents = clinicalEvents;
            // A successful record restores the full retry allowance.
            _clinicalRetryBudget.Reset(S1ClinicalLoadGuard.RetryKey(patient));

            // The record target is the possibly off-screen patient and this exact load; a
            // navigation during fetch cannot move the record to another patient.
            var recordTarget = ClinicalRecordLoadAccounting.ResolveRecordTarget(
                _sessionManager,
                patient,
                expectedLoad,
                (from, to) => to.ClinicalEvents = from.ClinicalEvents);
            recordTarget.IsClinicalRecordLoadComplete = true;

            // An empty record still counts as complete and only adds a progress note.
            if (clinicalEvents.Count == 0)
            {
                expectedLoad.Progress("clinical_record_empty");
            }

            _logger.LogInformation("[S1ClientService:LoadClinicalEvents] Loaded {Count} clinical events for NHS={NHS}; OffScreen={OffScreen}",
                clinicalEvents.Count, recordTarget.NHSNumber, navigationNoted);

            // When the patient is no longer current, the loaded clinical events are still announced.
            if (!_sessionManager.TryUpdatePatientIfCurrent(recordTarget, expectedLoad, preserveClinicalEvents: true))
            {
                // If the patient is no longer current, the update fails, and the loaded events are
                // announced through this notification instead.
                _sessionManager.NotifyClinicalEventsLoaded(recordTarget);
            }
        }
        catch (Exception ex)
        {
            // Any failure marks the record incomplete, closes it as an XML parse or retrieval
            // failure, and schedules a bounded retry.
            patient.IsClinicalRecordLoadComplete = false;
            ClinicalRecordLoadAccounting.Complete(patient,
                ex is XmlException ? ClinicalRecordLoadTerminalReason.S1XmlParseFailure
                    : ClinicalRecordLoadTerminalReason.S1RetrievalFailure);
            ScheduleBoundedClinicalRetry(patient, expectedLoad);
            ReportSystmOneRetrievalFault(ex, "S1_PATIENT_DETAILS_FAILED");
            _logger.LogError(ex, "[S1ClientService:LoadClinicalEvents] Error loading clinical events");
        }
        finally
        {
            // Only this run's own entry is removed, so a newer entry registered under the same key
            // stays.
            if (_inFlightRecordLoads.TryGetValue(identityKey, out var current) &&
                ReferenceEquals(current, entry))
            {
                _inFlightRecordLoads.TryRemove(identityKey, out _);
            }
        }
    }

    /// <summary>
    /// Up to two identity-bound requests are made with a throttle delay between them. Refusals and
    /// timeouts are retried, while cancellation of this token, any other exception and exhausted
    /// attempts return null.
    /// </summary>
    private async Task<S1Response?> FetchRecordByIdentityAsync(
        Patient patient,
        PatientLoadTrace expectedLoad,
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken)
    {
        // A patient with neither an NHS nor a pseudo number cannot be fetched by identity.
        var identity = S1ClinicalLoadGuard.IdentityFilterFor(patient);
        if (identity is null)
        {
            _logger.LogWarning("[S1ClientService:LoadClinicalEvents] Patient has neither NHS nor pseudo number; cannot fetch by identity");
            return null;
        }

        // Example: attempt 1 is refused, the code waits IdentityFetchRetryDelay and rechecks the
        // state, attempt 2 is refused, and the loop breaks and returns null.
        for (var attempt = 1; attempt <= 2; attempt++)
        {
            var request = new S1Request
            {
                ApiKey = apiKey,
                DeviceId = deviceId,
                Function = "GetPatientRecord",
                SuppressEventsNotification = true,
                RawXmlParameters = identity + "<Filter><Demographics></Demographics><ClinicalCodes></ClinicalCodes><Medication></Medication><Results></Results></Filter>"
            };

            try
            {
                var response = await _s1Client.SendAsync(request, cancellationToken);
                if (response.IsSuccess) return response;
                _logger.LogWarning(
                    "[S1ClientService:LoadClinicalEvents] Identity-bound GetPatientRecord refused (attempt {Attempt} of {Max}): {Error}",
                    attempt, 2, response.ErrorMessage);
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                return null;
            }
            catch (Exception ex) when (ex is Polly.Timeout.TimeoutRejectedException or TaskCanceledException)
            {
                _logger.LogWarning(
                    "[S1ClientService:LoadClinicalEvents] Identity-bound GetPatientRecord timed out (attempt {Attempt} of {Max})",
                    attempt, 2);
            }
            catch (Exception ex)
            {
                _logger.LogWarning("[S1ClientService:LoadClinicalEvents] Identity-bound GetPatientRecord threw (attempt {Attempt}); ExceptionType={ExceptionType}", attempt, ex.GetType().Name);
                return null;
            }

            // After the second attempt there is no throttle wait.
            if (attempt == 2) break;
            try
            {
                await Task.Delay(IdentityFetchRetryDelay, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                return null;
            }

            // The throttle can outlive a clinician navigation or service shutdown. A
            // retry must never add demand to a system the clinician already left.
            if (!_isRunning || cancellationToken.IsCancellationRequested || expectedLoad.IsTerminal)
            {
                _logger.LogInformation("[S1ClientService:LoadClinicalEvents] Identity-bound retry abandoned; the service stopped or LoadId={LoadId} completed during the throttle window", expectedLoad.LoadId);
                return null;
            }
        }
        return null;
    }

    /// <summary>
    /// Looks at a five-minute window ending now. Any change reported forces a patient reload.
    /// Without a device ID or a session patient it does nothing.
    /// </summary>
    private async Task CheckForPatientChanges()
    {
        try
        {
            if (string.IsNullOrWhiteSpace(_currentDeviceId))
            {
                return;
            }

            if (!_sessionManager.HasPatient)
            {
                return;
            }

            _logger.LogDebug("[S1ClientService:CheckForPatientChanges] Checking for patient changes");

            var fromTime = DateTime.UtcNow.AddMinutes(-5);
            var toTime = DateTime.UtcNow;

            var changes = await _s1ClientApiService.GetPatientRecentChangesAsync(
                _currentApiKey,
                _currentDeviceId,
                fromTime,
                toTime);

            if (changes != null && changes.HasChanges)
            {
                _logger.LogInformation("[S1ClientService:CheckForPatientChanges] Patient record changes detected");
                await LoadPatientDetails(forceLoad: true);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ClientService:CheckForPatientChanges] Error checking for patient changes");
        }
    }

    /// <summary>
    /// Checks if the patient has changed when the window is activated or a refresh is requested.
    /// </summary>
    public async Task CheckPatientChangesOnActivation(bool forceRefresh = false)
    {
        try
        {
            if (!forceRefresh)
            {
                // DateTime.Now is local time. Non-forced checks are throttled to one per five
                // seconds; for example, an activation three seconds after the last check is
                // skipped.
                var timeSinceLastCheck = (DateTime.Now - _lastPatientRecordCheck).TotalSeconds;
                if (timeSinceLastCheck < 5)
                {
                    _logger.LogDebug("[S1ClientService:CheckPatientChangesOnActivation] Skipping check - last check was {Seconds}s ago",
                        timeSinceLastCheck);
                    return;
                }
            }

            _logger.LogInformation(
                "[S1ClientService:CheckPatientChangesOnActivation] {Type} - checking if patient switched",
                forceRefresh ? "Manual refresh" : "Window activated");

            // forceRefresh becomes forceLoad. A plain activation therefore skips when the same
            // patient's load is already complete or terminal.
            await LoadPatientDetails(forceRefresh);
            // The timestamp updates only after the load call returns. If that call throws, the
            // next activation is not throttled.
            _lastPatientRecordCheck = DateTime.Now;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[S1ClientService:CheckPatientChangesOnActivation] Error checking for patient switch on activation");
        }
    }

    /// <summary>
    /// This public entry point always passes automaticRetry false, so an explicit forced load here
    /// resets the patient's retry allowance.
    /// </summary>
    public async Task LoadPatientDetails(bool forceLoad = false)
    {
        await LoadPatientDetail(forceLoad);
    }
    #endregion
}
