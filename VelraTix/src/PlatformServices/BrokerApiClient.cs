using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;

namespace VelraTix.PlatformServices;

/// <summary>
/// The HTTP broker under the Broker.Url setting (…/api/broker): heartbeats, pending file-backs and
/// push messages with their acknowledgements, relay and file-back results, host events, log
/// uploads and EHR batches. A broker that cannot be reached or refuses a call gives false/null,
/// never an exception.
/// </summary>
public class BrokerApiClient : IBrokerApiClient
{
    private static readonly JsonSerializerOptions JsonOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly HttpClient _httpClient;
    private readonly string _baseUrl;
    private readonly ILogger<BrokerApiClient> _logger;

    public BrokerApiClient(IHttpClientFactory httpClientFactory, ILogger<BrokerApiClient> logger)
        : this(httpClientFactory.CreateClient(nameof(BrokerApiClient)), ConfigurationManager.AppSettings["Broker.Url"], logger)
    {
    }

    public BrokerApiClient(HttpClient httpClient, string? baseUrl, ILogger<BrokerApiClient> logger)
    {
        _httpClient = httpClient;
        _baseUrl = (baseUrl ?? string.Empty).TrimEnd('/');
        _logger = logger;
    }

    public Task<HeartbeatResponse?> SendHeartbeatAsync(HeartbeatRequest request, CancellationToken cancellationToken = default)
        => PostAsync<HeartbeatRequest, HeartbeatResponse>("heartbeat", request, cancellationToken);

    public Task<bool> SendOfflineAsync(string machineId, CancellationToken cancellationToken = default)
        => PostForSuccessAsync("offline", new { machine_id = machineId }, cancellationToken);

    public Task<PendingFileBacksResponse?> GetPendingFileBacksAsync(string machineId, CancellationToken cancellationToken = default)
        => GetAsync<PendingFileBacksResponse>($"filebacks/pending?machine_id={Uri.EscapeDataString(machineId ?? string.Empty)}", cancellationToken);

    public Task<PendingMessagesResponse?> GetPendingMessagesAsync(string machineId, CancellationToken cancellationToken = default)
        => GetAsync<PendingMessagesResponse>($"messages/pending?machine_id={Uri.EscapeDataString(machineId ?? string.Empty)}", cancellationToken);

    public Task<bool> AckFileBackAsync(string requestId, CancellationToken cancellationToken = default)
        => PostForSuccessAsync($"filebacks/{Uri.EscapeDataString(requestId ?? string.Empty)}/ack", null, cancellationToken);

    public Task<bool> ReportFileBackResultAsync(FileBackResultReport report, CancellationToken cancellationToken = default)
        => PostForSuccessAsync("filebacks/result", report, cancellationToken);

    public Task<bool> ReportAppointmentSlotsAsync(AppointmentSlotsResultReport report, CancellationToken cancellationToken = default)
        => PostForSuccessAsync("appointment-slots/result", report, cancellationToken);

    public Task<bool> ReportSystmOneDiaryAsync(SystmOneDiaryResultReport report, CancellationToken cancellationToken = default)
        => PostForSuccessAsync("systmone-diary/result", report, cancellationToken);

