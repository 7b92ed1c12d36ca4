namespace VelraTix.SystmOne.Models;

/// <summary>
/// A snapshot of the TCP connection pool, taken by S1ConnectionPool.GetStats.
/// </summary>
public sealed class ConnectionPoolStats
{
    /// <summary>
    /// Connections the pool tracks, borrowed or idle.
    /// </summary>
    public int TotalConnections { get; init; }

    /// <summary>
    /// Connections currently borrowed.
    /// </summary>
    public int ActiveConnections { get; init; }

    /// <summary>
    /// Idle connections queued for reuse.
    /// </summary>
    public int AvailableConnections { get; init; }

    public int MaxConnections { get; init; }

    public string Host { get; init; } = string.Empty;

    public int Port { get; init; }
}
