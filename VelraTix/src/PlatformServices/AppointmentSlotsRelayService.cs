namespace VelraTix.PlatformServices
{
    using VelraTix.Core.Interfaces;
    using VelraTix.Core.Models.Broker;
    using VelraTix.Helpers;
    using VelraTix.SystmOne.Models;
    using Microsoft.Extensions.Logging;
    using System;
    using System.Text.Json;
    using System.Threading.Tasks;

    /// <summary>
    /// Relays a one-shot broker "get appointment slots" request (jb-30003).
    /// Sends the SystmOne GetAppointmentSlots XML to the file-backed SystmOne
    /// interface and reports the response XML back to the broker.
    /// </summary>
    /// <remarks>
    /// Obtains its SystmOne channel via <see cref="ISystmOneFileBackChannel"/>.
    /// The service never launches SystmOne.
    /// </remarks>
    public class AppointmentSlotsRelayService
    {
        private readonly ILogger<AppointmentSlotsRelayService> _logger;
        private readonly ISystmOneFileBackChannel _channel;
        private readonly IBrokerApiClient _brokerClient;

        public AppointmentSlotsRelayService(
            ILogger<AppointmentSlotsRelayService> logger,
            ISystmOneFileBackChannel channel,
            IBrokerApiClient brokerClient)
        {
            _logger = logger;
            _channel = channel;
            _brokerClient = brokerClient;
        }

        /// <summary>
        /// Processes the jb-30003 message body end-to-end: decode, send to SystmOne,
        /// report back to the broker.
        /// </summary>
        public async Task ProcessAsync(string body)
        {
            AppointmentSlotsRequest? request;

            try
            {
                // A malformed body throws JsonException and also goes unreported, since no
                // request_id can be read from it; a literal "null" body deserialises to null and
                // is caught by the check below.
                request = JsonSerializer.Deserialize<AppointmentSlotsRequest>(body);
            }
            catch (JsonException ex)
            {
                _logger.LogError(ex, "[AppointmentSlotsRelayService] Failed to deserialise jb-30003 payload");
                return;
            }

            // A request_id is required because every report is keyed by it; a payload that fails
            // here is only logged and never reported, so the broker receives no reply for it.
            if (request is null || string.IsNullOrEmpty(request.RequestId))
            {
                _logger.LogWarning("[AppointmentSlotsRelayService] jb-30003 payload missing request_id — cannot report back");
                return; // There is nothing to correlate a response to.
            }

            _logger.LogInformation(
                "[AppointmentSlotsRelayService] Processing appointment-slots request {RequestId}",
                request.RequestId);

            string xmlPayload;

            try
            {
                // Any decoding failure is reported, not only format errors, because the request_id
                // is already known at this point.
                xmlPayload = Base64Helper.Decode(request.XmlPayload);
            }
            catch (Exception ex)
            {
                await ReportAsync(request.RequestId, false, $"Error decoding XML: {ex.Message}", null);
                return;
            }

            // Reject anything that is not a well-formed GetAppointmentSlots envelope
            // before it ever reaches SystmOne. jb-30003 relays only this one operation.
            var validationError = ValidateSlotsEnvelope(xmlPayload);
            if (validationError is not null)
            {
                _logger.LogWarning(
                    "[AppointmentSlotsRelayService] Rejected request {RequestId}: {Error}",
                    request.RequestId, validationError);
                await ReportAsync(request.RequestId, false, validationError, null);
                return;
            }

            // Availability is checked before sending so that an absent SystmOne yields a specific
            // message and not a generic send error.
            if (!await _channel.IsAvailableAsync())
            {
                await ReportAsync(request.RequestId, false, "SystmOne is not running", null);
                return;
            }

            string response;

            try
            {
                response = await _channel.SendAsync(xmlPayload);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[AppointmentSlotsRelayService] Error calling SystmOne for request {RequestId}", request.RequestId);
                await ReportAsync(request.RequestId, false, $"SystmOne error: {ex.Message}", null);
                return;
            }

            // An empty reply counts as failure, so a success report always carries a non-empty
            // response.
            if (string.IsNullOrEmpty(response))
            {
                await ReportAsync(request.RequestId, false, "No response from SystmOne", null);
                return;
            }

            // Echo the SystmOne response XML back to the broker, base64-encoded.
            var encodedResponse = Base64Helper.Encode(response);
            // Success is reported only once SystmOne has returned a non-empty reply; every failure
            // path reports with a null ResponseXml.
            await ReportAsync(request.RequestId, true, "success", encodedResponse);
        }

        /// <summary>
        /// Deserialises the raw envelope XML (proving it is well-formed SystmOne request
        /// XML) and checks it is the <c>GetAppointmentSlots</c> operation this message
        /// type exists to relay. Returns an error description, or <c>null</c> when the
        /// payload is acceptable.
        /// </summary>
        public static string? ValidateSlotsEnvelope(string xmlPayload)
        {
            S1Request request;

            try
            {
                // Only FormatException is turned into a rejection message; any other exception
                // from parsing propagates out of ProcessAsync unreported.
                request = S1Request.FromEnvelopeXml(xmlPayload);
            }
            catch (FormatException ex)
            {
                return $"Invalid envelope: {ex.Message}";
            }

            // The comparison is ordinal and case-sensitive, so "getappointmentslots" is rejected.
            if (request.Function != "GetAppointmentSlots")
            {
                return $"Invalid envelope: jb-30003 only relays GetAppointmentSlots, got '{request.Function}'.";
            }

            return null;
        }

        /// <summary>
        /// Posts the result to the broker's jb-30003 reply channel.
        /// </summary>
        private async Task ReportAsync(
            string requestId,
            bool success,
            string message,
            string? responseXml)
        {
            // The broker's own acceptance result is only logged; a failed report is not retried
            // and nothing is thrown, so the caller cannot tell that the report was lost.
            var reportAccepted = await _brokerClient.ReportAppointmentSlotsAsync(
                new AppointmentSlotsResultReport
                {
                    RequestId = requestId,
                    Success = success,
                    Message = message,
                    ResponseXml = responseXml,
                });

            // A true result means the broker accepted the report, whatever the outcome of the
            // request itself.
            if (reportAccepted)
            {
                _logger.LogInformation(
                    "[AppointmentSlotsRelayService] Reported result for request {RequestId}: {Message}",
                    requestId, message);
            }
            else
            {
                _logger.LogWarning(
                    "[AppointmentSlotsRelayService] Failed to report result for request {RequestId}",
                    requestId);
            }
        }
    }
}
