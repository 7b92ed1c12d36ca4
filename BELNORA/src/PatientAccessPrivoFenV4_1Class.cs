/*
 * Declares a COM-imported class whose extern methods the runtime forwards to an unmanaged COM
 * object identified by the class GUID, so no member has a managed body. Almost every call has the
 * same shape: string inputs travel as BSTRs and ints by value, while results come back through
 * object out parameters marshalled as VARIANTs (usually a data payload, then error and outcome)
 * plus an object return value. Logon and InitializeWithID hand out a sessionID, and most other
 * methods take a sessionID string as their first argument, so callers get one from those two
 * before using the rest. Logout is the lone member with no parameters and no return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{
    /// <summary>
    /// TypeLibType(2) carries the type library's can-create flag, and with ComImport and the Guid,
    /// constructing this class makes the runtime create the COM object whose class ID is that GUID;
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through the implemented interfaces.
    /// </summary>
    [TypeLibType(2)]
    [Guid("B8AAC236-DD63-4F43-8058-0843B6F14E0B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class PatientAccessPrivoFenV4_1Class : IPatientAccessPrivoFenV4_1, PatientAccessPrivoFenV4_1
    {
        /// <summary>
        /// Takes three BSTR inputs and returns sessionID as an object VARIANT, while later methods
        /// want sessionID as a string, so the caller converts it before passing it on; the loginID
        /// input shares its name with the loginID that Initialize and InitializeWithID return as a
        /// VARIANT.
        /// </summary>
        [DispId(2)]
        public virtual extern object Logon([MarshalAs(UnmanagedType.BStr), In] string loginID, [MarshalAs(UnmanagedType.BStr), In] string userName, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Both lastPatient and number are plain ints passed by value; the Patients payload, error
        /// and outcome all arrive as untyped VARIANTs that the caller must cast.
        /// </summary>
        [DispId(5)]
        public virtual extern object GetPatientSequence([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The time is passed as a BSTR rather than a DateTime, so formatting it is left to the
        /// caller; nothing in this declaration checks or converts it.
        /// </summary>
        [DispId(8)]
        public virtual extern object GetChangedPatients([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes no sessionID and returns six VARIANTs, loginID among them but no sessionID;
        /// InitializeWithID adds a SupplierID input and a trailing sessionID output.
        /// </summary>
        [DispId(6)]
        public virtual extern object Initialize([In] int applicationType, [MarshalAs(UnmanagedType.BStr), In] string address, [MarshalAs(UnmanagedType.BStr), In] string uci, [MarshalAs(UnmanagedType.BStr), In] string volumeGroup, [MarshalAs(UnmanagedType.BStr), In] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// matchTerm is sent as one BSTR and every match comes back inside a single matches
        /// VARIANT, whose shape is decided by the COM object, not by this declaration.
        /// </summary>
        [DispId(7)]
        public virtual extern object GetMatchedPatient([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Identifies the patient by an int, the same type GetCurrentPatientID produces, while
        /// FileRecord, BookAppointment, CancelAppointment and the appointment and attachment-data
        /// lookups take patientID as a string, so IDs need converting between the two forms.
        /// </summary>
        [DispId(9)]
        public virtual extern object GetMedicalRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Has the same parameter list as GetOrganisationV2 and differs only in DispId, so swapping
        /// the two compiles without complaint but calls a different COM member.
        /// </summary>
        [DispId(10)]
        public virtual extern object GetOrganisation([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Every input is a BSTR, including patientID and the xml payload, and there is no data
        /// output, so error, outcome and the return value are the only results.
        /// </summary>
        [DispId(11)]
        public virtual extern object FileRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string accessPassword, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr), In] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Needs only the session; GetUserByID takes an explicit int DBID instead.
        /// </summary>
        [DispId(12)]
        public virtual extern object GetCurrentUser([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(13)]
        public virtual extern object GetPatientDemographics([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// number is an int out parameter with no MarshalAs, so it arrives as a plain integer
        /// rather than a VARIANT, the only out parameter in the class typed this way.
        /// </summary>
        [DispId(14)]
        public virtual extern object GetCurrentPatientID([MarshalAs(UnmanagedType.BStr), In] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes appointmentID and status as ints and no patient; SetAppointmentStatusEx instead
        /// takes a SlotId plus a string patientID.
        /// </summary>
        [DispId(15)]
        public virtual extern object SetAppointmentStatus([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// patientID is a string here, while GetAttachments and GetBase64AttachmentData take it as
        /// an int.
        /// </summary>
        [DispId(16)]
        public virtual extern object GetAttachmentData([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// within and before are ints; GetSentIn and GetArrived take the same pair plus appsite,
        /// and GetBookedPatientsV2 has an identical signature under a different DispId.
        /// </summary>
        [DispId(17)]
        public virtual extern object GetBookedPatients([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes no session and returns nothing, so it yields no error or outcome; its DispId lies
        /// well apart from the others, which fall between 2 and 45.
        /// </summary>
        [DispId(201)]
        public virtual extern void Logout();
        /// <summary>
        /// Like GetChangedPatients it takes its start time as a BSTR, but hands its payload back in
        /// a VARIANT named PatientsXML.
        /// </summary>
        [DispId(18)]
        public virtual extern object GetChangedPatientsMR([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(19)]
        public virtual extern object GetCodedRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Days is an int passed by value; GetMedicationIssues takes the same sessionID, patientID
        /// and Days trio.
        /// </summary>
        [DispId(20)]
        public virtual extern object GetEvents([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// sessionID is the last parameter here, after error and outcome, whereas Logon puts it
        /// before them; since every output is an object, a positional call in the wrong order still
        /// compiles but puts each VARIANT in the wrong variable.
        /// </summary>
        [DispId(21)]
        public virtual extern object InitializeWithID([In] int applicationType, [MarshalAs(UnmanagedType.BStr), In] string address, [MarshalAs(UnmanagedType.BStr), In] string uci, [MarshalAs(UnmanagedType.BStr), In] string volumeGroup, [MarshalAs(UnmanagedType.BStr), In] string databaseName, [MarshalAs(UnmanagedType.BStr), In] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);
        [DispId(22)]
        public virtual extern object GetMedicationIssues([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// GetArrived has exactly this parameter list, so only the DispId separates the two calls.
        /// </summary>
        [DispId(23)]
        public virtual extern object GetSentIn([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(24)]
        public virtual extern object GetArrived([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DDSGuid is a BSTR and patientID an int; GetBase64AttachmentDataV2 has an identical
        /// signature under DispId 45.
        /// </summary>
        [DispId(25)]
        public virtual extern object GetBase64AttachmentData([MarshalAs(UnmanagedType.BStr), In] string CurrentSessionID, [In] int patientID, [MarshalAs(UnmanagedType.BStr), In] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Unlike the out parameters elsewhere, matches, error and outcome are ref and marked In
        /// and Out, so C# requires the caller to assign all three first, their current values are
        /// marshalled to the COM object, and whatever it writes comes back into them.
        /// </summary>
        [DispId(26)]
        public virtual extern object GetAttachments([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct), In, Out] ref object matches, [MarshalAs(UnmanagedType.Struct), In, Out] ref object error, [MarshalAs(UnmanagedType.Struct), In, Out] ref object outcome);
        /// <summary>
        /// SlotId is an int but patientID, reason, bookedBy and bookingNote are BSTRs; the slot
        /// VARIANT is the only data output.
        /// </summary>
        [DispId(27)]
        public virtual extern object BookAppointment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string reason, [MarshalAs(UnmanagedType.BStr), In] string bookedBy, [MarshalAs(UnmanagedType.BStr), In] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Has no data output: only vError and outcome come back, and the error VARIANT is named
        /// vError rather than error.
        /// </summary>
        [DispId(28)]
        public virtual extern object CancelAppointment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes the date range as two BSTRs; GetAppointmentSessions and both
        /// GetPatientAppointments variants take the same startDate and endDate pair.
        /// </summary>
        [DispId(29)]
        public virtual extern object GetAppointmentConfiguration([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// appsite is an int and slotType a BSTR; GetSlotsForSession and its V2 take an int
        /// appointmentSessionID, so an ID read out of the vAppointmentSessions VARIANT has to be
        /// converted to int before it can be passed there.
        /// </summary>
        [DispId(30)]
        public virtual extern object GetAppointmentSessions([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appsite, [MarshalAs(UnmanagedType.BStr), In] string slotType, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(31)]
        public virtual extern object GetPatientAppointments([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Identical signature to GetSlotsForSessionV2 at DispId 39; only the DispId chooses which
        /// COM member runs.
        /// </summary>
        [DispId(32)]
        public virtual extern object GetSlotsForSession([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(33)]
        public virtual extern object GetUserByID([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(34)]
        public virtual extern object SetAppointmentStatusEx([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// newType and text are BSTRs; like CancelAppointment and SetAppointmentStatusEx it returns
        /// no data VARIANT, only vError and outcome.
        /// </summary>
        [DispId(35)]
        public virtual extern object SetSlotType([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string newType, [MarshalAs(UnmanagedType.BStr), In] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// patientID is an int here, and only error and outcome come back.
        /// </summary>
        [DispId(36)]
        public virtual extern object SwapPatient([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Guid, Site and ReportType all travel as BSTRs; the parameter named Guid is a string, not
        /// System.Guid, so a Guid value must be turned into text first.
        /// </summary>
        [DispId(37)]
        public virtual extern object GetPatientSearches([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string Guid, [MarshalAs(UnmanagedType.BStr), In] string Site, [MarshalAs(UnmanagedType.BStr), In] string ReportType, [MarshalAs(UnmanagedType.Struct)] out object PatientList, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(38)]
        public virtual extern object GetOrganisationV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(39)]
        public virtual extern object GetSlotsForSessionV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// SetSlotNotes and AddSlotComment share one shape, an int SlotId plus one BSTR of text,
        /// each returning a slotInfo VARIANT alongside error and outcome.
        /// </summary>
        [DispId(40)]
        public virtual extern object SetSlotNotes([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string notes, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(41)]
        public virtual extern object AddSlotComment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string comment, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(42)]
        public virtual extern object GetBookedPatientsV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        [DispId(43)]
        public virtual extern object GetPatientAppointmentsV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Same ref In/Out shape as GetAttachments, so the three VARIANT variables need values
        /// before this call too.
        /// </summary>
        [DispId(44)]
        public virtual extern object GetAttachmentsV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct), In, Out] ref object matches, [MarshalAs(UnmanagedType.Struct), In, Out] ref object error, [MarshalAs(UnmanagedType.Struct), In, Out] ref object outcome);
        /// <summary>
        /// Matches GetBase64AttachmentData parameter for parameter, including the CurrentSessionID
        /// name in place of sessionID.
        /// </summary>
        [DispId(45)]
        public virtual extern object GetBase64AttachmentDataV2([MarshalAs(UnmanagedType.BStr), In] string CurrentSessionID, [In] int patientID, [MarshalAs(UnmanagedType.BStr), In] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}
