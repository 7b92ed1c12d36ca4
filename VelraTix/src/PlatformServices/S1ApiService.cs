/*
 * Connects the app to the SystmOne clinical system and keeps the session manager in step with it.
 * StartAsync polls about once a second for a live SystmOne socket or process. It toggles the
 * active flag, raises StateChanged, and loads the logged-on user and organisation plus the current
 * patient. Connector events for process exit, org selection, window state and patient-record
 * change run alongside that loop. Each one invalidates any in-flight patient load through the
 * shared load context before it clears or reloads session state. FileBack wraps an
 * UpdatePatientRecord request in XML and sends it through GetResponseFromSystmOne, retrying once
 * without message text and codes when SystmOne rejects the first attempt.
 */
using VelraTix.Core.Attributes;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Providers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using VelraTix.ConsultationManager.Interface;
using System.Text;
using S1ApiUpdatePatientRecord = VelraTix.Core.IntegratedClient.FunctionParameters.UpdatePatientRecord;
using System.Configuration;
using Rollbar;
using Rollbar.DTOs;
using Exception = System.Exception;
using VelraTix.Core.IntegratedClient;
using VelraTix.Services;
using System.Linq;
using VelraTix.Services.Interfaces;
using System.Collections.Concurrent;
using System.Windows;

namespace VelraTix.PlatformServices
{
    internal partial class S1ApiService : IApiService
    {
        private readonly ILogger<S1ApiService> _logger;
        private readonly IConsultationManager consultationManager;
        private readonly IEventService eventService;
        private readonly ISessionManager _sessionManager;
        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// Used here to track the auto-switch event and, in LoadLoginDetails, to fetch the
        /// organisation's NorriFen value through its cache.
        /// </summary>
        private readonly MidaToService _joy;
        /// <summary>
        /// Supplies the device ID, API key, initialisation state and socket/process checks, and
        /// raises the events the constructor subscribes to.
        /// </summary>
        private S1Connector _connector;
        private readonly IConnectivityService _connectivityService;
        private readonly IPatientCacheService _patientCacheService;
        /// <summary>
        /// Only the second constructor assigns this; the public constructor leaves it null.
        /// </summary>
        private Func<string, int, bool, Task<string>>? _responseOverride;
        /// <summary>
        /// Read on each use, so every request carries the connector's current device ID rather than
        /// a copy taken at construction.
        /// </summary>
        private string SessionId => _connector.DeviceId;
        private static string DeviceVersion =>
            Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "1.0.0.0";
        private bool IsInitialized => _connector.IsInitialized;
        public event EventHandler StateChanged;
        public event EventHandler<InstanceChangedEventArgs> InstanceChanged;
        public event EventHandler<ServiceStatusEventArgs> ServiceStateChanged;
        public event EventHandler<ClinicalSystemAutoSwitchRequestedEventArgs> AutoSwitchRequested;
        /// <summary>
        /// Always the empty string for SystmOne.
        /// </summary>
        public string OrganisationId { get { return String.Empty; } }
        public ClinicalSystem ClinicalSystem => ClinicalSystem.SystmOne;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
        }

        Stopwatch codedRecordStopwatch = new Stopwatch();
        /// <summary>
        /// Wires the connector's events to this instance before any polling starts, so state
        /// changes reach the service even before Start is called.
        /// </summary>
        public S1ApiService(ILogger<S1ApiService> logger,
            IEventService eventService, 
            IServiceProvider serviceProvider, 
            IConsultationManager consultationManager, 
            ISessionManager sessionManager, 
            MidaToService midaToService, 
            S1Connector connector, 
            IConnectivityService connectivityService,
            IPatientCacheService patientCacheService)
        {
            _logger = logger;            
            this.consultationManager = consultationManager;
            this.eventService = eventService;
            _sessionManager = sessionManager;
            _serviceProvider = serviceProvider;
            _joy = midaToService;
            _connector = connector;
            _connectivityService = connectivityService;
            _patientCacheService = patientCacheService;
            
            // Subscribe to device ID changes
            _connector.InstanceChanged += S1ApiService_OnInstanceChanged;
            
            // Subscribe to SystmOne process exit and org selection changes
            // This ensures all service instances are promptly notified of state changes
            _connector.SystmOneProcessExited += S1Connector_OnSystmOneProcessExited;
            _connector.SystmOneOrgSelectionChanged += S1Connector_OnOrgSelectionChanged;
            _connector.SystmOneWindowStateChanged += S1Connector_OnWindowStateChanged;
            _connector.SystmOnePatientRecordChanged += S1Connector_OnPatientRecordChanged;
            
            // Stored as UTC, so any comparison against it must also use DateTime.UtcNow.
            _showConnectionErrorTimeout = DateTime.UtcNow.AddMinutes(10);
        }

