/*
 * Connects this application to a local clinical-system integration API over one reused TCP socket,
 * sending newline-terminated XML requests and reading XML replies. It also keeps a device ID for
 * each organisation, held in AuthorisedDevices and in the database, and works out the organisation
 * from process window titles. Requests go through GetResponseFromSystmOne or
 * RequestDeviceIDFromSystmOne. Each one takes _socketLock, gets the socket from
 * GetOrCreatePersistentSocketInternal under _socketStateLock, sends, and then polls until the
 * buffered text parses as XML. A tracked process and a two-second timer watch the window title and
 * raise window-state, org-selection and patient-record events. When the process exits, the socket
 * is closed and the counters are reset, and two circuit breakers wrap the socket and device-ID
 * calls.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Exceptions;
using VelraTix.Core.Extensions;
using VelraTix.Core.Helpers;
using VelraTix.Core.IntegratedClient;
using VelraTix.Core.Models;
using VelraTix.Core.Providers;
using VelraTix.Data;
using VelraTix.Data.Settings;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Serilog;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Handles communication with SystmOne Integration API via C# socket client.
    /// Maintains a persistent socket connection to avoid TIME_WAIT port exhaustion.
    /// </summary>
    public class S1Connector : IDisposable, VelraTix.SystmOne.Interfaces.IS1ProcessProvider
    {
        #region Constants

        private const int SocketIdleTimeoutSeconds = 300; // 5 minutes

        #endregion

        #region Fields


        /// <summary>
        /// Read once per instance from app settings. GetDeviceId embeds it in the request XML, and
        /// LogRequest masks it before any request is logged.
        /// </summary>
        private readonly string _apiKey = ConfigurationManager.AppSettings["SystmOne.ApiKey"];
        /// <summary>
        /// Allocated in the constructor with _bufferSize bytes. GetResponseFromSystmOne passes it
        /// to ReceiveCompleteResponseAsync while holding _socketLock, and zeroes it after every
        /// exchange.
        /// </summary>
        private readonly byte[] _sharedBuffer; // Modern: shared buffer for better memory management
        /// <summary>
        /// Both breakers are assigned in the constructor, which is why later calls dereference them
        /// with the null-forgiving operator.
        /// </summary>
        private CircuitBreaker? _socketCircuitBreaker;
        private CircuitBreaker? _deviceIdCircuitBreaker;

        // Performance counters
        private static long _processEnumCount = 0;
        /// <summary>
        /// Static, so every constructor overwrites it for all instances, and the static
        /// ReceiveCompleteResponse sizes its buffer from it. With the default setting of 10 it
        /// becomes 10 × 1,048,576 = 10,485,760 bytes.
        /// </summary>
        private static int _bufferSize;
        /// <summary>
        /// Logging counters only. OnSystmOneProcessExited sets both back to zero, so the first
        /// socket of a new clinical-system session is logged as #1.
        /// </summary>
        private long _socketReuseCount = 0;
        private long _socketCreateCount = 0;

        // Named (machine-wide) where the platform has named semaphores, i.e. on Windows.
        private static readonly Semaphore Semaphore = OperatingSystem.IsWindows() ? new Semaphore(1, 1, "GetDeviceIdSemaphore") : new Semaphore(1, 1);

        /// <summary>
        /// OrganisationName returns _cachedOrganisationName without scanning processes for this
        /// long after the last scan, but only while the cached name is non-empty.
        /// </summary>
        private readonly TimeSpan _orgNameCacheDuration = TimeSpan.FromSeconds(30);
        private DateTime _lastOrgCheckUtc = DateTime.MinValue;
        private string _cachedOrganisationName = string.Empty;

        /// <summary>
        /// In-memory pairs of organisation name and device ID. The constructor fills it from
        /// OrganisationData rows, SetDeviceId adds or replaces entries, and StoreAuthorisedDevices
        /// writes the whole list back.
        /// </summary>
        public List<AuthorisedDevice> AuthorisedDevices;
        private readonly ILogger<S1Connector> _logger;
        /// <summary>
        /// Non-null only when the feature flag is on and the service provider could resolve the
        /// service. Otherwise _useNewDeviceIdService is forced to false.
        /// </summary>
        private readonly IS1ClientApiService? _s1ClientApiService;
        private readonly bool _useNewDeviceIdService;

        // Persistent socket for connection reuse (protected by _socketLock)
        private VelraTix.Core.Providers.SafeSocketProvider? _persistentSocket;
        // The SystmOne local API, from the SystmOne:Host/SystmOne:Port settings the modern client reads too.
        private readonly string SystmOneHost = ConfigurationManager.AppSettings["SystmOne:Host"] ?? "127.0.0.1";
        /// <summary>
        /// Falls back to 40700 when the setting is missing or is not an integer.
        /// </summary>
        private readonly int SystmOnePort = int.TryParse(ConfigurationManager.AppSettings["SystmOne:Port"], out var port) ? port : 40700;
        /// <summary>
        /// Serialises a whole send-and-receive exchange across awaits. _socketStateLock below
        /// guards only reads and swaps of _persistentSocket, because a lock statement cannot span
        /// an await.
        /// </summary>
        private readonly SemaphoreSlim _socketLock = new SemaphoreSlim(1, 1);
        private readonly object _socketStateLock = new object();
        /// <summary>
        /// Stamped with UTC time after each send and after each received reply.
        /// </summary>
        private DateTime _lastSocketActivity = DateTime.MinValue;
        /// <summary>
        /// Set at the end of Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        private bool _disposed;

        //track instance changes
        private bool _instanceHasChanged;

        // SystmOne process tracking
        private readonly object _processTrackingLock = new object();
        /// <summary>
        /// Owned by this class once tracked. Every path that replaces or clears it first unhooks
        /// Exited and disposes the Process object.
        /// </summary>
        private Process? _trackedSystmOneProcess;
        /// <summary>
        /// Holds the previous title, so CheckOrgSelectionState can tell a title change apart from a
        /// change of the derived window state.
        /// </summary>
        private string _lastWindowTitle = string.Empty;
        private DateTime _lastTitleChangeUtc = DateTime.MinValue;
        
        // Org selection state tracking
        private bool _isOrgSelected = false;
        /// <summary>
        /// Null whenever monitoring is stopped. StartOrgSelectionMonitor uses this to avoid
        /// starting a second timer.
        /// </summary>
        private System.Timers.Timer? _orgSelectionMonitorTimer;
        /// <summary>
        /// Starts as Unknown. DetermineWindowState reads it when the title is a bare "SystmOne", so
        /// the state it returns depends on this value.
        /// </summary>
        private SystmOneWindowState _currentWindowState = SystmOneWindowState.Unknown;

        // Performance optimization: ArrayPool for reduced GC pressure
        private readonly ArrayPool<byte> _arrayPool = ArrayPool<byte>.Shared;
        private const int InitialStringBuilderCapacity = 4096;
        /// <summary>
        /// 1,048,576 bytes. ReceiveCompleteResponseAsync logs an error on each chunk read after its
        /// running total passes this.
        /// </summary>
        private const int MaxResponseSize = 1024 * 1024; // 1MB max response
        /// <summary>
        /// Default socket receive timeout when a caller passes 0. It is also the no-new-data limit
        /// after which ReceiveCompleteResponseAsync gives up on an incomplete reply.
        /// </summary>
        private const int ReceiveTimeoutMilliseconds = 5000;

        #endregion
        
        /// <summary>
        /// Event raised when the underlying socket is successfully re-established after a disconnection.
        /// UI components should listen to this to resubscribe to session events.
        /// </summary>
        public event EventHandler? SocketReconnected;
        
        /// <summary>
        /// Event raised when instance has changed
        /// </summary>
        public event EventHandler<InstanceChangedEventArgs>? InstanceChanged;

        /// <summary>
        /// Event raised when SystmOne process exits
        /// </summary>
        public event EventHandler? SystmOneProcessExited;

        /// <summary>
        /// Event raised when org selection state changes (true = org selected, false = no org)
        /// </summary>
        public event EventHandler<bool>? SystmOneOrgSelectionChanged;

        /// <summary>
        /// Event raised when SystmOne window state changes
        /// </summary>
        public event EventHandler<SystmOneWindowState>? SystmOneWindowStateChanged;

        /// <summary>
        /// Event raised when a patient record is opened or changed
        /// </summary>
        public event EventHandler? SystmOnePatientRecordChanged;

        #region Properties

        private static string DeviceVersion => Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "1.0.0.0";

        /// <summary>
        /// Gets whether the connector is initialized (has valid DeviceId)
        /// </summary>
        public bool IsInitialized => !string.IsNullOrEmpty(DeviceId);

        /// <summary>
        /// Gets the API key used for SystmOne integration
        /// </summary>
        public string APIKey => _apiKey;

        /// <summary>
        /// Returns the device ID for whichever organisation OrganisationName currently reports, and
        /// pushes any non-empty result to the session manager. Reading it can scan processes,
        /// consume the one-off preference value, and write to the database.
        /// </summary>
        public string DeviceId
        {
            get
            {
                // Cache hit only when the organisation has not changed since the last lookup. An
                // empty string is not null, so an empty result is also returned from cache until
                // the organisation changes.
                if (_deviceId != null && _currentOrgName == OrganisationName) return _deviceId;
                // With no organisation known, the one-off preference value is left untouched.
                // Otherwise it is read and cleared, so a stored value can be adopted only once.
                var preferenceStoreDeviceId = string.IsNullOrEmpty(OrganisationName) ? string.Empty : GetDeviceIdFromPreferencesOnce();
                if (!string.IsNullOrEmpty(preferenceStoreDeviceId))
                {
                    // SetDeviceId records the ID against the current organisation. The extra
                    // StoreAuthorisedDevices call persists the list again even when SetDeviceId
                    // found nothing to change.
                    SetDeviceId(preferenceStoreDeviceId);
                    StoreAuthorisedDevices();
                }

                // FindLast means that when several entries share an organisation name, the one
                // added most recently wins. No match yields an empty string rather than null.
                _deviceId = AuthorisedDevices.FindLast(x => x.OrganisationName == OrganisationName)?.DeviceId ?? string.Empty;

                // Remembers which organisation _deviceId belongs to, so the cache check at the top
                // stays valid until the name changes.
                _currentOrgName = OrganisationName;
                
                // Update SessionManager with the retrieved device ID
                if (!string.IsNullOrEmpty(_deviceId))
                {
                    try
                    {
                        // The session manager is resolved on every read. A missing registration is
                        // tolerated through the null-conditional call, and failures are only
                        // logged.
                        var sessionManager = _serviceProvider.GetService(typeof(VelraTix.SessionManager.Interface.ISessionManager)) as VelraTix.SessionManager.Interface.ISessionManager;
                        sessionManager?.UpdateDeviceId(_deviceId, VelraTix.Core.Enums.ClinicalSystem.SystmOne);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, "[S1Connector:DeviceId] Failed to update SessionManager with device ID from database");
                    }
                }
                
                return _deviceId;
            }
        }

        /// <summary>
        /// Re-publish the current device ID to SessionManager. Used after the UI subscribes to ensure initial state is not missed.
        /// </summary>
        public void RepublishDeviceId()
        {
            try
            {
                // The getter itself may already have pushed the same ID, so the session manager
                // can receive it twice.
                var id = DeviceId; // This getter also updates SessionManager, but call explicitly for clarity
                // Nothing is published when no device ID is known for the current organisation.
                if (string.IsNullOrEmpty(id)) return;
                var sessionManager = _serviceProvider.GetService(typeof(VelraTix.SessionManager.Interface.ISessionManager)) as VelraTix.SessionManager.Interface.ISessionManager;
                sessionManager?.UpdateDeviceId(id, VelraTix.Core.Enums.ClinicalSystem.SystmOne);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[S1Connector:RepublishDeviceId] Failed to republish the device ID to SessionManager");
            }
        }

        private string? _deviceId;
        private string? _currentOrgName;
        private readonly VelraTix.Data.VelraTixDbContext context;
        private readonly IServiceProvider _serviceProvider;
        private string? _organisationName = "";
        private bool socketAlive = false;


        /// <summary>
        /// Gets the organisation from a window title containing "SystmOne", taking the text after "
        /// at " and before " - ". It falls back to the last known name and caches the result for 30
        /// seconds.
        /// </summary>
        private string OrganisationName
        {
            get
            {
                // An empty cached name never satisfies this check, so while no organisation has
                // been found every read rescans the processes.
                if (DateTime.UtcNow - _lastOrgCheckUtc < _orgNameCacheDuration
                    && !string.IsNullOrEmpty(_cachedOrganisationName))
                    return _cachedOrganisationName;

                string? detectedOrg = null;
                try
                {
                    Interlocked.Increment(ref _processEnumCount);
                    // Processes named "SystmOne" are checked first. Only when none exist is every
                    // process on the machine scanned, which is the expensive path.
                    var processes = System.Diagnostics.Process.GetProcessesByName("SystmOne");
                    if (processes.Length == 0)
                        processes = System.Diagnostics.Process.GetProcesses();

                    foreach (var process in processes)
                    {
                        try
                        {
                            var title = process.MainWindowTitle;
                            if (string.IsNullOrEmpty(title)) continue;

                            if (!title.Contains("SystmOne", StringComparison.OrdinalIgnoreCase)) continue;

                            // For example, "SystmOne Integration: x at Practice A - Home" gives
                            // "Practice A - Home" after " at ", and "Practice A" after cutting at
                            // " - ". Without a " - ", the whole remainder is used.
                            var atIndex = title.IndexOf(" at ", StringComparison.OrdinalIgnoreCase);
                            if (atIndex >= 0)
                            {
                                var afterAt = title.Substring(atIndex + 4);
                                var dashIndex = afterAt.IndexOf(" - ", StringComparison.OrdinalIgnoreCase);
                                // dashIndex > 0 keeps the text intact when " - " starts the
                                // remainder, since cutting at 0 would leave nothing.
                                detectedOrg = dashIndex > 0 ? afterAt.Substring(0, dashIndex) : afterAt;
                                detectedOrg = detectedOrg.Trim();
                                // The first matching window wins, and the remaining processes are
                                // not examined.
                                break;
                            }
                        }
                        catch
                        {
                            // ignore per-process errors
                        }
                    }

                    // Every Process object from the enumeration is disposed here, including those
                    // skipped, but only when the scan itself did not throw.
                    foreach (var process in processes)
                        process.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "[S1Connector::OrganisationName] process enumeration failed");
                }

                if (string.IsNullOrEmpty(detectedOrg))
                {
                    // When no title yields a name, the previous name is kept, so a missing window
                    // does not clear the organisation.
                    detectedOrg = _cachedOrganisationName;
                }

                // The comparison ignores case, so a name that differs only in case keeps the
                // spelling that was cached first.
                if (!string.Equals(detectedOrg, _cachedOrganisationName, StringComparison.OrdinalIgnoreCase))
                {
                    _cachedOrganisationName = detectedOrg ?? string.Empty;
                    _logger.LogDebug("[S1Connector] Organisation updated to: {Org}", _cachedOrganisationName);
                }

                // Stamped after every scan, found or not, which restarts the 30-second window only
                // when the cached name is non-empty.
                _lastOrgCheckUtc = DateTime.UtcNow;
                return _cachedOrganisationName;
            }
        }

        #endregion Properties

        #region Construction

        /// <summary>
        /// Initializes a new instance of the S1Connector class with the specified logger.
        /// </summary>
        /// <remarks>The logger is used for diagnostic output throughout the lifetime of the connector. 
        /// Ensure that the logger is properly configured before passing it to this constructor.</remarks>
        /// <param name="logger">An <see cref="ILogger{TCategoryName}"/> instance for logging messages related to the S1Connector operations.
        /// This parameter cannot be null.</param>
        public S1Connector(ILogger<S1Connector> logger, VelraTix.Data.VelraTixDbContext context, IServiceProvider serviceProvider)
        {
            _logger = logger;
            this.context = context;
            // Must stay after the _logger and context assignments, because it logs and queries
            // through both.
            LoadAuthorisedDevices();
            _serviceProvider = serviceProvider;

            // Check feature flag for new device ID service
            _useNewDeviceIdService = Convert.ToBoolean(ConfigurationManager.AppSettings["FeatureFlags:UseS1ClientApiService"] ?? "false");

            if (_useNewDeviceIdService)
            {
                try
                {
                    // Resolution failure or a null result both fall back to the legacy socket path
                    // used by GetDeviceId.
                    _s1ClientApiService = serviceProvider.GetService(typeof(IS1ClientApiService)) as IS1ClientApiService;
                    if (_s1ClientApiService != null)
                    {
                        Log.Information("[S1Connector] Using new S1ClientApiService for device ID management");
                    }
                    else
                    {
                        Log.Warning("[S1Connector] Feature flag enabled but S1ClientApiService not available, falling back to legacy");
                        _useNewDeviceIdService = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "[S1Connector] Error initializing S1ClientApiService, falling back to legacy");
                    _useNewDeviceIdService = false;
                }
            }
            else
            {
                Log.Information("[S1Connector] Using legacy device ID management (feature flag disabled)");
            }

            // The setting is a count of megabytes, converted to bytes. A non-numeric value makes
            // int.Parse throw from the constructor, and the result overwrites the static size for
            // every instance.
            _bufferSize = int.Parse(ConfigurationManager.AppSettings["SystmOne.BufferSizeMB"] ?? "10") * 1048576; // Configurable buffer size
            _sharedBuffer = new byte[_bufferSize];

            // Initialize circuit breakers for SystmOne operations
            _socketCircuitBreaker = new CircuitBreaker(
                failureThreshold: 3,
                timeout: TimeSpan.FromMinutes(2),
                circuitName: "S1Socket",
                logger);

            // Device-ID requests get their own breaker with the same threshold and timeout, so
            // repeated device-ID failures do not trip the breaker used by ordinary requests.
            _deviceIdCircuitBreaker = new CircuitBreaker(
                failureThreshold: 3,
                timeout: TimeSpan.FromMinutes(2),
                circuitName: "S1DeviceId",
                logger);

            // Both breakers report transitions through the same handler. Dispose unhooks them.
            _socketCircuitBreaker.StateChanged += OnCircuitBreakerStateChanged;
            _deviceIdCircuitBreaker.StateChanged += OnCircuitBreakerStateChanged;
        }

        /// <summary>
        /// Only logs the transition. No connector state is changed when a breaker opens or closes.
        /// </summary>
        private void OnCircuitBreakerStateChanged(object? sender, CircuitStateChangedEventArgs args)
        {
            _logger.LogWarning(
                "[S1Connector] Circuit breaker '{CircuitName}' state changed: {OldState} -> {NewState}. Failures: {FailureCount}",
                args.CircuitName, args.OldState, args.NewState, args.FailureCount);
        }

        #endregion Construction

        #region DeviceId

        /// <summary>
        /// Ensures a device ID exists for the current organisation, either through the injected
        /// service or by a GetFunctions request over the socket. The result lands in
        /// AuthorisedDevices through SetDeviceId, and failures are logged and not thrown.
        /// </summary>
        public async Task GetDeviceId()
        {
            // On Windows the semaphore is named, so one device-ID request runs at a time across
            // every process on the machine. WaitOne has no timeout and blocks the calling thread
            // until it is free.
            if (Semaphore.WaitOne())
            {
                // Reading DeviceId here can itself adopt a preference-stored ID, in which case no
                // request is sent.
                if (!string.IsNullOrWhiteSpace(DeviceId))
                {
                    Semaphore.Release();
                    return;
                }
                try
                {
                    // Use new service if feature flag enabled
                    if (_useNewDeviceIdService && _s1ClientApiService != null)
                    {
                        Log.Debug("[S1Connector::GetDeviceId] Using S1ClientApiService for device ID");
                        // The service path returns before the legacy request; the finally block
                        // still releases the semaphore.
                        var deviceId = await _s1ClientApiService.GetOrRequestDeviceIdAsync(_apiKey, false);
                        if (!string.IsNullOrWhiteSpace(deviceId))
                        {
                            SetDeviceId(deviceId);
                            Log.Information("[S1Connector::GetDeviceId] Successfully obtained device ID via S1ClientApiService: {DeviceId}", deviceId);
                        }
                        else
                        {
                            Log.Warning("[S1Connector::GetDeviceId] S1ClientApiService returned null device ID");
                        }
                        return;
                    }

                    // Fallback to original implementation
                    Log.Debug("[S1Connector::GetDeviceId] Using legacy device ID retrieval");
                    var deviceVersion = DeviceVersion;
                    // Legacy request: a GetFunctions call with an empty DeviceID element, carrying
                    // the API key and this assembly's version.
                    var getDeviceIdOp = $@"<?xml version=""1.0"" encoding=""UTF-8""?><ClientIntegrationRequest><APIKey>{_apiKey}</APIKey><DeviceID>{""}</DeviceID><DeviceVersion>{deviceVersion}</DeviceVersion><RequestUID>5A4B5FA5-0028-4EC0-9180-64747F1AC996</RequestUID><Function>GetFunctions</Function><FunctionVersion>1.0</FunctionVersion><FunctionParameters></FunctionParameters></ClientIntegrationRequest>";

                    // Use circuit breaker for device ID retrieval
                    var response = await _deviceIdCircuitBreaker!.ExecuteAsync(
                        "GetDeviceId",
                        async () =>
                        {
                            // 120000 ms is two minutes. RequestDeviceIDFromSystmOne returns empty
                            // without sending unless S1SocketAlive has already succeeded at least
                            // once.
                            return await RequestDeviceIDFromSystmOne(getDeviceIdOp, 120000);
                        });

                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        var xml = new XmlDocument();
                        // LoadXml throws on a malformed reply, which lands in the general catch
                        // below.
                        xml.LoadXml(response);
                        var error = xml.GetElementsByTagName("Error")[0]?.InnerText;
                        if (string.IsNullOrWhiteSpace(error))
                        {
                            // The DeviceID element is read only when the Error element is missing
                            // or blank, so an error reply never changes the stored ID.
                            var deviceId = xml.GetElementsByTagName("DeviceID")[0]?.InnerText;
                            if (!string.IsNullOrWhiteSpace(deviceId)) SetDeviceId(deviceId);
                        }
                    }
                }
                catch (CircuitBreakerOpenException cbEx)
                {
                    // An open breaker is expected during outages, so it is logged as a warning and
                    // not reported.
                    _logger?.LogWarning("[S1Connector::GetDeviceId] {Message}", cbEx.Message);
                }
                catch (Exception ex)
                {
                    _logger?.LogError(ex, "[S1Connector::GetDeviceId] Exception when fetching device ID: {Message} {StackTrace}",
                        ex.Message, ex.StackTrace);

                    // Unexpected failures are also sent to the shared error-reporting provider
                    // tagged with the clinical system name.
                    RollbarProvider.Instance.UpdateCustomField(
                        "ClinicalSystem",
                        "SystmOne").Error("[S1Connector::GetDeviceId] Exception when fetching device ID: " + ex.Message);
                }
                finally
                {
                    // System.Threading.Semaphore has no thread affinity, so releasing after the
                    // awaits on a different thread is valid.
                    Semaphore.Release();
                }
            }
        }

        /// <summary>
        /// Sets the device ID for the current organization.
        /// </summary>
        /// <param name="deviceId">The device ID to set.</param>
        public void SetDeviceId(string deviceId)
        {
            // _currentOrgName is captured together with the ID, so the DeviceId getter treats this
            // value as current for this organisation.
            _deviceId = deviceId;
            _currentOrgName = OrganisationName;
            // Find takes the first entry for the organisation. If it already holds this ID,
            // nothing is stored again.
            var authorisedDevice = AuthorisedDevices.Find(x => x.OrganisationName == OrganisationName);

            if (authorisedDevice == null)
            {
                // An unknown organisation gets a new entry, and the whole list is written to the
                // database.
                authorisedDevice = new AuthorisedDevice() { DeviceId = deviceId, OrganisationName = OrganisationName };
                AuthorisedDevices.Add(authorisedDevice);
                StoreAuthorisedDevices();
            }
            else if (authorisedDevice.DeviceId != deviceId)
            {
                // A different ID replaces the entry: remove, add a new one, then persist the full
                // list.
                AuthorisedDevices.Remove(authorisedDevice);
                authorisedDevice = new AuthorisedDevice() { DeviceId = deviceId, OrganisationName = OrganisationName };
                AuthorisedDevices.Add(authorisedDevice);
                StoreAuthorisedDevices();
            }
            
            // Update SessionManager
            try
            {
                // The session manager is told on every call, even when the list was unchanged.
                var sessionManager = _serviceProvider.GetService(typeof(VelraTix.SessionManager.Interface.ISessionManager)) as VelraTix.SessionManager.Interface.ISessionManager;
                sessionManager?.UpdateDeviceId(deviceId, VelraTix.Core.Enums.ClinicalSystem.SystmOne);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[S1Connector:SetDeviceId] Failed to update SessionManager with device ID");
            }
        }

        /// <summary>
        /// Gets a device ID from preferences once and removes it.
        /// Returns the device ID if present, empty string otherwise.
        /// </summary>

        public string GetDeviceIdFromPreferencesOnce()
        {
            // Reads the stored value, then clears it and saves settings before returning, so later
            // calls get an empty string until something stores a new value.
            var result = UserDataSettings.S1DeviceID;
            UserDataSettings.S1DeviceID = "";
            UserDataSettings.SaveSettings(_serviceProvider);
            return result;
        }

        /// <summary>
        /// Loads latest authorised devices from storage.
        /// </summary>
        private void LoadAuthorisedDevices()
        {
            List<VelraTix.Core.Models.OrganisationData> organisationdata;
            // The database context is shared, and every use of it in this class is wrapped in
            // lock(context) so these calls do not overlap.
            lock (context)
            {
                organisationdata = context.OrganisationData.ToList();
            }
            // Each OrganisationData row becomes one entry. Rows with the same name become
            // duplicate entries, which the DeviceId getter resolves with FindLast.
            var AuthorisedDevice = organisationdata.Select(device =>
                    new AuthorisedDevice
                    {
                        DeviceId = device.DeviceId,
                        OrganisationName = device.Name
                    })
                .ToList();

            // Logs the full list of organisation names and device IDs at Information level.
            _logger.LogInformation(
                "[S1Connector::LoadAuthorisedDevices] S1 Device list set to {Devices}",
                JsonConvert.SerializeObject(AuthorisedDevice));

            // The previous list is replaced wholesale, not merged.
            AuthorisedDevices = AuthorisedDevice;
        }

        /// <summary>
        /// Stores authorised devices to storage.
        /// </summary>
        private void StoreAuthorisedDevices()
        {
            try
            {
                lock (context)
                {
                    // Each entry in the list updates the stored rows for its organisation, or is
                    // added as a new row when none exists.
                    foreach (var authorisedDevice in AuthorisedDevices)
                    {
                        // Rows are matched by exact organisation name. Every matching row gets the
                        // entry's device ID, and only organisations with no row get a new one.
                        var storedRows = context.OrganisationData.Where(x => x.Name == authorisedDevice.OrganisationName).ToList();
                        if (storedRows.Count > 0)
                        {
                            storedRows.ForEach(row => row.DeviceId = authorisedDevice.DeviceId);
                            continue;
                        }
                        context.OrganisationData.Add(
                                new OrganisationData
                                {
                                    DeviceId = authorisedDevice.DeviceId,
                                    Name = authorisedDevice.OrganisationName
                                }
                            );
                    }

                    // One SaveChanges per call covers every update and insert made in the loop.
                    context.SaveChanges();
                }
                _logger.LogInformation(
                    "[S1Connector::StoreAuthorisedDevices] S1 Device list set to {Devices}",
                    JsonConvert.SerializeObject(AuthorisedDevices));
            }
            catch (Exception e)
            {
                // Failures are logged and reported but not rethrown. The in-memory list keeps the
                // change even when the database write failed.
                _logger.LogError(e, "[S1Connector::StoreAuthorisedDevices] Error writing authorised devices into a file {Message}", e.Message);
                RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", "SystmOne").Error("[S1Connector::StoreAuthorisedDevices] Error writing authorised devices into a file " + e.Message);
            }
        }

        #endregion DeviceId

        #region Public Methods

        /// <summary>
        /// Sends a message to SystmOne and returns the XML response.
        /// Uses circuit breaker pattern and socket state locking to prevent cascade failures.
        /// </summary>
        public async Task<string?> GetResponseFromSystmOne(string message, int receiveTimeout = 0, bool logVerbose = true, CancellationToken cancellationToken = default)
        {
            // Returns the reply text on success. It returns an empty string when there is no
            // socket, the socket is disconnected, a reply times out, an instance change is
            // flagged, or the breaker is open. It returns null on cancellation during the exchange
            // or on any other exception. Cancellation while waiting here throws to the caller, and
            // because this is outside the try block, no release is attempted for a lock that was
            // never taken.
            await _socketLock.WaitAsync(cancellationToken);
            try
            {
                return await _socketCircuitBreaker!.ExecuteAsync(
                    "GetResponseFromSystmOne",
                    async () =>
                    {
                        // A null provider means all three connection attempts in
                        // CreateNewSocketConnection failed.
                        var provider = await GetOrCreatePersistentSocketInternal(receiveTimeout, cancellationToken);
                        if (provider == null)
                        {
                            _logger.LogError("[S1Connector::GetResponseFromSystmOne] SystmOne is not running");
                            return string.Empty;
                        }

                        // A reused socket can report disconnected, and then the call returns empty
                        // without trying to reconnect.
                        if (!provider.Connected)
                        {
                            _logger.LogInformation("[S1Connector::GetResponseFromSystmOne] SystmOne socket is disconnected.");
                            return string.Empty;
                        }

                        _logger.LogDebugWithContext("Calling GetResponseFromSystmOne with FunctionName " + ExtractFunctionName(message));
                        LogRequest(message);

                        // Check instance change
                        if (_instanceHasChanged)
                        {
                            return string.Empty;
                        }

                        try
                        {
                            // Send command using shared socket
                            var messageBytes = Encoding.ASCII.GetBytes(message + "\n");
                            await provider.Socket.SendAsync(
                                new ArraySegment<byte>(messageBytes),
                                SocketFlags.None,
                                cancellationToken);

                            _lastSocketActivity = DateTime.UtcNow;

                            // Wait for response with timeout
                            var gotData = await WaitForDataAsync(provider, cancellationToken);
                            if (!gotData)
                            {
                                if (logVerbose)
                                    _logger.LogInformation("[S1Connector::GetResponseFromSystmOne] Timeout waiting for response");

                                // A timed-out socket is dropped so the next call builds a new
                                // connection, instead of reading this reply late.
                                ClosePersistentSocket();
                                return string.Empty;
                            }

                            // Receive response
                            var response = await ReceiveCompleteResponseAsync(provider, _sharedBuffer, cancellationToken);

                            // Only a reply that parses as XML refreshes the activity stamp again.
                            if (IsCompleteResponse(response))
                            {
                                var functionName = SystmOneHelpers.ExtractFunctionNameFromResponse(response);
                                _lastSocketActivity = DateTime.UtcNow;
                            }

                            _logger?.LogDebug("[S1Connector::GetResponseFromSystmOne] Received response: OK");
                            return response;
                        }
                        catch (SocketException socketEx)
                        {
                            // Socket error - close and let circuit breaker handle retry
                            _logger.LogWarning(socketEx, "[S1Connector::GetResponseFromSystmOne] Socket error, will reconnect: {Message}", socketEx.Message);
                            // The socket is discarded before rethrowing, so the breaker counts the
                            // failure and a later call reconnects. The outer catch then turns the
                            // exception into a null return.
                            ClosePersistentSocket();
                            throw; // Let circuit breaker handle retry
                        }
                        catch (OperationCanceledException)
                        {
                            _logger.LogInformation("[S1Connector::GetResponseFromSystmOne] Operation was cancelled");
                            // Cancellation during send, wait or receive returns null and is not
                            // counted as a breaker failure.
                            return null;
                        }
                        finally
                        {
                            // Clears all of the shared buffer after every exchange, success or
                            // failure, so no bytes from one reply stay behind for the next.
                            Array.Clear(_sharedBuffer, 0, _sharedBuffer.Length);
                        }
                    });
            }
            catch (CircuitBreakerOpenException cbEx)
            {
                // An open breaker returns empty without touching the socket.
                _logger.LogWarning("[S1Connector::GetResponseFromSystmOne] {Message}", cbEx.Message);
                return string.Empty;
            }
            catch (Exception ex)
            {
                _logger.LogInformation(ex, "[S1Connector::GetResponseFromSystmOne] Could not get response from S1: {Message}", ex.Message);

                RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", "SystmOne").Error("[S1Connector::GetResponseFromSystmOne] Could not get response from S1 " + ex.Message);
                // Any other failure, including a rethrown socket error, is reported and returns
                // null.
                return null;
            }
            finally
            {
                // Released only on paths where WaitAsync succeeded, because the wait sits before
                // the try block.
                _socketLock.Release();
            }
        }

        /// <summary>
        /// Internal method to get or create persistent socket - called with lock held
        /// </summary>
        private async Task<VelraTix.Core.Providers.SafeSocketProvider?> GetOrCreatePersistentSocketInternal(
            int receiveTimeout = 0,
            CancellationToken cancellationToken = default)
        {
            // Check if existing socket is still alive
            lock (_socketStateLock)
            {
                // A connected socket is reused with the caller's receive timeout, or the 5000 ms
                // default when 0 is passed.
                if (_persistentSocket?.Connected == true)
                {
                    var timeoutMs = receiveTimeout > 0 ? receiveTimeout : ReceiveTimeoutMilliseconds;
                    _persistentSocket.SetReceiveTimeout(timeoutMs);

                    // Track socket reuse
                    var reuseCount = Interlocked.Increment(ref _socketReuseCount);
                    // Logged at Information on every reuse, so each request adds one log line.
                    _logger.LogInformation("[S1Connector] Reusing persistent socket (reuse #{ReuseCount}, created #{CreateCount})",
                        reuseCount, _socketCreateCount);

                    return _persistentSocket;
                }
            }

            _logger.LogDebug("[S1Connector::GetOrCreatePersistentSocketInternal] Creating new persistent socket connection");

            // Create new socket connection with retry
            var newSocket = await CreateNewSocketConnection(receiveTimeout, cancellationToken);
            if (newSocket != null)
            {
                var createCount = Interlocked.Increment(ref _socketCreateCount);

                lock (_socketStateLock)
                {
                    // The old socket, which may be a disconnected one, is disposed only when the
                    // new connection succeeded.
                    _persistentSocket?.Dispose();
                    _persistentSocket = newSocket;
                    _lastSocketActivity = DateTime.UtcNow;
                }

                _logger.LogInformation("[S1Connector] NEW persistent socket #{CreateCount} established to {IP}:{Port} (total reuses: {ReuseCount})",
                    createCount, SystmOneHost, SystmOnePort, _socketReuseCount);

                // Notify UI that a new socket was established (important for resubscribing to session state updates)
                SocketReconnected?.Invoke(this, EventArgs.Empty);
            }

            return newSocket;
        }

        /// <summary>
        /// Creates a new socket connection to SystmOne with enhanced retry logic and timeout handling.
        /// </summary>
        private async Task<VelraTix.Core.Providers.SafeSocketProvider?> CreateNewSocketConnection(
            int receiveTimeout = 0,
            CancellationToken cancellationToken = default)
        {
            // Three attempts with 200 ms between them. Excluding connect time, a full failure adds
            // 400 ms of delay.
            const int maxRetries = 3;
            const int retryDelayMs = 200;

            for (int attempt = 1; attempt <= maxRetries; attempt++)
            {
                VelraTix.Core.Providers.SafeSocketProvider? provider = null;
                try
                {
                    provider = new VelraTix.Core.Providers.SafeSocketProvider(_logger);
                    var timeoutMs = receiveTimeout > 0 ? receiveTimeout : ReceiveTimeoutMilliseconds;
                    provider.SetReceiveTimeout(timeoutMs);

                    _logger.LogDebug("[S1Connector::CreateNewSocketConnection] Attempting connection to {IP}:{Port} (attempt {Attempt}/{MaxRetries})",
                        SystmOneHost, SystmOnePort, attempt, maxRetries);

                    // Use ConnectAsync for modern async connection
                    await provider.Socket.ConnectAsync(SystmOneHost, SystmOnePort, cancellationToken);

                    if (provider.Connected)
                    {
                        _logger.LogDebug("[S1Connector::CreateNewSocketConnection] Successfully connected on attempt {Attempt}", attempt);
                        return provider;
                    }
                    _logger.LogWarning("[S1Connector::CreateNewSocketConnection] ConnectAsync completed but socket not connected on attempt {Attempt}", attempt);
                    // A connect that completes without a connected socket counts as a failed
                    // attempt and is retried.
                    provider.Dispose();
                }
                catch (SocketException ex)
                {
                    _logger.LogWarning("[S1Connector::CreateNewSocketConnection] Connection attempt {Attempt} failed: {ErrorCode} - {Message}",
                        attempt, ex.SocketErrorCode, ex.Message);
                    provider?.Dispose();
                }
                catch (OperationCanceledException)
                {
                    provider?.Dispose();
                    // Cancellation ends all retries at once. Task.Delay below also throws when the
                    // token is cancelled between attempts.
                    throw; // Re-throw cancellation immediately
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[S1Connector::CreateNewSocketConnection] Unexpected exception on attempt {Attempt}", attempt);
                    provider?.Dispose();
                }

                if (attempt < maxRetries)
                {
                    await Task.Delay(retryDelayMs, cancellationToken);
                }

                // Each attempt builds a new SafeSocketProvider, and failed ones were already
                // disposed above.
                provider = null;
            }

            // The final failure is logged at most once a minute, using the same timestamp that
            // OpenSocket uses for its warnings.
            if (socketFailedLastLogged.AddMinutes(1) < DateTime.Now)
            {
                _logger.LogError("[S1Connector::CreateNewSocketConnection] Connection to S1 socket failed after {MaxRetries} retries", maxRetries);
                socketFailedLastLogged = DateTime.Now;
            }

            // Null tells callers that every attempt failed, and they report that as the clinical
            // system not running.
            return null;
        }

        /// <summary>
        /// Closes the persistent socket connection with proper resource cleanup.
        /// Thread-safe and handles disposal tracking.
        /// </summary>
        private void ClosePersistentSocket()
        {
            // Can be called repeatedly. The field is nulled even if Dispose throws, so the next
            // request always creates a new socket.
            lock (_socketStateLock)
            {
                if (_persistentSocket != null)
                {
                    _logger.LogDebug("[S1Connector::ClosePersistentSocket] Closing persistent socket");
                    try
                    {
                        _persistentSocket.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, "[S1Connector::ClosePersistentSocket] Error disposing socket");
                    }
                    finally
                    {
                        _persistentSocket = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets whether the persistent socket is currently connected and usable.
        /// </summary>
        public bool IsPersistentSocketConnected
        {
            get
            {
                lock (_socketStateLock)
                {
                    // Read under the state lock so the check sees a consistent reference while
                    // another thread may be swapping or closing it.
                    return _persistentSocket?.Connected == true;
                }
            }
        }

        /// <summary>
        /// Kept for backward compatibility only. Opens a new socket connection through the circuit breaker
        /// instead of using the persistent socket.
        /// </summary>
        [Obsolete("Use GetOrCreatePersistentSocketInternal instead. This method creates new connections and causes port exhaustion.")]
        public async Task<VelraTix.Core.Providers.SafeSocketProvider?> OpenSocket(
            int receiveTimeout = 0,
            int sendTimeout = 0,
            CancellationToken cancellationToken = default)
        {
            // Returns a separate connection owned by the caller. It does not replace or use
            // _persistentSocket.
            try
            {
                return await _socketCircuitBreaker!.ExecuteAsync(
                    "OpenSocket",
                    async () => await CreateNewSocketConnection(receiveTimeout, cancellationToken));
            }
            catch (CircuitBreakerOpenException cbEx)
            {
                if (socketFailedLastLogged.AddMinutes(1) < DateTime.Now)
                {
                    _logger.LogWarning("[S1Connector::OpenSocket] {Message}", cbEx.Message);
                    socketFailedLastLogged = DateTime.Now;
                }
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[S1Connector::OpenSocket] Unexpected error");
                return null;
            }
        }

        /// <summary>
        /// Shared by CreateNewSocketConnection and OpenSocket to limit repeated failure logs to one
        /// per minute, based on local time.
        /// </summary>
        private DateTime socketFailedLastLogged = DateTime.MinValue;

        /// <summary>
        /// Besides answering, this sets socketAlive, which RequestDeviceIDFromSystmOne requires to
        /// be true before it sends anything.
        /// </summary>
        public async Task<bool> S1SocketAlive()
        {
            // Quick check if persistent socket is available
            if (IsPersistentSocketConnected)
            {
                // The fast path reads connection state without taking _socketLock.
                socketAlive = true;
                return true;
            }

            // Try to establish persistent socket
            await _socketLock.WaitAsync();
            try
            {
                // Tries to connect with the default 5000 ms timeout. This can raise
                // SocketReconnected when a new socket is made.
                var provider = await GetOrCreatePersistentSocketInternal(ReceiveTimeoutMilliseconds);
                socketAlive = provider != null;
                return socketAlive;
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "[S1Connector::S1SocketAlive] Failed to check socket: {Message}", ex.Message);
                socketAlive = false;
                return false;
            }
            finally
            {
                _socketLock.Release();
            }
        }

        /// <summary>
        /// Tracks a javaw.exe/java process as the SystmOne process.
        /// Called when we detect a SystmOne process is running.
        /// </summary>
        /// <param name="process">The process to track.</param>
        private void TrackSystmOneProcess(System.Diagnostics.Process process)
        {
            // Takes ownership of the given Process: it is disposed when replaced, when the process
            // exits, or on Dispose.
            lock (_processTrackingLock)
            {
                // The same PID that is still alive is kept as is. An exited process with the same
                // PID is replaced.
                if (_trackedSystmOneProcess?.Id == process.Id && !_trackedSystmOneProcess.HasExited)
                {
                    return; // Already tracking this process
                }

                // Clean up what we were tracking before
                if (_trackedSystmOneProcess != null)
                {
                    try
                    {
                        _trackedSystmOneProcess.Exited -= OnSystmOneProcessExited;
                        _trackedSystmOneProcess.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogDebug(ex, "[S1Connector::TrackSystmOneProcess] Error disposing previous tracked process");
                    }
                    _trackedSystmOneProcess = null;
                }

                // Start tracking the process
                try
                {
                    _trackedSystmOneProcess = process;
                    // Exited is raised only when EnableRaisingEvents is true.
                    _trackedSystmOneProcess.EnableRaisingEvents = true;
                    _trackedSystmOneProcess.Exited += OnSystmOneProcessExited;
                    
                    _logger.LogInformation("[S1Connector] Now tracking SystmOne process (PID: {ProcessId})", process.Id);
                    
                    // Start org selection monitoring
                    StartOrgSelectionMonitor();
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "[S1Connector::TrackSystmOneProcess] Failed to track process: {Message}", ex.Message);
                    // On failure nothing is tracked, so a later TryTrackSystmOneProcess call will
                    // scan again.
                    _trackedSystmOneProcess = null;
                }
            }
        }

        /// <summary>
        /// Handles SystmOne process exit event.
        /// </summary>
        private void OnSystmOneProcessExited(object? sender, EventArgs e)
        {
            // Process.Exited is raised on a thread-pool thread, so this cleanup runs on a
            // different thread from the requests that use the socket.
            _logger.LogInformation("[S1Connector] SystmOne process exited");
            
            lock (_processTrackingLock)
            {
                if (_trackedSystmOneProcess != null)
                {
                    try
                    {
                        _trackedSystmOneProcess.Exited -= OnSystmOneProcessExited;
                        _trackedSystmOneProcess.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogDebug(ex, "[S1Connector::OnSystmOneProcessExited] Error disposing tracked process");
                    }
                    _trackedSystmOneProcess = null;
                }
            }

            // Clean up socket
            ClosePersistentSocket();
            // With socketAlive false, legacy device-ID requests return empty until S1SocketAlive
            // succeeds again.
            socketAlive = false;

            // Reset socket counters for new SystmOne session
            // This ensures the next connection is logged as #1
            Interlocked.Exchange(ref _socketCreateCount, 0);
            Interlocked.Exchange(ref _socketReuseCount, 0);
            _logger.LogInformation("[S1Connector] Socket counters reset - next connection will be #1");

            // Stop org selection monitoring
            StopOrgSelectionMonitor();
            // The flag is cleared directly, without raising SystmOneOrgSelectionChanged. Listeners
            // learn about it from SystmOneProcessExited instead.
            _isOrgSelected = false;

            // Fire event to notify listeners
            SystmOneProcessExited?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts monitoring the SystmOne window title to determine org selection state.
        /// </summary>
        public void StartOrgSelectionMonitor()
        {
            // Can be called repeatedly. A running timer is left in place.
            if (_orgSelectionMonitorTimer != null)
                return; // Already started

            // Check more frequently (every 2 seconds)
            _orgSelectionMonitorTimer = new System.Timers.Timer(2000); // 2 seconds
            // System.Timers.Timer raises Elapsed on a thread-pool thread every 2000 ms while
            // AutoReset is true.
            _orgSelectionMonitorTimer.Elapsed += OnOrgSelectionMonitorTick;
            _orgSelectionMonitorTimer.AutoReset = true;
            _orgSelectionMonitorTimer.Start();
            
            _logger.LogInformation("[S1Connector] Started org selection monitoring");
            
            // Do initial check
            CheckOrgSelectionState();
        }

        /// <summary>
        /// Stops monitoring the SystmOne window title.
        /// </summary>
        public void StopOrgSelectionMonitor()
        {
            // Nulling the timer allows StartOrgSelectionMonitor to start a new one later.
            if (_orgSelectionMonitorTimer != null)
            {
                _orgSelectionMonitorTimer.Stop();
                _orgSelectionMonitorTimer.Elapsed -= OnOrgSelectionMonitorTick;
                _orgSelectionMonitorTimer.Dispose();
                _orgSelectionMonitorTimer = null;
                _logger.LogInformation("[S1Connector] Stopped org selection monitoring");
            }
        }

        /// <summary>
        /// Timer callback to check org selection state from window title.
        /// </summary>
        private void OnOrgSelectionMonitorTick(object? sender, ElapsedEventArgs e)
        {
            // All work and error handling are in CheckOrgSelectionState.
            CheckOrgSelectionState();
        }

        /// <summary>
        /// Checks the tracked SystmOne process window title to determine org selection state.
        /// </summary>
        private void CheckOrgSelectionState()
        {
            try
            {
                string? windowTitle = null;
                // Only the title read happens under the lock. State comparison and event raising
                // happen outside it.
                lock (_processTrackingLock)
                {
                    if (_trackedSystmOneProcess == null || _trackedSystmOneProcess.HasExited)
                        return;

                    try
                    {
                        // Process caches window information, so Refresh is needed to see a new
                        // title.
                        _trackedSystmOneProcess.Refresh();
                        windowTitle = _trackedSystmOneProcess.MainWindowTitle;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogDebug(ex, "[S1Connector::CheckOrgSelectionState] Error getting window title");
                        return;
                    }
                }

                // An empty title, such as while a window is redrawing, leaves every state
                // unchanged.
                if (string.IsNullOrEmpty(windowTitle))
                    return;

                // Determine window state from title
                var newState = DetermineWindowState(windowTitle);
                // Despite its name, this flag tracks a change in the raw title.
                // stateActuallyChanged tracks a change in the derived window state.
                var stateChanged = !string.Equals(_lastWindowTitle, windowTitle, StringComparison.Ordinal);
                
                if (stateChanged)
                {
                    _logger.LogDebug("[S1Connector] Window title changed: '{OldTitle}' -> '{NewTitle}'", 
                        _lastWindowTitle, windowTitle);
                    _lastWindowTitle = windowTitle;
                    _lastTitleChangeUtc = DateTime.UtcNow;
                }

                // Check if state actually changed
                var oldState = _currentWindowState;
                var stateActuallyChanged = (newState != _currentWindowState);

                if (stateActuallyChanged)
                {
                    _currentWindowState = newState;
                    _logger.LogInformation("[S1Connector] Window state changed: {OldState} -> {NewState} (Title: '{Title}')",
                        oldState, newState, windowTitle);
                    
                    // Fire window state changed event
                    SystmOneWindowStateChanged?.Invoke(this, newState);

                    // Update org selection state
                    var orgSelected = (newState == SystmOneWindowState.OrgSelectedHome || 
                                      newState == SystmOneWindowState.PatientRecordOpen);

                    if (orgSelected != _isOrgSelected)
                    {
                        _isOrgSelected = orgSelected;
                        SystmOneOrgSelectionChanged?.Invoke(this, orgSelected);
                    }
                }

                // Check for patient record opening (only on state transition)
                var patientRecordOpened = (newState == SystmOneWindowState.PatientRecordOpen) && 
                                         (stateActuallyChanged && 
                                          oldState != SystmOneWindowState.PatientRecordOpen);
                
                // Also check if window title indicates patient record but state hasn't changed yet
                // This handles the case where the window title changes but we need to trigger callback
                if (newState == SystmOneWindowState.PatientRecordOpen && 
                    !stateActuallyChanged && 
                    stateChanged)
                {
                    // Window title changed but state didn't - might be a patient record opening
                    patientRecordOpened = true;
                }

                // Raised on a transition into PatientRecordOpen, or when the title changes while
                // the state stays PatientRecordOpen. For example, "… - Home" → "… - Patient
                // Record" fires once, and switching between two patient titles fires again, but an
                // unchanged title does not.
                if (patientRecordOpened)
                {
                    _logger.LogInformation("[S1Connector] Patient record opened/changed (Title: '{Title}')", windowTitle);
                    SystmOnePatientRecordChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only at Debug, so the next tick simply tries again.
                _logger.LogDebug(ex, "[S1Connector::CheckOrgSelectionState] Error checking org selection state");
            }
        }

        /// <summary>
        /// Determines SystmOne window state from window title.
        /// </summary>
        /// <param name="windowTitle">The window title to analyze.</param>
        /// <returns>The determined window state.</returns>
        private SystmOneWindowState DetermineWindowState(string windowTitle)
        {
            // The checks run from most to least specific. A title with " at " and "- Patient
            // Record" is a patient record even if it also contains "- Home".
            if (string.IsNullOrWhiteSpace(windowTitle))
                return SystmOneWindowState.Unknown;

            var trimmedTitle = windowTitle.Trim();

            // Patient record is open - has " - Patient Record" suffix
            if (trimmedTitle.Contains("SystmOne Integration:", StringComparison.OrdinalIgnoreCase) &&
                trimmedTitle.Contains(" at ", StringComparison.OrdinalIgnoreCase) &&
                trimmedTitle.Contains("- Patient Record", StringComparison.OrdinalIgnoreCase))
            {
                return SystmOneWindowState.PatientRecordOpen;
            }

            // Org is selected and home screen shown - contains org name after "at" with "- Home" suffix
            if (trimmedTitle.Contains("SystmOne Integration:", StringComparison.OrdinalIgnoreCase) &&
                trimmedTitle.Contains(" at ", StringComparison.OrdinalIgnoreCase) &&
                trimmedTitle.Contains("- Home", StringComparison.OrdinalIgnoreCase))
            {
                return SystmOneWindowState.OrgSelectedHome;
            }

            // Org is selected - contains org name after "at" but no specific state suffix yet
            if (trimmedTitle.Contains("SystmOne Integration:", StringComparison.OrdinalIgnoreCase) &&
                trimmedTitle.Contains(" at ", StringComparison.OrdinalIgnoreCase))
            {
                // A title with "SystmOne Integration:" and " at " but neither suffix still counts
                // as home with an organisation selected.
                return SystmOneWindowState.OrgSelectedHome;
            }

            // No org selected - just "SystmOne"
            if (trimmedTitle.Equals("SystmOne", StringComparison.OrdinalIgnoreCase))
            {
                // Not yet closed - treat as closing
                if (_currentWindowState != SystmOneWindowState.NotLoggedIn)
                {
                    return SystmOneWindowState.LoggedInNoOrg;
                }
                return SystmOneWindowState.NotLoggedIn;
            }

            // Unknown format
            return SystmOneWindowState.Unknown;
        }

        /// <summary>
        /// Gets whether an organization/patient is currently selected in SystmOne.
        /// </summary>
        public bool IsOrgSelected => _isOrgSelected;

        /// <summary>
        /// Gets the current window state of SystmOne.
        /// </summary>
        public SystmOneWindowState CurrentWindowState => _currentWindowState;

        /// <summary>
        /// Checks if SystmOne process is running.
        /// </summary>
        /// <returns>True if SystmOne process is running.</returns>
        // IS1ProcessProvider: the running SystmOne process and the practice its window names.
        public bool IsSystmOneRunning() => IsSystmOneProcessRunning();

        /// <summary>
        /// Goes through the cached OrganisationName, so it may scan processes at most once per 30
        /// seconds while a name is cached.
        /// </summary>
        public string GetCurrentOrganizationName() => OrganisationName;

        /// <summary>True when the foreground window belongs to this process.</summary>
        public bool CheckVelraTixFocusGained()
        {
            // Compares the owner process of the foreground window with this process's ID.
            GetWindowThreadProcessId(GetForegroundWindow(), out var processId);
            return processId == (uint)Environment.ProcessId;
        }

        /// <summary>
        /// These user32 imports exist only on Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        /// <summary>
        /// Checks processes named javaw, java and SystmOne for a window title containing
        /// "SystmOne", and stops at the first match. Errors are logged and reported as false.
        /// </summary>
        public bool IsSystmOneProcessRunning()
        {
            try
            {
                var javawProcesses = System.Diagnostics.Process.GetProcessesByName("javaw").ToList();
                var javaProcesses = System.Diagnostics.Process.GetProcessesByName("java").ToList();
                var systmOneProcesses = System.Diagnostics.Process.GetProcessesByName("SystmOne").ToList();
                var allProcesses = javawProcesses.Concat(javaProcesses).Concat(systmOneProcesses);
                foreach (var proc in allProcesses)
                {
                    try
                    {
                        var title = proc.MainWindowTitle;
                        if (!string.IsNullOrEmpty(title) && title.Contains("SystmOne", StringComparison.OrdinalIgnoreCase))
                        {
                            // Each process object that was examined is disposed, whether it
                            // matched or not.
                            proc.Dispose();
                            return true;
                        }
                        proc.Dispose();
                    }
                    catch
                    {
                        proc.Dispose();
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "[S1Connector::IsSystmOneProcessRunning] Error checking for process");
                return false;
            }
        }

        /// <summary>
        /// Attempts to detect and track an existing SystmOne process.
        /// Called when process tracking is not yet established.
        /// </summary>
        public void TryTrackSystmOneProcess()
        {
            // The early check is made under the lock, which is then released for the slow scan.
            // TrackSystmOneProcess checks again under the lock before replacing anything.
            lock (_processTrackingLock)
            {
                if (_trackedSystmOneProcess != null && !_trackedSystmOneProcess.HasExited)
                {
                    _logger.LogDebug("[S1Connector::TryTrackSystmOneProcess] Already tracking process PID {ProcessId}", _trackedSystmOneProcess.Id);
                    return; // Already tracking
                }
            }

            try
            {
                // Check javaw, java, and SystmOne processes for a SystmOne window
                var javawProcesses = System.Diagnostics.Process.GetProcessesByName("javaw").ToList();
                var javaProcesses = System.Diagnostics.Process.GetProcessesByName("java").ToList();
                var systmOneProcesses = System.Diagnostics.Process.GetProcessesByName("SystmOne").ToList();
                // Same candidate names as IsSystmOneProcessRunning, so both methods agree on which
                // windows count.
                var allProcesses = javawProcesses.Concat(javaProcesses).Concat(systmOneProcesses).ToList();

                _logger.LogDebug("[S1Connector::TryTrackSystmOneProcess] Found {Count} java/SystmOne processes to check", allProcesses.Count);

                foreach (var proc in allProcesses)
                {
                    try
                    {
                        var title = proc.MainWindowTitle;
                        _logger.LogDebug("[S1Connector::TryTrackSystmOneProcess] Checking process {ProcessName} (PID {ProcessId}): Title='{Title}'",
                            proc.ProcessName, proc.Id, title);

                        if (!string.IsNullOrEmpty(title) && title.Contains("SystmOne", StringComparison.OrdinalIgnoreCase))
                        {
                            // The matched process is not disposed here, because
                            // TrackSystmOneProcess now owns it.
                            TrackSystmOneProcess(proc);
                            return;
                        }

                        // Non-matching candidates are disposed right away.
                        proc.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogDebug(ex, "[S1Connector::TryTrackSystmOneProcess] Error checking process {ProcessId}", proc.Id);
                        proc.Dispose();
                    }
                }

                _logger.LogWarning("[S1Connector::TryTrackSystmOneProcess] No SystmOne process found to track");
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[S1Connector::TryTrackSystmOneProcess] Error finding SystmOne process");
            }
        }

        /// <summary>
        /// The non-greedy pattern with Singleline masks every APIKey element, even across line
        /// breaks, before the request reaches the Debug log.
        /// </summary>
        private void LogRequest(string request) => _logger.LogDebug("Sending S1 request: {Request}", Regex.Replace(request, "<APIKey>.*?</APIKey>", "<APIKey>***</APIKey>", RegexOptions.Singleline));

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Private method for device ID requests - uses persistent socket.
        /// </summary>
        private async Task<string> RequestDeviceIDFromSystmOne(string message, int receiveTimeout = 0)
        {
            // Returns empty without sending until S1SocketAlive has succeeded, and again after the
            // process exits.
            if (!socketAlive)
                return string.Empty;

            // Use persistent socket for device ID requests too
            await _socketLock.WaitAsync();
            try
            {
                // The caller's timeout becomes the socket receive timeout. For GetDeviceId that is
                // 120000 ms.
                var provider = await GetOrCreatePersistentSocketInternal(receiveTimeout);
                if (provider == null)
                {
                    _logger.LogError("[S1Connector::RequestDeviceIDFromSystmOne] SystmOne is not running");
                    return string.Empty;
                }

                LogRequest(message);

                // Check instance change
                if (_instanceHasChanged)
                {
                    return string.Empty;
                }

                try
                {
                    // Ensure Proper Ending
                    message += "\n";

                    var messageBytes = Encoding.ASCII.GetBytes(message);

                    await provider.Socket.SendAsync(new ArraySegment<byte>(messageBytes), SocketFlags.None);
                    _lastSocketActivity = DateTime.UtcNow;
                    // Uses the static polling reader with the caller's timeout as the overall
                    // limit. GetDeviceId allows up to two minutes for the user to authorise the
                    // device.
                    var response = await ReceiveCompleteResponse(provider.Socket, receiveTimeout);

                    if (!string.IsNullOrEmpty(response))
                    {
                        _logger.LogDebug("Received response: OK");
                        _lastSocketActivity = DateTime.UtcNow;
                    }
                    else
                    {
                        _logger.LogWarning("No response received from SystmOne");
                        // An empty reply drops the socket so the next request reconnects.
                        ClosePersistentSocket();
                    }

                    return response;
                }
                catch (SocketException socketEx) when (socketEx.SocketErrorCode == SocketError.TimedOut)
                {
                    // A receive timeout is logged separately because the authorising user may need
                    // more time. Like every failure here, it returns an empty string and never
                    // null.
                    _logger.LogWarning(socketEx, "[S1Connector::RequestDeviceIDFromSystmOne] SystmOne did not respond within {Timeout}ms. User may need more time to authorize the device.", receiveTimeout);
                    ClosePersistentSocket();
                    return string.Empty;
                }
                catch (SocketException socketEx)
                {
                    _logger.LogWarning(socketEx, "[S1Connector::RequestDeviceIDFromSystmOne] Socket error, will reconnect: {Message}", socketEx.Message);
                    ClosePersistentSocket();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    _logger.LogInformation(ex, "[S1Connector::RequestDeviceIDFromSystmOne] Could not get response from S1: {Message} {StackTrace}", ex.Message, ex.StackTrace);

                    RollbarProvider.Instance.UpdateCustomField("ClinicalSystem", "SystmOne").Error("[S1Connector::RequestDeviceIDFromSystmOne] Could not get response from S1 " + ex.Message);
                    return string.Empty;
                }
            }
            finally
            {
                _socketLock.Release();
            }
        }

        /// <summary>
        /// Internal system - receive complete response with improved timeout and parsing.
        /// </summary>
        private static async Task<string> ReceiveCompleteResponse(Socket socket, int timeoutMs)
        {
            // Polls every 50 ms. It ends when the accumulated text parses as XML, a read returns 0
            // bytes, the socket disconnects, timeoutMs passes overall, or 5 s pass with no new
            // bytes after some have arrived.
            var data = new StringBuilder();
            // Allocates a new buffer of _bufferSize bytes on every call, which is 10,485,760 bytes
            // with the default setting.
            var buffer = new byte[_bufferSize];
            var totalTimeout = TimeSpan.FromMilliseconds(timeoutMs);
            var startTime = DateTime.UtcNow;
            var lastDataTime = DateTime.UtcNow;
            var noDataTimeout = TimeSpan.FromSeconds(5); // Max time to wait for new data after last data received

            // With timeoutMs 120000 the loop may wait up to two minutes for the first byte. Before
            // any data arrives, only the overall limit ends the wait.
            while (socket.Connected && DateTime.UtcNow - startTime < totalTimeout)
            {
                if (socket.Available > 0)
                {
                    try
                    {
                        int bytes = await socket.ReceiveAsync(
                            new ArraySegment<byte>(buffer),
                            SocketFlags.None);

                        if (bytes > 0)
                        {
                            var chunk = Encoding.ASCII.GetString(buffer, 0, bytes);
                            data.Append(chunk);
                            lastDataTime = DateTime.UtcNow;

                            // Check if we have a complete XML response
                            if (IsCompleteResponse(data.ToString()))
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Connection closed
                            break;
                        }
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.WouldBlock ||
                                                     ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        // No data available immediately, continue polling
                    }
                }
                else
                {
                    // No data available, check if we should timeout
                    if (data.Length > 0 && (DateTime.UtcNow - lastDataTime) > noDataTimeout)
                    {
                        // We have some data but no new data for a while - assume complete
                        break;
                    }
                }

                // Small delay to prevent busy waiting
                await Task.Delay(50);
            }

            return data.ToString();
        }

        /// <summary>
        /// Determines if the received data contains a complete XML response.
        /// </summary>
        private static bool IsCompleteResponse(string response)
        {
            // Whitespace-only text counts as incomplete.
            if (string.IsNullOrWhiteSpace(response))
                return false;

            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(response);
                // A reply counts as complete when it parses as a full XML document. Text cut off
                // mid-element fails to parse and keeps the reader going.
                return true; // Valid XML indicates complete response
            }
            catch
            {
                return false; // Invalid XML indicates incomplete or corrupted data
            }
        }

        /// <summary>
        /// Waits for data to become available with timeout.
        /// </summary>
        private static async Task<bool> WaitForDataAsync(VelraTix.Core.Providers.SafeSocketProvider provider, CancellationToken cancellationToken)
        {
            int waitAttempts = 0;
            // 50 checks with 100 ms between them, roughly five seconds.
            const int maxWaitAttempts = 50; // 5 seconds total

            while (waitAttempts < maxWaitAttempts)
            {
                if (cancellationToken.IsCancellationRequested)
                    return false;

                // Returns early in two cases: a disconnect gives false, and available bytes give
                // true.
                if (!provider.Connected || provider.Available > 0)
                    return provider != null && provider.Connected && provider.Available > 0;

                // A cancelled token makes Task.Delay throw OperationCanceledException, which
                // GetResponseFromSystmOne turns into a null return.
                await Task.Delay(100, cancellationToken);
                waitAttempts++;
            }

            return false;
        }

        /// <summary>
        /// Receives the complete response from the socket with proper handling of large/chunked responses.
        /// </summary>
        private async Task<string> ReceiveCompleteResponseAsync(VelraTix.Core.Providers.SafeSocketProvider provider, byte[] buffer, CancellationToken cancellationToken)
        {
            // Reads whatever is available into the caller's buffer and appends ASCII text. It
            // stops on a parseable reply, a 0-byte read, disconnection or cancellation.
            var sb = new StringBuilder(InitialStringBuilderCapacity);
            int totalBytesReceived = 0;
            var lastDataTime = DateTime.UtcNow;

            while (provider.Connected && !cancellationToken.IsCancellationRequested)
            {
                if (provider.Available == 0)
                {
                    await Task.Delay(100, cancellationToken);

                    // After a 100 ms pause with no new bytes a complete XML reply ends the read; an
                    // incomplete one ends it only after ReceiveTimeoutMilliseconds without new data.
                    if (provider.Available == 0 && sb.Length > 0)
                    {
                        if (IsCompleteResponse(sb.ToString()))
                            break;

                        // Example: after 2 KB of unparseable text, the loop keeps polling every
                        // 100 ms. Once 5000 ms pass without new bytes, it logs, drops the socket
                        // and returns the partial text.
                        if (provider.Available == 0 && DateTime.UtcNow - lastDataTime > TimeSpan.FromMilliseconds(ReceiveTimeoutMilliseconds))
                        {
                            _logger.LogWarning("[S1Connector::ReceiveCompleteResponseAsync] Response appears incomplete");
                            ClosePersistentSocket();
                            break;
                        }
                    }

                    continue;
                }

                // Each read takes at most the buffer's length, which is the configured _bufferSize
                // for the shared buffer.
                int bytesRead = await provider.Socket.ReceiveAsync(
                    new ArraySegment<byte>(buffer),
                    SocketFlags.None,
                    cancellationToken);

                // A 0-byte read means the peer closed the connection, and whatever was gathered so
                // far is returned.
                if (bytesRead == 0)
                    break; // Connection closed

                totalBytesReceived += bytesRead;
                // The running total covers every read in this call. This check only logs, once for
                // each chunk beyond 1,048,576 bytes.
                if (totalBytesReceived > MaxResponseSize)
                {
                    _logger.LogError("[S1Connector::ReceiveCompleteResponseAsync] Response exceeds maximum size limit");
                }

                sb.Append(Encoding.ASCII.GetString(buffer, 0, bytesRead));
                lastDataTime = DateTime.UtcNow;

                if (IsCompleteResponse(sb.ToString()))
                    break;
            }

            return sb.ToString();
        }

        private static string ExtractFunctionName(string message)
        {
            // The non-greedy match takes the first Function element. For example,
            // "<Function>GetFunctions</Function>" gives "GetFunctions", and a message without one
            // gives an empty string.
            var match = Regex.Match(message, @"<Function>(.+?)</Function>");
            return match.Success ? match.Groups[1].Value : string.Empty;
        }

        #endregion Private Methods

        #region IDisposable

        /// <summary>
        /// Disposes resources used by the S1Connector.
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalisation makes the finaliser's Dispose(false) path unnecessary after
            // an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes resources used by the connector.
        /// </summary>
        /// <param name="disposing">True to dispose managed resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does any work.
            if (_disposed)
                return;

            // Managed cleanup runs only on an explicit Dispose. The finaliser path only marks the
            // instance as disposed.
            if (disposing)
            {
                _logger.LogInformation("[S1Connector::Dispose] Disposing S1Connector and closing persistent socket");

                // Close persistent socket
                ClosePersistentSocket();

                // Dispose socket lock
                try
                {
                    // The socket is closed before the lock is disposed.
                    _socketLock?.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "[S1Connector::Dispose] Error disposing socket lock");
                }

                // Unsubscribe from circuit breaker events
                if (_socketCircuitBreaker != null)
                {
                    _socketCircuitBreaker.StateChanged -= OnCircuitBreakerStateChanged;
                }
                if (_deviceIdCircuitBreaker != null)
                {
                    _deviceIdCircuitBreaker.StateChanged -= OnCircuitBreakerStateChanged;
                }

                // Stop org selection monitoring
                StopOrgSelectionMonitor();

                // Clean up tracked process
                lock (_processTrackingLock)
                {
                    if (_trackedSystmOneProcess != null)
                    {
                        try
                        {
                            _trackedSystmOneProcess.Exited -= OnSystmOneProcessExited;
                            _trackedSystmOneProcess.Dispose();
                        }
                        catch (Exception ex)
                        {
                            _logger.LogDebug(ex, "[S1Connector::Dispose] Error disposing tracked process");
                        }
                        _trackedSystmOneProcess = null;
                    }
                }
            }

            // Set even when disposing is false, so a later explicit Dispose would skip the managed
            // cleanup.
            _disposed = true;
        }

        /// <summary>
        /// Finalizer to ensure resources are cleaned up.
        /// </summary>
        ~S1Connector()
        {
            // Calls Dispose(false), which frees nothing and only sets _disposed.
            Dispose(false);
        }

        #endregion
    }
}
