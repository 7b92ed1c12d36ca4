/*
 * Declares the typed data-access surface for Altatec. Identifiers arrive as int or Guid, dates as
 * DateTimeOffset and flags as bool, and every response comes back inside a Result, either as a
 * parsed entity or as raw text. Several names are declared twice: one overload returns an entity
 * and the other raw text, or one takes an explicit patient id and the other does not.
 */
using System.Collections.Generic;
using System;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Altatec.Entities;
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Contracts;

/// <summary>
/// Every call takes AltatecSettings explicitly, so the repository holds no session of its own between
/// calls.
/// </summary>
internal interface IAltatecRepository
{
    /// <summary>
    /// The five set-up and organisation members take no CancellationToken, unlike the members after
    /// them. databaseName is an int here, whereas the bridge's databaseName is a string.
    /// </summary>
    Task<Result<Initialise>> InitializeWithId(AltatecSettings settings, int databaseName);
    Task<Result<Unit>> Activate(AltatecSettings settings, ActivationCredentials credentials);
    Task<Result<Unit>> Logon(AltatecSettings settings, string username, string password);
    Task<Result<Organisation>> GetOrganisation(AltatecSettings settings);
    /// <summary>
    /// The extra bool selects this overload, which returns the response text instead of an
    /// Organisation.
    /// </summary>
    Task<Result<string>> GetOrganisation(AltatecSettings settings, bool raw);
    Task<Result<AltatecPatient>> GetCurrentPatient(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<int>> GetCurrentPatientId(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<AltatecUser>> GetCurrentUser(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<AltatecStaff>> GetUserById(AltatecSettings settings, int userInRoleId, CancellationToken ct = default);
    Task<Result<AltatecPatient>> GetPatientDemographics(AltatecSettings settings, int patientId, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSequence(AltatecSettings settings, int fromId, int count, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatientMatch>>> GetMatchedPatient(AltatecSettings settings, string matchTerm, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatients(AltatecSettings settings, DateTimeOffset since, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetChangedPatientsMr(AltatecSettings settings, DateTimeOffset since, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecPatient>>> GetPatientSearches(AltatecSettings settings, Guid searchGuid, string site, string reportType, CancellationToken ct = default);
    Task<Result<Unit>> SwapPatient(AltatecSettings settings, int patientId, CancellationToken ct = default);
    /// <summary>
    /// GetEvents(settings, 5) binds here with days 180, and GetEvents(settings, 5, 30) binds here
    /// with days 30. GetEvents(settings, 5, true) can only bind the overload below, since a bool is
    /// not an int.
    /// </summary>
    Task<Result<AltatecEventsResult>> GetEvents(AltatecSettings settings, int patientID, int days = 180, CancellationToken ct = default);
    Task<Result<string>> GetEvents(AltatecSettings settings, int patientID, bool raw, int days = 180, CancellationToken ct = default);
    /// <summary>
    /// GetMedications(settings, 90) binds here with days 90, not as a patient id. The
    /// patient-specific overload below needs both values, as in GetMedications(settings, 42, 90).
    /// </summary>
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(AltatecSettings settings, int days = 180, CancellationToken ct = default);
    /// <summary>
    /// These two take no patient argument, unlike their overloads further down that take patientId.
    /// </summary>
    Task<Result<string>> GetMedicalRecord(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<string>> GetCodedRecord(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<IReadOnlyList<AltatecMedication>>> GetMedications(AltatecSettings settings, int patientId, int days, CancellationToken ct = default);
    Task<Result<string>> GetMedicalRecord(AltatecSettings settings, int patientId, CancellationToken ct = default);
    Task<Result<string>> GetCodedRecord(AltatecSettings settings, int patientId, CancellationToken ct = default);
    Task<Result<string>> GetConsultation(AltatecSettings settings, Guid consultationGuid, CancellationToken ct = default);
    Task<Result<Unit>> FileRecord(AltatecSettings settings, int patientId, string xml, string attachmentPath, CancellationToken ct = default);
    /// <summary>
    /// isVisible is a bool here, where the bridge's UpdateConsultationVisibility takes an int
    /// pfsVisibility.
    /// </summary>
    Task<Result<Unit>> UpdateConsultationVisibility(AltatecSettings settings, Guid consultationGuid, bool isVisible, CancellationToken ct = default);
    Task<Result<string>> GetAttachments(AltatecSettings settings, CancellationToken ct = default);
    Task<Result<string>> GetAttachmentContent(AltatecSettings settings, Guid documentGuid, CancellationToken ct = default);
    /// <summary>
    /// Both flags are bool?, so either can be passed as null.
    /// </summary>
    Task<Result<Unit>> UpdateAttachment(AltatecSettings settings, Guid attachmentGuid, bool? provisional, bool? isVisible, CancellationToken ct = default);
    Task<Result<string>> GetAppointmentConfiguration(AltatecSettings settings, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default);
    Task<Result<string>> GetAppointmentSessions(AltatecSettings settings, int site, string slotType, DateTimeOffset fromDate, DateTimeOffset endDate, CancellationToken ct = default);
    Task<Result<string>> GetSlotsForSession(AltatecSettings settings, int appointmentSessionId, CancellationToken ct = default);
    /// <summary>
    /// The windows here are named withinMinutes and beforeMinutes, where the bridge's counterparts
    /// are named just within and before.
    /// </summary>
    Task<Result<string>> GetBookedPatients(AltatecSettings settings, int withinMinutes, int beforeMinutes, CancellationToken ct = default);
    Task<Result<string>> GetArrived(AltatecSettings settings, int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default);
    Task<Result<string>> GetSentIn(AltatecSettings settings, int withinMinutes, int beforeMinutes, int site, CancellationToken ct = default);
    Task<Result<string>> GetPatientAppointments(AltatecSettings settings, int patientId, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken ct = default);
    /// <summary>
    /// patientId is an int here; the bridge's BookAppointment takes PatientId as a string.
    /// </summary>
    Task<Result<string>> BookAppointment(AltatecSettings settings, int slotId, int patientId, string reason, string bookedBy, string note, CancellationToken ct = default);
    Task<Result<Unit>> CancelAppointment(AltatecSettings settings, int slotId, int patientId, CancellationToken ct = default);
    /// <summary>
    /// Identifies the appointment by slotId plus patientId, where the bridge's SetAppointmentStatus
    /// takes an appointmentID and SetAppointmentStatusEx adds a PatientId.
    /// </summary>
    Task<Result<Unit>> SetAppointmentStatus(AltatecSettings settings, int slotId, int patientId, int status, CancellationToken ct = default);
    Task<Result<Unit>> SetSlotType(AltatecSettings settings, int slotId, string newType, string note, CancellationToken ct = default);
    Task<Result<string>> AddSlotComment(AltatecSettings settings, int slotId, string comment, CancellationToken ct = default);
    Task<Result<string>> SetSlotNotes(AltatecSettings settings, int slotId, string notes, CancellationToken ct = default);
    Task<Result<Unit>> ManageSessionHolders(AltatecSettings settings, int appointmentSessionId, string addHolder, string removeHolder, CancellationToken ct = default);
    /// <summary>
    /// A generic message call; requiredSecurityKey presumably takes one of the AltatecSecurityKeys
    /// values.
    /// </summary>
    Task<Result<string>> Execute(AltatecSettings settings, string messageName, string content,
                                 bool fileRecord, string attachments, string requiredSecurityKey,
                                 CancellationToken ct = default);
}
