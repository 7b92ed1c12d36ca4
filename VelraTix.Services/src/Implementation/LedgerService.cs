/*
 * Sends flow-tracking data to a ledger HTTP API so that ledger failures do not stop the caller.
 * StartFlowAsync posts the flow details and returns the server's flow_id, or null on any failure.
 * That id is then passed to IngestEventAsync, or to its fire-and-forget wrapper IngestEvent, to
 * post events. Each call gets a named client through CreateClient, which attaches a Bearer header.
 * Errors are logged and turned into null or false instead of being thrown, except caller
 * cancellation during event ingestion.
 */
using System.Net.Http.Json;
using System.Text.Json;
using VelraTix.Services.Interfaces;
using Microsoft.Extensions.Logging;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Calls the ledger API to record VelraTix flow events.
/// Requests include the Bearer token for authentication using a named client.
/// </summary>
public class LedgerService : ILedgerService
{
    private const string HttpClientName = "LedgerClient";
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<LedgerService> _logger;

    public LedgerService(IHttpClientFactory httpClientFactory, ILogger<LedgerService> logger)
    {
        _httpClientFactory = httpClientFactory;
        _logger = logger;
    }

    public async Task<string?> StartFlowAsync(
        string patientIdHash,
        string clinicianId,
        string machineId,
        string machineName,
        string velratixVersion,
        string sourceSystem,
        CancellationToken ct = default)
    {
        try
        {
            var client = CreateClient();
            // The anonymous type's property names are serialized as written, so this body uses
            // camelCase keys, unlike the explicit snake_case keys of the event body.
            var body = new
            {
                patientIdHash,
                clinicianId,
                machineId,
                machineName,
                velratixVersion,
                sourceSystem
            };
            using var content = new StringContent(
                JsonSerializer.Serialize(body),
                System.Text.Encoding.UTF8,
                "application/json");
            var response = await client.PostAsync("/api/ledger/flows/start", content, ct);
            // A non-success status throws HttpRequestException here, and the catch below turns it
            // into a null result.
            response.EnsureSuccessStatusCode();
            var json = await response.Content.ReadAsStringAsync(ct);
            using var doc = JsonDocument.Parse(json);
            // GetProperty throws when flow_id is absent, and GetString throws when the value is
            // neither a string nor null, so a malformed reply also ends in the catch; a JSON null
            // gives a null id.
            var flowId = doc.RootElement.GetProperty("flow_id").GetString();
            _logger.LogInformation("[LedgerService] Flow started: {FlowId}", flowId);
            return flowId;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex,
                "[LedgerService] StartFlowAsync failed — ledger unavailable, continuing without tracking");
            // A null result here leads IngestEventAsync to skip the request and return false.
            return null;
        }
    }

    public void IngestEvent(
        string flowId,
        string sourceComponent,
        string stateCode,
        string eventCode,
        string status,
        string? outcomeCode = null,
        int attemptNo = 1,
        Dictionary<string, object?>? metadata = null,
        Dictionary<string, string>? externalRefs = null,
        LedgerPayload? payload = null)
    {
        // The returned task is discarded. Because no token is passed, the rethrow branch in
        // IngestEventAsync cannot fire, and its other failures are caught and logged there.
        _ = IngestEventAsync(flowId, sourceComponent, stateCode, eventCode, status,
            outcomeCode, attemptNo, metadata, externalRefs, payload);
    }

    public async Task<bool> IngestEventAsync(
        string flowId,
        string sourceComponent,
        string stateCode,
        string eventCode,
        string status,
        string? outcomeCode = null,
        int attemptNo = 1,
        Dictionary<string, object?>? metadata = null,
        Dictionary<string, string>? externalRefs = null,
        LedgerPayload? payload = null,
        CancellationToken ct = default)
    {
        // A null or empty id, such as the null from a failed StartFlowAsync, returns false without
        // sending any request.
        if (string.IsNullOrEmpty(flowId)) return false;

        try
        {
            var client = CreateClient();
            // The keys are spelled in snake_case explicitly. A null payload is written as JSON
            // null; otherwise its three properties are nested under payload.
            var body = new
            {
                flow_id = flowId,
                source_component = sourceComponent,
                state_code = stateCode,
                event_code = eventCode,
                status,
                outcome_code = outcomeCode,
                attempt_no = attemptNo,
                metadata,
                external_refs = externalRefs,
                payload = payload == null ? null : (object)new
                {
                    payload_type = payload.PayloadType,
                    content_type = payload.ContentType,
                    payload_json = payload.PayloadJson
                }
            };

            using var content = new StringContent(
                JsonSerializer.Serialize(body),
                System.Text.Encoding.UTF8,
                "application/json");

            var response = await client.PostAsync("/api/ledger/events", content, ct);
            response.EnsureSuccessStatusCode();
            return true;
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Only cancellation requested through ct is rethrown. Any other
            // OperationCanceledException, such as an HttpClient timeout, falls to the next handler
            // and returns false.
            throw;
        }
        catch (OperationCanceledException)
        {
            _logger.LogDebug("[LedgerService] IngestEventAsync timed out for flow={FlowId} event={EventCode} — ledger unavailable",
                flowId, eventCode);
            return false;
        }
        catch (HttpRequestException)
        {
            _logger.LogDebug("[LedgerService] IngestEventAsync could not reach ledger for flow={FlowId} event={EventCode}",
                flowId, eventCode);
            return false;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex,
                "[LedgerService] IngestEventAsync failed unexpectedly for flow={FlowId} event={EventCode}",
                flowId, eventCode);
            return false;
        }
    }

    // ── Helpers ───────────────────────────────────────────────────────────────

    private HttpClient CreateClient()
    {
        var client = _httpClientFactory.CreateClient(HttpClientName);
        const string ApiToken = "YOUR_LEDGER_API_TOKEN";
        // The Bearer header is set on each client the factory returns, and only when the token
        // constant is non-empty.
        if (!string.IsNullOrEmpty(ApiToken))
            client.DefaultRequestHeaders.Authorization =
                new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", ApiToken);
        return client;
    }
}
