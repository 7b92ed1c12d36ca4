using Microsoft.Extensions.Logging;
using System.Xml;
using System.Xml.Linq;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using VelraTix.Helpers;

namespace VelraTix.PlatformServices;

/// <summary>
/// Processes file-back requests from the broker and sends them to SystmOne via the
/// <see cref="ISystmOneFileBackChannel"/>.
/// </summary>
public class FileBackProcessorService
{
    private readonly ILogger<FileBackProcessorService> _logger;
    private readonly ISystmOneFileBackChannel _fileBackChannel;
    private readonly IFiledFileBackTracker _filedTracker;
    /// <summary>
    /// One send to SystmOne at a time; ACKs and result reports are not held under this lock.
    /// </summary>
    private readonly SemaphoreSlim _processingLock = new(1, 1);

    public FileBackProcessorService(
        ILogger<FileBackProcessorService> logger,
        ISystmOneFileBackChannel fileBackChannel,
        IFiledFileBackTracker filedTracker)
    {
        _logger = logger;
        _fileBackChannel = fileBackChannel;
        _filedTracker = filedTracker;
    }

    /// <summary>
    /// Handles received file-back requests.
    /// </summary>
    public async void OnFileBackRequestsReceived(object? sender, FileBackRequestsReceivedEventArgs e)
    {
        // A null or empty batch is ignored without logging or reporting anything.
        if (e.Requests == null || e.Requests.Count == 0) return;

        _logger.LogInformation("[FileBackProcessorService] Received {Count} file-back requests to process", e.Requests.Count);

        // Requests are processed one after another in list order; one request's exception is
        // logged and the loop moves on to the next.
        foreach (var request in e.Requests)
        {
            try
            {
                // This method is async void, so any exception that escapes the catch below would
                // not reach the event raiser.
                await ProcessFileBackRequestAsync(request, e.BrokerClient);
            }
            catch (System.Exception ex)
            {
                _logger.LogError(ex, "[FileBackProcessorService] Error processing file-back request {RequestId}: {Message}", request.RequestId, ex.Message);
            }
        }
    }

    /// <summary>
    /// Processes a single file-back request.
    /// </summary>
    public async Task ProcessFileBackRequestAsync(FileBackPayload request, IBrokerApiClient brokerClient)
    {
        _logger.LogInformation("[FileBackProcessorService] Processing file-back request {RequestId} for client {ClientRecordId}", request.RequestId, request.ClientRecordId);

        // At-least-once delivery re-delivers un-acked requests: an already-filed request is
        // ACKed and re-reported (so the broker doesn't re-deliver again) but never re-sent.
        if (_filedTracker.HasBeenFiled(request.RequestId))
        {
            _logger.LogInformation("[FileBackProcessorService] Request {RequestId} already filed to SystmOne; skipping re-send (re-delivery)", request.RequestId);
            // The ACK and the success report are both repeated, because the earlier ones may have
            // been lost, which is why the request came back.
            await TryAckAsync(brokerClient, request.RequestId);
            await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, "success (already filed)", null, success: true);
            return;
        }

        // Phase 1: ACK immediately to confirm receipt (not processing)
        await TryAckAsync(brokerClient, request.RequestId);

