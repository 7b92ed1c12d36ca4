/*
 * Adapts a patient-system dispatch interface onto three back ends. Most endpoints build a typed
 * interop request, stamped with the configured user-in-role GUID and secure key, and pass it to
 * SendRawAsync; a few delegate to the repository, and Logout goes to the service. SendRawAsync
 * checks an optional required security key against the configured key set and sends the request
 * through the interop client. It then reports the outcome and elapsed time through the host event
 * reporter and turns failures and exceptions into a failed Result rather than throwing. Endpoints
 * that return Unit call SendRawAsync, discard the string content and keep only success or the
 * error message. Private helpers normalise date ranges to whole-day strings, cap minute windows
 * and translate appointment status codes; a validation failure returns before SendRawAsync, so no
 * retrieval event is reported for it.
 */
using System.Diagnostics;
using System.Globalization;
using System.Security;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Appointments;
using VelraTix.Altatec.Messaging.Interop;
using VelraTix.Altatec.Messaging.Medication;
using VelraTix.Core.Common;
using VelraTix.Core.Enums;
using VelraTix.Core.Telemetry;
using VelraTix.Altatec.Messaging.Organisation;
using VelraTix.Altatec.Messaging.Patient;
using VelraTix.Altatec.Messaging.Staff;

namespace VelraTix.Altatec.Bridge;

/// <summary>
/// <see cref="IAltatecDispatchApi"/> implementation that routes
/// endpoints through the
/// <see cref="IAltatecInteropClient.SendAsync"/> pipe.
///
/// <para>
/// Each endpoint follows the same three-step pattern:
/// </para>
/// <list type="number">
///   <item>Build an <see cref="IAltatecInteropRequest"/> subclass carrying the
///   typed inputs.</item>
///   <item>Optionally gate on a security key.</item>
///   <item>Hand the request to <see cref="IAltatecInteropClient.SendAsync"/>;
///   surface success or failure as a <see cref="Result{T}"/>.</item>
/// </list>
/// </summary>
internal sealed class AltatecDispatchApi : IAltatecDispatchApi
{
    /// <summary>
    /// Supplies the security key set checked before sends and the user-in-role GUID and secure key
    /// put on each interop request built here, and is passed unchanged into every repository call.
    /// </summary>
    private readonly AltatecSettings settings;
    /// <summary>
    /// Serves the endpoints that bypass SendRawAsync: logon, initialisation, current patient,
    /// events, record filing and the first organisation call.
    /// </summary>
    private readonly IAltatecRepository repository;
    /// <summary>
    /// In the shown code this is used only by Logout.
    /// </summary>
    private readonly IAltatecService service;
    /// <summary>
    /// Used only inside SendRawAsync, so every request that reaches it has already passed the
    /// optional security key gate.
    /// </summary>
    private readonly IAltatecInteropClient interopClient;
    /// <summary>
    /// May be null; ReportRetrieval falls back to NullHostEventReporter.Instance, so sends work the
    /// same with or without a reporter.
    /// </summary>
    private readonly IHostEventReporter? hostEvents;

    /// <summary>
    /// Constructs a dispatcher with all dependencies wired explicitly.
    /// </summary>
    public AltatecDispatchApi(
        AltatecSettings settings,
        IAltatecRepository repository,
        IAltatecService service,
        IAltatecInteropClient interopClient,
        IHostEventReporter? hostEvents = null)
    {
        this.settings = settings;
        this.repository = repository;
        this.service = service;
        this.interopClient = interopClient;
        this.hostEvents = hostEvents;
    }

    /// <summary>
    /// Funnels a retrieval outcome through the optional event
    /// reporter.
    /// </summary>
    private void ReportRetrieval(
        string outcome,
        string? reason,
        long elapsedMs)
        => (this.hostEvents ?? NullHostEventReporter.Instance).Report(
            eventType: "clinical.retrieval",
            outcome: outcome,
            reasonCode: reason,
            durationMs: elapsedMs,
            clinicalSystem: ClinicalSystem.ALTATEC);

    /// <summary>
    /// Single-string-result endpoint stub: surfaces a clear
    /// "not yet implemented" error to the caller.
    /// </summary>
    private static Task<Result<string>> NotImplementedString(string endpoint)
        => Task.FromResult(Result<string>.Fail(
            $"Altatec.Interop.PatientAPI.{endpoint} is not yet implemented"));

