/*
 * Declares the managed view of a dual COM interface so that .NET code can call a component through
 * the runtime's COM interop layer. Strings cross as BSTRs, integers as 32-bit values, and each
 * object return or out value as a VARIANT that the runtime turns into a managed object. Most
 * members share one shape: a session string comes first, inputs follow, and the call hands back a
 * result VARIANT together with one data value and error and outcome out values. Logon and
 * InitializeWithID return sessionID as a VARIANT, while the members that take sessionID declare it
 * as a string, so the value has to be converted before it is passed on. Nothing is implemented
 * here; the runtime builds the proxy from these declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{
    /// <summary>
    /// The runtime binds this interface to the COM object by the IID in the Guid attribute, so that
    /// value must match the IID the component exposes. Because the interface is dual, early-bound
    /// calls use vtable slots taken from declaration order, not from the DispId numbers, which run
    /// out of sequence (2, 5, 8, 6, 7…). Moving, adding or removing a member shifts every later
    /// slot and calls the wrong function. The DispIds matter only to late-bound IDispatch callers.
    /// </summary>
    [ComImport]
    [Guid("5DA607CA-8533-44AB-81F6-860F421E6378")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IPatientAccessPrivoFenV3_2
    {
        /// <summary>
        /// Each MarshalAs(Struct) object is a VARIANT, so the runtime converts whatever the
        /// component writes: an empty VARIANT arrives as null and a BSTR arrives as a string. A
        /// failing HRESULT is thrown as an exception and is not reported through error or outcome.
        /// sessionID comes back as an object and has to be converted to a string before later calls
        /// take it.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Logon([In, MarshalAs(UnmanagedType.BStr)] string loginID, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [Out, MarshalAs(UnmanagedType.Struct)] out object sessionID, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// lastPatient and number are plain 32-bit ints passed by value. Because they share a type,
        /// swapping them still compiles, and the component then receives the values in the wrong
        /// roles.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientSequence([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int lastPatient, [In] int number, [Out, MarshalAs(UnmanagedType.Struct)] out object Patients, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// timelastaccessed is sent as text, not as a DateTime, so the marshaller does no date
        /// conversion, and the string reaches the component exactly as the caller formatted it.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [Out, MarshalAs(UnmanagedType.Struct)] out object Patients, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Unlike most members, this takes no session string and fills six VARIANT outputs. Its
        /// loginID output is an object, whereas Logon declares an input of the same name as a
        /// string, so the value has to be converted before it can be passed there.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Initialize([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [Out, MarshalAs(UnmanagedType.Struct)] out object CDB, [Out, MarshalAs(UnmanagedType.Struct)] out object productName, [Out, MarshalAs(UnmanagedType.Struct)] out object version, [Out, MarshalAs(UnmanagedType.Struct)] out object loginID, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// matchTerm crosses as a BSTR; a null C# string is marshalled as a null BSTR pointer, not
        /// as an empty string.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMatchedPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string matchTerm, [Out, MarshalAs(UnmanagedType.Struct)] out object matches, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The data comes back in the MedicalRecord VARIANT typed as object, so the caller casts it
        /// to whatever managed type the runtime produced from it.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicalRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [Out, MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Needs only the session string; organisation, error and outcome all travel outward as
        /// VARIANTs.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetOrganisation([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [Out, MarshalAs(UnmanagedType.Struct)] out object organisation, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// All five inputs cross as BSTRs, including the xml text and the attachment path, and no
        /// data out value is declared. The caller gets back only the result VARIANT, error and
        /// outcome.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FileRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string accessPassword, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.BStr)] string attachmentPath, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes only the session string. GetUserByID returns user details for an explicit int DBID
        /// instead.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentUser([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [Out, MarshalAs(UnmanagedType.Struct)] out object UserDetails, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Has the same shape as GetMedicalRecord: a session string, an int number, and one data
        /// VARIANT out.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientDemographics([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [Out, MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// number is an out int with no MarshalAs, so it crosses as a pointer to a 32-bit integer
        /// and arrives as a plain int, not a VARIANT. C# definite assignment guarantees that it
        /// holds a value after any call that does not throw.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCurrentPatientID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Identifies the target by an int appointmentID. SetAppointmentStatusEx instead takes an
        /// int SlotId plus a string patientID, so switching between the two needs different
        /// arguments, not just a new method name.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatus([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentID, [In] int status, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// patientID is a string here, while GetAttachments and GetBase64AttachmentData declare it
        /// as an int, so each member must be given the type it declares.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachmentData([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [Out, MarshalAs(UnmanagedType.Struct)] out object matches, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// within and before are both ints passed by position, so exchanging them compiles and
        /// silently changes the request.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBookedPatients([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [Out, MarshalAs(UnmanagedType.Struct)] out object booked, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes no arguments and returns void, so there is no VARIANT result to marshal. Its
        /// DispId of 201 has no effect on early binding: its vtable slot follows GetBookedPatients
        /// and precedes GetChangedPatientsMR in declaration order.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Logout();

        /// <summary>
        /// As with GetChangedPatients, the start point is passed as text, with no date conversion,
        /// and the result arrives in the PatientsXML VARIANT.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChangedPatientsMR([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [Out, MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Unlike GetAttachmentData and BookAppointment, this takes patientID as an int.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCodedRecord([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [Out, MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// patientID and Days are both ints passed by position, so their order must be kept at the
        /// call site.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEvents([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [Out, MarshalAs(UnmanagedType.Struct)] out object EventsXML, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes the same inputs and outputs as Initialize plus a SupplierID string, and appends a
        /// sessionID VARIANT after error and outcome. Parameters bind by position, so that trailing
        /// out value must stay last.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object InitializeWithID([In] int applicationType, [In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string uci, [In, MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In, MarshalAs(UnmanagedType.BStr)] string databaseName, [In, MarshalAs(UnmanagedType.BStr)] string SupplierID, [Out, MarshalAs(UnmanagedType.Struct)] out object CDB, [Out, MarshalAs(UnmanagedType.Struct)] out object productName, [Out, MarshalAs(UnmanagedType.Struct)] out object version, [Out, MarshalAs(UnmanagedType.Struct)] out object loginID, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome, [Out, MarshalAs(UnmanagedType.Struct)] out object sessionID);

        /// <summary>
        /// Has the same parameter shape as GetEvents: a session string, then patientID and Days as
        /// ints, then one data VARIANT.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMedicationIssues([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [Out, MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// within, before and appsite are three consecutive ints. Any reordering at the call site
        /// compiles and sends the values to the wrong parameters.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSentIn([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [Out, MarshalAs(UnmanagedType.Struct)] out object sentin, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Shares GetSentIn's parameter layout and differs only in its DispId, its vtable slot and
        /// the name of its data out value.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetArrived([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [Out, MarshalAs(UnmanagedType.Struct)] out object arrived, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The first parameter is named CurrentSessionID rather than sessionID but sits in the same
        /// position. DDSGuid crosses as a plain BSTR.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetBase64AttachmentData([In, MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In, MarshalAs(UnmanagedType.BStr)] string DDSGuid, [Out, MarshalAs(UnmanagedType.Struct)] out object XMLResult, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Unlike its neighbours, matches, error and outcome are ref parameters marked In and Out.
        /// The caller must assign all three before the call, their current values are marshalled to
        /// the component as VARIANTs, and whatever the component writes back replaces them.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAttachments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object matches, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object error, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object outcome);

        /// <summary>
        /// Mixes an int SlotId with a string patientID. The booked slot returns in its own VARIANT,
        /// separate from the method's result VARIANT.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BookAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string reason, [In, MarshalAs(UnmanagedType.BStr)] string bookedBy, [In, MarshalAs(UnmanagedType.BStr)] string bookingNote, [Out, MarshalAs(UnmanagedType.Struct)] out object slot, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The error out value is named vError here. That name matters only to C# named arguments,
        /// where writing error: would not compile; marshalling is positional.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CancelAppointment([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// startDate and endDate are strings, so the date format is whatever text the caller
        /// builds. No conversion happens on the managed side.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentConfiguration([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [Out, MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// appsite is an int while slotType is a string; both go by position ahead of the two date
        /// strings.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAppointmentSessions([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appsite, [In, MarshalAs(UnmanagedType.BStr)] string slotType, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [Out, MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// patientID and both dates are strings, so all three inputs after the session cross as
        /// BSTRs.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientAppointments([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In, MarshalAs(UnmanagedType.BStr)] string startDate, [In, MarshalAs(UnmanagedType.BStr)] string endDate, [Out, MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes a single int appointmentSessionID and returns the slots in vSlotsForSession.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSlotsForSession([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [Out, MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Returns details for a user identified by an int DBID, unlike GetCurrentUser, which takes
        /// no identifier.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserByID([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int DBID, [Out, MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Takes status as an int and names its error out value vError. Like the other members, it
        /// reports a failing HRESULT as an exception.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAppointmentStatusEx([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string patientID, [In] int status, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// newType and text are both strings placed side by side, so exchanging them compiles
        /// unnoticed.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSlotType([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In, MarshalAs(UnmanagedType.BStr)] string newType, [In, MarshalAs(UnmanagedType.BStr)] string text, [Out, MarshalAs(UnmanagedType.Struct)] out object vError, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Sends only an int patientID and returns no data value, just the result VARIANT, error
        /// and outcome.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SwapPatient([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// The parameter named Guid is a string, not System.Guid, so the value crosses as a BSTR
        /// and no GUID parsing or formatting happens on the managed side.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatientSearches([In, MarshalAs(UnmanagedType.BStr)] string sessionID, [In, MarshalAs(UnmanagedType.BStr)] string Guid, [In, MarshalAs(UnmanagedType.BStr)] string Site, [In, MarshalAs(UnmanagedType.BStr)] string ReportType, [Out, MarshalAs(UnmanagedType.Struct)] out object PatientList, [Out, MarshalAs(UnmanagedType.Struct)] out object error, [Out, MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}
