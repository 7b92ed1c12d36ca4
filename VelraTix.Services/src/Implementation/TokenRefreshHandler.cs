using System.Net;
using System.Net.Http.Headers;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Puts the MidaTo access token on each request it sends on, and when the server answers 401
/// fetches a fresh token once and sends the request again.
/// </summary>
public class TokenRefreshHandler : DelegatingHandler
{
    private readonly ITokenService _tokenService;
    private readonly ILogger<TokenRefreshHandler> _logger;

    public TokenRefreshHandler(ITokenService tokenService, ILogger<TokenRefreshHandler> logger)
    {
        _tokenService = tokenService ?? throw new ArgumentNullException(nameof(tokenService));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var token = await _tokenService.GetAccessTokenAsync();
        if (!string.IsNullOrEmpty(token))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        var response = await base.SendAsync(request, cancellationToken);
        if (response.StatusCode != HttpStatusCode.Unauthorized)
        {
            return response;
        }

        // One retry with a token fetched past the cache; a second 401 goes back to the caller.
        _logger.LogInformation("[TokenRefreshHandler] 401 from {Uri}, refreshing the token and retrying once", request.RequestUri);
        var freshToken = await _tokenService.GetAccessTokenAsync(forceRefresh: true);
        if (string.IsNullOrEmpty(freshToken))
        {
            return response;
        }

        response.Dispose();
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", freshToken);
        return await base.SendAsync(request, cancellationToken);
    }
}
