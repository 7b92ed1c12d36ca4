using VelraTix.Core.Grpc;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Grpc.Net.Client;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Service for handling heartbeat communication using HTTP/2/gRPC with duplex streaming
    /// Connects to the Broker for real-time machine status updates
    /// </summary>
    public class GrpcHeartbeatService : IDisposable
    {
        /// <summary>
        /// The logger is also passed on to BrokerGrpcClient through a forwarding wrapper, so the
        /// client writes its entries to this same logger.
        /// </summary>
        private readonly ILogger<GrpcHeartbeatService> _logger;
        private readonly string _grpcServerAddress;
        private readonly int _heartbeatIntervalSeconds;
        private readonly string _machineId;
        private readonly string _machineName;
        private readonly uint _windowsVersion;
        private BrokerGrpcClient? _grpcClient;
        private System.Threading.Timer? _heartbeatTimer;
        private System.Threading.Timer? _reconnectTimer;
        private System.Threading.CancellationTokenSource? _cancellationTokenSource;
        private string? _deviceId;
        private string? _odsCode;
        private string? _organizationId;
        private ClinicalSystem _clinicalSystem;
        private bool _isRunning;
        private bool _disposed;
        private bool _hasFullContext;
        private int _reconnectAttempts;
        /// <summary>
        /// Cap for the linear reconnect backoff: attempt n waits min(n * 5, 60) seconds, so 5s, 10s
        /// ... 55s, then 60s from the twelfth attempt on.
        /// </summary>
        private const int MaxReconnectDelaySeconds = 60;

        /// <summary>
        /// Event raised when a file-back request is received from the Broker
        /// </summary>
        public event EventHandler<FileBackRequestReceivedEventArgs>? FileBackRequestReceived;

        /// <summary>
        /// Event raised when the gRPC connection state changes
        /// </summary>
        public event EventHandler<GrpcConnectionStateChangedEventArgs>? ConnectionStateChanged;

        /// <summary>
        /// Event raised when a push message is received from the Broker
        /// </summary>
        public event EventHandler<PushMessageReceivedEventArgs>? PushMessageReceived;

        /// <summary>
        /// Gets whether the service has full context (DeviceId, OdsCode, OrganizationId)
        /// </summary>
        public bool HasFullContext => _hasFullContext;

        /// <summary>
        /// Gets whether the service is currently connected to the gRPC server
        /// </summary>
        public bool IsConnected => _grpcClient?.IsConnected ?? false;

        /// <summary>
        /// Initializes a new instance of the GrpcHeartbeatService class
        /// </summary>
        /// <param name="logger">Logger for logging</param>
        public GrpcHeartbeatService(ILogger<GrpcHeartbeatService> logger)
        {
            _logger = logger;
            _grpcServerAddress = System.Configuration.ConfigurationManager.AppSettings["Broker.GrpcServerAddress"] ?? "http://localhost:50051";
            // A missing or non-numeric setting falls back to 30 seconds. A parsed 0 or negative
            // value is used as is and reaches the Timer period unchanged.
            _heartbeatIntervalSeconds = int.TryParse(System.Configuration.ConfigurationManager.AppSettings["Broker.HeartbeatIntervalSeconds"], out var interval) ? interval : 30;
            _machineId = VelraTix.Core.Helpers.Helpers.GetMachineId();
            _machineName = SystemHelpers.GetMachineName();
            _windowsVersion = (uint)Environment.OSVersion.Version.Build;

            _logger.LogInformation("[GrpcHeartbeatService] Initialized. MachineId: {MachineId}, WindowsVersion: {WindowsVersion}, Server: {Server}",
                _machineId, _windowsVersion, _grpcServerAddress);
        }

        /// <summary>
        /// Updates the context for subsequent heartbeats
        /// </summary>
        public void UpdateContext(string deviceId, string odsCode, string organizationId, ClinicalSystem clinicalSystem)
        {
            // Captured before the fields change so an immediate heartbeat goes out only on the
            // transition from partial to full context, not on every refresh.
            var hadFullContext = _hasFullContext;

            _deviceId = deviceId;
            _odsCode = odsCode;
            _organizationId = organizationId;
            _clinicalSystem = clinicalSystem;
            // Full context needs all three identifiers non-empty; clinicalSystem does not count.
            // Without it SendHeartbeatAsync sends empty strings for all three.
            _hasFullContext = !string.IsNullOrEmpty(deviceId) && !string.IsNullOrEmpty(odsCode) && !string.IsNullOrEmpty(organizationId);

            // Update the gRPC client context as well
            _grpcClient?.UpdateContext(deviceId, odsCode, organizationId, (int)clinicalSystem);

            _logger.LogInformation("[GrpcHeartbeatService] Context updated. DeviceId: {DeviceId}, OdsCode: {OdsCode}, ClinicalSystem: {ClinicalSystem}",
                deviceId, odsCode, clinicalSystem);

            // If we just got full context, send immediate heartbeat
            if (_isRunning && _hasFullContext && !hadFullContext)
            {
                _logger.LogInformation("[GrpcHeartbeatService] Sending immediate heartbeat with full context");
                // Fire-and-forget; runs on the thread pool and can overlap a timer-driven
                // heartbeat. SendHeartbeatAsync catches its own exceptions once past its
                // connection check.
                Task.Run(SendHeartbeatAsync);
            }
        }

        /// <summary>
        /// Clears the heartbeat context
        /// </summary>
        public void ClearContext()
        {
            var hadFullContext = _hasFullContext;

            _deviceId = null;
            _odsCode = null;
            _organizationId = null;
            _clinicalSystem = ClinicalSystem.None;
            _hasFullContext = false;

            // The client is given 0 as the clinical system, which matches ClinicalSystem.None
            // only if that member is 0.
            _grpcClient?.UpdateContext(null, null, null, 0);

            _logger.LogInformation("[GrpcHeartbeatService] Context cleared");

            // Send heartbeat with the cleared context
            if (_isRunning && hadFullContext)
            {
                Task.Run(SendHeartbeatAsync);
            }
        }

        /// <summary>
        /// Starts the service and opens the gRPC connection
        /// </summary>
        public async Task StartAsync()
        {
            if (_isRunning)
            {
                _logger.LogDebug("[GrpcHeartbeatService] Already running");
                return;
            }

            // Set before connecting so a failed first connect can still schedule reconnects;
            // ScheduleReconnect does nothing while this is false.
            _isRunning = true;
            _cancellationTokenSource = new System.Threading.CancellationTokenSource();

            // Connect to gRPC server
            await ConnectAsync();

            _logger.LogInformation("[GrpcHeartbeatService] Started");
        }

        /// <summary>
        /// Stops the service and closes the gRPC connection
        /// </summary>
        public async Task StopAsync()
        {
            if (!_isRunning)
            {
                return;
            }

            _isRunning = false;
            // Timers are parked rather than disposed so Dispose can still release them later.
            _heartbeatTimer?.Change(Timeout.Infinite, Timeout.Infinite);
            _reconnectTimer?.Change(Timeout.Infinite, Timeout.Infinite);

            if (_grpcClient != null)
            {
                await _grpcClient.DisconnectAsync("shutdown");
                _grpcClient.Dispose();
                _grpcClient = null;
            }

            // Cancelled after the client has disconnected, so DisconnectAsync is not interrupted
            // by this token. The source is not recreated, and a later StartAsync replaces it.
            _cancellationTokenSource?.Cancel();

            _logger.LogInformation("[GrpcHeartbeatService] Stopped");
        }

        /// <summary>
        /// Connects to the gRPC server
        /// </summary>
        private async Task ConnectAsync()
        {
            try
            {
                _logger.LogInformation("[GrpcHeartbeatService] Connecting to {Server}", _grpcServerAddress);

                if (_grpcClient != null)
                {
                    _grpcClient.FileBackRequestReceived -= OnFileBackRequestReceived;
                    _grpcClient.ConnectionStateChanged -= OnConnectionStateChanged;
                    _grpcClient.PushMessageReceived -= OnPushMessageReceived;
                    _grpcClient.Dispose();
                }

                // Create gRPC client
                _grpcClient = new BrokerGrpcClient(
                    _logger != null ? new ForwardingLogger(_logger) : NullLogger<BrokerGrpcClient>.Instance,
                    _grpcServerAddress,
                    _machineId,
                    _machineName,
                    _windowsVersion);

                // Subscribe to events
                _grpcClient.FileBackRequestReceived += OnFileBackRequestReceived;
                _grpcClient.ConnectionStateChanged += OnConnectionStateChanged;
                _grpcClient.PushMessageReceived += OnPushMessageReceived;

                // Set context if available
                if (_hasFullContext)
                {
                    // Context is pushed only when complete, so a new client never starts with a
                    // partial identity.
                    _grpcClient.UpdateContext(_deviceId, _odsCode, _organizationId, (int)_clinicalSystem);
                }

                // Connect
                await _grpcClient.ConnectAsync(_cancellationTokenSource?.Token ?? CancellationToken.None);

                // Reset reconnect attempts on successful connection
                _reconnectAttempts = 0;

                // Start heartbeat timer
                _heartbeatTimer?.Dispose();
                // A due time of zero sends a heartbeat at once on connect, then one every
                // interval.
                _heartbeatTimer = new System.Threading.Timer(OnHeartbeatTimerElapsed, null, TimeSpan.Zero, TimeSpan.FromSeconds(_heartbeatIntervalSeconds));

                _logger.LogInformation("[GrpcHeartbeatService] Connected successfully");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[GrpcHeartbeatService] Failed to connect");

                // Schedule reconnect
                ScheduleReconnect();
            }
        }

        /// <summary>
        /// Schedules a reconnection attempt with linear backoff
        /// </summary>
        private void ScheduleReconnect()
        {
            if (!_isRunning)
            {
                return;
            }

            _reconnectAttempts++;
            var delaySeconds = Math.Min(_reconnectAttempts * 5, MaxReconnectDelaySeconds);

            _logger.LogInformation("[GrpcHeartbeatService] Scheduling reconnect in {Delay}s (attempt {Attempt})", delaySeconds, _reconnectAttempts);

            // Only one reconnect is pending at a time; disposing the old timer cancels any retry
            // it had not yet fired.
            _reconnectTimer?.Dispose();
            _reconnectTimer = new System.Threading.Timer(async _ =>
            {
                await ConnectAsync();
            }, null, TimeSpan.FromSeconds(delaySeconds), Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Handles connection state changes
        /// </summary>
        private void OnConnectionStateChanged(object? sender, GrpcConnectionStateChangedEventArgs e)
        {
            _logger.LogInformation("[GrpcHeartbeatService] Connection state changed: IsConnected={IsConnected}, Reason={Reason}",
                e.IsConnected, e.DisconnectReason);

            ConnectionStateChanged?.Invoke(this, e);

            // If disconnected, stop heartbeat timer but keep service running
            if (!e.IsConnected && _isRunning)
            {
                // Parked rather than disposed; the next successful ConnectAsync disposes it and
                // creates a fresh timer.
                _heartbeatTimer?.Change(Timeout.Infinite, Timeout.Infinite);
                ScheduleReconnect();
            }
        }

        /// <summary>
        /// Handles file-back requests received from the Broker
        /// </summary>
        private void OnFileBackRequestReceived(object? sender, FileBackRequestReceivedEventArgs e)
        {
            _logger.LogInformation("[GrpcHeartbeatService] File-back request received: RequestId={RequestId}", e.Request.RequestId);

            // Forward to subscribers
            FileBackRequestReceived?.Invoke(this, e);
        }

        /// <summary>
        /// Handles push messages received from the Broker
        /// </summary>
        private void OnPushMessageReceived(object? sender, PushMessageReceivedEventArgs e)
        {
            _logger.LogInformation("[GrpcHeartbeatService] Push message received: MessageId={MessageId}, Title={Title}",
                e.MessageId, e.Title);

            // Forward to subscribers
            PushMessageReceived?.Invoke(this, e);
        }

        /// <summary>
        /// Timer callback for sending heartbeats via gRPC
        /// </summary>
        private async void OnHeartbeatTimerElapsed(object? state)
        {
            if (!_isRunning || (_cancellationTokenSource?.IsCancellationRequested ?? false))
            {
                return;
            }

            await SendHeartbeatAsync();
        }

        /// <summary>
        /// Sends heartbeat via the gRPC bidirectional stream
        /// </summary>
        private async Task SendHeartbeatAsync()
        {
            // A disconnected client drops the heartbeat silently at Debug level; nothing is queued
            // for later.
            if (_grpcClient == null || !_grpcClient.IsConnected)
            {
                _logger.LogDebug("[GrpcHeartbeatService] Cannot send heartbeat - not connected");
                return;
            }

            try
            {
                var heartbeat = new VelraTix.Core.Grpc.Heartbeat
                {
                    MachineId = _machineId,
                    DeviceId = _hasFullContext ? _deviceId ?? string.Empty : string.Empty,
                    OdsCode = _hasFullContext ? _odsCode ?? string.Empty : string.Empty,
                    OrganizationId = _hasFullContext ? _organizationId ?? string.Empty : string.Empty,
                    DeviceName = _machineName,
                    IsVelratix = true,
                    ClinicalSystem = (uint)_clinicalSystem,
                    WindowsVersion = _windowsVersion
                };

                _logger.LogDebug("[GrpcHeartbeatService] Sending heartbeat. HasFullContext: {HasFullContext}", _hasFullContext);

                await _grpcClient.SendHeartbeatAsync(heartbeat, _cancellationTokenSource?.Token ?? CancellationToken.None);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[GrpcHeartbeatService] Error sending heartbeat");
            }
        }

        /// <summary>
        /// Sends a file-back result to the Broker
        /// </summary>
        public async Task SendFileBackResultAsync(string requestId, long clientRecordId, bool success, string message, string? responseXml = null)
        {
            // Unlike heartbeats, a missing connection is logged as a warning and the result is
            // dropped. Exceptions from the send itself propagate to the caller.
            if (_grpcClient == null || !_grpcClient.IsConnected)
            {
                _logger.LogWarning("[GrpcHeartbeatService] Cannot send file-back result - not connected");
                return;
            }

            var result = new VelraTix.Core.Grpc.FileBackResult
            {
                RequestId = requestId,
                ClientRecordId = clientRecordId,
                Success = success,
                Message = message,
                ResponseXml = responseXml ?? string.Empty
            };

            await _grpcClient.SendFileBackResultAsync(result);
        }

        private sealed class ForwardingLogger : ILogger<BrokerGrpcClient>
        {
            private readonly ILogger _inner;

            public ForwardingLogger(ILogger inner) => _inner = inner;

            public IDisposable? BeginScope<TState>(TState state) where TState : notnull => _inner.BeginScope(state);

            public bool IsEnabled(LogLevel logLevel) => _inner.IsEnabled(logLevel);

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
                => _inner.Log(logLevel, eventId, state, exception, formatter);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            // The source is cancelled before the timers and the client are disposed, so callbacks
            // still in flight see cancellation.
            if (disposing)
            {
                _cancellationTokenSource?.Cancel();
                _heartbeatTimer?.Dispose();
                _reconnectTimer?.Dispose();
                _grpcClient?.Dispose();
                _cancellationTokenSource?.Dispose();
            }

            _disposed = true;
        }
    }
}
