/*
 * Declares the managed view of a dual COM interface, so managed code can call a server object's
 * methods by vtable slot or by DispId. No method here has a managed body; the runtime supplies
 * each implementation and marshals the arguments. Strings go as BSTRs, ints as 32-bit integers,
 * and every object-typed result as a VARIANT, both as the return value and as out parameters.
 * Every method except Logon, Initialize, InitializeWithID and Logout takes a session string as its
 * first argument. Logon and InitializeWithID are the two methods that hand back a sessionID, and
 * they hand it back as an object, so callers must convert it to a string and carry it into later
 * calls. Binding depends on the GUID, on the order in which the 39 methods are declared, and on
 * each DispId.
 */
namespace BELNORA {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Names the interface to COM through the GUID below. Casting a runtime callable wrapper to
    /// this type issues QueryInterface for that IID and throws InvalidCastException if the object
    /// lacks it. ComImport tells the runtime never to expect a managed implementation. With no
    /// InterfaceType attribute, a ComImport interface is treated as dual, so early-bound calls use
    /// the vtable. The flag value 4160 is 4096 + 64, which is TypeLibTypeFlags.FDispatchable plus
    /// FDual. Counting from zero, slots 0 to 6 belong to IUnknown and IDispatch, and the Nth
    /// declared method occupies slot 6 + N. Reordering, inserting or removing a method therefore
    /// shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("83BA9B9F-8910-48C2-B9DD-57C26E481C9C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IPatientAccessPrivoFenV4_0 {
        
