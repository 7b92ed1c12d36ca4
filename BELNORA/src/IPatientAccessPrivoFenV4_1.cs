/*
 * Declares a COM import interface through which managed code calls a native patient-record
 * component. The runtime builds a runtime-callable wrapper for it, marshals each string argument
 * as a BSTR and each object argument and result as a VARIANT, and turns a failing HRESULT into an
 * exception instead of returning it. Initialize and InitializeWithID hand back a loginID of the
 * kind Logon takes in. Logon and InitializeWithID hand back a sessionID of the kind the other
 * methods take in. Each remaining method except Logout takes a session identifier string first,
 * and each method except Logout reports error and outcome values beside its own result.
 */
namespace BELNORA
{
    /// <summary>
    /// ComImport tells the runtime to look for no managed implementation. An instance comes from
    /// casting a COM object to this interface, which makes the runtime call QueryInterface with the
    /// IID in the Guid attribute, so that GUID must match the native definition exactly. No
    /// InterfaceType attribute is present, so the runtime treats the interface as dual. Early-bound
    /// calls go through vtable slots that follow the IDispatch methods in declaration order.
    /// Moving, inserting or removing a method shifts every later slot and sends calls to the wrong
    /// native function. TypeLibType carries the type library's flags through as a short.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("B0480DEF-5E16-45EF-A752-6205078103D4")]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface IPatientAccessPrivoFenV4_1
    {
        /// <summary>
        /// InternalCall, here and on every method below, means the runtime supplies the call stub,
        /// so none of these methods can have a body. The DispId values matter only to late-bound
        /// IDispatch callers, such as code using dynamic. They are not the vtable order: Logon has
        /// 2, GetPatientSequence 5, GetChangedPatients 8 and Initialize 6. The object return is the
        /// native [out, retval] VARIANT and is separate from the outcome out value. If the call
        /// fails with an HRESULT, a COMException is thrown and none of the out variables receive
        /// native values.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Logon([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string loginID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string userName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string password, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// Each out object arrives as a VARIANT converted by the runtime. A VT_BSTR becomes a
        /// string, a VT_I4 becomes an int and a VT_EMPTY becomes null, so Patients, error and
        /// outcome need a type check or cast before use. lastPatient and number are passed by value
        /// as 32-bit signed integers with no conversion. The interface itself puts no bound on them
        /// beyond Int32's range, and a zero or negative value is passed through unchecked.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPatientSequence([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int lastPatient, [global::System.Runtime.InteropServices.In()] int number, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Patients, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// timelastaccessed is a plain string, not a DateTime, so the marshaler does no date
        /// parsing or culture handling and passes whatever text the caller built. For example,
        /// DateTime.ToString() with no format gives different text under different thread cultures,
        /// so building this argument with an explicit format and CultureInfo.InvariantCulture keeps
        /// the text stable between machines.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetChangedPatients([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string timelastaccessed, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object Patients, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// This is declared fourth but has DispId 6, which again shows that the vtable slot comes
        /// from position, not from the dispatch ID. C# requires a variable, or an out _ discard,
        /// for each of the six outputs. loginID comes back as an object. If it holds a string, a
        /// (string) cast works and the value can feed Logon. If it holds a number, the cast throws
        /// InvalidCastException, while Convert.ToString formats the number as text instead.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Initialize([global::System.Runtime.InteropServices.In()] int applicationType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string address, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string uci, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string volumeGroup, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string databaseName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object CDB, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object productName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object version, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object loginID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// A C# null in matchTerm or sessionID is marshaled as a null BSTR, while "" becomes a
        /// zero-length BSTR. The marshaler does not turn one into the other, so a caller that
        /// normalises empty input should choose one form on purpose. The matches result is an
        /// untyped VARIANT like the other outputs, and its shape is not fixed by this signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMatchedPatient([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string matchTerm, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object matches, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// GetMedicalRecord and GetPatientDemographics have the same managed shape: a session
        /// string, an int number and three outputs. Calling the wrong one therefore compiles
        /// without complaint and reaches a different native entry point. Only the method name,
        /// DispId 9 against 13, and the output's name tell them apart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMedicalRecord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int number, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object MedicalRecord, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// GetOrganisation has the same managed signature as GetOrganisationV2 but a different
        /// DispId (10 against 38) and a different vtable slot, so the two are separate native
        /// functions. The runtime never redirects a call from one to the other. The only input is
        /// the session string, and three VARIANT outputs come back in the order organisation,
        /// error, outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(10)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetOrganisation([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object organisation, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// Five strings go in and only the return, error and outcome come back, so this call yields
        /// no record data of its own. xml and attachmentPath are copied into BSTRs as UTF-16 text.
        /// The marshaler does not check that xml is well formed or that the path exists, so any
        /// such failure can only appear through the native results or an HRESULT exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(11)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object FileRecord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string accessPassword, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string xml, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string attachmentPath, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The only input is the session string, and the user information arrives in UserDetails as
        /// an untyped VARIANT. GetUserByID fills a similarly named vUserDetails from an int DBID. A
        /// caller that names arguments must use the exact spelling each method declares, and the
        /// two spellings differ.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(12)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCurrentUser([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object UserDetails, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// number is a 32-bit int passed by value. The int that GetCurrentPatientID returns has the
        /// same type, so it can be passed here without conversion. The outputs come back in the
        /// order DemographicRecord, error, outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(13)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPatientDemographics([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int number, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object DemographicRecord, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// This is the only method here with an out value that is not a VARIANT. out int is
        /// marshaled as a pointer to a 32-bit integer, so number arrives already typed as int and
        /// needs no cast or null check. Its type matches the int patient parameters of
        /// GetMedicalRecord, GetCodedRecord, GetEvents, GetMedicationIssues, GetAttachments and
        /// SwapPatient.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(14)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCurrentPatientID([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, out int number, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// appointmentID and status are plain ints, and no status codes are defined in this
        /// interface, so any valid values come from the native side. Apart from error and outcome,
        /// no data comes back. SetAppointmentStatusEx is keyed differently: it takes an int SlotId
        /// plus a string patientID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(15)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SetAppointmentStatus([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int appointmentID, [global::System.Runtime.InteropServices.In()] int status, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// patientID is a string here but an int in GetAttachments and GetBase64AttachmentData, so
        /// the same patient must be formatted differently per call. For example, 1234 goes in as
        /// "1234" here and as 1234 there. Formatting with CultureInfo.InvariantCulture keeps a
        /// negative sign from depending on the thread culture.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(16)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAttachmentData([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object matches, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// within and before are passed by value as ints, and this interface does not define their
        /// units or their order. GetBookedPatientsV2 has an identical managed signature but DispId
        /// 42 and its own vtable slot, so switching between the two changes which native function
        /// runs even though the call site still compiles.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(17)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetBookedPatients([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int within, [global::System.Runtime.InteropServices.In()] int before, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object booked, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// DispId 201 lies far outside the 2–45 range of the other methods, which matters only to
        /// IDispatch callers. With no parameters and no return, this is the one method that reports
        /// nothing through error or outcome. Because PreserveSig is off, a failing HRESULT still
        /// surfaces as a COMException. No session string is passed, so this signature gives the
        /// caller no way to choose which session it acts on.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(201)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Logout();
        
        /// <summary>
        /// DateTimeStartFrom is text, like timelastaccessed in GetChangedPatients, so the same rule
        /// applies: the caller owns the format and the marshaler converts nothing. The result comes
        /// through PatientsXML. If that holds a VT_BSTR it arrives as a managed string, and parsing
        /// it as XML is left to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(18)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetChangedPatientsMR([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string DateTimeStartFrom, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object PatientsXML, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// patientID is an int here, unlike the string patientID in FileRecord and BookAppointment.
        /// CodedRecordXML is an untyped VARIANT, so the caller has to check it before treating it
        /// as text. A null result, from VT_EMPTY, would make a (string) cast give null rather than
        /// throw.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(19)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCodedRecord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object CodedRecordXML, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// patientID and Days are 32-bit ints passed by value. No range check happens in the
        /// marshaling layer, so a zero or negative Days reaches native code unchanged.
        /// GetMedicationIssues has the same managed shape, a session string, two ints and three
        /// outputs, so the two are easy to swap at a call site without any compile error.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(20)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetEvents([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.In()] int Days, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object EventsXML, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The first five inputs match Initialize, with SupplierID added as a sixth string.
        /// sessionID is the last out parameter, after error and outcome. Arguments bind by
        /// position, so a call copied from Initialize and extended must put the new variables in
        /// this exact order. Named arguments bind by name and avoid that trap.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(21)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object InitializeWithID([global::System.Runtime.InteropServices.In()] int applicationType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string address, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string uci, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string volumeGroup, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string databaseName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string SupplierID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object CDB, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object productName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object version, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object loginID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sessionID);
        
        /// <summary>
        /// Like GetEvents, this takes an int patientID and an int Days, and the result arrives in
        /// MedicationIssues. The out variables must be fresh or discarded for each call, because
        /// the runtime assigns them from the native VARIANTs on return and they carry nothing in.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(22)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetMedicationIssues([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.In()] int Days, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object MedicationIssues, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// within, before and appsite are three adjacent int parameters, so passing them in the
        /// wrong order compiles silently. GetArrived has the same signature, so these two calls
        /// differ only in their native entry point, with DispId 23 against 24.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(23)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetSentIn([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int within, [global::System.Runtime.InteropServices.In()] int before, [global::System.Runtime.InteropServices.In()] int appsite, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object sentin, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// appsite is an int here, as in GetSentIn and GetAppointmentSessions. The arrived output
        /// is an untyped VARIANT, converted by the runtime according to its native variant type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(24)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetArrived([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int within, [global::System.Runtime.InteropServices.In()] int before, [global::System.Runtime.InteropServices.In()] int appsite, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object arrived, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// DDSGuid is a string, not a System.Guid, so the caller chooses the text form. For
        /// example, Guid.ToString() gives lowercase hex with hyphens and no braces, while
        /// ToString("B") adds braces. The marshaler passes whichever form it receives. The first
        /// parameter is named CurrentSessionID rather than sessionID, which matters to callers
        /// using named arguments. XMLResult is returned as an untyped VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(25)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetBase64AttachmentData([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string CurrentSessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string DDSGuid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object XMLResult, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// Unlike the other outputs, matches, error and outcome are ref parameters marked In and
        /// Out. C# requires each to be assigned before the call, for example object m = null. The
        /// runtime marshals those starting values into native code, with null becoming VT_EMPTY,
        /// and replaces them with whatever native code writes back. A value left over from an
        /// earlier call is therefore sent in again unless it is reset first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(26)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAttachments([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object matches, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object outcome);
        
        /// <summary>
        /// SlotId is an int, while patientID, reason, bookedBy and bookingNote are four adjacent
        /// strings. Swapping any two of those strings compiles and is passed through unchanged by
        /// the marshaler. The booked result comes back in slot, separate from the method's own
        /// return VARIANT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(27)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object BookAppointment([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string reason, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string bookedBy, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string bookingNote, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object slot, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The error output is named vError here and in several later methods, but error elsewhere.
        /// Named arguments must match each method's spelling. Positional calls are unaffected
        /// because binding is by order. SlotId is an int and patientID is a string, as in
        /// BookAppointment.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(28)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CancelAppointment([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// startDate and endDate are strings passed in that order. Nothing in the marshaling checks
        /// that they are dates or that the start comes before the end. Any date format is the
        /// caller's choice, as with the other text date parameters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(29)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAppointmentConfiguration([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string startDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string endDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vAppointmentConfiguration, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// appsite is an int, and slotType, startDate and endDate are three adjacent strings.
        /// GetSlotsForSession takes an int appointmentSessionID. Any ID read out of
        /// vAppointmentSessions must therefore be converted from whatever type its VARIANT content
        /// gives before it can be passed there.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(30)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAppointmentSessions([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int appsite, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string slotType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string startDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string endDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vAppointmentSessions, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// patientID, startDate and endDate are three adjacent strings, so their order is not
        /// checked at compile time. GetPatientAppointmentsV2 has the identical signature at DispId
        /// 43.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(31)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPatientAppointments([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string startDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string endDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vPatientAppointments, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// appointmentSessionID is an int and is separate from the string sessionID that comes
        /// first. Both contain the word session but have different types, so the compiler rejects a
        /// swap between them. GetSlotsForSessionV2 has the same signature but a different native
        /// entry point.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(32)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetSlotsForSession([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int appointmentSessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vSlotsForSession, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// DBID is an int passed by value. The outputs follow the v-prefixed naming (vUserDetails,
        /// vError), which matters only for named arguments. GetCurrentUser returns the same kind of
        /// output without taking an ID.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(33)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetUserByID([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int DBID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vUserDetails, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// This takes a SlotId int and a string patientID before the int status, where
        /// SetAppointmentStatus takes an appointmentID and a status. Both ints here sit on either
        /// side of patientID, which keeps a swap between SlotId and status from going unnoticed as
        /// long as patientID stays a string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(34)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SetAppointmentStatusEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.In()] int status, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// newType and text are adjacent strings, so the compiler cannot catch them swapped. Apart
        /// from vError and outcome, no data comes back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(35)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SetSlotType([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string newType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string text, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// patientID is an int, the same type as the number returned by GetCurrentPatientID. Only
        /// error and outcome come back, besides the return VARIANT, so any effect of the call has
        /// to be read through other methods.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(36)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SwapPatient([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The parameter named Guid is a string and shares its name with System.Guid. Inside this
        /// interface only the parameter name is affected, but callers using named arguments write
        /// Guid: for it. Guid, Site and ReportType are adjacent strings passed without any check.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(37)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPatientSearches([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string Guid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string Site, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string ReportType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object PatientList, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The signature is identical to GetOrganisation, down to the output names. Only its
        /// DispId, 38, and its vtable slot, after GetPatientSearches, distinguish it, so its
        /// position in this list must stay as it is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(38)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetOrganisationV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object organisation, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The signature is identical to GetSlotsForSession, down to parameter names. Callers pick
        /// one of the two native functions purely by method name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(39)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetSlotsForSessionV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int appointmentSessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vSlotsForSession, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// notes is passed as a BSTR. The result slotInfo is an untyped VARIANT, alongside error
        /// and outcome. AddSlotComment has the same shape, with comment in place of notes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(40)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SetSlotNotes([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string notes, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object slotInfo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// comment is passed as a BSTR with no length or content check in the marshaling layer.
        /// slotInfo, error and outcome come back as VARIANTs converted to object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(41)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object AddSlotComment([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int SlotId, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string comment, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object slotInfo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The signature is the same as GetBookedPatients. within and before are ints whose units
        /// this interface does not state.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(42)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetBookedPatientsV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int within, [global::System.Runtime.InteropServices.In()] int before, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object booked, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The signature is the same as GetPatientAppointments, with three adjacent strings for
        /// patientID and the two dates.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(43)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPatientAppointmentsV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string startDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string endDate, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vPatientAppointments, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object vError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// Like GetAttachments, the three trailing parameters are In/Out refs. They must be
        /// initialised before the call, and their starting values are sent to native code before
        /// being overwritten.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(44)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetAttachmentsV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string sessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object matches, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref object outcome);
        
        /// <summary>
        /// As the last method declared, this occupies the final vtable slot. Any further native
        /// method has to be appended after it, in the native order, to keep every existing slot
        /// aligned. DDSGuid is text and patientID is an int, as in GetBase64AttachmentData.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(45)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetBase64AttachmentDataV2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string CurrentSessionID, [global::System.Runtime.InteropServices.In()] int patientID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] [global::System.Runtime.InteropServices.In()] string DDSGuid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object XMLResult, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object error, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object outcome);
    }
}
