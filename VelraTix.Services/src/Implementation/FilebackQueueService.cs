/*
 * Reads and acknowledges fileback queue records over HTTP, using a client the factory builds under
 * one fixed name and a bearer token taken from the session manager when it holds one. Each of the
 * three methods follows the same path: create a client, attach the token, send a request to a
 * relative URL, then fail on a non-success status. The two read methods log and rethrow every
 * error. The acknowledge method logs errors and returns false instead, so callers catch exceptions
 * from reads but check a bool from acknowledge.
 */
using System;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Models.FilebackQueue;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Implementation of fileback queue service using HTTP to communicate with Rails API
/// </summary>
public class FilebackQueueService : IFilebackQueueService
{
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<FilebackQueueService> _logger;
    private readonly ISessionManager _sessionManager;
    /// <summary>
    /// The factory builds each client from whatever configuration is registered under this name;
    /// the relative URLs below need that client to have a base address, or the send throws
    /// InvalidOperationException.
    /// </summary>
    private const string HttpClientName = "MidaTo";

    public FilebackQueueService(
        IHttpClientFactory httpClientFactory,
        ILogger<FilebackQueueService> logger,
        ISessionManager sessionManager)
    {
        // A null dependency fails here at construction rather than later inside a request.
        _httpClientFactory = httpClientFactory ?? throw new ArgumentNullException(nameof(httpClientFactory));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _sessionManager = sessionManager ?? throw new ArgumentNullException(nameof(sessionManager));
    }

    /// <summary>
    /// Get paginated list of fileback queue items
    /// </summary>
    public async Task<FilebackQueueResponse> GetFilebackQueueAsync(
        int page = 1,
        int perPage = 50,
        CancellationToken cancellationToken = default)
    {
        try
        {
            _logger.LogDebug(
                "[FilebackQueueService::GetFilebackQueueAsync] Fetching fileback queue page {Page}, per_page {PerPage}",
                page, perPage);

            var httpClient = _httpClientFactory.CreateClient(HttpClientName);

            // A null or empty token leaves the Authorization header unset, so the request goes out
            // without a bearer token.
            if (!string.IsNullOrEmpty(_sessionManager.AuthToken))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer", _sessionManager.AuthToken);
            }

            // Paging values are inserted without range checks, so zero or negative values reach
            // the server unchanged; page 2 with perPage 50 gives
            // "/api/v1/velratix/fileback_queue?page=2&per_page=50".
            var url = $"/api/v1/velratix/fileback_queue?page={page}&per_page={perPage}";
            var response = await httpClient.GetAsync(url, cancellationToken);
            // A non-2xx status throws HttpRequestException, which the first catch logs and
            // rethrows.
            response.EnsureSuccessStatusCode();

            // A body of JSON null yields null here, which the log below counts as zero and the
            // return replaces with an empty response.
            var result = await response.Content.ReadFromJsonAsync<FilebackQueueResponse>(cancellationToken);

            _logger.LogInformation(
                "[FilebackQueueService::GetFilebackQueueAsync] Retrieved {Count} items, page {Page} of {TotalPages}",
                result?.FilebackQueue?.Count ?? 0, result?.Page ?? 0, result?.TotalPages ?? 0);

            return result ?? new FilebackQueueResponse();
        }
        catch (HttpRequestException httpEx)
        {
            _logger.LogError(httpEx,
                "[FilebackQueueService::GetFilebackQueueAsync] HTTP error fetching fileback queue: {Message}",
                httpEx.Message);
            // The bare throw keeps the original stack trace for the caller.
            throw;
        }
        catch (Exception ex)
        {
            // Cancellation and JSON parse failures land here, are logged as unexpected, and still
            // reach the caller.
            _logger.LogError(ex,
                "[FilebackQueueService::GetFilebackQueueAsync] Unexpected error fetching fileback queue: {Message}",
                ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Get detailed record for a specific fileback queue item
    /// </summary>
    public async Task<object?> GetFilebackRecordAsync(
        int clientRecordId,
        CancellationToken cancellationToken = default)
    {
        try
        {
            _logger.LogDebug(
                "[FilebackQueueService::GetFilebackRecordAsync] Fetching fileback record {ClientRecordId}",
                clientRecordId);

            var httpClient = _httpClientFactory.CreateClient(HttpClientName);

            if (!string.IsNullOrEmpty(_sessionManager.AuthToken))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer", _sessionManager.AuthToken);
            }

            var url = $"/api/v1/velratix/fileback_record/{clientRecordId}";
            var response = await httpClient.GetAsync(url, cancellationToken);
            response.EnsureSuccessStatusCode();

            // With System.Text.Json, deserializing to object yields a boxed JsonElement rather
            // than a typed model, so callers must read its properties themselves.
            var result = await response.Content.ReadFromJsonAsync<object>(cancellationToken);

            _logger.LogInformation(
                "[FilebackQueueService::GetFilebackRecordAsync] Retrieved fileback record {ClientRecordId}",
                clientRecordId);

            return result;
        }
        catch (HttpRequestException httpEx)
        {
            _logger.LogError(httpEx,
                "[FilebackQueueService::GetFilebackRecordAsync] HTTP error fetching fileback record {ClientRecordId}: {Message}",
                clientRecordId, httpEx.Message);
            throw;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                "[FilebackQueueService::GetFilebackRecordAsync] Unexpected error fetching fileback record {ClientRecordId}: {Message}",
                clientRecordId, ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Acknowledge or reject a fileback request
    /// </summary>
    public async Task<bool> AcknowledgeFilebackAsync(
        int clientRecordId,
        string status,
        string? comment = null,
        int? personId = null,
        CancellationToken cancellationToken = default)
    {
        try
        {
            _logger.LogDebug(
                "[FilebackQueueService::AcknowledgeFilebackAsync] Acknowledging fileback record {ClientRecordId} with status {Status}",
                clientRecordId, status);

            var httpClient = _httpClientFactory.CreateClient(HttpClientName);

            if (!string.IsNullOrEmpty(_sessionManager.AuthToken))
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
                    "Bearer", _sessionManager.AuthToken);
            }

            var url = "/api/v1/velratix/fileback_acknowledge";
            // Property names are written in snake_case so the JSON keys match them; a null comment
            // or personId is still sent, as a JSON null.
            var payload = new
            {
                client_record_id = clientRecordId,
                status = status,
                comment = comment,
                person_id = personId
            };

            var response = await httpClient.PostAsJsonAsync(url, payload, cancellationToken);
            // True is returned only after this confirms a success status.
            response.EnsureSuccessStatusCode();

            _logger.LogInformation(
                "[FilebackQueueService::AcknowledgeFilebackAsync] Successfully acknowledged fileback record {ClientRecordId} with status {Status}",
                clientRecordId, status);

            return true;
        }
        catch (HttpRequestException httpEx)
        {
            _logger.LogError(httpEx,
                "[FilebackQueueService::AcknowledgeFilebackAsync] HTTP error acknowledging fileback record {ClientRecordId}: {Message}",
                clientRecordId, httpEx.Message);
            // A non-success status or network failure is reported as false, not thrown.
            return false;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                "[FilebackQueueService::AcknowledgeFilebackAsync] Unexpected error acknowledging fileback record {ClientRecordId}: {Message}",
                clientRecordId, ex.Message);
            // Every other exception, cancellation included, also becomes false, so a caller cannot
            // tell a cancel from a rejected request.
            return false;
        }
    }
}