    /// <summary>Unit-result counterpart of <see cref="NotImplementedString"/>.</summary>
    private static Task<Result<Unit>> NotImplementedUnit(string endpoint)
        => Task.FromResult(Result<Unit>.Fail(
            $"Altatec.Interop.PatientAPI.{endpoint} is not yet implemented"));

    /// <summary>Int-result counterpart of <see cref="NotImplementedString"/>.</summary>
    private static Task<Result<int>> NotImplementedInt(string endpoint)
        => Task.FromResult(Result<int>.Fail(
            $"Altatec.Interop.PatientAPI.{endpoint} is not yet implemented"));

    /// <summary>
    /// Shared send-and-fail path for single-string-result endpoints.
    /// Optional security key gate, then
    /// <see cref="IAltatecInteropClient.SendAsync"/>, then map success / failure
    /// to a <see cref="Result{String}"/>.
    /// </summary>
    private async Task<Result<string>> SendRawAsync(IAltatecInteropRequest request, string? requiredSecurityKey, string failLabel, CancellationToken ct)
    {
        // Taken before the key check, so refusals, failures, timeouts and successes all measure
        // their duration from the same starting point.
        long startedAt = Stopwatch.GetTimestamp();
        try
        {
            // A null key skips the gate entirely, as GetCurrentUser does. Because the check runs
            // before the send, a refused request never reaches the interop client.
            if (requiredSecurityKey != null && !this.settings.SecurityKeys.Contains(requiredSecurityKey))
            {
                // A refusal and a failed send share the outcome "refused" and are told apart only
                // by the reason code.
                this.ReportRetrieval(
                    outcome: "refused",
                    reason: "ALTATEC_DISPATCH_SECURITY_REFUSED",
                    elapsedMs: ElapsedMs(startedAt));
                // The label completes the sentence, so "search patients" produces "Insufficient
                // access rights to search patients".
                return Result<string>.Fail($"Insufficient access rights to {failLabel}");
            }

            // The cancellation token is handed to the client. A cancellation raised there lands in
            // the first catch below and comes back as a failed Result, not as an exception.
            EwdsResponse response = await this.interopClient.SendAsync(request, ct);
            if (!response.IsSuccess)
            {
                this.ReportRetrieval(
                    outcome: "refused",
                    reason: "ALTATEC_DISPATCH_FAILED",
                    elapsedMs: ElapsedMs(startedAt));
                // The response's ExtendedDetail is preferred. When it is null, the label builds
                // the message, for example "retrieve attachments failed".
                return Result<string>.Fail(response.ExtendedDetail ?? $"{failLabel} failed");
            }
            // Success is reported only after the response has been checked, so each call produces
            // exactly one event.
            this.ReportRetrieval(
                outcome: "ok",
                reason: "ALTATEC_RETRIEVAL_OK",
                elapsedMs: ElapsedMs(startedAt));
            // The content is returned as-is; nothing in this class parses or checks its shape.
            return Result<string>.Ok(response.Content);
        }
        catch (Exception ex) when (ex is OperationCanceledException or TimeoutException)
        {
            // Cancellation and timeouts are both reported as "timeout", and the exception message
            // becomes the failure text.
            this.ReportRetrieval(
                outcome: "timeout",
                reason: "ALTATEC_DISPATCH_TIMEOUT",
                elapsedMs: ElapsedMs(startedAt));
            return Result<string>.Fail(ex.Message);
        }
        catch (Exception ex)
        {
            // Any other exception is reported as host_error with a generic reason code. Only its
            // message is kept in the Result; the exception object itself is not returned.
            this.ReportRetrieval(
                outcome: "host_error",
                reason: "EXCEPTION",
                elapsedMs: ElapsedMs(startedAt));
            return Result<string>.Fail(ex.Message);
        }
    }

    /// <inheritdoc />
    public async Task<Result<string>> Logon(string loginID, string userName, string password, CancellationToken ct = default)
    {
        /*
         * loginID is not used; a new guid is returned as the session value
         * for the response body.
         */
        Result<Unit> response = await this.repository.Logon(this.settings, userName, password);
        // The repository error may be null, in which case a fixed fallback message is used.
        if (!response.IsSuccess)
            return Result<string>.Fail(response.Error?.Message ?? "Logon failed");

        // A fresh value is produced on every successful call, and nothing from the repository
        // result goes into it.
        return Result<string>.Ok(Guid.NewGuid().ToString());
    }

