using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using VelraTix.SessionManager.Interface;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Event arguments for push messages received from the Broker
    /// </summary>
    public class PushMessagesReceivedEventArgs : EventArgs
    {
        public List<PushMessagePayload> Messages { get; }
        public IBrokerApiClient BrokerClient { get; }

        public PushMessagesReceivedEventArgs(List<PushMessagePayload> messages, IBrokerApiClient brokerClient)
        {
            Messages = messages;
            BrokerClient = brokerClient;
        }
    }

    /// <summary>
    /// Background service for sending periodic heartbeats to the Broker Service
    /// This service runs continuously and sends heartbeats at configured intervals
    /// </summary>
    public class HeartbeatBackgroundService : IDisposable
    {
        /// <summary>
        /// HTTP polling variant: context, interval and delivery of pending work come from each
        /// heartbeat response rather than from a stream.
        /// </summary>
        private readonly IBrokerApiClient _brokerClient;
        private readonly ISessionManager _sessionManager;
        private readonly ILogger<HeartbeatBackgroundService> _logger;
        private readonly System.Threading.Timer _heartbeatTimer;
        private readonly System.Threading.CancellationTokenSource _cancellationTokenSource;
        private readonly int _heartbeatIntervalSeconds;
        private readonly string _machineId;
        private readonly string _machineName;
        private readonly uint _windowsVersion;
        private readonly bool _showVelraTixWeb;

        private string? _deviceId;
        private string? _odsCode;
        private string? _organizationId;
        private ClinicalSystem _clinicalSystem;
        private bool _isRunning;
        private bool _disposed;
        private bool _hasFullContext;
        private string? _velraTixVersion;

        /// <summary>
        /// Event raised when file-back requests are received during heartbeat response
        /// </summary>
        public event EventHandler<Core.Models.Broker.FileBackRequestsReceivedEventArgs>? FileBackRequestsReceived;

        /// <summary>
        /// Event raised when push messages are received during heartbeat response
        /// </summary>
        public event EventHandler<PushMessagesReceivedEventArgs>? PushMessagesReceived;

        /// <summary>
        /// Gets whether the service has full context (DeviceId, OdsCode, OrganizationId)
        /// </summary>
        public bool HasFullContext => _hasFullContext;

        /// <summary>
        /// Initializes a new instance of the HeartbeatBackgroundService class
        /// </summary>
        /// <param name="brokerClient">Broker API client for making heartbeat requests</param>
        /// <param name="sessionManager">Session manager for accessing user and organization info</param>
        /// <param name="configuration">Configuration to access app settings</param>
        /// <param name="logger">Logger for logging</param>
        public HeartbeatBackgroundService(
            IBrokerApiClient brokerClient,
            ISessionManager sessionManager,
            IConfiguration configuration,
            ILogger<HeartbeatBackgroundService> logger)
        {
            _brokerClient = brokerClient;
            _sessionManager = sessionManager;
            _logger = logger;
            _cancellationTokenSource = new System.Threading.CancellationTokenSource();

            // Read feature flag for web support
            _showVelraTixWeb = configuration.GetValue<bool>("FeatureFlags:ShowVelraTixWeb");

            // Get heartbeat interval from configuration (default to 30 seconds)
            _heartbeatIntervalSeconds = int.TryParse(System.Configuration.ConfigurationManager.AppSettings["Broker.HeartbeatIntervalSeconds"], out var interval) ? interval : 30;

            // Get machine/device information
            _machineId = VelraTix.Core.Helpers.Helpers.GetMachineId();
            _machineName = SystemHelpers.GetMachineName();
            _windowsVersion = (uint)Environment.OSVersion.Version.Build;

            // Get the application version from assembly
            _velraTixVersion = SystemHelpers.GetApplicationVersion();

            // Initialize timer (but don't start it yet)
            _heartbeatTimer = new System.Threading.Timer(OnHeartbeatTimerElapsed, null, Timeout.Infinite, Timeout.Infinite);

            _logger.LogInformation("[HeartbeatBackgroundService] Initialized. MachineId: {MachineId}, WindowsVersion: {WindowsVersion}, Interval: {Interval}s, Jcw: {Jcw}",
                _machineId, _windowsVersion, _heartbeatIntervalSeconds, _showVelraTixWeb);
        }

        /// <summary>
        /// Updates the heartbeat context with device and organization information
        /// Called when user logs in or when device/org info is refreshed
        /// </summary>
        /// <param name="deviceId">Device ID</param>
        /// <param name="odsCode">Organization ODS code</param>
        /// <param name="organizationId">Organization ID</param>
        /// <param name="clinicalSystem">Clinical system in use</param>
        public void UpdateContext(string deviceId, string odsCode, string organizationId, ClinicalSystem clinicalSystem)
        {
            var hadFullContext = _hasFullContext;

            // Always prefer app-settings ODS / Org id over whatever the caller passed in.
            var brokerOdsOverride = System.Configuration.ConfigurationManager.AppSettings["Broker.ODS"];
            var brokerOrgIdOverride = System.Configuration.ConfigurationManager.AppSettings["Broker.OrganisationID"];
            if (brokerOdsOverride != null) odsCode = brokerOdsOverride;
            if (brokerOrgIdOverride != null) organizationId = brokerOrgIdOverride;

            _deviceId = deviceId;
            _odsCode = odsCode;
            _organizationId = organizationId;
            _clinicalSystem = clinicalSystem;
            // Computed after the overrides, so configured values decide completeness.
            // clinicalSystem plays no part.
            _hasFullContext = !string.IsNullOrEmpty(deviceId) && !string.IsNullOrEmpty(odsCode) && !string.IsNullOrEmpty(organizationId);

            _logger.LogInformation("[HeartbeatBackgroundService] Context updated. DeviceId: {DeviceId}, OdsCode: {OdsCode}, ClinicalSystem: {ClinicalSystem}, HasFullContext: {HasFullContext}",
                deviceId, odsCode, clinicalSystem, _hasFullContext);

            // If we just got full context, send immediate heartbeat
            if (_isRunning && _hasFullContext && !hadFullContext)
            {
                _logger.LogInformation("[HeartbeatBackgroundService] Sending immediate update pulse with full context");
                // Fire-and-forget on the thread pool; it may overlap a timer tick. Both paths run
                // the same SendHeartbeatAsync, which catches its own errors.
                Task.Run(SendHeartbeatAsync);
            }
        }

        /// <summary>
        /// Clears the heartbeat context (clinical system no longer running)
        /// Sends a heartbeat without context if context was previously held
        /// </summary>
        public void ClearContext()
        {
            var hadFullContext = _hasFullContext;

            _deviceId = null;
            _odsCode = null;
            _organizationId = null;
            _clinicalSystem = ClinicalSystem.None;
            _hasFullContext = false;

            _logger.LogInformation("[HeartbeatBackgroundService] Context cleared. Previous HasFullContext: {HadFullContext}", hadFullContext);

            // Only send heartbeat if we were running and had context
            // This tells the Broker we're no longer a clinical system host
            if (_isRunning && hadFullContext)
            {
                _logger.LogInformation("[HeartbeatBackgroundService] Sending immediate heartbeat with cleared context");
                Task.Run(() => SendHeartbeatAsync());
            }
        }

        /// <summary>
        /// Starts the background heartbeat service
        /// The service will send heartbeats at the configured interval
        /// </summary>
        public void Start()
        {
            if (_isRunning)
            {
                _logger.LogDebug("[HeartbeatBackgroundService] Already running");
                return;
            }

            _isRunning = true;

            // Start the timer with immediate first execution
            _heartbeatTimer.Change(TimeSpan.Zero, TimeSpan.FromSeconds(_heartbeatIntervalSeconds));

            _logger.LogInformation("[HeartbeatBackgroundService] Started with {Interval}s interval. HasFullContext: {HasFullContext}",
                _heartbeatIntervalSeconds, _hasFullContext);
        }

        /// <summary>
        /// Stops the background heartbeat service and sends offline notification
        /// </summary>
        public async Task StopAsync()
        {
            if (!_isRunning)
            {
                return;
            }

            _isRunning = false;

            // Stop the timer
            _heartbeatTimer.Change(Timeout.Infinite, Timeout.Infinite);

            // Send offline notification to broker so machine status updates immediately
            try
            {
                _logger.LogInformation("[HeartbeatBackgroundService] Sending offline notification for machine {MachineId}", _machineId);
                // CancellationToken.None so the offline notice is not cut short. Failure is only
                // logged and shutdown continues.
                var success = await _brokerClient.SendOfflineAsync(_machineId, CancellationToken.None);
                _logger.LogInformation("[HeartbeatBackgroundService] Offline notification result: {Success}", success);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[HeartbeatBackgroundService] Failed to send offline notification");
                // Continue with shutdown regardless of offline notification result
            }

            _logger.LogInformation("[HeartbeatBackgroundService] Stopped");
        }

        /// <summary>
        /// Timer callback that sends a heartbeat to the Broker
        /// </summary>
        private async void OnHeartbeatTimerElapsed(object? state)
        {
            if (!_isRunning || _cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            await SendHeartbeatAsync();
        }

        /// <summary>
        /// Sends a heartbeat to the Broker with current device and session information
        /// Also checks for pending file-back requests in the response
        /// </summary>
        private async Task SendHeartbeatAsync()
        {
            // Checked again here because the immediate sends from UpdateContext and ClearContext
            // bypass the timer callback.
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // When ClinicalSystem is ALTATEC Web, check whether it is registered in the Running Object Table
                var isRot = false;
                // The Running Object Table lookup only happens for ALTATEC Web; every other system
                // reports IsRot false.
                if (_clinicalSystem == Core.Enums.ClinicalSystem.ALTATEC)
                {
                    isRot = RunningObjectTableHelper.IsAltatecInRunningObjectTable();
                }

                var request = new HeartbeatRequest
                {
                    IncludePending = HeartbeatPendingQueues.ShouldInclude(
                        System.Configuration.ConfigurationManager.AppSettings["Broker.HeartbeatIncludePending"],
                        _hasFullContext),
                    DeviceId = _hasFullContext ? _deviceId : null,
                    MachineId = _machineId,
                    OdsCode = _hasFullContext ? _odsCode : null,
                    OrganizationId = _hasFullContext ? _organizationId : null,
                    DeviceName = _machineName,
                    IsVelraTix = true,
                    ClinicalSystem = _clinicalSystem,
                    WindowsVersion = _windowsVersion,
                    IsRot = isRot,
                    UserEmail = _sessionManager.CurrentUser?.Email ?? string.Empty,
                    OrganisationName = _sessionManager.CurrentOrganization?.Name ?? string.Empty,
                    ApplicationVersion = _velraTixVersion ?? "1.1.24",
                    ShowVelraTixWeb = _showVelraTixWeb
                };

                _logger.LogDebug("[HeartbeatBackgroundService] Sending heartbeat. HasFullContext: {HasFullContext}, DeviceId: {DeviceId}",
                    _hasFullContext, request.DeviceId ?? "(none)");

                var response = await _brokerClient.SendHeartbeatAsync(request, _cancellationTokenSource.Token);

                if (response?.IsSuccess == true)
                {
                    _logger.LogDebug("[HeartbeatBackgroundService] Heartbeat successful. Next heartbeat in {Seconds}s", response.NextHeartbeatInSeconds);

                    // Adjust heartbeat interval if requested by broker
                    if (response.NextHeartbeatInSeconds > 0 &&
                        (long)response.NextHeartbeatInSeconds != _heartbeatIntervalSeconds)
                    {
                        _logger.LogDebug("[HeartbeatBackgroundService] Adjusting heartbeat interval to {Seconds}s as requested by broker",
                            response.NextHeartbeatInSeconds);

                        _heartbeatTimer.Change(
                            TimeSpan.FromSeconds(response.NextHeartbeatInSeconds),
                            TimeSpan.FromSeconds(response.NextHeartbeatInSeconds));
                    }

                    await HeartbeatPendingQueues.DeliverAsync(
                        response,
                        request.IncludePending,
                        _hasFullContext,
                        _clinicalSystem,
                        CheckForPendingFileBacksAsync,
                        CheckForPendingMessagesAsync);
                }
                else
                {
                    _logger.LogWarning("[HeartbeatBackgroundService] Heartbeat failed or returned unsuccessful response");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[HeartbeatBackgroundService] Error during heartbeat");
            }
        }

        /// <summary>
        /// Checks for pending file-back requests when heartbeat response doesn't include them
        /// </summary>
        private async Task CheckForPendingFileBacksAsync(PendingFileBacksResponse? combined = null)
        {
            // Errors are only logged; a failed check is not retried until a later heartbeat.
            try
            {
                // Uses the result bundled with the heartbeat when one is given, otherwise makes a
                // separate request. Nothing is raised for an empty or null list.
                var response = combined
                    ?? await _brokerClient.GetPendingFileBacksAsync(_machineId, _cancellationTokenSource.Token);
                if (response?.Requests != null && response.Requests.Count > 0)
                {
                    _logger.LogInformation("[HeartbeatBackgroundService] Received {Count} pending file-back requests", response.Requests.Count);
                    FileBackRequestsReceived?.Invoke(this, new Core.Models.Broker.FileBackRequestsReceivedEventArgs(response.Requests, _brokerClient));
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[HeartbeatBackgroundService] Error checking for pending file-backs");
            }
        }

        /// <summary>
        /// Checks for pending push messages when heartbeat response doesn't include them
        /// </summary>
        private async Task CheckForPendingMessagesAsync(PendingMessagesResponse? combined = null)
        {
            try
            {
                // Same pattern as file-backs: bundled result first, then a separate fetch. An
                // empty list raises no event.
                var response = combined
                    ?? await _brokerClient.GetPendingMessagesAsync(_machineId, _cancellationTokenSource.Token);
                if (response?.Messages != null && response.Messages.Count > 0)
                {
                    _logger.LogInformation("[HeartbeatBackgroundService] Received {Count} pending push messages", response.Messages.Count);
                    PushMessagesReceived?.Invoke(this, new PushMessagesReceivedEventArgs(response.Messages, _brokerClient));
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "[HeartbeatBackgroundService] Error checking for pending messages");
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                // Cancel comes before the timer is disposed so a callback already running sees
                // cancellation. No offline notice is sent here; only StopAsync sends one.
                _cancellationTokenSource.Cancel();
                _heartbeatTimer.Dispose();
                _cancellationTokenSource.Dispose();
            }

            _disposed = true;
        }
    }
}
