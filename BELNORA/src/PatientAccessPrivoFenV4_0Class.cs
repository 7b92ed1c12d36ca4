/*
 * Exposes a COM coclass to managed code. Constructing it makes the runtime create the COM object
 * registered under the class GUID, and the runtime forwards each extern method to that object
 * instead of running managed code. Every argument crosses as a BSTR, a 32-bit integer or a
 * VARIANT. Every method except Logout answers with a VARIANT return value plus error and outcome
 * VARIANTs, passed through out or ref parameters. Logon and InitializeWithID hand back a session
 * identifier as a VARIANT, while the other calls take a session identifier as a string, so callers
 * convert it between the two. The class declares no fields of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{
	/// <summary>
	/// ComImport with no class interface means the class has no managed body, and its members are
	/// reached through the interfaces it lists. The new operator creates the COM object by this
	/// CLSID, so the Guid must match the registered coclass or creation fails. FCanCreate marks the
	/// coclass as creatable.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("F8E3ADA0-69A6-4327-854C-2386A34CE02B")]
	public class PatientAccessPrivoFenV4_0Class : IPatientAccessPrivoFenV4_0, PatientAccessPrivoFenV4_0
	{
		/// <summary>
		/// Takes a login ID, user name and password as BSTRs. sessionID comes back as an object and
		/// must be turned into a string before it is passed to the methods that take a BSTR
		/// sessionID. This DispId, like every DispId below, must equal the dispatch ID in the type
		/// library. The values are not consecutive, so they cannot be renumbered by position.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object Logon([MarshalAs(UnmanagedType.BStr), In] string loginID, [MarshalAs(UnmanagedType.BStr), In] string userName, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes lastPatient and number as plain integers beside the session. Because Patients,
		/// error and outcome are out parameters, the caller's earlier values are never marshaled to
		/// the COM object; they are only written on return.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetPatientSequence([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// timelastaccessed travels as a BSTR, not as a DateTime, so the COM object decides which
		/// text format it accepts; the wrapper neither converts nor validates it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetChangedPatients([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes the application type and four connection strings and writes six VARIANTs. loginID
		/// comes back as an object while Logon takes loginID as a string, so a caller feeding one
		/// into the other must convert it. Unlike InitializeWithID, this call returns no session
		/// identifier.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object Initialize([In] int applicationType, [MarshalAs(UnmanagedType.BStr), In] string address, [MarshalAs(UnmanagedType.BStr), In] string uci, [MarshalAs(UnmanagedType.BStr), In] string volumeGroup, [MarshalAs(UnmanagedType.BStr), In] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// matchTerm is passed unchanged. A null string reaches the COM object as a null BSTR
		/// rather than an empty one, and the results arrive in matches.
		/// </summary>
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetMatchedPatient([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Selects the record by the integer number, the same type that GetCurrentPatientID writes
		/// to its number out parameter.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetMedicalRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Has the same signature as GetOrganisationV2 (DispId 38): both take only the session and
		/// write organisation, error and outcome, so only the DispId decides which member runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(10)]
		public virtual extern object GetOrganisation([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Sends five BSTRs and receives only error and outcome besides the return value. patientID
		/// is a string here, unlike GetCodedRecord, so a numeric ID must be formatted by the
		/// caller.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		public virtual extern object FileRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string accessPassword, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr), In] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// UserDetails is an untyped VARIANT whose contents the COM object decides, so callers
		/// inspect or cast it at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetCurrentUser([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Selects the patient by integer number, as GetMedicalRecord does, and writes the result
		/// into DemographicRecord.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientDemographics([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// This is the only method whose data out parameter is a plain int rather than a VARIANT,
		/// so callers receive the number directly without a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(14)]
		public virtual extern object GetCurrentPatientID([MarshalAs(UnmanagedType.BStr), In] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Names the appointment and its new status as integers and returns no data beyond error
		/// and outcome. SetAppointmentStatusEx instead names the booking by slot and patient.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object SetAppointmentStatus([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// patientID is a string here, whereas GetAttachments and GetBase64AttachmentData take it
		/// as an int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(16)]
		public virtual extern object GetAttachmentData([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// within and before pass through as raw integers without range checks. GetSentIn and
		/// GetArrived take the same pair plus appsite.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetBookedPatients([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes no session identifier and returns nothing, so it cannot report through error or
		/// outcome. As with every method here, a failing HRESULT from the COM call is thrown as an
		/// exception. DispId 201 lies outside the 2 to 41 range used by the other members.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Logout();

		/// <summary>
		/// DateTimeStartFrom is a BSTR that the wrapper neither parses nor checks. The result
		/// arrives in PatientsXML as a VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetChangedPatientsMR([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// patientID is an int here. The result arrives in CodedRecordXML as a VARIANT, so a caller
		/// that wants text must cast it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(19)]
		public virtual extern object GetCodedRecord([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Days is passed as a 32-bit integer without checks, so zero or negative values reach the
		/// COM object exactly as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(20)]
		public virtual extern object GetEvents([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes Initialize's five inputs plus SupplierID and writes seven outputs, thirteen
		/// parameters in all. sessionID comes last, after error and outcome, and because arguments
		/// are matched by position that order must be kept.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object InitializeWithID([In] int applicationType, [MarshalAs(UnmanagedType.BStr), In] string address, [MarshalAs(UnmanagedType.BStr), In] string uci, [MarshalAs(UnmanagedType.BStr), In] string volumeGroup, [MarshalAs(UnmanagedType.BStr), In] string databaseName, [MarshalAs(UnmanagedType.BStr), In] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);

		/// <summary>
		/// Has the same argument shape as GetEvents (session, int patientID, Days); results go into
		/// MedicationIssues.
		/// </summary>
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetMedicationIssues([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// appsite is a third integer after within and before. GetArrived has an identical
		/// parameter list, so swapping the two calls still compiles and only the DispId tells them
		/// apart.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(23)]
		public virtual extern object GetSentIn([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetArrived([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// The session parameter is named CurrentSessionID but is marshaled like every other
		/// sessionID. DDSGuid is a BSTR, so it is not checked as a GUID on the managed side.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBase64AttachmentData([MarshalAs(UnmanagedType.BStr), In] string CurrentSessionID, [In] int patientID, [MarshalAs(UnmanagedType.BStr), In] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Unlike every other method, matches, error and outcome are ref parameters marked In and
		/// Out. C# requires the caller to assign them before the call, their current values are
		/// marshaled to the COM object, and they are replaced on return. A null reference is sent
		/// as an empty VARIANT.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAttachments([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct), In, Out] ref object matches, [MarshalAs(UnmanagedType.Struct), In, Out] ref object error, [MarshalAs(UnmanagedType.Struct), In, Out] ref object outcome);

		/// <summary>
		/// SlotId is an int while patientID and the four text fields are BSTRs. The booked slot
		/// comes back in slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(27)]
		public virtual extern object BookAppointment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string reason, [MarshalAs(UnmanagedType.BStr), In] string bookedBy, [MarshalAs(UnmanagedType.BStr), In] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// The dates are BSTRs in whatever format the COM object accepts. The error parameter is
		/// named vError here and in several later methods, which changes nothing in marshaling.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAppointmentConfiguration([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes one integer, appsite, and three BSTRs. An empty or null slotType is passed through
		/// unchanged.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAppointmentSessions([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appsite, [MarshalAs(UnmanagedType.BStr), In] string slotType, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetPatientAppointments([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.BStr), In] string startDate, [MarshalAs(UnmanagedType.BStr), In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// appointmentSessionID is an integer that is separate from the BSTR sessionID. The
		/// signature matches GetSlotsForSessionV2 (DispId 39) exactly, so only the DispId decides
		/// which member runs.
		/// </summary>
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object GetSlotsForSession([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// The user is chosen by the integer DBID, whereas GetCurrentUser needs only the session.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetUserByID([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Names the booking by SlotId and a string patientID, where SetAppointmentStatus uses a
		/// single appointmentID.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetAppointmentStatusEx([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern object SetSlotType([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string newType, [MarshalAs(UnmanagedType.BStr), In] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes an int patientID and writes nothing but error and outcome.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(36)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SwapPatient([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Guid, Site and ReportType are all plain BSTRs passed through unchanged. The string named
		/// Guid is not parsed as a System.Guid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(37)]
		public virtual extern object GetPatientSearches([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.BStr), In] string Guid, [MarshalAs(UnmanagedType.BStr), In] string Site, [MarshalAs(UnmanagedType.BStr), In] string ReportType, [MarshalAs(UnmanagedType.Struct)] out object PatientList, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetOrganisationV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(39)]
		public virtual extern object GetSlotsForSessionV2([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Has the same signature as AddSlotComment; both write slotInfo, and only the DispId
		/// separates them.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(40)]
		public virtual extern object SetSlotNotes([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string notes, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(41)]
		public virtual extern object AddSlotComment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string comment, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// DispId 28 falls between BookAppointment's 27 and GetAppointmentConfiguration's 29 even
		/// though this method is declared last. Dispatch IDs are not tied to declaration order, so
		/// moving methods within the class changes nothing.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object CancelAppointment([MarshalAs(UnmanagedType.BStr), In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr), In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
	}
}
