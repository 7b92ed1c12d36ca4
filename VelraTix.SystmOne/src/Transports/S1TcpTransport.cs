using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;

namespace VelraTix.SystmOne.Transports;

/// <summary>
/// TCP transport to the SystmOne local integration API: each request borrows a connection
/// from an <see cref="S1ConnectionPool"/> and returns it once the reply has arrived.
/// </summary>
public sealed class S1TcpTransport : IS1Transport
{
    private readonly S1ConnectionPool _pool;
    private readonly TimeSpan _requestTimeout;
    private int _isDisposed;

    public S1TcpTransport(string host, int port, int maxConnections, TimeSpan connectionIdleTimeout, TimeSpan requestTimeout)
    {
        _pool = new S1ConnectionPool(host, port, maxConnections, connectionIdleTimeout);
        _requestTimeout = requestTimeout;
    }

    public bool IsAvailable => Volatile.Read(ref _isDisposed) == 0;

    public async Task<S1Response> SendAsync(S1Request request, CancellationToken cancellationToken = default)
    {
        // Disposing the pooled connection hands it back; the pool closes it instead when the
        // socket died or the request was abandoned.
        await using var pooled = await _pool.AcquireConnectionAsync(cancellationToken);
        return await pooled.Connection.SendRequestAsync(request, _requestTimeout, cancellationToken);
    }

    public ConnectionPoolStats GetPoolStats() => _pool.GetStats();

    public async ValueTask DisposeAsync()
    {
        if (Interlocked.Exchange(ref _isDisposed, 1) == 1)
            return;

        await _pool.DisposeAsync();
    }
}
