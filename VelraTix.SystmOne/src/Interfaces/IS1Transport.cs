using VelraTix.SystmOne.Models;

namespace VelraTix.SystmOne.Interfaces;

/// <summary>
/// Transport interface for different connection methods
/// </summary>
public interface IS1Transport : IAsyncDisposable
{
    /// <summary>
    /// Sends a request and receives a response
    /// </summary>
    /// <param name="request">The request to send</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>The response</returns>
    Task<S1Response> SendAsync(S1Request request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets whether the transport is currently available
    /// </summary>
    bool IsAvailable { get; }
}