    /// <inheritdoc />
    public async Task<Result<string>> InitializeWithId(int applicationType, string address, string uci, string volumeGroup, string databaseName, string SupplierID, CancellationToken ct = default)
    {
        // The CDB code must be an integer string. "123" becomes 123, while a non-numeric value
        // fails here before the repository is called.
        if (!int.TryParse(databaseName, out int cdbCode))
            return Result<string>.Fail($"databaseName '{databaseName}' is not a valid integer CDB code");

        /*
         * applicationType, address, uci, volumeGroup and SupplierID are not
         * used; only the CDB code parsed from databaseName is passed on.
         */
        Result<VelraTix.Altatec.Entities.Initialise> response = await this.repository.InitializeWithId(this.settings, cdbCode);
        // As in Logon, a null repository error falls back to a fixed message naming the endpoint.
        if (!response.IsSuccess)
            return Result<string>.Fail(response.Error?.Message ?? "InitializeWithID failed");

        VelraTix.Altatec.Entities.Initialise init = response.Value;
        // The XML is built by string concatenation. Each value passes through
        // SecurityElement.Escape so characters such as & and < become entities and cannot break
        // the markup. A null Code is first replaced with an empty string, giving an empty Cdb
        // element.
        return Result<string>.Ok(
            "<Initialise>" +
            $"<Cdb>{SecurityElement.Escape(init.Code?.ToString() ?? string.Empty)}</Cdb>" +
            $"<ProductName>{SecurityElement.Escape(init.Product)}</ProductName>" +
            $"<Version>{SecurityElement.Escape(init.Version)}</Version>" +
            $"<LoginId>{SecurityElement.Escape(init.LoginId)}</LoginId>" +
            $"<SessionId>{SecurityElement.Escape(init.SessionId)}</SessionId>" +
            "</Initialise>");
    }

    /// <inheritdoc />
    public Task<Result<Unit>> Logout(CancellationToken ct = default)
        => this.service.Logout();

