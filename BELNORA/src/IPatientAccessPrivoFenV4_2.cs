/*
 * Declares the COM contract through which managed code calls an external patient-record server.
 * Strings go across as BSTRs and integers by value. Results come back as VARIANTs: a return value
 * plus out parameters, usually a payload followed by separate error and outcome values. Initialize
 * yields the loginID that Logon takes, and Logon (or InitializeWithID) yields the session
 * identifier that nearly every other call takes as its first argument. Logout then ends the
 * sequence. Because no member sets PreserveSig, a failing HRESULT from the server surfaces in
 * managed code as an exception rather than as a return value.
 */
namespace BELNORA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface identity requested from the COM object when casting to this type,
    /// so changing it makes that cast fail. No InterfaceType attribute is given, so the interface
    /// is treated as dual. That means declaration order fixes the vtable slots: inserting, removing
    /// or reordering members shifts every later slot and calls the wrong server method. The
    /// TypeLibType flags are passed to the runtime unchanged.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("249D15D2-4F7F-44A7-831A-FA84830DCD06")]
    public interface IPatientAccessPrivoFenV4_2
    {
        /// <summary>
        /// The sessionID arrives as a VARIANT typed object, while later calls take it as a BStr
        /// string, so the caller must convert it before reuse. The error and outcome out values are
        /// filled independently of the returned object and need to be inspected alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Logon([In, MarshalAs(UnmanagedType.BStr)] string loginID, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Both integers pass by value with no conversion. The Patients VARIANT holds whatever the
        /// server returns, so callers must check its runtime type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientSequence([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// timelastaccessed is a plain string rather than a DateTime, so its formatting is left
        /// entirely to the caller and nothing here enforces a particular layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Declared after DispId 8 yet carrying DispId 6: late-bound calls resolve by these fixed
        /// identifiers, while early-bound calls use declaration order, so neither may be edited to
        /// match the other. A VARIANT the server leaves empty appears in managed code as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Initialize([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// A null matchTerm is marshalled as a null BSTR rather than an empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMatchedPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The integer number is passed unchanged. The record comes back in the MedicalRecord
        /// VARIANT, and failures show up in error and outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicalRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This method takes only the session and has no other inputs. Its separate V2 counterpart
        /// with the same signature sits further down under its own DispId and slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOrganisation([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// accessPassword, patientID, xml and attachmentPath all travel as BSTRs. No payload comes
        /// back, only error and outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FileRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string accessPassword, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.BStr)] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This method takes only the session and fills UserDetails for whoever is logged on to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentUser([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The integer number is passed as is, and the demographics come back in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientDemographics([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Unlike the other results, number is a plain out int, so it needs no unboxing; error and
        /// outcome are still VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentPatientID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This method identifies the appointment only by appointmentID. SetAppointmentStatusEx,
        /// further down, instead takes a SlotId plus a string patientID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatus([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Here patientID is a string, whereas GetCodedRecord and GetEvents take it as an int. Each
        /// parameter type must stay as the type library declares it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachmentData([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispIds switch between decimal and hex notation; 0x11 is 17 and simply continues after
        /// 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBookedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispId 0xc9 is 201, far outside the sequence used elsewhere. The method takes no session
        /// and returns nothing, so any failure can reach the caller only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        void Logout();
        /// <summary>
        /// DateTimeStartFrom is a string, not a DateTime, so the caller supplies the format.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatientsMR([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// patientID is an int here, in contrast to the string form used by the attachment and
        /// appointment methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCodedRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Both patientID and Days are passed by value, and the result comes back in EventsXML as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEvents([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This method takes the same inputs as Initialize plus SupplierID. It also returns a
        /// session identifier, as its last out parameter, so positional arguments must follow this
        /// order: CDB, productName, version, loginID, error, outcome, sessionID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object InitializeWithID([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [In, MarshalAs(UnmanagedType.BStr)] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);
        /// <summary>
        /// The argument shape is the same as GetEvents: a session, an integer patientID and Days,
        /// with results in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicationIssues([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// within, before and appsite are all plain ints, and GetArrived below has an identical
        /// shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSentIn([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Only the DispId and the result name differ from GetSentIn, so swapping their
        /// declarations would swap their vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetArrived([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The session argument here is named CurrentSessionID but plays the same first-argument
        /// role as sessionID elsewhere. DDSGuid is a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBase64AttachmentData([In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// matches, error and outcome are declared ref with In and Out rather than out. The caller
        /// must therefore assign all three before the call, and their contents are marshalled to
        /// the server and back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);
        /// <summary>
        /// Four strings and an integer SlotId go in, and the resulting slot comes back through its
        /// own VARIANT ahead of error and outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BookAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string reason, [In, MarshalAs(UnmanagedType.BStr)] string bookedBy, [In, MarshalAs(UnmanagedType.BStr)] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Only two results come back, vError and outcome, with no payload. This differs from
        /// BookAppointment's three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CancelAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// startDate and endDate are strings whose format this declaration does not constrain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentConfiguration([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DispId 30 is written in decimal and equals 0x1e, sitting between 0x1d and 0x1f.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentSessions([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appsite, [In, MarshalAs(UnmanagedType.BStr)] string slotType, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// patientID and both dates are strings. A V2 variant with an identical signature appears
        /// later under DispId 0x2b.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientAppointments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// appointmentSessionID is an integer and is distinct from the BSTR sessionID passed first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSlotsForSession([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// DBID is passed as an int, and the details come back in vUserDetails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserByID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Unlike SetAppointmentStatus, this method targets an appointment by SlotId together with
        /// a string patientID, and it returns no payload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatusEx([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Both newType and text are strings, and only vError and outcome come back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSlotType([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string newType, [In, MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The integer patientID is sent with the session, and no payload is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SwapPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The parameter named Guid is a BStr string, not a System.Guid, so the caller formats it.
        /// Site and ReportType are strings too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientSearches([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string Guid, [In, MarshalAs(UnmanagedType.BStr)] string Site, [In, MarshalAs(UnmanagedType.BStr)] string ReportType, [MarshalAs(UnmanagedType.Struct)] out object PatientList, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Its signature matches GetOrganisation, but as a separate slot and DispId (0x26, which is
        /// 38) it is a distinct server entry point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOrganisationV2([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Its signature matches GetSlotsForSession, but it calls a separate entry point under
        /// DispId 0x27 (39).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSlotsForSessionV2([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// The updated slot details return in slotInfo, before error and outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSlotNotes([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string notes, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// This method has the same shape as SetSlotNotes but a different DispId, 0x29 (41).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddSlotComment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string comment, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Its arguments match GetBookedPatients, but it calls a distinct entry point under 0x2a
        /// (42).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBookedPatientsV2([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Its signature is identical to GetPatientAppointments, but it has its own slot and
        /// DispId, 0x2b (43).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientAppointmentsV2([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// Like GetAttachments, all three results are ref with In and Out, so they must be
        /// initialised before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachmentsV2([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);
        /// <summary>
        /// This method has the same parameters as GetBase64AttachmentData, including the
        /// CurrentSessionID name, but uses DispId 0x2d.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBase64AttachmentDataV2([In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        /// <summary>
        /// outcome precedes error here, the reverse of every other method, so positional callers
        /// must pass them in this order. provisional and pfsVisbile are plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object UpdateAttachment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string attachmentGuid, [In] int provisional, [In] int pfsVisbile, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object error);
    }
}
