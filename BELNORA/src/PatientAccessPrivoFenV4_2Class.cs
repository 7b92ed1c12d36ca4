/*
 * Exposes a registered COM class as a managed type whose members are all extern calls that the
 * runtime forwards to the native object. Strings are marshalled as BSTRs and object parameters as
 * VARIANTs. Logon and InitializeWithID hand back a sessionID VARIANT, and most other members take
 * sessionID as a string, so a caller converts that VARIANT to a string before passing it on. Most
 * members finish with error and outcome VARIANTs after any data outputs, and also return a VARIANT
 * as their result. The class declares no fields, so any session state lives in the COM object
 * behind the instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{
	/// <summary>
	/// ComImport with the class GUID means constructing this type creates the COM object registered
	/// under that CLSID. ClassInterface None means no extra class interface is generated, so
	/// members are reached through the two implemented interfaces. FCanCreate marks the type as
	/// creatable in its type library. The DispId values are the dispatch identifiers a late-bound
	/// caller uses. They start at 2, skip 3 and 4, do not follow declaration order, and Logout sits
	/// apart at 201, so none can be derived from a member's position.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2AF44E39-3149-4B73-810C-B4630478B11A")]
	public class PatientAccessPrivoFenV4_2Class : IPatientAccessPrivoFenV4_2, PatientAccessPrivoFenV4_2
	{
		/// <summary>
		/// Takes three BSTR inputs and returns the session identifier only through the sessionID
		/// VARIANT, not as a string. It must be converted before it is handed to the members that
		/// take sessionID as a string. The loginID input shares its name with the loginID VARIANT
		/// that Initialize fills.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Logon([In] [MarshalAs(UnmanagedType.BStr)] string loginID, [In] [MarshalAs(UnmanagedType.BStr)] string userName, [In] [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// lastPatient and number cross as plain 32-bit integers rather than VARIANTs. The Patients
		/// output is a VARIANT whose managed type depends on what the COM side stores in it. For
		/// example, a BSTR arrives as a string, a SAFEARRAY as an array, and an empty VARIANT as
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientSequence([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The timestamp is passed as a BSTR, so its text format is whatever the COM side parses;
		/// no DateTime conversion happens here. GetChangedPatientsMR has the same shape, with a
		/// differently named start value and a PatientsXML output.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetChangedPatients([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes no session, unlike most members, and fills six VARIANTs: CDB, productName,
		/// version, loginID, error and outcome. InitializeWithID repeats these inputs, adds
		/// SupplierID, and also yields a sessionID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Initialize([In] int applicationType, [In] [MarshalAs(UnmanagedType.BStr)] string address, [In] [MarshalAs(UnmanagedType.BStr)] string uci, [In] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In] [MarshalAs(UnmanagedType.BStr)] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// matchTerm is sent as a BSTR. The matches output is a VARIANT, so a caller checks its
		/// runtime type before use, and an empty result arrives as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetMatchedPatient([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The patient is identified here by an int named number. GetPatientDemographics uses the
		/// same name and type, and GetCurrentPatientID returns the same name and type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetMedicalRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Has the same parameter list as GetOrganisationV2 at DispId 38; as declared here, the two
		/// differ only in name and dispatch identifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetOrganisation([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Sends five BSTRs, including an xml payload and an attachmentPath. It returns no data
		/// output besides error, outcome and the result VARIANT. patientID is a string here,
		/// although GetCodedRecord, GetEvents, SwapPatient and the attachment fetchers take it as
		/// an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object FileRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string accessPassword, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string xml, [In] [MarshalAs(UnmanagedType.BStr)] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes only the session and yields UserDetails. GetUserByID produces a similarly named
		/// vUserDetails output for a given int DBID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetCurrentUser([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientDemographics([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Unlike the other data outputs, number is a plain out int rather than a VARIANT. Its
		/// value therefore needs no unwrapping or type check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetCurrentPatientID([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Identifies the target by appointmentID and sets an int status. SetAppointmentStatusEx
		/// instead keys on SlotId plus a string patientID. Neither returns data beyond error,
		/// outcome and the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetAppointmentStatus([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes patientID as a string, whereas GetAttachments and GetBase64AttachmentData take it
		/// as an int, so the caller must supply the form each member declares.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAttachmentData([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// within and before are plain ints. GetBookedPatientsV2 has the identical signature at
		/// DispId 42, and GetSentIn and GetArrived take the same pair plus an appsite int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBookedPatients([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The only member with no parameters and no result, so nothing comes back from it, not
		/// even error or outcome. It also carries no sessionID argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void Logout();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetChangedPatientsMR([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// patientID is an int here. CodedRecordXML is declared as a VARIANT, not a string, so a
		/// caller confirms it holds a string before parsing it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetCodedRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Days and patientID are ints. GetMedicationIssues takes the same three inputs in the same
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetEvents([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Unlike every other member, the sessionID output comes last, after error and outcome. A
		/// caller passing out arguments by position must not assume the usual error-then-outcome
		/// tail here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object InitializeWithID([In] int applicationType, [In] [MarshalAs(UnmanagedType.BStr)] string address, [In] [MarshalAs(UnmanagedType.BStr)] string uci, [In] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In] [MarshalAs(UnmanagedType.BStr)] string databaseName, [In] [MarshalAs(UnmanagedType.BStr)] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetMedicationIssues([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes the same inputs as GetArrived: within and before as ints plus an appsite int,
		/// which GetAppointmentSessions also takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetSentIn([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetArrived([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The first BSTR, named CurrentSessionID here, sits where other members take sessionID.
		/// DDSGuid is a BSTR and patientID an int. GetBase64AttachmentDataV2 has the identical
		/// signature at DispId 45.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBase64AttachmentData([In] [MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In] [MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// matches, error and outcome are ref rather than out, so C# requires each to be assigned
		/// before the call, and the COM side receives their current values. A null passed in
		/// arrives as an empty VARIANT. After the call, each holds whatever the COM side wrote.
		/// GetAttachmentsV2 uses the same ref pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAttachments([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object matches, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object error, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object outcome);
		
		/// <summary>
		/// SlotId is an int and the other four inputs are BSTRs; the booked slot comes back as a
		/// VARIANT. CancelAppointment and SetAppointmentStatusEx take the same SlotId and string
		/// patientID pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object BookAppointment([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string reason, [In] [MarshalAs(UnmanagedType.BStr)] string bookedBy, [In] [MarshalAs(UnmanagedType.BStr)] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object CancelAppointment([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// startDate and endDate are BSTRs, so any date formatting is up to the caller.
		/// GetAppointmentSessions and GetPatientAppointments take the same pair in the same
		/// trailing position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAppointmentConfiguration([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string startDate, [In] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Combines an appsite int with a slotType string and the string date range. The result
		/// comes back as the vAppointmentSessions VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAppointmentSessions([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appsite, [In] [MarshalAs(UnmanagedType.BStr)] string slotType, [In] [MarshalAs(UnmanagedType.BStr)] string startDate, [In] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientAppointments([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string startDate, [In] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes an int appointmentSessionID. GetSlotsForSessionV2 at DispId 39 has the identical
		/// signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetSlotsForSession([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// DBID is an int. The output and error VARIANTs use the v prefix here, but that changes
		/// nothing about how they are marshalled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetUserByID([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetAppointmentStatusEx([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// newType and text are both BSTRs. The slot is keyed by int SlotId, as in SetSlotNotes and
		/// AddSlotComment, which also return a slotInfo VARIANT that this member does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetSlotType([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string newType, [In] [MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes patientID as an int and returns only error, outcome and the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SwapPatient([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Guid, Site and ReportType are all passed as BSTRs. No System.Guid conversion happens
		/// here, so a caller formats the identifier as text.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientSearches([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string Guid, [In] [MarshalAs(UnmanagedType.BStr)] string Site, [In] [MarshalAs(UnmanagedType.BStr)] string ReportType, [MarshalAs(UnmanagedType.Struct)] out object PatientList, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetOrganisationV2([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetSlotsForSessionV2([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object SetSlotNotes([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string notes, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object AddSlotComment([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int SlotId, [In] [MarshalAs(UnmanagedType.BStr)] string comment, [MarshalAs(UnmanagedType.Struct)] out object slotInfo, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Same inputs and outputs as GetBookedPatients at DispId 17; a caller picks between them
		/// by name alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBookedPatientsV2([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Identical in signature to GetPatientAppointments at DispId 31, with patientID as a
		/// string and both dates as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetPatientAppointmentsV2([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string startDate, [In] [MarshalAs(UnmanagedType.BStr)] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetAttachmentsV2([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object matches, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object error, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object outcome);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetBase64AttachmentDataV2([In] [MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In] [MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The only member that lists outcome before error, so a caller writing out arguments in
		/// the usual error, outcome order would receive them swapped. provisional and pfsVisbile
		/// are plain ints, while patientID and attachmentGuid are BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object UpdateAttachment([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string attachmentGuid, [In] int provisional, [In] int pfsVisbile, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object error);
	}
}