        /// <summary>
        /// Occupies vtable slot 7, the first after IDispatch, and late-bound callers reach it
        /// through DispId 2. It takes three BSTR inputs and fills three out VARIANTs. The declared
        /// return value is the interop mapping of the server's trailing retval parameter.
        /// PreserveSig is not set, so a failing HRESULT surfaces as a COMException, and the out
        /// variables are then left unassigned. sessionID arrives typed object, so callers convert
        /// it, for instance with Convert.ToString, before passing it as the string that most other
        /// methods take first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object Logon(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string loginID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string userName, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string password, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object sessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 8 with DispId 5. lastPatient and number are 32-bit signed integers; a
        /// caller holding a long must narrow it explicitly, because C# will not do so implicitly.
        /// The interop layer turns the Patients VARIANT into a managed value by its runtime type:
        /// VT_BSTR becomes a string, VT_DISPATCH becomes a COM wrapper, a SAFEARRAY becomes an
        /// Array, and VT_EMPTY becomes null. Callers should therefore test the type before casting.
        /// The return value is a separate VARIANT from Patients and outcome.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetPatientSequence(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int lastPatient, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int number, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object Patients, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 9 with DispId 8. timelastaccessed is passed as a BSTR, not as a DateTime,
        /// so the marshaler copies the text unchanged and the server alone decides how to parse it.
        /// Changing this parameter to DateTime would change the wire type to a DATE and stop
        /// matching the server's signature. The outputs follow the same Patients, error and outcome
        /// layout as GetPatientSequence, so the same runtime-type checks apply to Patients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetChangedPatients(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string timelastaccessed, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object Patients, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 10 but carries DispId 6, so early-bound and late-bound callers find it by
        /// different numbers. It takes one int and four BSTRs. It returns six out VARIANTs in this
        /// order: CDB, productName, version, loginID, error and outcome. Unlike Logon, it takes no
        /// session string and hands back no sessionID. InitializeWithID has the same leading inputs
        /// plus a SupplierID string, and adds a trailing sessionID output, so the two are not
        /// interchangeable at a call site.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object Initialize(
                        [System.Runtime.InteropServices.InAttribute()]
                        int applicationType, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string address, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string uci, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string volumeGroup, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string databaseName, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object CDB, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object productName, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object version, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object loginID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 11 with DispId 7. matchTerm is passed to the server as a single unmodified
        /// BSTR. Any wildcard, case or format rules are applied by the server, not by the
        /// marshaler. All results come back in the one matches VARIANT. If the server leaves that
        /// VARIANT as VT_EMPTY, the caller receives null, so it should be checked before any cast
        /// or enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetMatchedPatient(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string matchTerm, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object matches, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 12 with DispId 9. The record is selected by a 32-bit int named number.
        /// Other methods, such as GetAttachmentData and BookAppointment, take their patient key as
        /// a BSTR instead. Each parameter must keep the type the server declares, because a
        /// four-byte integer and a string pointer are marshaled differently. A mismatch does not
        /// fail at compile time; it fails or misbehaves only when the call reaches the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetMedicalRecord(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int number, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object MedicalRecord, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 13 with DispId 10 and needs only the session string. GetOrganisationV2,
        /// declared later with DispId 38, has an identical parameter list. Despite that, the two
        /// are separate vtable entries and separate DispIds. Switching a caller from one to the
        /// other therefore compiles without change but runs a different server method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetOrganisation(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object organisation, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 14 with DispId 11. It sends five BSTRs and receives only error and outcome
        /// plus the return value, so those are the only places a result can be read from. The xml
        /// argument is an ordinary string, and nothing in this declaration checks that it is
        /// well-formed. attachmentPath is likewise just text; the interop layer does not open or
        /// read the file it names. The marshaler copies each string into a new BSTR for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object FileRecord(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string accessPassword, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string xml, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string attachmentPath, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 15 with DispId 12. It takes no user key beyond the session string and
        /// returns UserDetails in one VARIANT. GetUserByID, at slot 36, returns vUserDetails for an
        /// explicit 32-bit DBID. Callers should treat UserDetails as an untyped VARIANT and check
        /// its runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetCurrentUser(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object UserDetails, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 16 with DispId 13. It has the same shape as GetMedicalRecord: a session
        /// string, a 32-bit int named number, then one result VARIANT, error and outcome. Because
        /// the two signatures match exactly, a call sent to the wrong one still compiles. Only the
        /// method name, its DispId and its slot tell them apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetPatientDemographics(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int number, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object DemographicRecord, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 17 with DispId 14. number is the only plain out int in the interface. It
        /// has no MarshalAs attribute, so it marshals as a pointer to a 32-bit integer and arrives
        /// as an int with no VARIANT unwrapping or casting. If a failing HRESULT throws, number is
        /// never assigned, and C# treats it as unassigned in any catch or later path that could
        /// follow the throw.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetCurrentPatientID(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        out int number, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 18 with DispId 15. appointmentID and status are bare ints, and the server
        /// defines what each status number means. The marshaler passes any int through unchanged,
        /// including out-of-range values, so nothing on this side rejects them.
        /// SetAppointmentStatusEx, at slot 37, instead identifies the appointment by an int SlotId
        /// together with a string patientID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object SetAppointmentStatus(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appointmentID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int status, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 19 with DispId 16. Here patientID is a BSTR, whereas GetAttachments and
        /// GetBase64AttachmentData take the patient as an int. A caller holding a numeric
        /// identifier must format it before passing it, for example 42.ToString() gives "42".
        /// Passing the int directly will not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetAttachmentData(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object matches, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 20 with DispId 17. within and before are two 32-bit ints, and nothing in
        /// the signature attaches a unit to them. GetSentIn and GetArrived take the same pair
        /// followed by an appsite int. Because all three are positional ints of one type, swapping
        /// within and before still compiles. Named arguments at the call site guard against that
        /// mistake.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetBookedPatients(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int within, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int before, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object booked, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 21 with DispId 201. It is the only method with no parameters and no return
        /// value. PreserveSig is still unset, so a failing HRESULT becomes a COMException even
        /// though nothing is returned. No argument identifies a session or user, so whatever state
        /// it acts on must already be held by the COM object behind this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Logout();
        
