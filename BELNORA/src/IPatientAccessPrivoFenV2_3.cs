/*
 * Declares the managed shape of a COM interface so .NET code can call an external component
 * dealing with patients, records, appointments, attachments and user sessions. Each call goes
 * through the runtime's COM wrapper. Strings cross as BSTRs, and most results come back as
 * VARIANTs typed as object. Logon and InitializeWithID each hand back a sessionID value, and every
 * other method except Initialize and Logout takes a session string as its first argument, so
 * callers convert that VARIANT to a string and pass it on. Every method except Logout also reports
 * through separate error and outcome values.
 */
namespace BELNORA {
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	
	/// <summary>
	/// The GUID is the interface identifier the runtime asks the COM object for when it is cast to
	/// this type. ComImport marks the interface as defined by the external component, so this
	/// declaration must match its layout exactly. With no InterfaceTypeAttribute the default is a
	/// dual interface. Early-bound calls therefore use vtable slots in declaration order, while the
	/// DispIds serve late-bound IDispatch calls. Reordering, inserting or removing members shifts
	/// the slots and breaks calls even when every DispId stays the same. The TypeLibType flags
	/// value is kept exactly as given.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E49A1EC1-D704-467B-8DAD-99AA6BE2CE17")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
	public interface IPatientAccessPrivoFenV2_3 {
		
		/// <summary>
		/// Takes three BSTR inputs and returns sessionID, error and outcome as VARIANTs, which the
		/// caller must unwrap from object. An empty VARIANT arrives as null, so check before
		/// converting. Because ComImport methods do not preserve signatures by default, a failing
		/// HRESULT is thrown as an exception here and in every other member. That failure path is
		/// separate from whatever error and outcome report. The sessionID arrives as object but
		/// later calls want a string, so convert it once and reuse it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object Logon(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string loginID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string userName, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string password, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object sessionID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// lastPatient and number are plain 32-bit ints passed by value with no marshalling
		/// attribute. Any int, including zero or a negative value, reaches the component unchecked,
		/// and the component alone decides what they select. The selected patients come back as one
		/// VARIANT in Patients. Its content type must be tested at runtime before use.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetPatientSequence(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int lastPatient, 
						[System.Runtime.InteropServices.In()] int number, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Patients, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// timelastaccessed is a string, not a DateTime, so nothing on the managed side formats or
		/// validates it. The caller must produce whatever text form the component parses. Its
		/// DispId is 8 although it sits before the members numbered 6 and 7, which shows that
		/// declaration order, not DispId order, fixes the vtable slot.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetChangedPatients(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string timelastaccessed, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Patients, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes no session argument. It accepts an int applicationType and four BSTRs and fills
		/// six out VARIANTs. One of those, loginID, shares its name with Logon's first input; since
		/// that input is a BSTR, a value taken from here must be converted to string before it is
		/// passed there. InitializeWithID has the same leading inputs plus a supplier string and an
		/// extra session output.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object Initialize(
						[System.Runtime.InteropServices.In()] int applicationType, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string address, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uci, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string volumeGroup, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string databaseName, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CDB, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object productName, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object version, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object loginID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// matchTerm is passed as a BSTR. A null string goes across as a null BSTR and an empty
		/// string as an empty one, and the component decides how each is treated. Results come back
		/// in matches as a single VARIANT, whose shape the caller must test.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetMatchedPatient(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string matchTerm, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object matches, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The record is chosen by an int named number, not by the string patientID several other
		/// members use. That int has the same type as the value GetCurrentPatientID writes out, so
		/// it can be passed along without conversion. MedicalRecord arrives as an untyped VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetMedicalRecord(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int number, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MedicalRecord, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Needs only the session string. organisation, error and outcome all come back as
		/// VARIANTs, so the caller must cast or convert each before reading it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetOrganisation(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object organisation, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes five BSTR inputs and returns no data output, only error, outcome and the return
		/// VARIANT. patientID is a string here while GetCodedRecord, GetEvents and others take an
		/// int patientID, so an int identifier has to be turned into text first. xml and
		/// attachmentPath are sent as raw strings with no checking on this side.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object FileRecord(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string accessPassword, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string patientID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xml, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string attachmentPath, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Returns details for the session in UserDetails as a VARIANT, alongside the usual error
		/// and outcome values. Nothing beyond the session string is sent.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetCurrentUser(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object UserDetails, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Like GetMedicalRecord, selects by an int named number, with the same type as
		/// GetCurrentPatientID's output. The result is handed back in DemographicRecord as a
		/// VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetPatientDemographics(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int number, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object DemographicRecord, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The out int has no MarshalAs because int is blittable. It arrives as a plain 32-bit
		/// integer rather than a VARIANT, so no unwrapping is needed. This is the only data output
		/// in the interface typed this way; error and outcome are still VARIANTs.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetCurrentPatientID(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						out int number, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// appointmentID and status are plain ints. Which status values are accepted is decided by
		/// the component, and nothing here limits the range. SetAppointmentStatusEx is a separate
		/// member that instead takes a slot id, a string patient identifier and a status.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object SetAppointmentStatus(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int appointmentID, 
						[System.Runtime.InteropServices.In()] int status, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// patientID is a string here, unlike GetAttachments and GetBase64AttachmentData, which
		/// take an int. Results come back in an out named matches, the same name GetMatchedPatient
		/// uses. The content of the two outputs need not be alike.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetAttachmentData(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string patientID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object matches, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// within and before are plain ints passed unchecked. Their units and sign rules belong to
		/// the component. GetSentIn and GetArrived take the same pair plus an appsite int.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetBookedPatients(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int within, 
						[System.Runtime.InteropServices.In()] int before, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object booked, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes no arguments and returns nothing, so there is no MarshalAs on the return and no
		/// error or outcome output. A failing HRESULT surfaced as an exception is the only sign of
		/// trouble. With no session string passed, the call acts on the COM object it is invoked
		/// through. Its DispId, 201, lies outside the run used by the other members, and late-bound
		/// callers must use that exact number.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(201)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Logout();
		
