namespace VelraTix.Core.Interfaces;

/// <summary>
/// Interface for connecting VelraTix client to the cloud broker via gRPC.
/// Handles bidirectional streaming, heartbeat, and file back coordination.
/// </summary>
public interface IBrokerGrpcClient : IDisposable
{
    /// <summary>
    /// Connect to broker and start bidirectional stream.
    /// </summary>
    Task ConnectAsync(CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Disconnect from broker gracefully.
    /// </summary>
    Task DisconnectAsync(string reason = "shutdown");
    
    /// <summary>
    /// Send heartbeat to broker (keeps connection alive and reports device status).
    /// </summary>
    Task<Grpc.HeartbeatAck> SendHeartbeatAsync(Grpc.Heartbeat heartbeat, CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Report the result of a file back operation to broker.
    /// </summary>
    Task SendFileBackResultAsync(Grpc.FileBackResult result, CancellationToken cancellationToken = default);
    
    /// <summary>
    /// Event raised when a file back operation is requested.
    /// </summary>
    event EventHandler<FileBackRequestReceivedEventArgs>? FileBackRequestReceived;

    /// <summary>
    /// Event raised when connection state changes.
    /// </summary>
    event EventHandler<GrpcConnectionStateChangedEventArgs>? ConnectionStateChanged;
    
    /// <summary>
    /// Event raised when push message is received from broker.
    /// </summary>
    event EventHandler<PushMessageReceivedEventArgs>? PushMessageReceived;

    /// <summary>
    /// Whether currently connected to broker.
    /// </summary>
    bool IsConnected { get; }

    /// <summary>
    /// Sets the device id, ODS code, organization id and clinical system type for this client.
    /// </summary>
    void UpdateContext(
        string deviceId = null,
        string odsCode = null,
        string organizationId = null,
        int? clinicalSystem = null);

}