        /// <summary>
        /// Occupies slot 22 with DispId 18. DateTimeStartFrom is text, so the marshaler does no
        /// date conversion, as with GetChangedPatients. Although the output is named PatientsXML,
        /// this declaration types it only as a VARIANT. Any XML parsing must happen after the
        /// caller has checked and cast the unwrapped value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetChangedPatientsMR(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string DateTimeStartFrom, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object PatientsXML, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 23 with DispId 19. Here the patient is an int, so no string formatting is
        /// needed. Compare FileRecord, where patientID is a BSTR. CodedRecordXML is, like every
        /// other result here, a VARIANT, so its managed type depends on what the server stores in
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetCodedRecord(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object CodedRecordXML, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 24 with DispId 20. It takes an int patientID and an int Days after the
        /// session string. GetMedicationIssues, at slot 26, has exactly this input and output
        /// layout, so a call bound to the wrong one still compiles. Days is an unrestricted 32-bit
        /// value; this declaration applies no range check, so zero or negative values reach the
        /// server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetEvents(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int Days, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object EventsXML, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 25 with DispId 21. It repeats the inputs of Initialize, then adds a
        /// SupplierID BSTR. Its seventh out VARIANT, sessionID, comes after outcome, making this
        /// the only method whose last parameter is not outcome. Parameters bind by position in the
        /// vtable call, so the managed order must match the server exactly. Swapping two object
        /// outs would still compile but would deliver each value into the wrong variable. sessionID
        /// arrives as an object, as it does from Logon.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object InitializeWithID(
                        [System.Runtime.InteropServices.InAttribute()]
                        int applicationType, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string address, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string uci, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string volumeGroup, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string databaseName, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string SupplierID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object CDB, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object productName, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object version, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object loginID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object sessionID);
        
        /// <summary>
        /// Occupies slot 26 with DispId 22. Its signature is identical to GetEvents: a session
        /// string, an int patientID, an int Days, then MedicationIssues, error and outcome. Only
        /// the DispId and slot separate the two methods. MedicationIssues is a VARIANT, so callers
        /// should check its runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetMedicationIssues(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int Days, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object MedicationIssues, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 27 with DispId 23. It takes three consecutive ints, within, before and
        /// appsite, in that positional order. Reordering them at a call site is not caught by the
        /// compiler, because all three have the same type. The sentin output follows the usual
        /// VARIANT unwrapping: null for VT_EMPTY, a string for VT_BSTR, and an Array for a
        /// SAFEARRAY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetSentIn(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int within, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int before, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appsite, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object sentin, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 28 with DispId 24. Its parameter list is identical to GetSentIn, apart
        /// from the name of the first output, arrived. A call accidentally bound to the other
        /// method still type-checks. Only the method name, DispId 24 versus 23, and slot 28 versus
        /// 27 keep them apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetArrived(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int within, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int before, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appsite, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object arrived, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 29 with DispId 25. The session string is named CurrentSessionID here but
        /// sits in the same first position as elsewhere. DDSGuid is a BSTR rather than a
        /// System.Guid, so the caller controls its text format, such as braces and letter case.
        /// XMLResult is returned as an untyped VARIANT, and nothing in this declaration decodes it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetBase64AttachmentData(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string CurrentSessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string DDSGuid, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object XMLResult, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 30 with DispId 26. It is the only method whose result parameters are ref
        /// rather than out. The In and Out attributes make the marshaler convert each managed value
        /// into a VARIANT before the call and copy the server's VARIANT back afterwards. C#
        /// requires matches, error and outcome to be assigned first. Null marshals as VT_EMPTY, but
        /// a value left over from an earlier call would be sent to the server as input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetAttachments(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.OutAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        ref object matches, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.OutAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        ref object error, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.OutAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        ref object outcome);
        
