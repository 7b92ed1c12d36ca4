/*
 * Declares a COM coclass whose methods all run in an external COM server; every member is an
 * extern stub that the runtime forwards through COM interop, so no logic lives here. Initialize,
 * InitializeWithID and Logon take connection or credential strings and hand back identifiers
 * through out VARIANTs. Logon and InitializeWithID return a session identifier, and most other
 * calls take it back as a BSTR first argument. Every method except Logout returns a VARIANT and
 * also reports through an error and an outcome output. Those three must be inspected after each
 * call.
 */
namespace BELNORA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the type has ComImport and FCanCreate, `new` on it makes the runtime create the COM
    /// object registered under this GUID rather than run a managed constructor. ClassInterface None
    /// means no class interface is generated, so the members are reached only through the two
    /// implemented interfaces. The DispIds and parameter order must match the server's type library
    /// exactly, or late-bound and vtable calls will reach the wrong entry.
    /// </summary>
    [ComImport, Guid("320C76CC-5FD0-4D58-A91E-7F03E3989F8B"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class PatientAccessPrivoFenV3_2Class : IPatientAccessPrivoFenV3_2, PatientAccessPrivoFenV3_2
    {
        /// <summary>
        /// The out sessionID comes back as a VARIANT-typed object, while later calls want a string,
        /// so callers must convert it. Its loginID input matches, by name, the loginID output of
        /// Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall),
        DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Logon([In, MarshalAs(UnmanagedType.BStr)] string loginID, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The lastPatient and number ints go straight to the server unchecked, so any bounds or
        /// paging rules are enforced only on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientSequence([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The timelastaccessed argument is passed as a BSTR, not a DateTime, so its text format is
        /// whatever the server parses; nothing here validates it.
        /// </summary>
        [DispId(8),
        MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Initialize fills CDB, productName, version and loginID alongside error and outcome, but
        /// it does not return a session. InitializeWithID is the variant that also yields a
        /// sessionID and takes a SupplierID.
        /// </summary>
        [DispId(6),
        MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Initialize([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The matchTerm string is passed through unchanged as a BSTR. Matches come back as an
        /// untyped VARIANT whose shape is defined by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMatchedPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The patient is identified by an int number here. Some other members, such as FileRecord
        /// and BookAppointment, take a patientID as a BSTR string, so callers must format the
        /// identifier to suit each signature.
        /// </summary>
        [DispId(9),
        MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicalRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes only the session identifier. The organisation data comes back as an untyped object
        /// to be cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOrganisation([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Unlike the getters, FileRecord has no data output, only error and outcome. Success must
        /// be read from those and from the return value. The xml and attachmentPath inputs are
        /// plain strings handed to the server as-is.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FileRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string accessPassword, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.BStr)] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Returns the details for the user tied to the given session. GetUserByID is the
        /// counterpart that looks a user up by an int DBID instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentUser([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes the same int number shape as GetMedicalRecord but fills a demographic record. The
        /// output is untyped and must be cast by the caller.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientDemographics([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The number output is a plain int, not a VARIANT, so it arrives already typed. Error and
        /// outcome remain objects.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentPatientID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Addresses an appointment by an int appointmentID. SetAppointmentStatusEx addresses it by
        /// SlotId plus a string patientID, so the two cannot be swapped without changing the key
        /// supplied.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatus([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispId 0x10 is 16, continuing the decimal run that ends at 15 on SetAppointmentStatus.
        /// The patientID here is a string, whereas GetAttachments and GetBase64AttachmentData take
        /// an int.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachmentData([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The within and before ints are forwarded without conversion. Their units and meaning are
        /// defined only by the server.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBookedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Logout is the only member with no arguments, no outputs and no return value. It carries
        /// DispId 0xc9 (201), well apart from the 2 to 0x25 range used by the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        public virtual extern void Logout();
        /// <summary>
        /// DateTimeStartFrom is passed as a BSTR, like timelastaccessed in GetChangedPatients. The
        /// result is returned through PatientsXML rather than Patients.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatientsMR([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes the patient as an int and returns the coded record through the CodedRecordXML
        /// output VARIANT.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCodedRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispId 20 is written in decimal, but it sits in sequence between 0x13 (19) and 0x15
        /// (21).
        /// </summary>
        [DispId(20),
        MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEvents([In,
            MarshalAs(UnmanagedType.BStr)]
            string sessionID,
            [In]
            int patientID,
            [In]
            int Days,
            [MarshalAs(UnmanagedType.Struct)]
            out object EventsXML,
            [MarshalAs(UnmanagedType.Struct)]
            out object error,
            [MarshalAs(UnmanagedType.Struct)]
            out object outcome);
        /// <summary>
        /// Takes the same leading inputs as Initialize plus SupplierID. It returns CDB,
        /// productName, version, loginID, error and outcome, and places sessionID last, after
        /// outcome. It is the only method here whose session identifier follows the error and
        /// outcome outputs.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object InitializeWithID([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [In, MarshalAs(UnmanagedType.BStr)] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);
        /// <summary>
        /// Shares the patientID and Days int pair with GetEvents. Both values go to the server
        /// unvalidated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicationIssues([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// GetSentIn and GetArrived have identical parameter lists (within, before, appsite), so a
        /// swapped call compiles and marshals without complaint.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSentIn([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The same inputs as GetSentIn, but DispId 0x18 (24) dispatches to a different server
        /// entry. It fills the arrived output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetArrived([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The session parameter is named CurrentSessionID but is marshaled as a BSTR like every
        /// other session argument. DDSGuid is passed as a string, not a System.Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBase64AttachmentData([In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This is the only method whose outputs are ref In/Out rather than out. The caller must
        /// supply initialized matches, error and outcome values, which are marshaled to the server
        /// as VARIANTs and then overwritten on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);
        /// <summary>
        /// Of the parameters, only SlotId is an int; patientID, reason, bookedBy and bookingNote
        /// are all BSTRs. The booked slot comes back in the slot output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object BookAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string reason, [In, MarshalAs(UnmanagedType.BStr)] string bookedBy, [In, MarshalAs(UnmanagedType.BStr)] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The error output here is named vError, as in the later appointment calls, but it is
        /// marshaled identically to error elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CancelAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// startDate and endDate are BSTRs whose format is set by the server. The configuration is
        /// returned in vAppointmentConfiguration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentConfiguration([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispId 30 is decimal and falls between 0x1d (29) and 0x1f (31). It filters by an int
        /// appsite plus string slotType and date bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentSessions([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appsite, [In, MarshalAs(UnmanagedType.BStr)] string slotType, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes the patientID and both dates as strings. Appointments for that patient come back
        /// in vPatientAppointments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientAppointments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes the int appointmentSessionID, presumably one returned by GetAppointmentSessions,
        /// and returns the slots in vSlotsForSession.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSlotsForSession([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Looks up a user by an int DBID, in contrast to GetCurrentUser, which resolves the user
        /// from the session alone.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetUserByID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Keys the status change on SlotId plus a string patientID, whereas SetAppointmentStatus
        /// keys it on appointmentID. It returns only vError and outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatusEx([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Passes newType and text as BSTRs with the int SlotId. There is no data output, so
        /// results are known only through vError, outcome and the return value.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSlotType([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string newType, [In, MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Takes an int patientID and returns no data, only error and outcome. Any state it changes
        /// stays on the server side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SwapPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The parameter named Guid is a plain string that shadows nothing here, since System.Guid
        /// is referenced only through the attribute above. Site and ReportType are also BSTRs, and
        /// the results arrive in PatientList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientSearches([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string Guid, [In, MarshalAs(UnmanagedType.BStr)] string Site, [In, MarshalAs(UnmanagedType.BStr)] string ReportType, [MarshalAs(UnmanagedType.Struct)] out object PatientList, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}