        // Decode XML payload from Base64
        string xmlPayload;
        try
        {
            xmlPayload = Base64Helper.Decode(request.XmlPayload);
            // Only a cheap check that the payload starts with a tag; full parsing happens in
            // TryParseEnvelope.
            if (string.IsNullOrEmpty(xmlPayload) || !xmlPayload.TrimStart().StartsWith("<"))
            {
                _logger.LogWarning("[FileBackProcessorService] Invalid XML payload for request {RequestId}", request.RequestId);
                await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, "Invalid XML payload", responseXml: null, success: false);
                return;
            }
        }
        catch (System.Exception ex)
        {
            _logger.LogError(ex, "[FileBackProcessorService] Error decoding XML payload for request {RequestId}", request.RequestId);
            await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, $"Error decoding XML: {ex.Message}", responseXml: null, success: false);
            return;
        }

        // Parse the envelope once; both branches operate on the same parsed envelope.
        var envelope = TryParseEnvelope(xmlPayload);

        // Appointment create/update carries a NonClinical/Appointment element and takes a
        // different sub-path from the patient-record update.
        if (ClassifyFileBack(envelope) == FileBackKind.AppointmentUpdate)
        {
            await ProcessAppointmentUpdateAsync(request, brokerClient, xmlPayload, envelope);
            return;
        }

        // Other and PatientRecordUpdate both go here, so this path sends payloads that never
        // parsed as an envelope.
        await ProcessPatientRecordUpdateAsync(request, brokerClient, xmlPayload, envelope);
    }

    private static XDocument? TryParseEnvelope(string xmlPayload)
    {
        try
        {
            var document = XDocument.Parse(xmlPayload.Trim());
            // Only the root's local name is compared, so a namespaced ClientIntegrationRequest is
            // accepted too.
            return document.Root?.Name.LocalName == "ClientIntegrationRequest" ? document : null;
        }
        catch (XmlException)
        {
            return null;
        }
    }

    private async Task ProcessPatientRecordUpdateAsync(FileBackPayload request, IBrokerApiClient brokerClient, string xmlPayload, XDocument? envelope)
    {
        // Check if SystmOne is running
        if (!await _fileBackChannel.IsAvailableAsync())
        {
            _logger.LogWarning("[FileBackProcessorService] SystmOne is not running, cannot process file-back request {RequestId}", request.RequestId);
            await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, "SystmOne is not running", responseXml: null, success: false);
            return;
        }

        xmlPayload = EnsureLeaveRecordOpen(xmlPayload, envelope, _logger);
        var (response, errorMessage) = await SendToSystmOneAsync(xmlPayload, request.RequestId);
        string? message = errorMessage;
        // A returned response is taken as "SystmOne accepted and saved it" — mark those filed.
        bool applied = errorMessage == null && !string.IsNullOrEmpty(response);
        if (message == null)
        {
            message = string.IsNullOrEmpty(response) ? "No response from SystmOne" : "success";
        }
        // The id is recorded before the report, so a re-delivery after a lost report is skipped
        // rather than sent again.
        if (applied) _filedTracker.MarkFiled(request.RequestId);

        // Encode response to Base64 before sending back to the server
        var responseXml = EncodeResponse(response, request.RequestId);
        await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, message, responseXml, success: applied);
    }

    /// <summary>
    /// Files a SystmOne appointment create/update (an envelope with a
    /// <c>NonClinical/Appointment</c> element). The envelope structure is checked before
    /// sending, and the SystmOne reply is interpreted via <see cref="InterpretAppointmentResponse"/>.
    /// </summary>
    private async Task ProcessAppointmentUpdateAsync(FileBackPayload request, IBrokerApiClient brokerClient, string xmlPayload, XDocument? envelope)
    {
        if (!await _fileBackChannel.IsAvailableAsync())
        {
            _logger.LogWarning("[FileBackProcessorService] SystmOne is not running, cannot process appointment file-back {RequestId}", request.RequestId);
            await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, "SystmOne is not running", responseXml: null, success: false);
            return;
        }

        // Pre-flight structural check: a malformed envelope is reported as a failure
        // instead of being sent.
        var structureError = ValidateAppointmentEnvelope(envelope!);
        if (structureError != null)
        {
            _logger.LogWarning("[FileBackProcessorService] Invalid appointment envelope for request {RequestId}: {Error}", request.RequestId, structureError);
            await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, structureError, responseXml: null, success: false);
            return;
        }

        var (response, errorMessage) = await SendToSystmOneAsync(xmlPayload, request.RequestId);
        // An empty reply and a SystmOne ErrorMessage both give a non-"success" message, and that
        // makes applied false.
        string? message = errorMessage ?? (string.IsNullOrEmpty(response) ? "No response from SystmOne" : InterpretAppointmentResponse(response, request.RequestId));
        // Only the exact "success" string counts, so a rejected appointment is not marked filed
        // and a re-delivery will send it again.
        bool applied = errorMessage == null && !string.IsNullOrEmpty(response) && message == "success";
        if (applied) _filedTracker.MarkFiled(request.RequestId);

        var responseXml = EncodeResponse(response, request.RequestId);
        await ReportResultAsync(brokerClient, request.RequestId, request.ClientRecordId, message, responseXml, success: applied);
    }

    /// <summary>
    /// Inspects a SystmOne appointment reply: an &lt;ErrorMessage&gt; is a rejection, and an
    /// &lt;AppointmentUID&gt; is logged on success. Unparseable replies are treated as a plain
    /// success.
    /// </summary>
    private string? InterpretAppointmentResponse(string response, string? requestId)
    {
        XDocument document;
        try
        {
            document = XDocument.Parse(response.Trim());
        }
        catch (XmlException ex)
        {
            _logger.LogWarning(ex, "[FileBackProcessorService] Unparseable appointment response for request {RequestId}", requestId);
            // An unparseable reply still counts as success, so the request is marked filed.
            return "success";
        }

        // Descendants matches by name with no namespace, so an ErrorMessage in any namespace is
        // not seen.
        var errorMessage = document.Descendants("ErrorMessage").FirstOrDefault()?.Value;
        if (!string.IsNullOrEmpty(errorMessage))
        {
            _logger.LogWarning("[FileBackProcessorService] SystmOne rejected appointment file-back {RequestId}: {Error}", requestId, errorMessage);
            return $"SystmOne appointment error: {errorMessage}";
        }

        var appointmentUid = document.Descendants("AppointmentUID").FirstOrDefault()?.Value;
        if (!string.IsNullOrEmpty(appointmentUid))
        {
            _logger.LogInformation("[FileBackProcessorService] Appointment file-back {RequestId} succeeded — AppointmentUID: {AppointmentUID}", requestId, appointmentUid);
        }

        return "success";
    }

    /// <summary>
    /// Pre-flight structure check for an appointment envelope. Returns an error message,
    /// or null when the envelope is valid.
    /// </summary>
    public static string? ValidateAppointmentEnvelope(string xmlPayload)
    {
        XDocument document;
        try
        {
            // This overload parses without checking the root name; the XDocument overload does not
            // check it either.
            document = XDocument.Parse(xmlPayload.Trim());
        }
        catch (XmlException ex)
        {
            return $"Invalid appointment envelope: {ex.Message}";
        }

        return ValidateAppointmentEnvelope(document);
    }

    public static string? ValidateAppointmentEnvelope(XDocument document)
    {
        // The lookups use names with no namespace, so an envelope with a default namespace always
        // fails here as missing Appointment.
        var parameters = document.Root?.Element("FunctionParameters");
        var appointment = parameters?.Element("NonClinical")?.Element("Appointment");
        if (appointment == null)
        {
            return "Invalid appointment envelope: missing NonClinical/Appointment.";
        }

        // The NHS number is required for both create and update.
        if (string.IsNullOrWhiteSpace(parameters?.Element("Identity")?.Element("NhsNumber")?.Value))
        {
            return "Invalid appointment envelope: missing Identity/NhsNumber.";
        }

        // Update mode: identified by AppointmentUID; it must carry at least one other field.
        if (!string.IsNullOrWhiteSpace(appointment.Element("AppointmentUID")?.Value))
        {
            // For example, an Appointment holding only AppointmentUID is rejected, while
            // AppointmentUID plus Clinic passes without checking the Clinic fields.
            if (!appointment.Elements().Any(e => e.Name.LocalName != "AppointmentUID"))
            {
                return "Invalid appointment envelope: an update must carry at least one field to change besides AppointmentUID.";
            }

            return null;
        }

        // Create mode: without an AppointmentUID all clinic and slot fields —
        // Clinic/UserName, Clinic/SiteName, Clinic/ClinicType, Clinic/Slot/SlotType,
        // Clinic/Slot/DateTimeStart, Clinic/Slot/Duration — must be present.
        var clinic = appointment.Element("Clinic");
        var slot = clinic?.Element("Slot");
        var missing = new List<string>();
        // Every missing field is collected, so a single message lists them all, e.g.
        // "Clinic/UserName, Clinic/Slot/Duration".
        if (string.IsNullOrWhiteSpace(clinic?.Element("UserName")?.Value)) missing.Add("Clinic/UserName");
        if (string.IsNullOrWhiteSpace(clinic?.Element("SiteName")?.Value)) missing.Add("Clinic/SiteName");
        if (string.IsNullOrWhiteSpace(clinic?.Element("ClinicType")?.Value)) missing.Add("Clinic/ClinicType");
        if (string.IsNullOrWhiteSpace(slot?.Element("SlotType")?.Value)) missing.Add("Clinic/Slot/SlotType");
        if (string.IsNullOrWhiteSpace(slot?.Element("DateTimeStart")?.Value)) missing.Add("Clinic/Slot/DateTimeStart");
        if (string.IsNullOrWhiteSpace(slot?.Element("Duration")?.Value)) missing.Add("Clinic/Slot/Duration");

        if (missing.Count > 0)
        {
            return $"Invalid appointment booking: missing required slot fields: {string.Join(", ", missing)}.";
        }

        return null;
    }

    /// <summary>
    /// Sends an XML payload to SystmOne via the file-back channel, serialized through
    /// the processing lock. The returned string (when non-null) is the raw SystmOne
    /// response; the caller encodes it at the end via <see cref="EncodeResponse"/>.
    /// Exceptions are captured in errorMessage so the ACK/NACK reporting stays outside
    /// the processing lock.
    /// </summary>
    private async Task<(string? response, string? errorMessage)> SendToSystmOneAsync(string xmlPayload, string requestId)
    {
        try
        {
            // WaitAsync is inside the outer try, but it is outside the inner try, so Release runs
            // only after the lock was actually taken.
            await _processingLock.WaitAsync();
            try
            {
                _logger.LogDebug("[FileBackProcessorService] Sending XML to SystmOne for request {RequestId}", requestId);
                var response = await _fileBackChannel.SendAsync(xmlPayload);

                if (string.IsNullOrEmpty(response))
                {
                    _logger.LogWarning("[FileBackProcessorService] No response from SystmOne for request {RequestId}", requestId);
                }
                else
                {
                    _logger.LogInformation("[FileBackProcessorService] Received response from SystmOne for request {RequestId}", requestId);
                }

                // A null or empty reply is returned with no error; callers turn it into "No
                // response from SystmOne".
                return (response, null);
            }
            finally
            {
                _processingLock.Release();
            }
        }
        catch (System.Exception ex)
        {
            _logger.LogError(ex, "[FileBackProcessorService] Error calling SystmOne for request {RequestId}", requestId);
            // An exception becomes an error string so the caller always reports to the broker
            // instead of throwing.
            return (null, $"SystmOne error: {ex.Message}");
        }
    }

    /// <summary>
    /// Encodes the raw SystmOne response to Base64 right before it is reported back via the
    /// broker. Returns null when there is no response to round-trip.
    /// </summary>
    private string? EncodeResponse(string? response, string requestId)
    {
        if (string.IsNullOrEmpty(response))
        {
            return null;
        }

        try
        {
            return Base64Helper.Encode(response);
        }
        catch (System.Exception ex)
        {
            _logger.LogWarning(ex, "[FileBackProcessorService] Error encoding response for request {RequestId}", requestId);
            // If encoding fails, the report is still sent, but with no response XML.
            return null;
        }
    }

    /// <summary>
    /// Classifies a decoded file-back envelope. An UpdatePatientRecord call with a
    /// NonClinical/Appointment element is an appointment update; any other
    /// UpdatePatientRecord call is a patient-record update.
    /// </summary>
    public static FileBackKind ClassifyFileBack(string xmlPayload) =>
        ClassifyFileBack(TryParseEnvelope(xmlPayload));

    public static FileBackKind ClassifyFileBack(XDocument? envelope)
    {
        var root = envelope?.Root;
        if (root == null) return FileBackKind.Other;

        // Function must match "UpdatePatientRecord" exactly; surrounding whitespace makes the call
        // Other.
        if (root.Element("Function")?.Value != "UpdatePatientRecord") return FileBackKind.Other;

        var parameters = root.Element("FunctionParameters");
        return parameters?.Element("NonClinical")?.Element("Appointment") != null
            ? FileBackKind.AppointmentUpdate
            : FileBackKind.PatientRecordUpdate;
    }

    /// <summary>
    /// Injects a LeaveRecordOpen element into an UpdatePatientRecord envelope that lacks
    /// one (never mutating a call that already carries it). Every other payload is
    /// returned unchanged.
    /// </summary>
    public static string EnsureLeaveRecordOpen(string xmlPayload, ILogger? logger = null) =>
        EnsureLeaveRecordOpen(xmlPayload, TryParseEnvelope(xmlPayload), logger);

    public static string EnsureLeaveRecordOpen(string xmlPayload, XDocument? envelope, ILogger? logger = null)
    {
        var root = envelope?.Root;
        if (root == null) return xmlPayload;

        if (root.Element("Function")?.Value != "UpdatePatientRecord") return xmlPayload;

        var parameters = root.Element("FunctionParameters");
        // A payload that already has LeaveRecordOpen is returned unchanged, as the original
        // string, not re-serialised.
        if (parameters == null || parameters.Element("LeaveRecordOpen") != null) return xmlPayload;

        // AddFirst makes LeaveRecordOpen the first child of FunctionParameters.
        parameters.AddFirst(new XElement("LeaveRecordOpen"));

        if (logger != null)
        {
            logger.LogInformation(
                "[FileBackProcessorService] Injected missing <LeaveRecordOpen> into UpdatePatientRecord envelope (RequestUID: {RequestUID})",
                root.Element("RequestUID")?.Value ?? "(none)");
        }

        var declaration = envelope!.Declaration?.ToString();
        // The body is re-serialised without formatting, so the original whitespace and the
        // payload's own text layout are lost.
        var body = root.ToString(SaveOptions.DisableFormatting);
        // XDeclaration.ToString gives the declaration with no newline, so it is put straight in
        // front of the body.
        return string.IsNullOrEmpty(declaration) ? body : declaration + body;
    }

    private async Task TryAckAsync(IBrokerApiClient brokerClient, string requestId)
    {
        try
        {
            var acked = await brokerClient.AckFileBackAsync(requestId);
            // A false result or an exception is only logged; processing continues without an ACK.
            if (!acked)
            {
                _logger.LogWarning("[FileBackProcessorService] Failed to acknowledge file-back request {RequestId}", requestId);
            }
        }
        catch (System.Exception ex)
        {
            _logger.LogWarning(ex, "[FileBackProcessorService] Error acknowledging file-back request {RequestId}", requestId);
        }
    }

    private async Task ReportResultAsync(
        IBrokerApiClient brokerClient,
        string requestId,
        long clientRecordId,
        string message,
        string? responseXml,
        bool success)
    {
        try
        {
            var report = new FileBackResultReport
            {
                RequestId = requestId,
                ClientRecordId = clientRecordId,
                Success = success,
                Message = message,
                ResponseXml = responseXml
            };

            var reported = await brokerClient.ReportFileBackResultAsync(report);
            if (reported)
            {
                _logger.LogInformation("[FileBackProcessorService] Reported result for request {RequestId}: {Message}", requestId, message);
            }
            else
            {
                _logger.LogWarning("[FileBackProcessorService] Failed to report result for request {RequestId}", requestId);
            }
        }
        catch (System.Exception ex)
        {
            // Reporting failures are swallowed; nothing retries the report here.
            _logger.LogError(ex, "[FileBackProcessorService] Error reporting result for request {RequestId}", requestId);
        }
    }
}
