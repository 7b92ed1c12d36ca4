using VelraTix.SystmOne.Models;
using System.Runtime.CompilerServices;

namespace VelraTix.SystmOne.Interfaces;

/// <summary>
/// Client interface for S1 communication
/// </summary>
public interface IS1Client : IAsyncDisposable
{
    /// <summary>
    /// Sends a request to S1 and receives a response
    /// </summary>
    /// <param name="request">The S1 request to send</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>The S1 response</returns>
    Task<S1Response> SendAsync(
        S1Request request,
        CancellationToken cancellationToken = default,
        [CallerMemberName] string callerMember = "",
        [CallerFilePath] string callerFile = "",
        [CallerLineNumber] int callerLine = 0);

    /// <summary>
    /// Gets connection pool statistics if the transport supports multiple connections
    /// </summary>
    /// <returns>Connection pool statistics or null if not applicable</returns>
    ConnectionPoolStats? GetConnectionPoolStats();

    /// <summary>
    /// Gets the device ID currently bound to the S1.Net for the current organization.
    /// Returns empty string if not bound.
    /// </summary>
    string? BoundDeviceId { get; }

    /// <summary>
    /// Raised when the underlying transport connection is lost (connection error during a request).
    /// </summary>
    event EventHandler<Exception>? TransportLost;

    /// <summary>
    /// Explicitly triggers a device ID bind request and waits for the response.
    /// </summary>
    Task<bool> BindAsync(string deviceId, CancellationToken cancellationToken = default);
}