        /// <summary>
        /// Occupies slot 31 with DispId 27. It takes an int SlotId followed by four BSTRs:
        /// patientID, reason, bookedBy and bookingNote. Because those four strings share one type,
        /// swapping any two still compiles and sends the text to the wrong server parameter. C#
        /// named arguments make that order explicit at each call site. The booked slot comes back
        /// in the slot VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object BookAppointment(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string reason, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bookedBy, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bookingNote, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object slot, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 32 with DispId 29. The date range is two BSTRs, so the marshaler does no
        /// date conversion and the server parses the text. Outputs here use the vError name rather
        /// than error, but the position of the error VARIANT is the same: just before outcome.
        /// Callers binding by position are unaffected by the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetAppointmentConfiguration(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string startDate, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string endDate, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vAppointmentConfiguration, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 33 with DispId 30. After the session string come one int, appsite, and
        /// three BSTRs: slotType, startDate and endDate. The int appointmentSessionID taken by
        /// GetSlotsForSession and GetSlotsForSessionV2 is a different parameter from this string
        /// sessionID, and the two must not be confused. vAppointmentSessions arrives as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetAppointmentSessions(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appsite, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string slotType, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string startDate, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string endDate, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vAppointmentSessions, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 34 with DispId 31. All four inputs are BSTRs: sessionID, patientID,
        /// startDate and endDate. Any of them can be swapped without a compile error. C# named
        /// arguments protect against this, since the server receives only position.
        /// vPatientAppointments arrives as a VARIANT whose runtime type the caller must check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetPatientAppointments(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string startDate, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string endDate, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vPatientAppointments, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 35 with DispId 32. appointmentSessionID is a 32-bit int that identifies
        /// the appointment session to read; it is not the string sessionID. GetSlotsForSessionV2,
        /// at slot 42 with DispId 39, has an identical signature. Choosing between the two changes
        /// which server method runs, not what the caller must pass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetSlotsForSession(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appointmentSessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vSlotsForSession, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 36 with DispId 33. DBID is a 32-bit int, so any identifier outside the int
        /// range cannot be expressed here. The result, vUserDetails, is a VARIANT of the same kind
        /// GetCurrentUser returns. The difference is that this method takes the user key explicitly
        /// instead of relying on the session alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetUserByID(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int DBID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vUserDetails, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 37 with DispId 34. It takes an int SlotId, a BSTR patientID and an int
        /// status, in that order. The mixed types mean the compiler catches a patientID passed in
        /// an int position, but it does not catch SlotId and status swapped with each other. Only
        /// vError and outcome come back, besides the return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object SetAppointmentStatusEx(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int status, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 38 with DispId 35. It takes an int SlotId followed by two BSTRs, newType
        /// and text. The two strings can be swapped silently at a call site. Any validation of
        /// newType against the server's slot types happens on the server, because the marshaler
        /// passes the text through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object SetSlotType(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string newType, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string text, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 39 with DispId 36. It takes only the session string and an int patientID,
        /// and returns nothing but error, outcome and the return value. Any change it makes is not
        /// reported in a data VARIANT. GetCurrentPatientID, at slot 17, is the method in this
        /// interface that reads back a current patient number as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object SwapPatient(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int patientID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 40 with DispId 37. It takes four BSTRs after the session string slot. The
        /// parameter named Guid is a string, not a System.Guid. Passing a Guid requires ToString,
        /// whose default "D" format gives 36 characters with hyphens and no braces. Site and
        /// ReportType are likewise plain text, and the results come back in the PatientList
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetPatientSearches(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string Guid, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string Site, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string ReportType, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object PatientList, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 41 with DispId 38. Its signature matches GetOrganisation exactly, down to
        /// the organisation, error and outcome outputs. Because the IDs are positional, deleting or
        /// moving either declaration would rebind the other, along with every later method, to the
        /// wrong vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetOrganisationV2(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object organisation, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 42 with DispId 39. Its inputs and outputs are identical to
        /// GetSlotsForSession at slot 35: a session string, an int appointmentSessionID, then
        /// vSlotsForSession, vError and outcome. The result VARIANT from each may have a different
        /// structure, so code written against one should check the runtime type before being reused
        /// with the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object GetSlotsForSessionV2(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int appointmentSessionID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vSlotsForSession, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 43 with DispId 40. It takes an int SlotId and one BSTR, notes, then
        /// returns slotInfo, error and outcome. AddSlotComment, at slot 44, has the same layout
        /// with a comment string in place of notes. The two are distinguishable only by name,
        /// DispId and slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object SetSlotNotes(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string notes, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object slotInfo, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 44 with DispId 41, the highest DispId apart from Logout's 201. The comment
        /// string is copied into a BSTR as is; no length limit or escaping is applied in this
        /// declaration. slotInfo comes back as a VARIANT, just as it does from SetSlotNotes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object AddSlotComment(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string comment, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object slotInfo, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object error, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
        
        /// <summary>
        /// Occupies slot 45 with DispId 28. It is declared last, although its DispId lies between
        /// BookAppointment's 27 and GetAppointmentConfiguration's 29. Moving it next to
        /// BookAppointment to follow the numbers would shift the methods now in slots 32 to 44 down
        /// by one, breaking early-bound calls to all of them. It returns only vError, outcome and
        /// the return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        object CancelAppointment(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sessionID, 
                        [System.Runtime.InteropServices.InAttribute()]
                        int SlotId, 
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string patientID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object vError, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        out object outcome);
    }
}
