/*
 * Implements the SystmOne fileback channel by delegating to S1Connector. Availability is whether
 * its socket is alive, and sending passes the XML envelope through and returns the connector's
 * response.
 */
using VelraTix.Core.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

/// <summary>
/// Runtime-backed S1 socket transport that sends fileback envelopes via the S1 connector.
/// </summary>
public class LegacySystmOneFileBackChannel : ISystmOneFileBackChannel
{
    /// <summary>
    /// Receive timeout handed to the connector: 180,000 ms, which is three minutes.
    /// </summary>
    private const int ReceiveTimeoutMilliseconds = 180_000;

    private readonly ILogger<LegacySystmOneFileBackChannel> _logger;
    private readonly S1Connector _s1Connector;

    public LegacySystmOneFileBackChannel(ILogger<LegacySystmOneFileBackChannel> logger, S1Connector s1Connector)
    {
        _logger = logger;
        _s1Connector = s1Connector;
    }

    public Task<bool> IsAvailableAsync()
    {
        return _s1Connector.S1SocketAlive();
    }

    public Task<string?> SendAsync(string requestXml, CancellationToken cancellationToken = default)
    {
        _logger.LogDebug("[LegacySystmOneFileBackChannel] Sending fileback envelope via S1Connector");
        return _s1Connector.GetResponseFromSystmOne(requestXml, ReceiveTimeoutMilliseconds);
    }
}