		/// <summary>
		/// DateTimeStartFrom is a string, so, as with GetChangedPatients, the caller must supply
		/// text in the form the component parses. The result comes back in PatientsXML as a
		/// VARIANT, which must be converted to a string before it can be read as text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetChangedPatientsMR(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DateTimeStartFrom, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PatientsXML, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Selects by an int patientID. The result is returned in CodedRecordXML as a VARIANT
		/// rather than a string, so the caller converts it before reading it as text.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetCodedRecord(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CodedRecordXML, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes an int patientID and an int Days, both passed by value with no checking. EventsXML
		/// comes back as a VARIANT to be converted before reading.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetEvents(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.In()] int Days, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object EventsXML, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Mirrors Initialize and adds a SupplierID BSTR input and a seventh out value, sessionID.
		/// That output sits after outcome, whereas in Logon sessionID comes before error. Anyone
		/// calling positionally or matching by position must follow the order declared here. The
		/// sessionID returned is a VARIANT that must become a string before the session-taking
		/// methods can use it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object InitializeWithID(
						[System.Runtime.InteropServices.In()] int applicationType, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string address, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string uci, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string volumeGroup, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string databaseName, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CDB, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object productName, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object version, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object loginID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object sessionID);
		
		/// <summary>
		/// Shares GetEvents' input shape of a session string, an int patientID and an int Days.
		/// Only the DispId and the output name MedicationIssues differ, so swapping the two calls
		/// compiles cleanly but asks the component for different data.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(22)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetMedicationIssues(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.In()] int Days, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MedicationIssues, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Takes three ints: within, before and appsite. None is checked here. The output is named
		/// sentin.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetSentIn(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int within, 
						[System.Runtime.InteropServices.In()] int before, 
						[System.Runtime.InteropServices.In()] int appsite, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object sentin, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Has exactly the same parameter types and order as GetSentIn. Only the DispId and the
		/// output name arrived differ, so a mix-up between the two is not caught by the compiler.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetArrived(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int within, 
						[System.Runtime.InteropServices.In()] int before, 
						[System.Runtime.InteropServices.In()] int appsite, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object arrived, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// The session argument is named CurrentSessionID but is the same session string the other
		/// members take. patientID is an int while DDSGuid is a BSTR passed through as is. The
		/// result comes back in XMLResult as a VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetBase64AttachmentData(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurrentSessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DDSGuid, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object XMLResult, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Unlike every other member, its three outputs are ref parameters marked In and Out. C#
		/// therefore requires the caller to assign matches, error and outcome before the call.
		/// Those values are sent to the component as VARIANTs and then replaced by what it writes
		/// back. Passing null sends an empty VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(26)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetAttachments(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.Out()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object matches, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.Out()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object error, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.Out()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object outcome);
		
		/// <summary>
		/// Takes an int patientID and returns only error, outcome and the return VARIANT. Whatever
		/// effect the call has happens inside the component and is not reported through a data
		/// output.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(27)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object SwapPatient(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int patientID, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// Mixes identifier types: SlotId and status are ints while patientID is a BSTR. An int
		/// patient number must be formatted as text first. Like SetAppointmentStatus, it returns
		/// only error, outcome and the return VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(28)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object SetAppointmentStatusEx(
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sessionID, 
						[System.Runtime.InteropServices.In()] int SlotId, 
						[System.Runtime.InteropServices.In()]
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string patientID, 
						[System.Runtime.InteropServices.In()] int status, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, 
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
	}
}
