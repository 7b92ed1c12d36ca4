using System.Text.Json;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using VelraTix.Helpers;
using VelraTix.SystmOne.Models;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

/// <summary>
/// Service for relaying SystmOne diary and org metadata searches from jb-30004 back to ALTATEC.
/// </summary>
public class SystmOneDiaryRelayService
{
    /// <summary>
    /// Functions jb-30004 is permitted to relay. GetDiary and
    /// GetOrganisationMetaData are used by the broker's task search; relaying
    /// any other function would turn this into a generic SystmOne proxy.
    /// </summary>
    public static readonly IReadOnlyCollection<string> RelayedFunctions =
        new[] { "GetDiary", "GetOrganisationMetaData" };

    private readonly ILogger<SystmOneDiaryRelayService> _logger;
    private readonly ISystmOneFileBackChannel _channel;
    private readonly IBrokerApiClient _brokerClient;

    public SystmOneDiaryRelayService(
        ILogger<SystmOneDiaryRelayService> logger,
        ISystmOneFileBackChannel channel,
        IBrokerApiClient brokerClient)
    {
        _logger = logger;
        _channel = channel;
        _brokerClient = brokerClient;
    }

    /// <summary>
    /// Every path after a usable request id ends in exactly one report to the broker, success or
    /// failure, so the broker is never left waiting on a request this service has seen.
    /// </summary>
    public async Task ProcessAsync(string body)
    {
        SystmOneDiaryRequest? request;
        try
        {
            request = JsonSerializer.Deserialize<SystmOneDiaryRequest>(body);
        }
        catch (JsonException ex)
        {
            _logger.LogError(ex, "[SystmOneDiaryRelayService] Failed to deserialise jb-30004 payload");
            return;
        }

        // Without a request id the broker has nowhere to file a result, so the request is dropped
        // with only a log entry; every later failure is reported back instead.
        if (request == null || string.IsNullOrEmpty(request.RequestId))
        {
            _logger.LogWarning("[SystmOneDiaryRelayService] jb-30004 payload missing request_id, cannot report back");
            return;
        }

        _logger.LogInformation("[SystmOneDiaryRelayService] Processing diary request {RequestId}", request.RequestId);

        // --- 1. Decode and validate the XML envelope ----------------------------

        string xmlPayload;
        try
        {
            // A payload that does not decode is reported as a failure rather than thrown, so a bad
            // request cannot stop the caller's processing loop.
            xmlPayload = Base64Helper.Decode(request.XmlPayload);
        }
        catch (Exception ex)
        {
            await ReportAsync(request.RequestId, false, $"Error decoding XML: {ex.Message}");
            return;
        }

        // The envelope names the SystmOne function to call. An unchecked name would
        // let ALTATEC invoke anything IPM.exe will route, so refuse the request rather
        // than trusting whatever it carries.
        var rejection = ValidateDiaryEnvelope(xmlPayload);
        if (rejection is not null)
        {
            _logger.LogWarning("[SystmOneDiaryRelayService] Rejected request {RequestId}: {Error}",
                request.RequestId, rejection);
            await ReportAsync(request.RequestId, false, rejection);
            return;
        }

        // --- 2. Check SystmOne integration is available -------------------------

        if (!await _channel.IsAvailableAsync())
        {
            await ReportAsync(request.RequestId, false, "SystmOne is not running");
            return;
        }

        // --- 3. Call SystmOne and return the raw envelope -----------------------

        string? response;
        try
        {
            response = await _channel.SendAsync(xmlPayload);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[SystmOneDiaryRelayService] Error calling SystmOne for request {RequestId}", request.RequestId);
            await ReportAsync(request.RequestId, false, $"SystmOne error: {ex.Message}");
            return;
        }

        // A null or empty reply counts as a failure, so the broker never receives a success with
        // nothing to decode.
        if (string.IsNullOrEmpty(response))
        {
            await ReportAsync(request.RequestId, false, "No response from SystmOne");
            return;
        }

        // The reply is returned base64 encoded, mirroring the encoded request.
        await ReportAsync(request.RequestId, true, "success", Base64Helper.Encode(response));
    }

    /// <summary>
    /// Checks that <paramref name="xmlPayload"/> is an S1 request envelope and that its
    /// function is one jb-30004 is authorised to relay.
    /// </summary>
    /// <returns>
    /// The reason to refuse the request (safe to log and surface), or
    /// <see langword="null"/> if the payload is acceptable.
    /// </returns>
    public static string? ValidateDiaryEnvelope(string xmlPayload)
    {
        S1Request? envelope;
        try
        {
            envelope = S1Request.FromEnvelopeXml(xmlPayload);
        }
        catch (FormatException ex)
        {
            return $"Invalid envelope: {ex.Message}";
        }

        // Function names are compared ordinally, so a name differing only in case is refused.
        if (!RelayedFunctions.Contains(envelope.Function, StringComparer.Ordinal))
            return $"Invalid envelope: jb-30004 only relays GetDiary and GetOrganisationMetaData, got '{envelope.Function}'.";

        return null;
    }

    private async Task ReportAsync(string requestId, bool success, string message, string? responseXml = null)
    {
        var reported = await _brokerClient.ReportSystmOneDiaryAsync(new SystmOneDiaryResultReport
        {
            RequestId = requestId,
            Success = success,
            Message = message,
            ResponseXml = responseXml
        });

        // A failed report is only logged; the request is not retried here.
        if (!reported)
            _logger.LogWarning("[SystmOneDiaryRelayService] Failed to report result for request {RequestId}", requestId);
        else
            _logger.LogInformation("[SystmOneDiaryRelayService] Reported result for request {RequestId}: {Message}",
                requestId, message);
    }
}
