using System;
using System.Threading.Tasks;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Provides safe, network-aware HTTP request handling that checks internet connectivity
/// before attempting requests and stores failed requests for later retry.
/// </summary>
public interface ISafeHttpRequestHandler
{
    /// <summary>
    /// Executes an HTTP request with internet connectivity check and failed request storage.
    /// </summary>
    /// <param name="requestFunc">Function that returns the HTTP response</param>
    /// <param name="operationName">Name of the operation for logging and storage</param>
    /// <param name="skipConnectivityCheck">When <c>true</c>, bypass the up-front ICMP reachability probe and issue the request directly. Use for flows that need to reach hosts which block ping (e.g. clinical SEMIS endpoints) but are still fast and safe to fail on a genuine network error.</param>
    /// <returns>HTTP response message or null if request failed/offline</returns>
    Task<HttpResponseMessage?> SendSafeAsync(
        Func<Task<HttpResponseMessage>> requestFunc,
        string operationName,
        bool skipConnectivityCheck = false);

    /// <summary>
    /// Executes a GET request with internet connectivity check.
    /// </summary>
    /// <param name="client">HTTP client</param>
    /// <param name="url">Request URL</param>
    /// <param name="operationName">Name of the operation</param>
    /// <param name="skipConnectivityCheck">When <c>true</c>, bypass the up-front ICMP reachability probe.</param>
    /// <returns>HTTP response message or null if request failed/offline</returns>
    Task<HttpResponseMessage?> GetSafeAsync(
        HttpClient client,
        string url,
        string operationName,
        bool skipConnectivityCheck = false);

    /// <summary>
    /// Executes a POST request with internet connectivity check.
    /// </summary>
    /// <param name="client">HTTP client</param>
    /// <param name="url">Request URL</param>
    /// <param name="content">Request content</param>
    /// <param name="operationName">Name of the operation</param>
    /// <param name="skipConnectivityCheck">When <c>true</c>, bypass the up-front ICMP reachability probe.</param>
    /// <param name="cancellationToken">Cancellation token to monitor for cancellation requests</param>
    /// <returns>HTTP response message or null if request failed/offline</returns>
    Task<HttpResponseMessage?> PostSafeAsync(
        HttpClient client,
        string url,
        HttpContent content,
        string operationName,
        bool skipConnectivityCheck = false,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Executes a PATCH request with internet connectivity check.
    /// </summary>
    /// <param name="client">HTTP client</param>
    /// <param name="url">Request URL</param>
    /// <param name="content">Request content</param>
    /// <param name="operationName">Name of the operation</param>
    /// <param name="skipConnectivityCheck">When <c>true</c>, bypass the up-front ICMP reachability probe.</param>
    /// <returns>HTTP response message or null if request failed/offline</returns>
    Task<HttpResponseMessage?> PatchSafeAsync(
        HttpClient client,
        string url,
        HttpContent content,
        string operationName,
        bool skipConnectivityCheck = false);

    /// <summary>
    /// Executes a DELETE request with internet connectivity check.
    /// </summary>
    /// <param name="client">HTTP client</param>
    /// <param name="url">Request URL</param>
    /// <param name="operationName">Name of the operation</param>
    /// <param name="skipConnectivityCheck">When <c>true</c>, bypass the up-front ICMP reachability probe.</param>
    /// <returns>HTTP response message or null if request failed/offline</returns>
    Task<HttpResponseMessage?> DeleteSafeAsync(
        HttpClient client,
        string url,
        string operationName,
        bool skipConnectivityCheck = false);
}
