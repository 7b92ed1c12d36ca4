/*
 * Declares a COM interface through which managed code calls an external patient-record server.
 * Sessions start with Initialize, InitializeWithID or Logon, and most later calls take the session
 * identifier as a leading BSTR argument. Data comes back through named VARIANT out parameters, and
 * nearly every method also returns a VARIANT and reports separate error and outcome VARIANTs,
 * which callers must check on their own. Initialize hands back a loginID VARIANT while Logon takes
 * a loginID string, so the caller converts values between the calls. The runtime supplies every
 * method body through COM, so these declarations only fix argument marshaling and which vtable
 * slot or dispatch ID each call binds to.
 */
namespace BELNORA {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to the COM type by its IID. No InterfaceType
    /// attribute is given, so the runtime treats it as dual: early-bound calls use vtable slots in
    /// declaration order, and late-bound callers use the DispIds. Methods must stay in exactly this
    /// order even though their DispIds are not ascending, since DispId 8 comes before 6. Inserting,
    /// removing or moving a method would send calls to the wrong server method.
    /// </summary>
    [ComImport()]
    [GuidAttribute("70379194-650D-478F-B872-3D3F20FC42DB")]
    [TypeLibTypeAttribute(((short)(4160)))]
    public interface IPatientAccess_20100519 {
        /// <summary>
        /// Returns the session identifier as a VARIANT out parameter rather than a string, so
        /// callers must convert it before passing it as sessionID to later calls. With no
        /// PreserveSig applied, a failing HRESULT is raised as a COMException, and the declared
        /// return value is the VARIANT retval.
        /// </summary>
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Logon([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string loginID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string userName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Both ints are marshaled by value as 32-bit integers. The list comes back in the Patients
        /// VARIANT, whose contents are set by the server, so callers must inspect it before
        /// casting.
        /// </summary>
        [DispIdAttribute(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientSequence([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int lastPatient, [InAttribute()] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The timestamp travels as a BSTR rather than a DateTime, so the managed side does no
        /// conversion or validation and its text format is whatever the server accepts.
        /// </summary>
        [DispIdAttribute(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatients([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes no session identifier and returns CDB, productName, version and loginID VARIANTs
        /// plus the error and outcome pair. C# requires a variable for each of the six out
        /// arguments, even when a caller needs only one.
        /// </summary>
        [DispIdAttribute(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Initialize([InAttribute()] int applicationType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string address, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string uci, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The match term is passed as a BSTR with no managed-side processing, and results arrive
        /// in the matches VARIANT.
        /// </summary>
        [DispIdAttribute(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMatchedPatient([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Identifies the patient by an int. FileRecord, GetAttachmentData, BookAppointment and
        /// GetPatientAppointments take patientID as a string instead, so IDs moved between these
        /// calls need converting.
        /// </summary>
        [DispIdAttribute(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicalRecord([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Needs only the session identifier, and its data comes back entirely through the
        /// organisation VARIANT.
        /// </summary>
        [DispIdAttribute(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOrganisation([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Sends data to the server rather than reading it: the XML body and the attachment path
        /// are plain BSTRs, and the managed side neither opens nor checks the path. No data out
        /// parameter exists, so success can only be judged from the return value, error and
        /// outcome.
        /// </summary>
        [DispIdAttribute(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FileRecord([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string accessPassword, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string xml, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes only the session identifier and returns UserDetails; GetUserByID is the lookup
        /// that takes an int DBID instead.
        /// </summary>
        [DispIdAttribute(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentUser([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Same shape as GetMedicalRecord: session string, int patient number, one data VARIANT,
        /// then error and outcome.
        /// </summary>
        [DispIdAttribute(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientDemographics([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The only data out parameter declared as a plain int rather than a VARIANT, so it
        /// marshals as a 32-bit integer pointer and needs no unboxing or type check.
        /// </summary>
        [DispIdAttribute(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentPatientID([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Identifies the appointment by an int appointmentID and the new state by an int status.
        /// SetAppointmentStatusEx takes a SlotId and patientID instead, and neither method returns
        /// a data VARIANT.
        /// </summary>
        [DispIdAttribute(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatus([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int appointmentID, [InAttribute()] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes patientID as a string, unlike GetAttachments and GetBase64AttachmentData, which
        /// take an int.
        /// </summary>
        [DispIdAttribute(16)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachmentData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// within and before are ints passed by value with no managed range check. GetSentIn and
        /// GetArrived take the same pair plus an appsite int.
        /// </summary>
        [DispIdAttribute(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBookedPatients([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int within, [InAttribute()] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes no session identifier and has no error or outcome parameters, so a problem can
        /// only surface as a failing HRESULT, which the runtime raises as a COMException. Its
        /// DispId of 201 stands apart from the rest, but its vtable slot is still fixed by its
        /// position here.
        /// </summary>
        [DispIdAttribute(201)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Logout();

        /// <summary>
        /// Same shape as GetChangedPatients, but the start point is a BSTR named DateTimeStartFrom
        /// and the result arrives in PatientsXML. Formatting the timestamp text is left to the
        /// caller.
        /// </summary>
        [DispIdAttribute(18)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatientsMR([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes patientID as an int and returns the record in the CodedRecordXML VARIANT.
        /// </summary>
        [DispIdAttribute(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCodedRecord([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Days is an int passed alongside the int patientID. Nothing on the managed side
        /// range-checks it, so zero or negative values reach the server unchanged.
        /// </summary>
        [DispIdAttribute(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEvents([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int patientID, [InAttribute()] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Like Initialize plus a SupplierID input, but it also returns sessionID as the last out
        /// parameter, after error and outcome. Its position here must match the server's parameter
        /// order, so callers must not assume the session VARIANT comes first.
        /// </summary>
        [DispIdAttribute(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object InitializeWithID([InAttribute()] int applicationType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string address, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string uci, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string databaseName, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);

        /// <summary>
        /// Uses the same argument order as GetEvents: session, int patientID, int Days, then the
        /// result VARIANT.
        /// </summary>
        [DispIdAttribute(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicationIssues([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int patientID, [InAttribute()] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Has exactly the same parameter types as GetArrived, so calling one in place of the other
        /// still compiles; only the DispId and vtable slot tell them apart.
        /// </summary>
        [DispIdAttribute(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSentIn([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int within, [InAttribute()] int before, [InAttribute()] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// within, before and appsite are all int values, with no check applied before they reach
        /// the server.
        /// </summary>
        [DispIdAttribute(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetArrived([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int within, [InAttribute()] int before, [InAttribute()] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The session argument is named CurrentSessionID but marshals exactly like sessionID
        /// elsewhere. DDSGuid is a BSTR, so the managed side does not parse or validate it as a
        /// Guid.
        /// </summary>
        [DispIdAttribute(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBase64AttachmentData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [InAttribute()] int patientID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Unlike every other method, matches, error and outcome are ref parameters marked In and
        /// Out. C# therefore requires callers to assign them before the call, and their current
        /// values are marshaled to the server as well as read back.
        /// </summary>
        [DispIdAttribute(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachments([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int patientID, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object matches, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object error, [InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.Struct)] ref object outcome);

        /// <summary>
        /// The slot is an int SlotId but patientID is a string. reason, bookedBy and bookingNote
        /// are BSTRs, and the result comes back in the slot VARIANT.
        /// </summary>
        [DispIdAttribute(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BookAppointment([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int SlotId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string reason, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bookedBy, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Names its error output vError, but it has the same position and VARIANT marshaling as
        /// error elsewhere, and no data VARIANT is returned.
        /// </summary>
        [DispIdAttribute(28)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CancelAppointment([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int SlotId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// startDate and endDate are BSTRs, so their text format is set by what the server accepts,
        /// not by .NET date handling.
        /// </summary>
        [DispIdAttribute(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentConfiguration([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string startDate, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes an int appsite and a string slotType before the date range, and returns results in
        /// vAppointmentSessions.
        /// </summary>
        [DispIdAttribute(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentSessions([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int appsite, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string slotType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string startDate, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        [DispIdAttribute(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientAppointments([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string startDate, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The string sessionID identifies the login session, while appointmentSessionID is an int,
        /// so the compiler keeps the two from being swapped.
        /// </summary>
        [DispIdAttribute(32)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSlotsForSession([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Looks a user up by an int DBID and returns details in vUserDetails.
        /// </summary>
        [DispIdAttribute(33)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserByID([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Identifies the appointment by int SlotId plus string patientID and sets an int status
        /// code, returning only vError and outcome besides the return VARIANT.
        /// </summary>
        [DispIdAttribute(34)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatusEx([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int SlotId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string patientID, [InAttribute()] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// newType and text are BSTRs applied to the int SlotId, and no data VARIANT comes back.
        /// </summary>
        [DispIdAttribute(35)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSlotType([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int SlotId, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string newType, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes an int patientID and returns only the error and outcome pair besides the return
        /// VARIANT.
        /// </summary>
        [DispIdAttribute(36)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SwapPatient([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sessionID, [InAttribute()] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}
