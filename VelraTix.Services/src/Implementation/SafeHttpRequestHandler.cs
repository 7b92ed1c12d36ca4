using Microsoft.Extensions.Logging;
using VelraTix.Core.Interfaces;
using VelraTix.Services.Interfaces;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Centralised HTTP request logic with DNS error handling.
/// Catches transport-level exceptions in catch filters and returns null
/// instead of propagating, so callers never see a DNS SocketException
/// masquerading as an HttpRequestException.
/// </summary>
public class SafeHttpRequestHandler : ISafeHttpRequestHandler
{
    private readonly IConnectivityService _connectivityService;
    private readonly ILogger<SafeHttpRequestHandler> _logger;

    public SafeHttpRequestHandler(
        IConnectivityService connectivityService,
        ILogger<SafeHttpRequestHandler> logger)
    {
        _connectivityService = connectivityService;
        _logger = logger;
    }

    /// <summary>
    /// Execute an arbitrary async HTTP operation with DNS error
    /// interception. Returns null if the request fails with a transport-level
    /// or DNS error, or times out.
    /// </summary>
    /// <param name="requestFunc">The HTTP operation to execute</param>
    /// <param name="operationName">Name for logging (shown in log)</param>
    /// <param name="skipConnectivityCheck">
    /// When true, skip the connectivity check and let the request fail
    /// naturally on connection error. Used by probe operations that must
    /// attempt even when the flag is stale.
    /// </param>
    /// <returns>HttpResponseMessage on success, null on transport/DNS failure</returns>
    public async Task<HttpResponseMessage?> SendSafeAsync(
        Func<Task<HttpResponseMessage>> requestFunc,
        string operationName,
        bool skipConnectivityCheck = false)
    {
        // Skip the stale-flag check for probe operations. Without this, IsMidaToAvailable()
        // returns false after a transient failure and the probe never runs.
        if (!skipConnectivityCheck && !EnsureConnectivity(operationName))
        {
            return null;
        }

        // Only the exception shapes filtered below are turned into null; HTTP error status codes
        // come back as a normal response, and any other exception propagates to the caller.
        try
        {
            return await requestFunc();
        }
        catch (HttpRequestException httpEx) when (httpEx.InnerException is System.Net.Sockets.SocketException)
        {
            // DNS failure buried inside HttpRequestException - returns null, updates flag
            _logger.LogWarning(
                "[SafeHttpRequestHandler::{OperationName}] Network error (DNS/socket): {Message}",
                operationName, httpEx.InnerException.Message);
            // A socket-level failure suggests the cached availability flag is stale, so a
            // background recheck is started while this call returns null at once.
            TriggerConnectivityRecheck();
            return null;
        }
        catch (HttpRequestException httpEx) when (httpEx.StatusCode is null)
        {
            // Transport-level HTTP error (no status code)
            _logger.LogWarning(
                "[SafeHttpRequestHandler::{OperationName}] Transport-level HTTP error: {Message}",
                operationName, httpEx.Message);
            // An HttpRequestException with no status code never reached a server response, so it
            // is treated like a network outage and also triggers a recheck.
            TriggerConnectivityRecheck();
            return null;
        }
        catch (TaskCanceledException cancellationEx) when (!cancellationEx.CancellationToken.IsCancellationRequested)
        {
            // Request timeout (not a user cancellation)
            _logger.LogWarning(
                "[SafeHttpRequestHandler::{OperationName}] Request timed out",
                operationName);
            // A timeout usually signals a slow server, not a lost connection, so no connectivity
            // recheck is started here.
            return null;
        }
    }

    /// <summary>
    /// Convenience wrapper for GET requests with DNS error interception.
    /// The caller must dispose the returned HttpResponseMessage if non-null.
    /// </summary>
    public Task<HttpResponseMessage?> GetSafeAsync(
        HttpClient client,
        string url,
        string operationName,
        bool skipConnectivityCheck = false)
    {
        // GET, PATCH and DELETE pass no cancellation token, so a TaskCanceledException from them
        // is always treated as a timeout and returns null.
        return SendSafeAsync(() => client.GetAsync(url), operationName, skipConnectivityCheck);
    }

    /// <summary>
    /// Convenience wrapper for POST requests with DNS error interception.
    /// The caller must dispose the returned HttpResponseMessage if non-null.
    /// </summary>
    public async Task<HttpResponseMessage?> PostSafeAsync(
        HttpClient client,
        string url,
        HttpContent content,
        string operationName,
        bool skipConnectivityCheck = false,
        CancellationToken cancellationToken = default)
    {
        // Check state before invoking the delegate so a user cancellation is not treated as a timeout.
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            // Wrapping the send lets a caller-requested cancellation escape as an exception, while
            // a timeout on an uncancelled token still returns null from SendSafeAsync.
            return await SendSafeAsync(() => client.PostAsync(url, content, cancellationToken), operationName, skipConnectivityCheck);
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Preserve legitimate callback/user cancellation semantics for true service consumers.
            throw;
        }
    }

    /// <summary>
    /// Convenience wrapper for PATCH requests with DNS error interception.
    /// The caller must dispose the returned HttpResponseMessage if non-null.
    /// </summary>
    public Task<HttpResponseMessage?> PatchSafeAsync(
        HttpClient client,
        string url,
        HttpContent content,
        string operationName,
        bool skipConnectivityCheck = false)
    {
        return SendSafeAsync(() => client.PatchAsync(url, content), operationName, skipConnectivityCheck);
    }

    /// <summary>
    /// Convenience wrapper for DELETE requests with DNS error interception.
    /// The caller must dispose the returned HttpResponseMessage if non-null.
    /// </summary>
    public Task<HttpResponseMessage?> DeleteSafeAsync(
        HttpClient client,
        string url,
        string operationName,
        bool skipConnectivityCheck = false)
    {
        return SendSafeAsync(() => client.DeleteAsync(url), operationName, skipConnectivityCheck);
    }

    /// <summary>
    /// Returns true only when BOTH the device is online AND the MIDATO flag
    /// is currently confirmed available. Both conditions must be true before
    /// any HTTP request is attempted.
    /// </summary>
    private bool EnsureConnectivity(string operationName)
    {
        // Both flags must be true; a device that is online but has the API marked unavailable is
        // still blocked.
        if (_connectivityService is { IsOnline: true, IsMidaToAvailable: true })
        {
            return true;
        }

        _logger.LogWarning(
            "[SafeHttpRequestHandler::EnsureConnectivity] Operation blocked due to connectivity: {OperationName}, Error: {Error}",
            operationName, _connectivityService.GetConnectivityMessage());
        return false;
    }

    /// <summary>
    /// Triggers a connectivity check in the background.
    /// Called when a request fails without an HTTP status code - indicating a
    /// transport-level failure (DNS error, socket error).
    /// </summary>
    private void TriggerConnectivityRecheck()
    {
        // Fire-and-forget: recover connectivity in background
        _ = Task.Run(async () =>
        {
            // Exceptions are swallowed because nothing observes this task; an unhandled fault
            // would otherwise go unnoticed.
            try { await _connectivityService.ForceConnectivityCheckAsync(); }
            catch { /* Monitoring will recover */ }
        });
    }
}