    /// <inheritdoc />
    public Task<Result<string>> GetPatientSequence(int lastPatient, int number, CancellationToken ct = default)
        => this.SendRawAsync(new GetPatientSequenceRequest { StartId = lastPatient, BatchSize = number, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "PATIENT_FIND", "retrieve patient sequence", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetMatchedPatient(string matchTerm, CancellationToken ct = default)
        => this.SendRawAsync(new GetMatchedPatientsRequest { MatchedTerms = matchTerm, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "PATIENT_FIND", "search patients", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetPatientDemographics(int number, CancellationToken ct = default)
        => this.SendRawAsync(new GetPatientDemographicsRequest { PatientNumber = number, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "PATIENT_FIND", "retrieve patient demographics", ct);

    /// <inheritdoc />
    public Task<Result<int>> GetCurrentPatientID(CancellationToken ct = default)
        => this.repository.GetCurrentPatientId(this.settings, ct);

    /// <inheritdoc />
    public async Task<Result<Unit>> SwapPatient(int PatientId, CancellationToken ct = default)
    {
        // Gated on VIEW_APPOINTMENT_BOOK rather than PATIENT_FIND. Only success or the error
        // message survives; the response content is dropped.
        Result<string> response = await this.SendRawAsync(new SwapPatientRequest { PatientNumber = PatientId, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "swap patient", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetPatientSearches(string GUID, string site, string reportType, CancellationToken ct = default)
        => this.SendRawAsync(new GetPatientSearchesRequest { SearchGuid = GUID, Site = site, ReportType = reportType, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve patient search results", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetChangedPatients(string timelastaccessed, CancellationToken ct = default)
        => this.SendRawAsync(new GetChangedPatientsRequest { FromDate = timelastaccessed, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "PATIENT_FIND", "retrieve changed patients", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetChangedPatientsMR(string DateTimeStartFrom, CancellationToken ct = default)
        => this.SendRawAsync(new GetChangedPatientsMrRequest { DateTimeStartFrom = DateTimeStartFrom, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "PATIENT_FIND", "retrieve changed patients (MR)", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetMedicalRecord(int number, CancellationToken ct = default)
        => this.SendRawAsync(new GetMedicalRecordRequest { PatientNumber = number, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CARERECORD_SUMMARY", "retrieve medical record", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetCodedRecord(int patientID, CancellationToken ct = default)
        => this.SendRawAsync(new GetCodedRecordRequest { PatientNumber = patientID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CARERECORD_SUMMARY", "retrieve coded record", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetEvents(int patientID, int Days, CancellationToken ct = default)
        => this.repository.GetEvents(this.settings, patientID, true, Days, ct);

    /// <inheritdoc />
    public Task<Result<string>> GetMedicationIssues(int patientID, int Days, CancellationToken ct = default)
        => this.SendRawAsync(new GetMedicationsRequest { PatientNumber = patientID, NoOfDays = Days, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CARERECORD_SUMMARY", "retrieve medication issues", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetConsultation(int patientId, string consultationGuid, CancellationToken ct = default)
        => this.SendRawAsync(new GetConsultationRequest { PatientNumber = patientId, ConsultationGuid = consultationGuid, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CARERECORD_SUMMARY", "retrieve consultation", ct);

    /// <inheritdoc />
    public async Task<Result<Unit>> FileRecord(string accessPassword, string patientID, string xml, string attachmentPath, CancellationToken ct = default)
    {
        // The patient number arrives as a string and is parsed before the key check, so a
        // non-integer value is rejected without any event being reported.
        if (!int.TryParse(patientID, out int patientNumber))
            return Result<Unit>.Fail($"patientID '{patientID}' is not a valid integer");

        // This endpoint goes to the repository instead of SendRawAsync, so it performs the key
        // gate itself. No timer has been started, which is why the refusal is reported with an
        // elapsed time of zero.
        if (!this.settings.SecurityKeys.Contains("MANAGE_CARERECORD_DATA"))
        {
            this.ReportRetrieval(
                outcome: "refused",
                reason: "ALTATEC_DISPATCH_SECURITY_REFUSED",
                elapsedMs: 0);
            return Result<Unit>.Fail("Insufficient access rights to file record");
        }

        // The request carries a single attachment path, or null when there
        // is no attachment.
        string? attachment = string.IsNullOrEmpty(attachmentPath) ? null : attachmentPath;

        // The xml is passed unchanged and the token is forwarded. accessPassword is not passed on,
        // and a successful filing produces no retrieval event from this class.
        return await this.repository.FileRecord(this.settings, patientNumber, xml, attachment, ct);
    }

    /// <inheritdoc />
    public async Task<Result<Unit>> UpdateConsultationVisibility(int patientId, string consultationGuid, int pfsVisibility, CancellationToken ct = default)
    {
        // Needs the same MANAGE_CARERECORD_DATA key as FileRecord. The returned content is
        // discarded and only success or the error message is kept.
        Result<string> response = await this.SendRawAsync(new UpdateConsultationVisibilityRequest { PatientNumber = patientId, ConsultationGuid = consultationGuid, PfsVisibility = pfsVisibility, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "MANAGE_CARERECORD_DATA", "update consultation visibility", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetAttachmentData(string patientID, CancellationToken ct = default)
    {
        // This method is not async, so a parse failure is wrapped in a completed task and returned
        // before any request is built.
        if (!int.TryParse(patientID, out int patientNumber))
            return Task.FromResult(Result<string>.Fail($"patientID '{patientID}' is not a valid integer"));
        // Builds the same request type with the same key and label as GetAttachments. The two
        // differ only in whether the patient number arrives as a string or an int.
        return this.SendRawAsync(new GetAttachmentsRequest { PatientNumber = patientNumber, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CLINICAL_DOCUMENTS", "retrieve attachments", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetAttachments(int PatientID, CancellationToken ct = default)
        => this.SendRawAsync(new GetAttachmentsRequest { PatientNumber = PatientID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CLINICAL_DOCUMENTS", "retrieve attachments", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetAttachmentsV2(int patientId, CancellationToken ct = default)
        => this.SendRawAsync(new GetAttachmentsV2Request { PatientNumber = patientId, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CLINICAL_DOCUMENTS", "retrieve attachments (V2)", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetBase64AttachmentData(int patientID, string DDSGuid, CancellationToken ct = default)
        => this.SendRawAsync(new GetAttachmentContentRequest { PatientNumber = patientID, DocumentId = DDSGuid, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CLINICAL_DOCUMENTS", "retrieve attachment content", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetBase64AttachmentDataV2(int patientId, string ddsGuid, CancellationToken ct = default)
        => this.SendRawAsync(new GetBase64AttachmentDataV2Request { PatientNumber = patientId, DocumentId = ddsGuid, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_CLINICAL_DOCUMENTS", "retrieve attachment content (V2)", ct);

    /// <inheritdoc />
    public async Task<Result<Unit>> UpdateAttachment(int patientId, string attachmentGuid, int provisional, int pfsVisibility, CancellationToken ct = default)
    {
        // Checks run in a fixed order and the first failure wins, so a bad patient number is
        // reported even when the other arguments are also invalid.
        if (patientId <= 0)
            return Result<Unit>.Fail("Patient Number is not valid");
        // The GUID is only checked for format; the original string, not a normalised form, is
        // placed on the request.
        if (!Guid.TryParse(attachmentGuid, out _))
            return Result<Unit>.Fail("attachmentGuid is not a valid GUID");
        // Both provisional and pfsVisibility must lie in the range -1 to 1 inclusive.
        if (provisional < -1 || provisional > 1)
            return Result<Unit>.Fail("provisional value is not valid");
        if (pfsVisibility < -1 || pfsVisibility > 1)
            return Result<Unit>.Fail("pfsVisibility value is not valid");
        // When both values are -1, the method succeeds without sending or reporting anything. If
        // only one is -1, for example provisional -1 with pfsVisibility 0, the request is still
        // sent.
        if (provisional == -1 && pfsVisibility == -1)
            return Result<Unit>.Ok();

        // Carries both values as given, including a -1 in one of them. The write is gated on
        // MANAGE_CARERECORD_DATA.
        Result<string> response = await this.SendRawAsync(new UpdateAttachmentRequest { PatientNumber = patientId, Provisional = provisional, PfsVisibility = pfsVisibility, AttachmentGuid = attachmentGuid, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "MANAGE_CARERECORD_DATA", "update attachment", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetOrganisation(CancellationToken ct = default)
        => this.repository.GetOrganisation(this.settings, true);

    /// <inheritdoc />
    public Task<Result<string>> GetOrganisationV2(CancellationToken ct = default)
        => this.SendRawAsync(new GetOrganisationV2Request { UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "CONFIG_VIEW_ORGANISATIONS", "retrieve organisation data (V2)", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetCurrentUser(CancellationToken ct = default)
        => this.SendRawAsync(new GetCurrentUserRequest { UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, null, "retrieve current user", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetUserByID(int DBID, CancellationToken ct = default)
        => this.SendRawAsync(new GetUserByIdRequest { UserInRoleId = DBID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "CONFIG_VIEW_ORGANISATIONS", "retrieve user data", ct);

    /// <inheritdoc />
    /// <remarks>
    /// Start and end dates are formatted as
    /// <c>dd/MM/yyyy 00:00:00</c> and <c>dd/MM/yyyy 23:59:59</c>
    /// respectively, parsed against the <c>en-GB</c> culture
    /// first with an invariant fallback.
    /// </remarks>
    public Task<Result<string>> GetAppointmentConfiguration(string startDate, string endDate, CancellationToken ct = default)
    {
        // Either date failing to parse returns the helper's error before any request is built. The
        // helper does not check that the start falls before the end.
        if (!TryFormatDateRange(startDate, endDate, out string fromFormatted, out string endFormatted, out string error))
            return Task.FromResult(Result<string>.Fail(error));

        return this.SendRawAsync(new GetAppointmentConfigurationRequest { FromDate = fromFormatted, EndDate = endFormatted, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve appointment configuration", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetAppointmentSessions(int appSite, string slotType, string fromDate, string endDate, CancellationToken ct = default)
    {
        if (!TryFormatDateRange(fromDate, endDate, out string fromFormatted, out string endFormatted, out string error))
            return Task.FromResult(Result<string>.Fail(error));
        // An empty or null slot type is sent as "0"; any other value is passed through as a
        // string.
        return this.SendRawAsync(new GetAppointmentSessionsRequest { AppSite = appSite, SlotTypeId = string.IsNullOrEmpty(slotType) ? "0" : slotType, FromDate = fromFormatted, EndDate = endFormatted, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve appointment sessions", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetSlotsForSession(int appointmentSessionID, CancellationToken ct = default)
        => this.SendRawAsync(new GetSlotsForSessionRequest { AppointmentSessionId = appointmentSessionID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve session slots", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetSlotsForSessionV2(int appointmentSessionID, CancellationToken ct = default)
        => this.SendRawAsync(new GetSlotsForSessionV2Request { AppointmentSessionId = appointmentSessionID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve session slots (V2)", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetBookedPatients(int within, int before, CancellationToken ct = default)
    {
        // Only upper limits are enforced here, so zero and negative minute values pass through to
        // the request.
        if (!TryValidateMinuteCaps(within, before, out string error))
            return Task.FromResult(Result<string>.Fail(error));
        return this.SendRawAsync(new GetBookedPatientsRequest { MinutesWithin = within, MinutesBefore = before, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve booked patients", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetBookedPatientsV2(int within, int before, CancellationToken ct = default)
    {
        // Uses the same caps as GetBookedPatients; only the request type and label differ.
        if (!TryValidateMinuteCaps(within, before, out string error))
            return Task.FromResult(Result<string>.Fail(error));
        return this.SendRawAsync(new GetBookedPatientsV2Request { MinutesWithin = within, MinutesBefore = before, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve booked patients (V2)", ct);
    }

    /// <inheritdoc />
    /// <remarks>
    /// The supplied <paramref name="appsite"/> argument is ignored.
    /// </remarks>
    public Task<Result<string>> GetArrived(int within, int before, int appsite, CancellationToken ct = default)
        => this.SendRawAsync(new GetArrivedPatientsRequest { MinutesWithin = within, MinutesBefore = before, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve arrived patients", ct);

    /// <inheritdoc />
    /// <remarks>
    /// The supplied <paramref name="appsite"/> argument is ignored.
    /// </remarks>
    public Task<Result<string>> GetSentIn(int within, int before, int appsite, CancellationToken ct = default)
        => this.SendRawAsync(new GetSentInPatientsRequest { MinutesWithin = within, MinutesBefore = before, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve sent-in patients", ct);

    /// <inheritdoc />
    public Task<Result<string>> GetPatientAppointments(string patientID, string startDate, string endDate, CancellationToken ct = default)
    {
        // Unlike GetAttachmentData, the patient number stays a string and is sent without being
        // parsed.
        if (!TryFormatDateRange(startDate, endDate, out string fromFormatted, out string endFormatted, out string error))
            return Task.FromResult(Result<string>.Fail(error));
        return this.SendRawAsync(new GetPatientAppointmentsRequest { PatientNumber = patientID, FromDate = fromFormatted, EndDate = endFormatted, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve patient appointments", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> GetPatientAppointmentsV2(string patientID, string startDate, string endDate, CancellationToken ct = default)
    {
        // Same date normalisation and key as the first version; only the request type and label
        // change.
        if (!TryFormatDateRange(startDate, endDate, out string fromFormatted, out string endFormatted, out string error))
            return Task.FromResult(Result<string>.Fail(error));
        return this.SendRawAsync(new GetPatientAppointmentsV2Request { PatientNumber = patientID, FromDate = fromFormatted, EndDate = endFormatted, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "retrieve patient appointments (V2)", ct);
    }

    /// <inheritdoc />
    public Task<Result<string>> BookAppointment(int slotID, string PatientId, string Reason, string BookedBy, string bookingNote, CancellationToken ct = default)
    {
        // Null or empty patient IDs are rejected. A null reason, booker or note is replaced with
        // an empty string, so those request fields are never null.
        if (string.IsNullOrEmpty(PatientId))
            return Task.FromResult(Result<string>.Fail("Empty Patient ID"));
        return this.SendRawAsync(new BookAppointmentRequest { SlotId = slotID, PatientNumber = PatientId, BookingReason = Reason ?? string.Empty, BookedBy = BookedBy ?? string.Empty, BookingNote = bookingNote ?? string.Empty, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "BOOK_APPOINTMENTS", "book appointment", ct);
    }

    /// <inheritdoc />
    public async Task<Result<Unit>> CancelAppointment(int SlotID, string patientID, CancellationToken ct = default)
    {
        // Rejects a null or empty patient before sending. The cancel is gated on the booking key,
        // not the view key.
        if (string.IsNullOrEmpty(patientID))
            return Result<Unit>.Fail("Empty Patient ID");
        Result<string> response = await this.SendRawAsync(new CancelAppointmentRequest { SlotId = SlotID, PatientNumber = patientID, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "BOOK_APPOINTMENTS", "cancel appointment", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    /// <remarks>
    /// Translates the four documented status codes
    /// (arrived, sentin, cancelled, did-not-attend) into the status
    /// value sent on the wire.
    /// </remarks>
    public async Task<Result<Unit>> SetAppointmentStatus(int appointmentID, int status, CancellationToken ct = default)
    {
        // Codes outside the four accepted values fail before any send. For example, status 2
        // (sentin) goes out as 4, while 4 or 5 are rejected. The appointment ID is placed in the
        // request's SlotId field.
        if (!TryTranslateStatus(status, out int wireStatus))
            return Result<Unit>.Fail("Invalid Status Id");
        Result<string> response = await this.SendRawAsync(new SetAppointmentStatusRequest { SlotId = appointmentID, StatusId = wireStatus, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "set appointment status", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public async Task<Result<Unit>> SetAppointmentStatusEx(int appointmentID, string PatientId, int status, CancellationToken ct = default)
    {
        // The patient check runs first, so an empty patient combined with a bad status returns
        // "Empty Patient ID".
        if (string.IsNullOrEmpty(PatientId))
            return Result<Unit>.Fail("Empty Patient ID");
        // Uses the same translation as SetAppointmentStatus, so the accepted codes and their wire
        // values are identical.
        if (!TryTranslateStatus(status, out int wireStatus))
            return Result<Unit>.Fail("Invalid Status Id");
        Result<string> response = await this.SendRawAsync(new SetAppointmentStatusExRequest { SlotId = appointmentID, StatusId = wireStatus, PatientNumber = PatientId, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "set appointment status (Ex)", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public async Task<Result<Unit>> SetSlotType(int slotID, string newtype, string text, CancellationToken ct = default)
    {
        // A null type or text is sent as an empty string. The text travels in the request's
        // BookingNote field.
        Result<string> response = await this.SendRawAsync(new SetSlotTypeRequest { SlotId = slotID, SlotTypeId = newtype ?? string.Empty, BookingNote = text ?? string.Empty, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "BOOK_APPOINTMENTS", "set slot type", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <inheritdoc />
    public Task<Result<string>> AddSlotComment(int slotId, string comment, CancellationToken ct = default)
        => this.SendRawAsync(new AddSlotCommentRequest { SlotId = slotId, Comment = comment ?? string.Empty, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "BOOK_APPOINTMENTS", "add slot comment", ct);

    /// <inheritdoc />
    public Task<Result<string>> SetSlotNotes(int slotId, string notes, CancellationToken ct = default)
        => this.SendRawAsync(new SetSlotNotesRequest { SlotId = slotId, Notes = notes ?? string.Empty, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "BOOK_APPOINTMENTS", "set slot notes", ct);

    /// <inheritdoc />
    public async Task<Result<Unit>> ManageSessionHolders(int appointmentSessionId, string addSessionHolder, string removeSessionHolder, CancellationToken ct = default)
    {
        // The call fails only when both holder values are empty. If just one is supplied, the
        // other is sent as an empty string.
        if (string.IsNullOrEmpty(addSessionHolder) && string.IsNullOrEmpty(removeSessionHolder))
            return Result<Unit>.Fail("At least one of addSessionHolder or removeSessionHolder must be populated");
        Result<string> response = await this.SendRawAsync(new ManageSessionHoldersRequest { AppointmentSessionId = appointmentSessionId, AddSessionHolder = addSessionHolder ?? string.Empty, RemoveSessionHolder = removeSessionHolder ?? string.Empty, UserGuid = this.settings.UserInRoleGuid.ToString(), ExternalPartyKey = this.settings.SecureKey }, "VIEW_APPOINTMENT_BOOK", "manage session holders", ct);
        return response.IsSuccess ? Result<Unit>.Ok() : Result<Unit>.Fail(response.Error!.Message);
    }

    /// <summary>
    /// Parses two date strings and formats them in the
    /// <c>dd/MM/yyyy</c> shape with the standard start and end of day
    /// time components. Tries en-GB first, falls back to the invariant
    /// culture if that fails.
    /// </summary>
    private static bool TryFormatDateRange(string fromInput, string endInput, out string fromFormatted, out string endFormatted, out string error)
    {
        // The out parameters are set up front because C# requires them to be assigned on every
        // return path; error is set separately on each branch.
        fromFormatted = string.Empty;
        endFormatted = string.Empty;
        // Holds the en-GB culture used for the first parse attempt of both dates.
        CultureInfo crm = CultureInfo.GetCultureInfo("en-GB");
        // Parsing with en-GB first means ambiguous numeric dates are read day-first. An input that
        // en-GB rejects, such as one whose second number is above 12, is then tried under the
        // invariant culture, which reads month-first.
        if (!DateTime.TryParse(fromInput, crm, DateTimeStyles.None, out DateTime from)
            && !DateTime.TryParse(fromInput, CultureInfo.InvariantCulture, DateTimeStyles.None, out from))
        {
            error = "Invalid Date Format";
            return false;
        }
        // The end date follows the same two-step parse independently. A start that parsed under
        // en-GB and an end that parsed under the invariant culture are therefore both accepted.
        if (!DateTime.TryParse(endInput, crm, DateTimeStyles.None, out DateTime end)
            && !DateTime.TryParse(endInput, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
        {
            error = "Invalid Date Format";
            return false;
        }
        // Any time of day in the input is discarded. Formatting with the invariant culture keeps
        // "/" as the separator, since that character in a custom format is replaced by the
        // culture's own date separator. Appending midnight makes the range start at the beginning
        // of the first day.
        fromFormatted = from.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 00:00:00";
        // Appending 23:59:59 makes the range run to the end of the last day, so a start and end on
        // the same day cover that whole day.
        endFormatted = end.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 23:59:59";
        error = string.Empty;
        return true;
    }

    /// <summary>
    /// Spec mandates that <c>within</c> must be 43200 or less and
    /// <c>before</c> must be 300 or less. Returns false with an error when
    /// the supplied values exceed the spec limits.
    /// </summary>
    private static bool TryValidateMinuteCaps(int within, int before, out string error)
    {
        // 43200 minutes equals 30 days (43200 / 60 / 24).
        if (within > 43200)
        {
            error = "Minutes Within must be less than or equal to 43200";
            return false;
        }
        // 300 minutes equals five hours. Within is checked first, so when both values exceed their
        // caps only the within error is returned.
        if (before > 300)
        {
            error = "Minutes Before must be less than or equal to 300";
            return false;
        }
        error = string.Empty;
        return true;
    }

    /// <summary>
    /// Translates the spec status value for arrived, sentin, cancelled
    /// or did-not-attend into the status value sent on the wire.
    /// </summary>
    /// <param name="specStatus">
    /// 1 = arrived, 2 = sentin, 3 = cancelled, 6 = did-not-attend.
    /// </param>
    /// <param name="wireStatus">
    /// The translated status (2 / 4 / 3 / 6 respectively), or -1.
    /// </param>
    private static bool TryTranslateStatus(int specStatus, out int wireStatus)
    {
        // Cancelled (3) and did-not-attend (6) keep their values, arrived moves from 1 to 2 and
        // sentin from 2 to 4. Every other input, including 4 and 5, maps to -1.
        wireStatus = specStatus switch
        {
            1 => 2, // arrived
            2 => 4, // sentin
            3 => 3, // cancelled
            6 => 6, // did-not-attend
            _ => -1,
        };
        // -1 works as the failure marker because none of the mapped wire values is -1.
        return wireStatus != -1;
    }

    /// <summary>Wall-clock elapsed milliseconds since <paramref name="startedAt"/>.</summary>
    private static long ElapsedMs(long startedAt)
        => (long)((Stopwatch.GetTimestamp() - startedAt) * 1000.0 / Stopwatch.Frequency);
}