    /// <summary>
    /// A broker without the route (404, 405, 501) does not take host events: Unsupported. Any other
    /// refusal is Rejected, and no answer at all Unreachable.
    /// </summary>
    public async Task<HostEventBatchResult> PostHostEventsAsync(IReadOnlyList<HostEvent> events, CancellationToken cancellationToken = default)
    {
        try
        {
            using var response = await SendAsync(HttpMethod.Post, "host-events", new { events }, cancellationToken).ConfigureAwait(false);
            if (response.StatusCode is HttpStatusCode.NotFound or HttpStatusCode.MethodNotAllowed or HttpStatusCode.NotImplemented)
            {
                return HostEventBatchResult.From(HostEventDelivery.Unsupported);
            }

            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[BrokerApiClient] host-events refused: {Status}", (int)response.StatusCode);
                return HostEventBatchResult.From(HostEventDelivery.Rejected);
            }

            var body = await ReadAsync<HostEventsResponse>(response, cancellationToken).ConfigureAwait(false);
            return HostEventBatchResult.From(HostEventDelivery.Accepted, body?.Accepted ?? events.Count);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or InvalidOperationException)
        {
            _logger.LogDebug("[BrokerApiClient] host-events unreachable: {Message}", ex.Message);
            return HostEventBatchResult.From(HostEventDelivery.Unreachable);
        }
    }

    public Task<LogUploadUrlResponse?> GetLogUploadUrlAsync(LogUploadUrlRequest request, CancellationToken cancellationToken = default)
        => PostAsync<LogUploadUrlRequest, LogUploadUrlResponse>("logs/upload-url", request, cancellationToken);

    public Task<bool> AckLogUploadAsync(string requestId, bool success, string? errorMessage, CancellationToken cancellationToken = default)
        => PostForSuccessAsync($"logs/{Uri.EscapeDataString(requestId ?? string.Empty)}/ack", new { success, error_message = errorMessage }, cancellationToken);

    public Task<bool> ReportBatchErrorAsync(string batchId, BatchErrorReport report, CancellationToken cancellationToken = default)
        => PostForSuccessAsync($"batches/{Uri.EscapeDataString(batchId ?? string.Empty)}/error", report, cancellationToken);

    public Task<BatchInsightsResponse?> PostBatchInsightsAsync<TPayload>(IReadOnlyList<TPayload> payloads, CancellationToken cancellationToken = default)
        => PostAsync<IReadOnlyList<TPayload>, BatchInsightsResponse>("batches/insights", payloads, cancellationToken);

    private async Task<TResponse?> GetAsync<TResponse>(string path, CancellationToken cancellationToken) where TResponse : class
    {
        try
        {
            using var response = await SendAsync(HttpMethod.Get, path, null, cancellationToken).ConfigureAwait(false);
            return await ReadIfSuccessAsync<TResponse>(path, response, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or InvalidOperationException or JsonException)
        {
            _logger.LogDebug("[BrokerApiClient] GET {Path} failed: {Message}", path, ex.Message);
            return null;
        }
    }

    private async Task<TResponse?> PostAsync<TRequest, TResponse>(string path, TRequest body, CancellationToken cancellationToken) where TResponse : class
    {
        try
        {
            using var response = await SendAsync(HttpMethod.Post, path, body, cancellationToken).ConfigureAwait(false);
            return await ReadIfSuccessAsync<TResponse>(path, response, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or InvalidOperationException or JsonException)
        {
            _logger.LogDebug("[BrokerApiClient] POST {Path} failed: {Message}", path, ex.Message);
            return null;
        }
    }

    private async Task<bool> PostForSuccessAsync(string path, object? body, CancellationToken cancellationToken)
    {
        try
        {
            using var response = await SendAsync(HttpMethod.Post, path, body, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                _logger.LogWarning("[BrokerApiClient] POST {Path} refused: {Status}", path, (int)response.StatusCode);
            }
            return response.IsSuccessStatusCode;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or InvalidOperationException)
        {
            _logger.LogDebug("[BrokerApiClient] POST {Path} failed: {Message}", path, ex.Message);
            return false;
        }
    }

    private Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, object? body, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(_baseUrl))
        {
            throw new InvalidOperationException("Broker.Url is not set");
        }

        var request = new HttpRequestMessage(method, $"{_baseUrl}/{path}");
        if (body != null)
        {
            request.Content = new StringContent(JsonSerializer.Serialize(body, body.GetType(), JsonOptions), Encoding.UTF8, "application/json");
        }
        return _httpClient.SendAsync(request, cancellationToken);
    }

    private async Task<TResponse?> ReadIfSuccessAsync<TResponse>(string path, HttpResponseMessage response, CancellationToken cancellationToken) where TResponse : class
    {
        if (!response.IsSuccessStatusCode)
        {
            _logger.LogWarning("[BrokerApiClient] {Path} refused: {Status}", path, (int)response.StatusCode);
            return null;
        }
        return await ReadAsync<TResponse>(response, cancellationToken).ConfigureAwait(false);
    }

    private static async Task<TResponse?> ReadAsync<TResponse>(HttpResponseMessage response, CancellationToken cancellationToken) where TResponse : class
    {
        var text = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        return string.IsNullOrWhiteSpace(text) ? null : JsonSerializer.Deserialize<TResponse>(text, JsonOptions);
    }

    private sealed class HostEventsResponse
    {
        [JsonPropertyName("accepted")] public int Accepted { get; set; }
        [JsonPropertyName("rejected")] public int Rejected { get; set; }
    }
}
