/*
 * Forwards SystmOne fileback XML requests through IS1Client. SendAsync parses the envelope into a
 * request, sends it and returns the response document's XML, throwing when the response has no
 * root element. Availability depends only on whether the SystmOne process is running.
 */
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

/// <summary>
/// Fileback channel that sends SystmOne requests through IS1Client.
/// </summary>
public class ModernSystmOneFileBackChannel : ISystmOneFileBackChannel
{
    private readonly ILogger<ModernSystmOneFileBackChannel> _logger;
    private readonly IS1Client _s1Client;
    private readonly IS1ProcessProvider _processProvider;

    public ModernSystmOneFileBackChannel(
        ILogger<ModernSystmOneFileBackChannel> logger,
        IS1Client s1Client,
        IS1ProcessProvider processProvider)
    {
        _logger = logger;
        _s1Client = s1Client;
        _processProvider = processProvider;
    }

    public Task<bool> IsAvailableAsync() =>
        Task.FromResult(_processProvider.IsSystmOneRunning());

    public async Task<string> SendAsync(string requestXml, CancellationToken cancellationToken = default)
    {
        var request = S1Request.FromEnvelopeXml(requestXml);

        // RequestUID may be absent, and the log then shows "(generated)" in its place.
        _logger.LogInformation(
            "[ModernSystmOneFileBackChannel] Sending fileback function {Function} (RequestUID: {RequestUID}) via IS1Client",
            request.Function,
            request.RequestUID ?? "(generated)");

        var response = await _s1Client.SendAsync(request, cancellationToken);

        // An empty response document becomes an exception carrying the client's error message, or
        // a default text when there is none.
        if (response.Document.DocumentElement == null)
        {
            throw new InvalidOperationException(response.ErrorMessage ?? "No response from SystmOne");
        }

        return response.Document.OuterXml;
    }
}
