/*
 * Keeps a bounded set of S1Connection objects to one host and port, lends them out wrapped in
 * PooledConnection and takes them back through ReturnConnectionAsync. A semaphore sized to the
 * maximum caps how many connections are lent at once. A bounded channel queues idle connections
 * for reuse, and a lock-guarded list tracks every live connection for stats and disposal. A
 * background loop started in the constructor drains the channel each minute, disposes closed or
 * long-idle connections and requeues the rest. Disposal flags the pool, stops the loop, completes
 * the channel and disposes every tracked connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using VelraTix.SystmOne.Models;
using Serilog;

namespace VelraTix.SystmOne;

/// <summary>
/// Manages a pool of reusable S1Connection instances to prevent connection exhaustion
/// </summary>
public sealed class S1ConnectionPool : IAsyncDisposable
{
    private readonly string _host;
    private readonly int _port;
    private readonly int _maxConnections;
    private readonly TimeSpan _connectionIdleTimeout;
    /// <summary>
    /// Idle connections ready for reuse, with a capacity equal to maxConnections.
    /// </summary>
    private readonly Channel<S1Connection> _availableConnections;
    /// <summary>
    /// Every connection created and not yet removed, whether lent out or queued; read and changed
    /// only under _lock.
    /// </summary>
    private readonly List<S1Connection> _allConnections = new();
    /// <summary>
    /// One permit per lent connection: AcquireConnectionAsync takes a permit and
    /// ReturnConnectionAsync gives it back.
    /// </summary>
    private readonly SemaphoreSlim _connectionSemaphore;
    private readonly object _lock = new();
    /// <summary>
    /// 0 while the pool is live and 1 once DisposeAsync has run; it is an int so that
    /// Interlocked.Exchange can set it atomically.
    /// </summary>
    private int _isDisposed;
    private readonly CancellationTokenSource _disposalCts = new();

    /// <summary>
    /// Initializes a new instance of the S1ConnectionPool
    /// </summary>
    /// <param name="host">Server host</param>
    /// <param name="port">Server port</param>
    /// <param name="maxConnections">Maximum number of connections</param>
    /// <param name="connectionIdleTimeout">Time before idle connections are closed</param>
    public S1ConnectionPool(string host, int port, int maxConnections, TimeSpan connectionIdleTimeout)
    {
        _host = host;
        _port = port;
        _maxConnections = maxConnections;
        _connectionIdleTimeout = connectionIdleTimeout;
        _availableConnections = Channel.CreateBounded<S1Connection>(new BoundedChannelOptions(maxConnections)
        {
            FullMode = BoundedChannelFullMode.Wait
        });
        _connectionSemaphore = new SemaphoreSlim(maxConnections, maxConnections);

        // Start maintenance loop with disposal token
        _ = MaintenanceLoopAsync(_disposalCts.Token);
    }

    /// <summary>
    /// Acquires a connection from the pool.
    /// This method blocks if no connections are available until one becomes available.
    /// The returned PooledConnection should be disposed when finished to return it to the pool.
    /// </summary>
    public async Task<PooledConnection> AcquireConnectionAsync(CancellationToken cancellationToken = default)
    {
        if (_isDisposed == 1)
            throw new ObjectDisposedException(nameof(S1ConnectionPool));

        // The permit is taken before the channel is read, so no more than maxConnections are lent
        // at once. A cancellation here throws before the try block, so no permit is released for a
        // wait that never got one.
        await _connectionSemaphore.WaitAsync(cancellationToken);

        try
        {
            // Only one queued connection is tried. If it is dead, a fresh connection is created
            // rather than reading further from the queue.
            if (_availableConnections.Reader.TryRead(out var connection))
            {
                if (connection.IsConnected && !connection.IsAbandoned)
                {
                    Log.Debug("[S1ConnectionPool] Reusing connection {ConnectionId}", connection.ConnectionId);
                    return new PooledConnection(connection, this);
                }
                else
                {
                    Log.Warning("[S1ConnectionPool] Connection {ConnectionId} is dead, creating new", connection.ConnectionId);
                    await connection.DisposeAsync();
                    lock (_lock)
                        _allConnections.Remove(connection);
                }
            }

            // Reached when the queue was empty or the popped connection was unusable.
            var newConnection = await CreateConnectionAsync(cancellationToken);
            lock (_lock)
                _allConnections.Add(newConnection);

            return new PooledConnection(newConnection, this);
        }
        catch
        {
            // Any failure after the permit was taken, such as a failed connect, hands the permit
            // back so the slot is not lost for good.
            _connectionSemaphore.Release();
            throw;
        }
    }

    /// <summary>
    /// Either requeues or disposes the connection, and always releases the caller's permit in the
    /// finally block, whatever the outcome.
    /// </summary>
    internal async Task ReturnConnectionAsync(S1Connection connection)
    {
        try
        {
            if (connection.IsAbandoned)
            {
                Log.Warning("[S1ConnectionPool] Closing abandoned connection {ConnectionId} instead of returning it to the pool", connection.ConnectionId);
                await connection.DisposeAsync();
                lock (_lock)
                    _allConnections.Remove(connection);
                return;
            }

            // TryWrite fails when the channel is full or its writer has been completed by
            // DisposeAsync. In both cases the connection is disposed and dropped from tracking
            // instead.
            if (connection.IsConnected && _isDisposed == 0 && _availableConnections.Writer.TryWrite(connection))
            {
                Log.Debug("[S1ConnectionPool] Returned connection {ConnectionId} to pool", connection.ConnectionId);
            }
            else
            {
                await connection.DisposeAsync();
                lock (_lock)
                    _allConnections.Remove(connection);
            }
        }
        finally
        {
            // Once DisposeAsync has disposed the semaphore, Release throws
            // ObjectDisposedException. That exception is swallowed so that late returns still
            // finish.
            try
            {
                _connectionSemaphore.Release();
            }
            catch (ObjectDisposedException) { }
        }
    }

    private async Task<S1Connection> CreateConnectionAsync(CancellationToken cancellationToken)
    {
        Log.Information("[S1ConnectionPool] Creating new connection to {Host}:{Port}", _host, _port);
        return await S1Connection.ConnectAsync(_host, _port, cancellationToken);
    }

    /// <summary>
    /// Gets the current pool statistics
    /// </summary>
    public ConnectionPoolStats GetStats()
    {
        lock (_lock)
        {
            // Active is derived as tracked minus queued. For example, 5 tracked with 2 queued
            // reports 3 active.
            var available = _availableConnections.Reader.Count;
            var total = _allConnections.Count;
            var active = total - available;
            return new ConnectionPoolStats
            {
                TotalConnections = total,
                ActiveConnections = active,
                AvailableConnections = available,
                MaxConnections = _maxConnections,
                Host = _host,
                Port = _port
            };
        }
    }

    private async Task MaintenanceLoopAsync(CancellationToken cancellationToken)
    {
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // When the disposal token is cancelled, this delay throws
                // OperationCanceledException. The empty catch below ends the loop quietly.
                await Task.Delay(TimeSpan.FromMinutes(1), cancellationToken);

                var now = DateTime.UtcNow;
                List<S1Connection> toDispose = new();

                lock (_lock)
                {
                    // Picks queued connections that are closed or have been idle longer than the timeout.
                    // With a 5 minute timeout, a connection last used 6 minutes ago is removed.
                    var queued = new List<S1Connection>();
                    // The whole queue is drained so that each idle connection can be checked
                    // before the healthy ones are put back.
                    while (_availableConnections.Reader.TryRead(out var queuedConn))
                        queued.Add(queuedConn);

                    var idleConnections = queued
                        .Where(conn => !conn.IsConnected || (now - conn.LastActivityUtc > _connectionIdleTimeout))
                        .ToList();

                    // Healthy connections are written back. Any that cannot be requeued are
                    // disposed along with the idle ones rather than leaked.
                    foreach (var conn in queued.Except(idleConnections).ToList())
                    {
                        if (!_availableConnections.Writer.TryWrite(conn))
                            idleConnections.Add(conn);
                    }

                    foreach (var conn in idleConnections)
                    {
                        _allConnections.Remove(conn);
                        toDispose.Add(conn);
                    }
                }

                // Dispose idle connections (outside lock)
                foreach (var conn in toDispose)
                {
                    Log.Information("[S1ConnectionPool] Disposing idle connection {ConnectionId}", conn.ConnectionId);
                    try
                    {
                        // Each disposal is wrapped on its own, so one failure is logged and the
                        // remaining connections are still disposed.
                        await conn.DisposeAsync();
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "[S1ConnectionPool] Failed to dispose idle connection {ConnectionId}", conn.ConnectionId);
                    }
                }

                Log.Debug("[S1ConnectionPool] Active connections: {Count}/{Max}", _allConnections.Count, _maxConnections);
            }
        }
        catch (OperationCanceledException) { }
        catch (Exception ex)
        {
            Log.Error(ex, "[S1ConnectionPool] Maintenance loop error");
        }
    }

    public async ValueTask DisposeAsync()
    {
        // Only the first call gets past this check. Later or concurrent calls see 1 and return at
        // once.
        if (Interlocked.Exchange(ref _isDisposed, 1) == 1)
            return;

        Log.Information("[S1ConnectionPool] Disposing connection pool");
        // Cancelling ends the maintenance loop at its next delay or check.
        _disposalCts.Cancel();

        // Complete the channel writer to unblock any waiting readers
        _availableConnections.Writer.Complete();

        // Get snapshot of connections to dispose
        List<S1Connection> toDispose = new();
        lock (_lock)
        {
            // The snapshot holds lent connections as well as queued ones, so connections still
            // held by callers are disposed too.
            toDispose = new List<S1Connection>(_allConnections);
            _allConnections.Clear();
        }

        // Dispose connections (outside lock)
        foreach (var conn in toDispose)
        {
            await conn.DisposeAsync();
        }

        // The semaphore and token source are disposed last, after every connection has been
        // disposed.
        _connectionSemaphore.Dispose();
        _disposalCts.Dispose();
    }
}
