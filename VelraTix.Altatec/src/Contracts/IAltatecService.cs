/*
 * Declares the asynchronous contract for an Altatec service: binding to an instance, activating
 * and logging on, then reading and writing patients, medications, events, records, attachments and
 * appointments. Every method reports its outcome through a Result wrapper, and Unit marks calls
 * that return no payload. Several reads have string-returning overloads, selected by a raw flag or
 * by return type, which give the reply as text instead of a typed entity. A lost transport is
 * reported separately through the TransportLost event, which carries an Exception. Execute and
 * InvokeAsync are generic entry points that take a message or method name with free-form content
 * or parameters.
 */
using VelraTix.Core.Common;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Contracts;

public interface IAltatecService
{
    AltatecSettings Settings { get; }

    Task<Result<Unit>> InitializeWithId(int databaseName);

    Task<Result<Unit>> Bind(string instanceKey, CancellationToken ct = default);
    /// <summary>
    /// Typed as int?, so callers must allow for null rather than assume a number is present after
    /// Bind.
    /// </summary>
    int? BoundCdbNumber { get; }
    /// <summary>
    /// Subscribers attach with += and receive the Exception as the event argument. The service
    /// holds a reference to each handler until it is detached with -=.
    /// </summary>
    event EventHandler<Exception> TransportLost;

    Task<Result<Unit>> Activate(ActivationCredentials credentials);

    Task<Result<Unit>> Logon(string username, string password);

    /// <summary>
    /// The only method here that returns its Result synchronously rather than as a Task.
    /// </summary>
    Result<AltatecUser> GetCurrentUser();

    Task<Result<Unit>> Logout();

    Task<Result<Organisation>> GetOrganisation();
    /// <summary>
    /// Any bool argument, true or false, selects this string-returning overload; the flag's value
    /// plays no part in choosing between the two overloads.
    /// </summary>
    Task<Result<string>> GetOrganisation(bool raw);

    Task<Result<AltatecPatient>> GetCurrentPatient(CancellationToken ct = default);
    Task<Result<int>> GetCurrentPatientId(CancellationToken ct = default);
    Task<Result<AltatecStaff>> GetUserById(int userInRoleId, CancellationToken ct = default);

    /// <summary>
    /// days defaults to 180 here and on the other day-windowed queries, so omitting it gives the
    /// same window for events and medications.
    /// </summary>
    Task<Result<IReadOnlyList<AltatecEvent>>> GetClinicalEvents(int days = 180, CancellationToken ct = default);
    /// <summary>
    /// GetEvents(5, 30) binds here and not to the raw overload, because 30 is not a bool; reaching
    /// the raw overload needs an explicit bool as the second argument.
    /// </summary>
    Task<Result<AltatecEventsResult>> GetEvents(int patientID, int days = 180, CancellationToken ct = default);
    /// <summary>
    /// Same query as the overload above, but the reply comes back as a string instead of
    /// AltatecEventsResult.
    /// </summary>
    Task<Result<string>> GetEvents(int patientID, bool raw, int days = 180, CancellationToken ct = default);
    /// <summary>
    /// A single int argument binds here. GetMedications(30) matches this overload without defaults,
    /// while the other would need its days default filled in. So 30 is taken as days, not as a
    /// patient id.
    /// </summary>
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(int days = 180, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedicationIssues(int days = 180, CancellationToken ct = default);
    /// <summary>
    /// Reached with two ints or with a named argument: GetMedications(patientID: 7) lands here with
    /// days 180, since the other overload has no patientID parameter.
    /// </summary>
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(int patientID, int days = 180, CancellationToken ct = default);
    /// <summary>
    /// Same overload rule as GetMedications: GetMedicationIssues(30) binds to the days-only
    /// overload above.
    /// </summary>
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedicationIssues(int patientID, int days = 180, CancellationToken ct = default);
    Task<Result<AltatecPatient>> GetPatientDemographics(int patientId, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSequence(int fromId, int count, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatientMatch>>> GetMatchedPatient(string matchTerm, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatients(DateTimeOffset since, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatientsMr(DateTimeOffset since, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSearches(Guid searchGuid, string site, string reportType, CancellationToken ct = default);
    Task<Result<Unit>> SwapPatient(int patientId, CancellationToken ct = default);

    Task<Result<string>> GetMedicalRecord(CancellationToken ct = default);
    Task<Result<string>> GetMedicalRecord(int patientID, CancellationToken ct = default);
    Task<Result<string>> GetCodedRecord(CancellationToken ct = default);
    Task<Result<string>> GetCodedRecord(int patientID, CancellationToken ct = default);
    Task<Result<string>> GetConsultation(Guid consultationGuid, CancellationToken ct = default);
    Task<Result<Unit>> FileRecord(int patientId, string xml, string attachmentPath, CancellationToken ct = default);
    Task<Result<Unit>> UpdateConsultationVisibility(Guid consultationGuid, bool isVisible, CancellationToken ct = default);

    Task<Result<string>> GetAttachments(CancellationToken ct = default);
    Task<Result<string>> GetAttachmentContent(Guid documentGuid, CancellationToken ct = default);
    /// <summary>
    /// Both flags are nullable, so each can be passed as true, false or null independently.
    /// </summary>
    Task<Result<Unit>> UpdateAttachment(Guid attachmentGuid, bool? provisional, bool? isVisible, CancellationToken ct = default);

    Task<Result<string>> GetAppointmentConfiguration(DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default);
    Task<Result<string>> GetAppointmentSessions(int site, string slotType, DateTimeOffset fromDate, DateTimeOffset endDate, CancellationToken ct = default);
    Task<Result<string>> GetSlotsForSession(int appointmentSessionId, CancellationToken ct = default);
    Task<Result<string>> GetBookedPatients(int withinMinutes, int beforeMinutes, CancellationToken ct = default);
    Task<Result<string>> GetArrived(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default);
    Task<Result<string>> GetSentIn(int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default);
    Task<Result<string>> GetPatientAppointments(int patientId, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default);
    Task<Result<string>> BookAppointment(int slotId, int patientId, string reason, string bookedBy, string note, CancellationToken ct = default);
    Task<Result<Unit>> CancelAppointment(int slotId, int patientId, CancellationToken ct = default);
    Task<Result<Unit>> SetAppointmentStatus(int slotId, int patientId, int status, CancellationToken ct = default);
    Task<Result<Unit>> SetSlotType(int slotId, string newType, string note, CancellationToken ct = default);
    Task<Result<string>> AddSlotComment(int slotId, string comment, CancellationToken ct = default);
    Task<Result<string>> SetSlotNotes(int slotId, string notes, CancellationToken ct = default);
    Task<Result<Unit>> ManageSessionHolders(int appointmentSessionId, string addHolder, string removeHolder, CancellationToken ct = default);

    /// <summary>
    /// Only messageName and content are required. fileRecord defaults to false, and attachments and
    /// requiredSecurityKey default to null, so a two-argument call supplies none of them.
    /// </summary>
    Task<Result<string>> Execute(string messageName, string content, bool fileRecord = false, string attachments = null, string requiredSecurityKey = null, CancellationToken ct = default);
    /// <summary>
    /// parameters defaults to null rather than an empty dictionary, and the value comes back typed
    /// as object, so the caller must cast it.
    /// </summary>
    Task<Result<object>> InvokeAsync(string methodName, Dictionary<string, object> parameters = null, CancellationToken ct = default);
}