        /// <summary>
        /// Chains to the public constructor first, so all connector subscriptions and the timeout
        /// are set up before the override is stored.
        /// </summary>
        internal S1ApiService(ILogger<S1ApiService> logger,
            IEventService eventService,
            IServiceProvider serviceProvider,
            IConsultationManager consultationManager,
            ISessionManager sessionManager,
            MidaToService midaToService,
            S1Connector connector,
            IConnectivityService connectivityService,
            IPatientCacheService patientCacheService,
            Func<string, int, bool, Task<string>> responseOverride)
            : this(logger, eventService, serviceProvider, consultationManager, sessionManager, midaToService, connector, connectivityService, patientCacheService)
        {
            _responseOverride = responseOverride;
        }
        
        /// <summary>
        /// Handle SystmOne process exit - immediately mark as inactive
        /// </summary>
        private void S1Connector_OnSystmOneProcessExited(object? sender, EventArgs e)
        {
            // Invalidate any in-flight patient load so it cannot repopulate the session mid-logout
            _patientLoadContext.Invalidate();
            // Invalidation has already happened above, so a patient load that finishes after this
            // point cannot write into the session being cleared.
            _logger.LogInformation("[S1ApiService] SystmOne process exited - marking as inactive immediately");
            // While this is set, StartAsync checks only whether the process exists and skips the
            // socket check until the process reappears.
            _processExitedKnown = true;
            
            // Clearing and notifying happen only on the active-to-inactive transition, so a
            // repeated exit event raises StateChanged at most once.
            if (_isActive)
            {
                _isActive = false;
                _sessionManager.ClearSession();
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handle SystmOne org selection changes - mark inactive if org deselected (logout)
        /// </summary>
        private void S1Connector_OnOrgSelectionChanged(object? sender, bool orgSelected)
        {
            // Invalidate any in-flight patient load so it cannot repopulate the session mid-logout
            _patientLoadContext.Invalidate();
            // Selecting an org only re-enables socket checks; the active flag is set by the
            // polling loop once the socket answers.
            if (orgSelected)
            {
                _logger.LogInformation("[S1ApiService] SystmOne org selected - will resume normal operation");
                _processExitedKnown = false;
            }
            else
            {
                _logger.LogInformation("[S1ApiService] SystmOne org deselected (user logged out) - marking as inactive");
                // A deselected org is handled like a process exit: the loop stops probing the
                // socket and the session is cleared if the service was active.
                _processExitedKnown = true;
                
                if (_isActive)
                {
                    _isActive = false;
                    _sessionManager.ClearSession();
                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// Static, so the duplicate filter compares against the state last handled by any instance
        /// of this service.
        /// </summary>
        private static SystmOneWindowState? _lastHandledWindowState;

        /// <summary>
        /// Handle SystmOne window state changes in real-time
        /// </summary>
        private async void S1Connector_OnWindowStateChanged(object? sender, SystmOneWindowState newState)
        {
            // Example: OrgSelectedHome handled at t=0 ms, the same state again at t=300 ms is
            // dropped, and at t=600 ms it is handled. PatientRecordOpen arriving at t=100 ms is
            // handled because it differs.
            lock (_windowStateChangeLock)
            {
                var now = DateTime.UtcNow;
                // A repeat of the last handled state within 500 ms is dropped, so a burst of title
                // changes runs the clear logic once; a change to a different state is always
                // handled. The timestamp is read and set under the lock so two threads cannot both pass.
                if (newState == _lastHandledWindowState && (now - _lastWindowStateChangeHandled).TotalMilliseconds < 500)
                {
                    return;
                }
                _lastWindowStateChangeHandled = now;
                _lastHandledWindowState = newState;
            }
            
            // Invalidate any in-flight patient load unless this change is the intentional
            // load trigger (PatientRecord means SystmOne just selected a patient, so loading
            // must be allowed to proceed).
            if (newState != SystmOneWindowState.PatientRecordOpen)
            {
                // Runs before any await in this handler, so a stale load is cancelled before the
                // session calls below start.
                _patientLoadContext.Invalidate();
            }
            
            _logger.LogInformation("[S1ApiService] SystmOne window state changed to: {State}", newState);
            
            // The three states other than PatientRecordOpen share one rule: if a patient is held,
            // unfreeze it when frozen and then clear it. An open record changes nothing here;
            // loading is driven by the patient-record-changed event.
            switch (newState)
            {
                case SystmOneWindowState.NotLoggedIn:
                    _logger.LogDebug("[S1ApiService] User not logged in to SystmOne");
                    if (_sessionManager.HasPatient)
                    {
                        _logger.LogInformation("[S1ApiService] Clearing patient session - user not logged in");
                        if (_sessionManager.IsPatientFrozen)
                        {
                            await _sessionManager.UnFreezePatientAsync();
                        }
                        await _sessionManager.ClearPatientAsync();
                    }
                    break;
                    
                case SystmOneWindowState.LoggedInNoOrg:
                    _logger.LogDebug("[S1ApiService] User logged in but no organization selected");
                    if (_sessionManager.HasPatient)
                    {
                        _logger.LogInformation("[S1ApiService] Clearing patient session - no organization selected");
                        if (_sessionManager.IsPatientFrozen)
                        {
                            await _sessionManager.UnFreezePatientAsync();
                        }
                        await _sessionManager.ClearPatientAsync();
                    }
                    break;
                    
                case SystmOneWindowState.OrgSelectedHome:
                    _logger.LogDebug("[S1ApiService] Organization selected, on home screen");
                    if (_sessionManager.HasPatient)
                    {
                        _logger.LogInformation("[S1ApiService] Patient record closed, clearing patient session and unfreezing");
                        if (_sessionManager.IsPatientFrozen)
                        {
                            await _sessionManager.UnFreezePatientAsync();
                        }
                        await _sessionManager.ClearPatientAsync();
                    }
                    break;
                    
                case SystmOneWindowState.PatientRecordOpen:
                    _logger.LogDebug("[S1ApiService] Patient record is open");
                    break;
            }
        }
        
        /// <summary>
        /// Handle SystmOne patient record changes in real-time (e.g., patient switch)
        /// </summary>
        private void S1Connector_OnPatientRecordChanged(object? sender, EventArgs e)
        {
            // Unlike the window-state filter, this drops every patient-record change within 500 ms
            // of the last handled one, whatever the patient.
            lock (_patientRecordChangeLock)
            {
                var now = DateTime.UtcNow;
                if ((now - _lastPatientRecordChangeHandled).TotalMilliseconds < 500)
                {
                    return;
                }
                _lastPatientRecordChangeHandled = now;
            }
            
            // The version returned here is handed to LoadPatientDetails as the load this change
            // belongs to; any later Invalidate from another handler moves the context past it.
            var contextVersion = _patientLoadContext.Invalidate();
            
            _logger.LogInformation("[S1ApiService] Patient record changed - detected via window title change");
            
            // Fire and forget - async without delay for immediate patient switch detection
            _ = Task.Run(async () =>
            {
                try
                {
                    _logger.LogInformation("[S1ApiService] Window title changed to patient record - calling LoadPatientDetails");
                    await LoadPatientDetails(false, contextVersion);
                    _logger.LogInformation("[S1ApiService] LoadPatientDetails completed");
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[S1ApiService] Error handling patient record change: {Message}", ex.Message);
                }
            });
        }

        private void S1ApiService_OnInstanceChanged(object? sender, InstanceChangedEventArgs e)
        {
            // Re-raises with this service as sender and only the instance count copied across.
            InstanceChanged?.Invoke(this, new InstanceChangedEventArgs() { instanceCount = e.instanceCount });
        }

        /// <summary>
        /// Non-null means a polling loop has been launched; Start launches a new one only after
        /// Stop has reset this to null.
        /// </summary>
        private Task _mainTask;
        /// <summary>
        /// Each StartAsync run takes the next number and keeps looping only while it holds the
        /// latest one. Example: the first loop gets 1; Stop then Start launches a loop that takes
        /// 2, and the first loop exits after its current delay because 2 ≠ 1.
        /// </summary>
        private int _loopGeneration;

        /// <summary>
        /// Start the Polling Service. 
        /// </summary>
        public void Start()
        {
            // A second Start while a loop exists does not launch another loop, but it still resets
            // the startup counters below.
            if (_mainTask == null)
            {
                _mainTask = Task.Run(StartAsync);
            }

            _startupProcessMissingCount = 0;
            _hasBeenActiveSinceStart = false;
            _autoSwitchSuggestedThisStart = false;
            
            // Resolve S1ResilienceService after services are built (avoids circular dependency)
            _s1ResilienceService ??= _serviceProvider.GetRequiredService<S1ResilienceService>();
            // Resolved lazily through the service provider on first Start and reused afterwards;
            // it is started only when not already running.
            if (!_s1ResilienceService.IsRunnig)
            {
                _s1ResilienceService.Start();
            }
        }

        /// <summary>
        /// Stop the Polling service
        /// </summary>
        public void Stop()
        {
            // Invalidate any in-flight patient load so nothing repopulates the session after Stop
            _patientLoadContext.Invalidate();
            // Setting _isRunning false only asks the loop to exit at its next check. The task is
            // not awaited, so one more iteration may still run.
            _logger?.LogInformation("[S1ApiService] Stopping service");
            _isRunning = false;
            _isActive = false;
            _startupProcessMissingCount = 0;
            _hasBeenActiveSinceStart = false;
            _autoSwitchSuggestedThisStart = false;
            _sessionManager.ClearSession();
            
            // Stop S1ResilienceService
            if (_s1ResilienceService?.IsRunnig == true)
            {
                _logger?.LogInformation("[S1ApiService] Stopping S1ResilienceService");
                _s1ResilienceService.Stop();
            }
            
            // Cleared so the next Start launches a fresh loop; the generation counter keeps any
            // old loop from continuing beside it.
            _mainTask = null;
            _logger?.LogInformation("[S1ApiService] Service stopped successfully");
        }

        public async Task StartAsync()
        {
            _logger.LogInformation("Start polling for 'SystmOne.*:'");
            Stopwatch loginStopWatch = new Stopwatch();
            Stopwatch patientStopWatch = new Stopwatch();
            // Taken before _isRunning is set true, so a loop started after Stop sets the flag
            // again while the older loop still exits on the generation check.
            var loopGeneration = Interlocked.Increment(ref _loopGeneration);
            _isRunning = true;
            while (_isRunning && loopGeneration == Volatile.Read(ref _loopGeneration))
            {
                bool isSystmOneRunning;
                
                // If we know the process exited, don't re-check the socket until the process is seen again
                if (_processExitedKnown)
                {
                    // Just check if process is running - if not, skip socket check entirely
                    if (_connector.IsSystmOneProcessRunning())
                    {
                        _logger.LogInformation("[S1ApiService] SystmOne process detected again - resuming socket checks");
                        _processExitedKnown = false;
                        isSystmOneRunning = await _connector.S1SocketAlive();
                    }
                    else
                    {
                        isSystmOneRunning = false;
                    }
                }
                else
                {
                    isSystmOneRunning = await _connector.S1SocketAlive();
                }
                
                // The four branches cover becoming active, becoming inactive, not running at
                // startup, and steady running. Not running while inactive after having been active
                // matches none of them and does nothing.
                if (isSystmOneRunning && !_isActive)
                {
                    _logger.LogInformation("[S1ApiService:StartAsync] => ===== SystmOne running =====");
                    _isActive = true;
                    _hasBeenActiveSinceStart = true;
                    _startupProcessMissingCount = 0;
                    // The process is tracked and the device ID republished before StateChanged, so
                    // listeners reacting to the event see current connector data. Login details
                    // then load before the patient, and each stopwatch restarts after its load.
                    _connector.TryTrackSystmOneProcess();
                    _connector.RepublishDeviceId();
                    
                    StateChanged?.Invoke(this, EventArgs.Empty);
                    await LoadLoginDetails();
                    loginStopWatch.Restart();
                    await LoadPatientDetails(false);
                    patientStopWatch.Restart();
                }
                else if (!isSystmOneRunning && _isActive)
                {
                    _logger.LogInformation("[S1ApiService:StartAsync] => ===== SystmOne stopped =====");
                    // The stopwatches stop here and are restarted only when SystmOne comes back,
                    // which then reloads login and patient at once.
                    loginStopWatch.Stop();
                    patientStopWatch.Stop();
                    _isActive = false;
                    _sessionManager.ClearSession();

                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
                else if (IsClinicalAutoSwitchEnabled() && !isSystmOneRunning && !_isActive && !_hasBeenActiveSinceStart)
                {
                    // Counts polling passes, about one per second, in which SystmOne was absent
                    // and had not been active since the last Start. Start and Stop reset the count
                    // to zero.
                    _startupProcessMissingCount++;

                    // Fires once per Start when the count reaches
                    // StartupMissingThresholdForAutoSwitch; later passes keep counting but raise
                    // nothing more.
                    if (!_autoSwitchSuggestedThisStart && _startupProcessMissingCount >= StartupMissingThresholdForAutoSwitch)
                    {
                        _autoSwitchSuggestedThisStart = true;
                        _joy.TrackEvent(new AmplitudeItem("jc_auto_switch_triggered_from_s1", "", ""));
                        AutoSwitchRequested?.Invoke(this, new ClinicalSystemAutoSwitchRequestedEventArgs()
                        {
                            FromSystem = ClinicalSystem.SystmOne,
                            ToSystem = ClinicalSystem.ALTATEC,
                            ConsecutiveStartupFailures = _startupProcessMissingCount,
                            Reason = "SystmOne process/socket not running during startup polling"
                        });
                    }
                }
                else if (isSystmOneRunning && _isActive)
                {
                    // Refreshes login details after more than 300,000 ms (5 minutes) and the
                    // patient after more than 600,000 ms (10 minutes) of continuous activity.
                    if (loginStopWatch.ElapsedMilliseconds > 5 * 60 * 1000)
                    {
                        await LoadLoginDetails();
                        loginStopWatch.Restart();
                    }

                    if (patientStopWatch.ElapsedMilliseconds > 10 * 60 * 1000)
                    {
                        await LoadPatientDetails(false);
                        patientStopWatch.Restart();
                    }
                }

                // Delay comes after the work, so the first check runs as soon as the loop starts
                // and each later one follows about a second after the previous pass finished.
                await Task.Delay(1000);
            }
        }

        private bool IsClinicalAutoSwitchEnabled()
        {
            // Either source can enable the switch. A missing org setting counts as false, and the
            // config value must parse as a boolean: "True" enables it, while "yes" or an absent
            // key does not.
            var orgFlag = _sessionManager.OrganizationSettings?.FeatureFlags?.EnableClinicalAutoSwitch ?? false;
            var configRaw = ConfigurationManager.AppSettings["FeatureFlags:EnableClinicalAutoSwitch"];
            var configFlag = bool.TryParse(configRaw, out var parsedFlag) && parsedFlag;
            return orgFlag || configFlag;
        }

        /// <summary>
        /// Each consultation item except AlertType adds one line made of the first letter of its
        /// header name, ": ", its message and " \n". For example, a History item with message
        /// "cough" becomes "H: cough \n". Codes are collected from every item, including AlertType.
        /// The NHS number comes from the current patient and is null when no patient is held.
        /// </summary>
        public S1ApiUpdatePatientRecord CreateConsultationPatientRecord(DateTime recordDateTime, ConsultationObject consultation)
        {
            StringBuilder sb = new StringBuilder();
            List<SnomedCode> codes = new List<SnomedCode>();
            foreach (var kvp in consultation.ConsultationItems)
            {
                if (kvp.Key != ConsultationHeaders.AlertType)
                {
                    sb.Append(kvp.Key.ToString().Substring(0, 1) + ": " + kvp.Value.Message + " \n");
                }
                codes.AddRange(kvp.Value.Codes);
            }
            
            var messageBody = new S1ApiUpdatePatientRecord()
            {
                NHSNumber = _sessionManager.CurrentPatient?.NHSNumber,
                Message = sb.ToString(),
                Date = recordDateTime,
                SnomedCodes = codes,
                LeaveRecordOpen = true,
            };

            return messageBody;
        }

        /// <summary>
        /// ClinicalObserver call that allows enabling / disabling the S1 Fileback for that instance only
        /// </summary>
        /// <param name="enabled">true to enable feature</param>
        public static void ToggleS1FilebackKillSwitch(bool enabled)
        {
            // Static, so the switch applies to every instance of this service in the process.
            _s1FilebackKillSwitchEnabled = enabled;
        }

        /// <summary>
        /// Property to be invoked by a ClinicalObserver call that allows checking if the feature is
        /// activated or not per instance
        /// </summary>
        public static bool IsS1FilebackKillSwitchEnabled => _s1FilebackKillSwitchEnabled;


        /// <summary>
        /// Instance wrappers over the static switch, so toggling through any instance changes it
        /// for all of them.
        /// </summary>
        public void ToggleFilebackKillSwitch(bool enabled)
        {
            ToggleS1FilebackKillSwitch(enabled);
        }

        public bool IsFilebackKillSwitchEnabled => IsS1FilebackKillSwitchEnabled;

        public async Task<bool> FileBack(FilebackRequest fbrequest)
        {
        var nhsNumberOverrideSupplied = !string.IsNullOrEmpty(fbrequest.NhsNumberOverride);
            var nhsIdToUse = string.Empty;
            var leaveRecordOpenStatus = false;

            // The kill switch is checked before anything is built or sent, so a blocked fileback
            // never reaches SystmOne.
            if (_s1FilebackKillSwitchEnabled)
            {
                _logger.LogWarning("[S1ApiService:FileBack] => Kill switch enabled - FileBack blocked");
                return false;
            }

            // With an override, the ternary in this branch always yields false, so the record is
            // not left open. Without one, the current patient's NHS number is used, or the empty
            // string when none is held, and the record is left open.
            if (nhsNumberOverrideSupplied)
            {
                nhsIdToUse = fbrequest.NhsNumberOverride;
                leaveRecordOpenStatus = nhsNumberOverrideSupplied ? false : true;
            }
            else
            {
                nhsIdToUse = _sessionManager.CurrentPatient?.NHSNumber ?? string.Empty;
                leaveRecordOpenStatus = true;
            }

            XmlSerializer ?xsSubmit;

            S1ApiUpdatePatientRecord functionParameters;

            // Consultation requests take the NHS number and open-record flag from
            // CreateConsultationPatientRecord unless an override was supplied. Alerts are refused
            // without sending. Message and any unlisted type build the record from the request
            // fields.
            switch (fbrequest.Type)
            {
                case FilebackType.Consultation:
                    {
                        functionParameters = CreateConsultationPatientRecord(fbrequest.RequestedDateTime, fbrequest.ConsultationObject);
                        if (nhsNumberOverrideSupplied)
                        {
                            functionParameters.NHSNumber = nhsIdToUse;
                            functionParameters.LeaveRecordOpen = leaveRecordOpenStatus;
                        }
                        break;
                    }
                case FilebackType.Alert:
                    {
                        return false;
                    }
                case FilebackType.Message:
                default:
                    {
                        functionParameters = new S1ApiUpdatePatientRecord()
                        {
                            NHSNumber = nhsIdToUse,
                            Title = fbrequest.Title,
                            Message = fbrequest.Message,
                            Date = fbrequest.RequestedDateTime,
                            SnomedCodes = fbrequest.SnomedCodes,
                            LeaveRecordOpen = leaveRecordOpenStatus,
                        };
                        break;
                    }
            }


            // RequestUID comes from the ticks of the requested date and time, so requests with the
            // same RequestedDateTime carry the same UID.
            var clientIntegrationRequest = new ClientIntegrationRequest
            {
                APIKey = _connector.APIKey,
                DeviceId = SessionId,
                DeviceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                Function = "UpdatePatientRecord",
                FunctionParameters = functionParameters,
                FunctionVersion = "1.0",
                RequestUID = $"S1-REQ-services-{fbrequest.RequestedDateTime.Ticks}"
            };

            var messageBody = clientIntegrationRequest;

            // Each attempt is written to its own StringWriter, so the retry body does not include
            // the text from the first serialisation.
            xsSubmit = new XmlSerializer(typeof(ClientIntegrationRequest));

            using (StringWriter textWriter = new StringWriter())
            using (StringWriter textWriter2 = new StringWriter())
            {
                xsSubmit.Serialize(textWriter, messageBody);

                var serializedBody = textWriter.ToString();

                // Try first file back
                var returnString = await GetResponseFromSystmOne(serializedBody, 0, true);

                // A null or empty reply, or any reply containing "ErrorMessage", counts as a
                // rejection and triggers one retry.
                if(string.IsNullOrEmpty(returnString) || returnString.Contains("ErrorMessage"))
                {
                    #region Not all codes are correct for SystmOne
                    // Before the codes are emptied, they are joined for the log line, for example
                    // "1234, 5678, " for two codes.
                    var failed_codes = "";
                    //empty the message
                    functionParameters.Message = string.Empty;
                    //represent ID in a string for debug
                    functionParameters.SnomedCodes.ForEach(x => failed_codes += $"{x.Code}, ");

                    //empty it
                    functionParameters.SnomedCodes = new List<Core.Models.SnomedCode>();

                    //plug it back for attempt 2
                    messageBody.FunctionParameters = functionParameters;

                    xsSubmit = new XmlSerializer(typeof(ClientIntegrationRequest));
                    try
                    {
                        xsSubmit.Serialize(textWriter2, messageBody);
                    }
                    catch
                    {

                    }
                    
                    serializedBody = textWriter2.ToString();
                    
                    // The retry sends only the title, date, NHS number and open-record flag, since
                    // the message and codes are now empty.
                    returnString = await GetResponseFromSystmOne(serializedBody, 0, true);

                    _logger.LogError("[S1ApiService:FileBack] => Failed to fileback with these codes: " + failed_codes);

                    // Only the second attempt's reply decides the result; the method returns true
                    // if either attempt is accepted.
                    if(string.IsNullOrEmpty(returnString) || returnString.Contains("ErrorMessage"))
                    {
                        _logger.LogError("[S1ApiService:FileBack] => Retry fileback also failed, SystmOne did not acknowledge the record");
                        return false;
                    }

                    #endregion
                }
                else
                {
                    _logger.LogInformation("[S1ApiService:FileBack] => Successful fileback");
                }
            }

            return true;
        }

        private async Task LoadLoginDetails()
        {
            _logger.LogDebug("Loading login details");

            // Initialization must run first, because the request below needs the connector's API
            // key and device ID.
            await Initialize();
            
            if (!IsInitialized)
            {
                _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Initialization failed - may be offline");
                // If we're online, user/org state from SystmOne is authoritative. Only preserve state
                // while offline, where we cannot contact the data source to refresh.
                if (_connectivityService?.IsOnline ?? false)
                {
                    _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization/user due to initialization failure while online");
                    _sessionManager.ClearOrganization();
                    _sessionManager.ClearUser();
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving session state while offline");
                }
                return;
            }

            // Asks SystmOne for organisation metadata limited to the logged-on user; the reply is
            // read for its first Site and first User elements.
            string getConnectedUserRequest = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{0}</APIKey><DeviceID>{1}</DeviceID><DeviceVersion>{2}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetOrganisationMetaData</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters><LoggedOnUserOnly/></FunctionParameters></ClientIntegrationRequest>",
                _connector.APIKey,
                SessionId,
                DeviceVersion
                );

            string returnValue = await GetResponseFromSystmOne(getConnectedUserRequest, 0, true);
            if (string.IsNullOrEmpty(returnValue))
            {
                // A null reply returns without touching the session; only an empty, non-null reply
                // may clear organisation and user.
                if (returnValue != null)
                {
                    // If we're online, user/org state from SystmOne is authoritative. Only preserve state
                    // while offline, where we cannot contact the data source to refresh.
                    if (_connectivityService?.IsOnline ?? false)
                    {
                        _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization/user due to empty response while online");
                        _sessionManager.ClearOrganization();
                        _sessionManager.ClearUser();
                    }
                    else
                    {
                        _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving session state while offline (empty response)");
                    }
                }
                return;
            }

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(returnValue);
            }
            catch (XmlException ex)
            {
                // An unparseable reply leaves organisation and user unchanged whether online or
                // offline.
                _logger.LogWarning(ex, "[S1ApiService::LoadLoginDetails] => Could not parse SystmOne response");
                return;
            }

            XmlNodeList site = doc.GetElementsByTagName("Site");

            if (site.Count == 0)
            {
                // If we're online, user/org state from SystmOne is authoritative. Only preserve state
                // while offline, where we cannot contact the data source to refresh.
                if (_connectivityService?.IsOnline ?? false)
                {
                    _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing organization due to no sites while online");
                    _sessionManager.ClearOrganization();
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving organization while offline (no sites)");
                }
                return;
            }

            string orgCode = site[0]?.SelectSingleNode("ID")?.InnerText;
            string orgName = site[0]?.SelectSingleNode("Name")?.InnerText;
            
            // A missing code is only logged; execution continues, so a null code is compared below
            // and can replace a stored organisation.
            if (string.IsNullOrEmpty(orgCode))
            {
                _logger.LogError("No code for S1 organization. Response data: {response}", returnValue);
            }
            
            // The organisation is rebuilt only when its code differs from the stored one, so the
            // NorriFen lookup and heartbeat update run only on an organisation change.
            if (orgCode != _sessionManager.CurrentOrganization?.Code)
            {
                string norriFen = await _joy.GetNorriFenWithCache(ClinicalSystem.SystmOne, orgCode, false);
                ClinicalSystemOrganisation clinicalSystemOrg = new ClinicalSystemOrganisation()
                {
                    Code = orgCode, Name = orgName, NorriFen = norriFen
                };

                _sessionManager.UpdateOrganization(clinicalSystemOrg);

                // Update heartbeat context
                if (System.Windows.Application.Current is App app)
                {
                    app.TryUpdateHeartbeatContext("S1ApiService.LoadLoginDetails");
                }
            }

            XmlNodeList user = doc.GetElementsByTagName("User");
            // The organisation has already been updated by this point, so a reply with a Site but
            // no User still changes the organisation.
            if (user.Count == 0)
            {
                // If we're online, user/org state from SystmOne is authoritative. Only preserve state
                // while offline, where we cannot contact the data source to refresh.
                if (_connectivityService?.IsOnline ?? false)
                {
                    _logger.LogWarning("[S1ApiService::LoadLoginDetails] => Clearing user due to no users while online");
                    _sessionManager.ClearUser();
                }
                else
                {
                    _logger.LogInformation("[S1ApiService::LoadLoginDetails] => Preserving user state while offline (no users)");
                }
                return;
            }
            
            string userName = user[0]?.SelectSingleNode("UserName")?.InnerText;
            string title = user[0]?.SelectSingleNode("Title")?.InnerText;
            string firstName = user[0]?.SelectSingleNode("FirstName")?.InnerText;
            string surName = user[0]?.SelectSingleNode("Surname")?.InnerText;
            string email = user[0]?.SelectSingleNode("Email")?.InnerText;
            string jobRole = user[0]?.SelectSingleNode("Role")?.InnerText;
            
            // The user is replaced only when the user name differs from the stored identifier, so
            // repeated five-minute refreshes for the same user change nothing.
            if (userName != _sessionManager.CurrentUser?.Identifier)
            {
                User clinicalSystemUser = new User()
                {
                    Identifier = userName, FirstName = firstName, LastName = surName, Title = title, Email = email, JobRole = jobRole
                };

                _sessionManager.UpdateUser(clinicalSystemUser);

                // Error reports get the person identified as "Unknown ID" when the user name is
                // empty; the Rollbar logger is reconfigured so later reports carry this user.
                string rollbarId = String.IsNullOrEmpty(clinicalSystemUser.Identifier) ? "Unknown ID": clinicalSystemUser.Identifier;


                var payloadAdditionsOption = new RollbarPayloadAdditionOptions()
                {
                    Person = new Person(rollbarId) {Email = clinicalSystemUser.Email, UserName = clinicalSystemUser.Identifier }
                };

                Rollbar.RollbarInfrastructure.Instance.Config.RollbarLoggerConfig.RollbarPayloadAdditionOptions
                    .Reconfigure(payloadAdditionsOption);
            }
        }

    }
}
