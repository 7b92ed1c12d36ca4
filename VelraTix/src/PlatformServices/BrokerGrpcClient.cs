/*
 * Keeps one bidirectional gRPC stream open to the broker server and carries heartbeats, file-back
 * results, disconnect notices and server pushes over it. Outbound messages from any caller go into
 * an unbounded in-memory queue, and a single send loop writes them to the request stream in queue
 * order. A receive loop reads server messages, routes each one by payload kind, and raises events
 * for file-back requests and push messages. ConnectAsync must run before anything can be sent.
 * CleanupAsync tears down the loops, the call and the channel in a fixed order, and both
 * reconnecting and disconnecting depend on it.
 */
using System.Threading.Channels;
using Grpc.Core;
using Grpc.Net.Client;
using VelraTix.Core.Grpc;
using VelraTix.Core.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// gRPC client for connecting to JoyBroker server.
    /// Maintains a bidirectional streaming connection for heartbeats and file-back requests.
    /// </summary>
    public class BrokerGrpcClient : IBrokerGrpcClient
    {
        private readonly ILogger<BrokerGrpcClient> _logger;
        private readonly string _serverAddress;
        /// <summary>
        /// Machine id is stamped into every heartbeat built by CreateHeartbeat and into the
        /// Disconnect message.
        /// </summary>
        private readonly string _machineId;
        private readonly string _deviceName;
        private readonly uint _windowsVersion;

        /// <summary>
        /// These connection resources are created in ConnectAsync and released and nulled in
        /// CleanupAsync, so each connection gets a fresh set.
        /// </summary>
        private GrpcChannel? _channel;
        private JoyBrokerService.JoyBrokerServiceClient? _client;
        private AsyncDuplexStreamingCall<ClientMessage, ServerMessage>? _call;
        private CancellationTokenSource? _connectionCts;
        private Task? _receiveTask;
        /// <summary>
        /// Context values are set by UpdateContext and read by CreateHeartbeat. CleanupAsync does
        /// not touch them, so they carry over across reconnects.
        /// </summary>
        private string? _deviceId;
        private string? _odsCode;
        private string? _organizationId;
        private uint _clinicalSystem;
        /// <summary>
        /// Three methods write to this queue: SendHeartbeatAsync, SendFileBackResultAsync and
        /// DisconnectAsync. SendLoopAsync is its only reader, so the request stream has a single
        /// writer.
        /// </summary>
        private Channel<ClientMessage>? _sendChannel;
        private Task? _sendTask;
        /// <summary>
        /// ConnectAsync sets this flag to true. It becomes false either in the receive loop's
        /// finally block or in CleanupAsync.
        /// </summary>
        private bool _isConnected;
        private bool _disposed;

        public event EventHandler<FileBackRequestReceivedEventArgs>? FileBackRequestReceived;
        public event EventHandler<GrpcConnectionStateChangedEventArgs>? ConnectionStateChanged;
        public event EventHandler<PushMessageReceivedEventArgs>? PushMessageReceived;

        /// <summary>
        /// This turns false as soon as the receive loop ends, even though the connection's
        /// resources are not released until the next ConnectAsync or DisconnectAsync.
        /// </summary>
        public bool IsConnected => _isConnected;

        /// <summary>
        /// The constructor only stores identity values and does no network work.
        /// </summary>
        public BrokerGrpcClient(
            ILogger<BrokerGrpcClient> logger,
            string serverAddress,
            string machineId,
            string deviceName,
            uint windowsVersion)
        {
            _logger = logger;
            _serverAddress = serverAddress;
            _machineId = machineId;
            _deviceName = deviceName;
            _windowsVersion = windowsVersion;
        }

        /// <summary>
        /// Connects to the JoyBroker server and establishes a bidirectional streaming connection.
        /// </summary>
        public async Task ConnectAsync(CancellationToken cancellationToken = default)
        {
            // A second call while connected returns without opening a second stream.
            if (_isConnected)
            {
                _logger.LogWarning("Already connected to JoyBroker gRPC server");
                return;
            }

            try
            {
                _logger.LogInformation("Connecting to JoyBroker gRPC server at {Address}", _serverAddress);

                // Resources left over from a lost connection are released before new ones are made.
                if (_connectionCts != null)
                    await CleanupAsync();

                // The linked token is cancelled either by the caller's token or by CleanupAsync.
                // The call and both loops use it, so cancelling the caller's token later also ends
                // the connection.
                _connectionCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                // Create gRPC channel
                _channel = GrpcChannel.ForAddress(_serverAddress, new GrpcChannelOptions());

                _client = new JoyBrokerService.JoyBrokerServiceClient(_channel);

                // Start bidirectional streaming
                _call = _client.Connect(cancellationToken: _connectionCts.Token);

                // Create send channel for outbound messages
                _sendChannel = Channel.CreateUnbounded<ClientMessage>();

                _isConnected = true;
                _logger.LogInformation("Connected to JoyBroker gRPC server");
                // Subscribers hear "connected" before the send and receive loops have started.
                ConnectionStateChanged?.Invoke(this, new GrpcConnectionStateChangedEventArgs(true));

                // Start background tasks for sending and receiving
                _sendTask = SendLoopAsync(_connectionCts.Token);
                // Both loops start after the connected flag is set; a receive loop that fails at
                // once finds the flag true and raises a "Connection lost" event.
                _receiveTask = ReceiveLoopAsync(_connectionCts.Token);
            }
            catch (Exception ex)
            {
                // On a partial failure, whatever was already created is released and the exception
                // is rethrown to the caller. CleanupAsync also raises a "Disconnected" event here.
                _logger.LogError(ex, "Failed to connect to JoyBroker gRPC server");
                await CleanupAsync();
                throw;
            }
        }

        /// <summary>
        /// Disconnects from the JoyBroker server.
        /// </summary>
        public async Task DisconnectAsync(string reason = "shutdown")
        {
            // Never connected, or already cleaned up, means nothing to send and nothing to
            // release; a lost connection still has resources to release.
            if (!_isConnected)
            {
                if (_connectionCts != null)
                    await CleanupAsync();
                return;
            }

            try
            {
                _logger.LogInformation("Disconnecting from JoyBroker gRPC server: {Reason}", reason);

                // Send disconnect message
                var disconnectMsg = new ClientMessage
                {
                    Disconnect = new Disconnect
                    {
                        MachineId = _machineId,
                        Reason = reason
                    }
                };

                // The Disconnect message is queued behind any messages still pending. Completing
                // the writer then lets the send loop drain the queue and close the request stream.
                // If the writer was already completed, WriteAsync throws and the warning below is
                // logged.
                if (_sendChannel != null)
                {
                    await _sendChannel.Writer.WriteAsync(disconnectMsg);
                    _sendChannel.Writer.Complete();
                }

                // Give the server time to process the disconnect
                await Task.Delay(100);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Error sending disconnect message");
            }
            finally
            {
                // Resources are released whether or not the Disconnect message could be queued.
                await CleanupAsync();
            }
        }

        /// <summary>
        /// Sends a heartbeat message to the server.
        /// </summary>
        public async Task<HeartbeatAck?> SendHeartbeatAsync(Heartbeat heartbeat, CancellationToken cancellationToken = default)
        {
            // When not connected, the method returns null and queues nothing.
            if (!_isConnected || _sendChannel == null)
            {
                _logger.LogWarning("Cannot send heartbeat - not connected");
                return null;
            }

            try
            {
                var message = new ClientMessage { Heartbeat = heartbeat };
                // Writing to an unbounded channel finishes without waiting for the server. Success
                // means the message was queued, not that it was delivered.
                await _sendChannel.Writer.WriteAsync(message, cancellationToken);

                _logger.LogDebug("Heartbeat sent for machine {MachineId}", heartbeat.MachineId);

                // Note: Response will come asynchronously via ReceiveLoopAsync
                return null;
            }
            catch (Exception ex)
            {
                // Failures are logged and null is returned, so every path returns null.
                // Acknowledgements arrive only through the receive loop.
                _logger.LogError(ex, "Failed to send heartbeat");
                return null;
            }
        }

        /// <summary>
        /// Sends a file-back result to the server.
        /// </summary>
        public async Task SendFileBackResultAsync(FileBackResult result, CancellationToken cancellationToken = default)
        {
            // When not connected, the result is dropped with a warning and the caller is given no
            // signal.
            if (!_isConnected || _sendChannel == null)
            {
                _logger.LogWarning("Cannot send file-back result - not connected");
                return;
            }

            try
            {
                var message = new ClientMessage { FileBackResult = result };
                // Only the queueing is awaited here. Any failure is logged below and not rethrown,
                // so the caller cannot tell a failed send apart from a successful one.
                await _sendChannel.Writer.WriteAsync(message, cancellationToken);

                _logger.LogInformation(
                    "File-back result sent for request {RequestId}, success: {Success}",
                    result.RequestId, result.Success);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to send file-back result");
            }
        }

        /// <summary>
        /// Updates the current context (device, organization) for heartbeats.
        /// </summary>
        public void UpdateContext(string? deviceId = null, string? odsCode = null, string? organizationId = null, int? clinicalSystem = null)
        {
            // A null argument leaves the stored value unchanged, so this method cannot reset a
            // field back to null.
            if (deviceId != null)
                _deviceId = deviceId;
            if (odsCode != null)
                _odsCode = odsCode;
            if (organizationId != null)
                _organizationId = organizationId;
            if (clinicalSystem.HasValue)
                _clinicalSystem = (uint)clinicalSystem.Value;

            _logger.LogDebug("Context updated: DeviceId={DeviceId}, OdsCode={OdsCode}, ClinicalSystem={ClinicalSystem}",
                _deviceId, _odsCode, _clinicalSystem);
        }

        /// <summary>
        /// Creates a heartbeat message with current context.
        /// </summary>
        public Heartbeat CreateHeartbeat()
        {
            // Context fields that were never set are sent as empty strings. The heartbeat is only
            // built here; sending it is done by passing it to SendHeartbeatAsync.
            return new Heartbeat
            {
                MachineId = _machineId,
                DeviceId = _deviceId ?? string.Empty,
                OdsCode = _odsCode ?? string.Empty,
                OrganizationId = _organizationId ?? string.Empty,
                DeviceName = _deviceName,
                IsVelratix = true,
                ClinicalSystem = _clinicalSystem,
                WindowsVersion = _windowsVersion
            };
        }

        /// <summary>
        /// Background loop for sending messages to the server.
        /// </summary>
        private async Task SendLoopAsync(CancellationToken cancellationToken)
        {
            try
            {
                // If there is no call or queue, the loop exits at once without writing anything.
                if (_call == null || _sendChannel == null)
                    return;

                // The enumeration ends normally only after the writer is completed and the queue
                // is drained. Cancellation throws instead, which skips CompleteAsync.
                await foreach (var message in _sendChannel.Reader.ReadAllAsync(cancellationToken))
                {
                    // Writes happen one at a time in queue order, because this loop is the only
                    // code that touches the request stream.
                    await _call.RequestStream.WriteAsync(message);
                }

                await _call.RequestStream.CompleteAsync();
            }
            catch (OperationCanceledException)
            {
                // Expected on shutdown
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.Cancelled)
            {
                // Expected on shutdown - the send channel was cancelled
            }
            catch (RpcException ex)
            {
                // Send failures are only logged. They do not clear the connected flag; only the
                // receive loop or CleanupAsync does that.
                _logger.LogError(ex, "gRPC RpcException in send loop: Status={Status}, Detail={Detail}",
                    ex.StatusCode, ex.Status.Detail);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in send loop");
            }
        }

        /// <summary>
        /// Background loop for receiving messages from the server.
        /// </summary>
        private async Task ReceiveLoopAsync(CancellationToken cancellationToken)
        {
            _logger.LogInformation("ReceiveLoopAsync started");
            try
            {
                // If there is no call, the loop exits early, but its finally block still marks the
                // connection lost when the flag is set.
                if (_call == null)
                {
                    _logger.LogWarning("ReceiveLoopAsync: _call is null");
                    return;
                }

                _logger.LogInformation("ReceiveLoopAsync: Starting to read from response stream");
                // The enumeration ends normally when the server closes its response stream, and
                // that is then reported as a lost connection.
                await foreach (var message in _call.ResponseStream.ReadAllAsync(cancellationToken))
                {
                    // Handlers and event subscribers run on this loop. A slow subscriber delays
                    // reading the next message, and an exception from a subscriber ends the loop
                    // through the general catch below.
                    HandleServerMessage(message);
                }
            }
            catch (OperationCanceledException)
            {
                // Expected on shutdown
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.Cancelled)
            {
                _logger.LogWarning("ReceiveLoopAsync: RpcException Cancelled (expected on shutdown)");
            }
            catch (RpcException ex)
            {
                _logger.LogError(ex, "gRPC RpcException in receive loop: Status={Status}, Detail={Detail}",
                    ex.StatusCode, ex.Status.Detail);
            }
            catch (Exception ex)
            {
                // Any other exception, including one thrown from an event subscriber, is treated
                // as a lost connection.
                _logger.LogError(ex, "Error in receive loop - connection lost: {Type}", ex.GetType().Name);
            }
            finally
            {
                // Connection lost unexpectedly
                if (_isConnected)
                {
                    // This only runs when the flag is still true, which means the loop did not end
                    // through CleanupAsync, since CleanupAsync clears the flag first. Resources
                    // stay allocated until ConnectAsync or DisconnectAsync sees the non-null token
                    // source.
                    _isConnected = false;
                    ConnectionStateChanged?.Invoke(this, new GrpcConnectionStateChangedEventArgs(false, "Connection lost"));
                }
            }
        }

        /// <summary>
        /// Handles a message received from the server.
        /// </summary>
        private void HandleServerMessage(ServerMessage message)
        {
            // Routing is by the message's oneof case. The default branch catches an empty payload
            // and any case this switch does not list.
            switch (message.PayloadCase)
            {
                case ServerMessage.PayloadOneofCase.HeartbeatAck:
                    HandleHeartbeatAck(message.HeartbeatAck);
                    break;

                case ServerMessage.PayloadOneofCase.FileBackRequest:
                    HandleFileBackRequest(message.FileBackRequest);
                    break;

                case ServerMessage.PayloadOneofCase.Error:
                    HandleError(message.Error);
                    break;

                case ServerMessage.PayloadOneofCase.PushMessage:
                    HandlePushMessage(message.PushMessage);
                    break;

                default:
                    _logger.LogWarning("Unknown server message type: {Type}", message.PayloadCase);
                    break;
            }
        }

        /// <summary>
        /// Acknowledgements are only logged. The suggested next interval is not applied anywhere in
        /// this class.
        /// </summary>
        private void HandleHeartbeatAck(HeartbeatAck ack)
        {
            _logger.LogDebug(
                "Heartbeat acknowledged: Success={Success}, NextInterval={Interval}s, Message={Message}",
                ack.Success, ack.NextHeartbeatSeconds, ack.Message);
        }

        private void HandleFileBackRequest(FileBackRequest request)
        {
            _logger.LogInformation(
                "File-back request received: RequestId={RequestId}, ClientRecordId={ClientRecordId}",
                request.RequestId, request.ClientRecordId);

            // The event is raised on the receive loop's thread, with the request wrapped
            // unchanged.
            FileBackRequestReceived?.Invoke(this, new FileBackRequestReceivedEventArgs(request));
        }

        /// <summary>
        /// Server errors are logged only. The stream stays open and no event is raised.
        /// </summary>
        private void HandleError(Error error)
        {
            _logger.LogError(
                "Server error: Code={Code}, Message={Message}",
                error.Code, error.Message);
        }

        private void HandlePushMessage(PushMessage pushMessage)
        {
            _logger.LogInformation(
                "Push message received: MessageId={MessageId}, Title={Title}, Severity={Severity}, EventType={EventType}",
                pushMessage.MessageId, pushMessage.Title, pushMessage.Severity, pushMessage.EventType);

            // The push fields are copied one by one into the event arguments.
            PushMessageReceived?.Invoke(this, new PushMessageReceivedEventArgs(
                pushMessage.MessageId, pushMessage.Title, pushMessage.Body,
                pushMessage.Severity, pushMessage.EventType));
        }

        /// <summary>
        /// Cleans up connection resources.
        /// </summary>
        private async Task CleanupAsync()
        {
            // The flag is cleared before the loops are awaited, so the receive loop's finally
            // block does not also report "Connection lost". Subscribers then see only the
            // "Disconnected" event at the end.
            _isConnected = false;

            // Cancelling stops the send loop even if messages are still queued, and unsent ones
            // are dropped. DisconnectAsync waits 100 ms first so its Disconnect message can go
            // out.
            _connectionCts?.Cancel();

            // TryComplete does not throw when DisconnectAsync has already completed the writer.
            _sendChannel?.Writer.TryComplete();

            if (_sendTask != null)
            {
                // Both loops are awaited before the call is disposed, so neither is still using
                // it. Their exceptions are discarded.
                try { await _sendTask; } catch { /* Ignore */ }
            }

            if (_receiveTask != null)
            {
                try { await _receiveTask; } catch { /* Ignore */ }
            }

            _call?.Dispose();
            _call = null;

            if (_channel != null)
            {
                // The channel is shut down before it is disposed.
                await _channel.ShutdownAsync();
                _channel.Dispose();
                _channel = null;
            }

            _connectionCts?.Dispose();
            // Nulling the token source marks that no resources remain. ConnectAsync and
            // DisconnectAsync check this to decide whether cleanup is needed.
            _connectionCts = null;

            // This event is raised on every cleanup, including after a failed connect and after a
            // receive loop has already reported "Connection lost".
            ConnectionStateChanged?.Invoke(this, new GrpcConnectionStateChangedEventArgs(false, "Disconnected"));
        }

        public void Dispose()
        {
            // Repeated Dispose calls return at once; only the first one disconnects.
            if (_disposed)
                return;

            _disposed = true;

            try
            {
                // Dispose blocks the calling thread until DisconnectAsync, including its 100 ms
                // wait and cleanup, has finished. Any error is ignored.
                DisconnectAsync("dispose").GetAwaiter().GetResult();
            }
            catch
            {
                // Ignore errors during disposal
            }
        }
    }
}
