using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{
    // COM class binding for the patient access interface.
    [ComImport,
    TypeLibType(TypeLibTypeFlags.FCanCreate),
    Guid("A89DCB7B-2E8E-464C-ADBE-91AC13590F1D"),
    ClassInterface(ClassInterfaceType.None)]
    public class PatientAccessPrivoFenV4_3Class : IPatientAccessPrivoFenV4_3, PatientAccessPrivoFenV4_3
    {
        // Logon method
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Logon(
            [In, MarshalAs(UnmanagedType.BStr)] string loginID,
            [In, MarshalAs(UnmanagedType.BStr)] string userName,
            [In, MarshalAs(UnmanagedType.BStr)] string password,
            [MarshalAs(UnmanagedType.Struct)] out object sessionID,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetPatientSequence method
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientSequence(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int lastPatient,
            [In] int number,
            [MarshalAs(UnmanagedType.Struct)] out object Patients,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetChangedPatients method
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatients(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string timelastaccessed,
            [MarshalAs(UnmanagedType.Struct)] out object Patients,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // Initialize method
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Initialize(
            [In] int applicationType,
            [In, MarshalAs(UnmanagedType.BStr)] string address,
            [In, MarshalAs(UnmanagedType.BStr)] string uci,
            [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup,
            [In, MarshalAs(UnmanagedType.BStr)] string databaseName,
            [MarshalAs(UnmanagedType.Struct)] out object CDB,
            [MarshalAs(UnmanagedType.Struct)] out object productName,
            [MarshalAs(UnmanagedType.Struct)] out object version,
            [MarshalAs(UnmanagedType.Struct)] out object loginID,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetMatchedPatient method
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMatchedPatient(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string matchTerm,
            [MarshalAs(UnmanagedType.Struct)] out object matches,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetMedicalRecord method
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicalRecord(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int number,
            [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetOrganisation method
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOrganisation(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [MarshalAs(UnmanagedType.Struct)] out object organisation,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // FileRecord method
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FileRecord(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string accessPassword,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string xml,
            [In, MarshalAs(UnmanagedType.BStr)] string attachmentPath,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetCurrentUser method
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentUser(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [MarshalAs(UnmanagedType.Struct)] out object UserDetails,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetPatientDemographics method
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientDemographics(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int number,
            [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetCurrentPatientID method
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentPatientID(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            out int number,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // SetAppointmentStatus method
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatus(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int appointmentID,
            [In] int status,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetAttachmentData method
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachmentData(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [MarshalAs(UnmanagedType.Struct)] out object matches,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetBookedPatients method
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBookedPatients(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int within,
            [In] int before,
            [MarshalAs(UnmanagedType.Struct)] out object booked,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // Logout method
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Logout();

        // GetChangedPatientsMR method
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatientsMR(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom,
            [MarshalAs(UnmanagedType.Struct)] out object PatientsXML,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetCodedRecord method
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCodedRecord(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetEvents method
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEvents(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [In] int Days,
            [MarshalAs(UnmanagedType.Struct)] out object EventsXML,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // InitializeWithID method
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object InitializeWithID(
            [In] int applicationType,
            [In, MarshalAs(UnmanagedType.BStr)] string address,
            [In, MarshalAs(UnmanagedType.BStr)] string uci,
            [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup,
            [In, MarshalAs(UnmanagedType.BStr)] string databaseName,
            [In, MarshalAs(UnmanagedType.BStr)] string SupplierID,
            [MarshalAs(UnmanagedType.Struct)] out object CDB,
            [MarshalAs(UnmanagedType.Struct)] out object productName,
            [MarshalAs(UnmanagedType.Struct)] out object version,
            [MarshalAs(UnmanagedType.Struct)] out object loginID,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome,
            [MarshalAs(UnmanagedType.Struct)] out object sessionID);

        // GetMedicationIssues method
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicationIssues(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [In] int Days,
            [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetSentIn method
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSentIn(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int within,
            [In] int before,
            [In] int appsite,
            [MarshalAs(UnmanagedType.Struct)] out object sentin,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetArrived method
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetArrived(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int within,
            [In] int before,
            [In] int appsite,
            [MarshalAs(UnmanagedType.Struct)] out object arrived,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetBase64AttachmentData method
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBase64AttachmentData(
            [In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID,
            [In] int patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid,
            [MarshalAs(UnmanagedType.Struct)] out object XMLResult,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetAttachments method
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachments(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);

        // BookAppointment method
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object BookAppointment(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string reason,
            [In, MarshalAs(UnmanagedType.BStr)] string bookedBy,
            [In, MarshalAs(UnmanagedType.BStr)] string bookingNote,
            [MarshalAs(UnmanagedType.Struct)] out object slot,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // CancelAppointment method
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CancelAppointment(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetAppointmentConfiguration method
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentConfiguration(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string startDate,
            [In, MarshalAs(UnmanagedType.BStr)] string endDate,
            [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetAppointmentSessions method
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentSessions(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int appsite,
            [In, MarshalAs(UnmanagedType.BStr)] string slotType,
            [In, MarshalAs(UnmanagedType.BStr)] string startDate,
            [In, MarshalAs(UnmanagedType.BStr)] string endDate,
            [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetPatientAppointments method
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientAppointments(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string startDate,
            [In, MarshalAs(UnmanagedType.BStr)] string endDate,
            [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetSlotsForSession method
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSlotsForSession(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int appointmentSessionID,
            [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetUserByID method
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetUserByID(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int DBID,
            [MarshalAs(UnmanagedType.Struct)] out object vUserDetails,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // SetAppointmentStatusEx method
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatusEx(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In] int status,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // SetSlotType method
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSlotType(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string newType,
            [In, MarshalAs(UnmanagedType.BStr)] string text,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // SwapPatient method
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SwapPatient(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetPatientSearches method
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientSearches(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string Guid,
            [In, MarshalAs(UnmanagedType.BStr)] string Site,
            [In, MarshalAs(UnmanagedType.BStr)] string ReportType,
            [MarshalAs(UnmanagedType.Struct)] out object PatientList,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetOrganisationV2 method
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOrganisationV2(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [MarshalAs(UnmanagedType.Struct)] out object organisation,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetSlotsForSessionV2 method
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSlotsForSessionV2(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int appointmentSessionID,
            [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // SetSlotNotes method
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSlotNotes(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string notes,
            [MarshalAs(UnmanagedType.Struct)] out object slotInfo,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // AddSlotComment method
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object AddSlotComment(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int SlotId,
            [In, MarshalAs(UnmanagedType.BStr)] string comment,
            [MarshalAs(UnmanagedType.Struct)] out object slotInfo,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetBookedPatientsV2 method
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBookedPatientsV2(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int within,
            [In] int before,
            [MarshalAs(UnmanagedType.Struct)] out object booked,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetPatientAppointmentsV2 method
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientAppointmentsV2(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string startDate,
            [In, MarshalAs(UnmanagedType.BStr)] string endDate,
            [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments,
            [MarshalAs(UnmanagedType.Struct)] out object vError,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // GetAttachmentsV2 method
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachmentsV2(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int patientID,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);

        // GetBase64AttachmentDataV2 method
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBase64AttachmentDataV2(
            [In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID,
            [In] int patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid,
            [MarshalAs(UnmanagedType.Struct)] out object XMLResult,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);

        // UpdateAttachment method
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object UpdateAttachment(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In, MarshalAs(UnmanagedType.BStr)] string patientID,
            [In, MarshalAs(UnmanagedType.BStr)] string attachmentGuid,
            [In] int provisional,
            [In] int pfsVisbile,
            [MarshalAs(UnmanagedType.Struct)] out object outcome,
            [MarshalAs(UnmanagedType.Struct)] out object error);

        // ManageSessionHolders method
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ManageSessionHolders(
            [In, MarshalAs(UnmanagedType.BStr)] string sessionID,
            [In] int appointmentSessionHolderId,
            [In, MarshalAs(UnmanagedType.BStr)] string addSessionHolder,
            [In, MarshalAs(UnmanagedType.BStr)] string removeSessionHolder,
            [MarshalAs(UnmanagedType.Struct)] out object error,
            [MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}
