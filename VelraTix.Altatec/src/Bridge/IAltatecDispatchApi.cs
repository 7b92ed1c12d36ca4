/*
 * Lists the remote operations reachable through AltatecDispatchApiDispatcher. Each returns a task
 * of Result and ends with an optional CancellationToken, which the dispatcher fills from its own
 * token. The parameter names are the dictionary keys that callers must supply, spelled exactly as
 * declared here, including the capitalised ones such as PatientId, Days and DBID.
 */
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Bridge;

/// <summary>
/// No member name is declared twice, so the dispatcher always resolves these by its single-match
/// path and never scores overloads.
/// </summary>
public interface IAltatecDispatchApi
{
    Task<Result<string>> Logon(string loginID, string userName, string password, CancellationToken ct = default);
    Task<Result<string>> InitializeWithId(int applicationType, string address, string uci, string volumeGroup, string databaseName, string SupplierID, CancellationToken ct = default);
    Task<Result<Unit>> Logout(CancellationToken ct = default);

    /// <summary>
    /// Through the dispatcher, int parameters such as lastPatient and number can be given as
    /// numeric strings, since each value goes through Convert.ChangeType; "12" becomes 12.
    /// </summary>
    Task<Result<string>> GetPatientSequence(int lastPatient, int number, CancellationToken ct = default);
    Task<Result<string>> GetMatchedPatient(string matchTerm, CancellationToken ct = default);
    Task<Result<string>> GetPatientDemographics(int number, CancellationToken ct = default);
    /// <summary>
    /// Unlike the string and Unit results elsewhere, this returns an int, which the dispatcher
    /// hands back boxed as the Value object.
    /// </summary>
    Task<Result<int>> GetCurrentPatientID(CancellationToken ct = default);
    Task<Result<Unit>> SwapPatient(int PatientId, CancellationToken ct = default);
    /// <summary>
    /// GUID is a string, and a Guid value is not IConvertible, so through the dispatcher the caller
    /// must pass the string form or the conversion throws.
    /// </summary>
    Task<Result<string>> GetPatientSearches(string GUID, string site, string reportType, CancellationToken ct = default);
    /// <summary>
    /// Both take a date and time as a string, under differently named keys: timelastaccessed here
    /// and DateTimeStartFrom below.
    /// </summary>
    Task<Result<string>> GetChangedPatients(string timelastaccessed, CancellationToken ct = default);
    Task<Result<string>> GetChangedPatientsMR(string DateTimeStartFrom, CancellationToken ct = default);
    Task<Result<string>> GetMedicalRecord(int number, CancellationToken ct = default);
    Task<Result<string>> GetCodedRecord(int patientID, CancellationToken ct = default);

    Task<Result<string>> GetEvents(int patientID, int Days, CancellationToken ct = default);
    Task<Result<string>> GetMedicationIssues(int patientID, int Days, CancellationToken ct = default);

    Task<Result<string>> GetConsultation(int patientId, string consultationGuid, CancellationToken ct = default);
    /// <summary>
    /// The patient identifier is a string here, unlike the int patientID taken by most of the
    /// reads.
    /// </summary>
    Task<Result<Unit>> FileRecord(string accessPassword, string patientID, string xml, string attachmentPath, CancellationToken ct = default);
    Task<Result<Unit>> UpdateConsultationVisibility(int patientId, string consultationGuid, int pfsVisibility, CancellationToken ct = default);

    /// <summary>
    /// GetAttachmentData takes patientID as a string, while GetAttachments takes an int named
    /// PatientID.
    /// </summary>
    Task<Result<string>> GetAttachmentData(string patientID, CancellationToken ct = default);
    Task<Result<string>> GetAttachments(int PatientID, CancellationToken ct = default);
    Task<Result<string>> GetAttachmentsV2(int patientId, CancellationToken ct = default);
    Task<Result<string>> GetBase64AttachmentData(int patientID, string DDSGuid, CancellationToken ct = default);
    Task<Result<string>> GetBase64AttachmentDataV2(int patientId, string ddsGuid, CancellationToken ct = default);
    /// <summary>
    /// provisional and pfsVisibility are ints here; the repository's UpdateAttachment takes them as
    /// nullable bools.
    /// </summary>
    Task<Result<Unit>> UpdateAttachment(int patientId, string attachmentGuid, int provisional, int pfsVisibility, CancellationToken ct = default);

    Task<Result<string>> GetOrganisation(CancellationToken ct = default);
    Task<Result<string>> GetOrganisationV2(CancellationToken ct = default);
    Task<Result<string>> GetCurrentUser(CancellationToken ct = default);
    Task<Result<string>> GetUserByID(int DBID, CancellationToken ct = default);

    Task<Result<string>> GetAppointmentConfiguration(string startDate, string endDate, CancellationToken ct = default);
    Task<Result<string>> GetAppointmentSessions(int appSite, string slotType, string fromDate, string endDate, CancellationToken ct = default);
    Task<Result<string>> GetSlotsForSession(int appointmentSessionID, CancellationToken ct = default);
    Task<Result<string>> GetSlotsForSessionV2(int appointmentSessionID, CancellationToken ct = default);
    Task<Result<string>> GetBookedPatients(int within, int before, CancellationToken ct = default);
    Task<Result<string>> GetBookedPatientsV2(int within, int before, CancellationToken ct = default);
    Task<Result<string>> GetArrived(int within, int before, int appsite, CancellationToken ct = default);
    Task<Result<string>> GetSentIn(int within, int before, int appsite, CancellationToken ct = default);
    Task<Result<string>> GetPatientAppointments(string patientID, string startDate, string endDate, CancellationToken ct = default);
    Task<Result<string>> GetPatientAppointmentsV2(string patientID, string startDate, string endDate, CancellationToken ct = default);
    /// <summary>
    /// slotID is an int but PatientId is a string; dispatcher keys for Reason and BookedBy need
    /// their capital first letters.
    /// </summary>
    Task<Result<string>> BookAppointment(int slotID, string PatientId, string Reason, string BookedBy, string bookingNote, CancellationToken ct = default);
    Task<Result<Unit>> CancelAppointment(int SlotID, string patientID, CancellationToken ct = default);
    /// <summary>
    /// This one identifies the appointment by appointmentID alone, while SetAppointmentStatusEx
    /// also takes a string PatientId.
    /// </summary>
    Task<Result<Unit>> SetAppointmentStatus(int appointmentID, int status, CancellationToken ct = default);
    Task<Result<Unit>> SetAppointmentStatusEx(int appointmentID, string PatientId, int status, CancellationToken ct = default);
    Task<Result<Unit>> SetSlotType(int slotID, string newtype, string text, CancellationToken ct = default);
    Task<Result<string>> AddSlotComment(int slotId, string comment, CancellationToken ct = default);
    Task<Result<string>> SetSlotNotes(int slotId, string notes, CancellationToken ct = default);
    Task<Result<Unit>> ManageSessionHolders(int appointmentSessionId, string addSessionHolder, string removeSessionHolder, CancellationToken ct = default);
}
