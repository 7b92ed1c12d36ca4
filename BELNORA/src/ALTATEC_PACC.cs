/*
 * Declares the .NET side of a COM patient-access component: one dual interface whose methods the
 * runtime forwards to the COM object, plus an event provider and a sink helper for its
 * connection-point events. The provider keeps the container object passed to its constructor. Init
 * looks up the events connection point on that container and creates the list meant to hold sink
 * helpers. Dispose releases the connection point. Most interface calls return a VARIANT and report
 * their data through out VARIANT parameters named error and outcome; GetCurrentPatientID passes
 * its number back as a plain out int instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BELNORA
{

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// this object only through the interfaces it implements; FHidden keeps it out of type-library
    /// browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IPatientAccessEvents_SinkHelper:IPatientAccessEvents
    {
        /// <summary>
        /// Holds the cookie that IConnectionPoint.Advise returns for this sink; the same value is
        /// needed later to Unadvise it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal IPatientAccessEvents_SinkHelper()
        {
            // Zero is what the cookie holds until one is stored.
            this.m_dwCookie = 0;
        }

    }

    internal sealed partial class IPatientAccessEvents_EventProvider : IPatientAccessEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The COM object cast in the constructor; Init asks it for the events connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Untyped list for sink helpers; it stays null until Init creates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The events connection point found by Init; null until then.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the events connection point and prepares the sink list; the constructor does
        /// not call it.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            Guid eventsGuid;
            byte[] guidBytes;
            connectionPoint = null;
            // Guid(byte[]) requires exactly 16 bytes: the first four are read as a little-endian
            // int, the next two pairs as little-endian shorts, and the last eight are taken in
            // order.
            guidBytes = new byte[16];
            guidBytes[0] = 68;
            guidBytes[1] = 159;
            guidBytes[2] = 33;
            guidBytes[3] = 220;
            guidBytes[4] = 169;
            guidBytes[5] = 119;
            guidBytes[6] = 203;
            guidBytes[7] = 75;
            guidBytes[8] = 139;
            guidBytes[9] = 39;
            guidBytes[10] = 110;
            guidBytes[11] = 50;
            guidBytes[12] = 38;
            guidBytes[13] = 243;
            guidBytes[14] = 58;
            guidBytes[15] = 98;
            eventsGuid = new Guid(guidBytes);
            // Because the ComTypes interface does not preserve signatures, a failing HRESULT (for
            // example, no such connection point) surfaces as an exception, and the fields below
            // are then left unchanged.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // The local is copied to the field only after the lookup returns.
            m_ConnectionPoint = connectionPoint;
            // A new list replaces any earlier one, so calling Init again drops previously tracked
            // helpers.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only stores the container; no COM call happens here.
        /// </summary>
        public IPatientAccessEvents_EventProvider(object container)
        {
            // A plain cast: an object that does not implement IConnectionPointContainer throws
            // InvalidCastException, while null is stored as null.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // The connection point is released before finalization is suppressed, so a throw here
            // leaves finalization registered.
            ReleaseConnectionPoint();
            // Tells the GC not to run a finalizer for this instance once disposal has finished.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The Guid is the interface IID. FDual means callers may bind through the vtable, so
    /// declaration order fixes slot positions. Reordering, adding or removing members here changes
    /// which native method each call reaches.
    /// </summary>
    [Guid("368971D3-6144-488F-94E9-D2AE084E9802")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IPatientAccess
	{
		/// <summary>
		/// UnmanagedType.Struct on an object marshals it as a VARIANT. The session ID comes back as
		/// an out VARIANT, not as a string.
		/// </summary>
		[DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		object Logon([In] [MarshalAs(UnmanagedType.BStr)] string loginID, [In] [MarshalAs(UnmanagedType.BStr)] string userName, [In] [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// lastPatient and number are passed as plain 32-bit ints; the patient data returns in the
		/// Patients VARIANT.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetPatientSequence([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// timelastaccessed is sent as a BSTR, so its text format is set by the COM side, not by
		/// .NET parsing.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetChangedPatients([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Returns six out VARIANTs; the loginID produced here has the same name as the first input
		/// of Logon.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object Initialize([In] int applicationType, [In] [MarshalAs(UnmanagedType.BStr)] string address, [In] [MarshalAs(UnmanagedType.BStr)] string uci, [In] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In] [MarshalAs(UnmanagedType.BStr)] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        /// <summary>
        /// Attribute order has no effect; the DispId alone identifies the member for late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(7)]
		object GetMatchedPatient([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
        
        /// <summary>
        /// The patient is selected by an int number here, unlike FileRecord, which takes patientID
        /// as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(9)]
		object GetMedicalRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes only the session and returns organisation data in a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(10)]
        object GetOrganisation([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Sends the record XML and an attachment path as strings; only error and outcome come
		/// back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(11)]
        object FileRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string accessPassword, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [In] [MarshalAs(UnmanagedType.BStr)] string xml, [In] [MarshalAs(UnmanagedType.BStr)] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// User details come back in an untyped VARIANT that the caller must cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetCurrentUser([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetPatientDemographics([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// number is a plain out int, so the marshaller fills it directly with no VARIANT
		/// conversion.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetCurrentPatientID([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// appointmentID and status go across as raw ints; any meaning given to status values is
		/// decided by the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object SetAppointmentStatus([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
		[DispId(16)]
		object GetAttachmentData([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// within and before are passed through as ints; the booked results come back as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
		object GetBookedPatients([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

		/// <summary>
		/// Takes no session ID and returns nothing, so it reports neither error nor outcome.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Logout();
		
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetChangedPatientsMR([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] [MarshalAs(UnmanagedType.BStr)] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
		/// <summary>
		/// patientID is an int here, while GetAttachmentData takes it as a string.
		/// </summary>
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        object GetCodedRecord([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetEvents([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        /// <summary>
        /// Like Initialize, but takes SupplierID as an extra input and appends sessionID as a final
        /// output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object InitializeWithID([In] int applicationType, [In] [MarshalAs(UnmanagedType.BStr)] string address, [In] [MarshalAs(UnmanagedType.BStr)] string uci, [In] [MarshalAs(UnmanagedType.BStr)] string volumeGroup, [In] [MarshalAs(UnmanagedType.BStr)] string databaseName, [In] [MarshalAs(UnmanagedType.BStr)] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);
		
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetMedicationIssues([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        /// <summary>
        /// GetSentIn and GetArrived share this signature shape: a session, three ints and one
        /// result VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetSentIn([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetArrived([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetBase64AttachmentData([In] [MarshalAs(UnmanagedType.BStr)] string CurrentSessionID, [In] int patientID, [In] [MarshalAs(UnmanagedType.BStr)] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
		
        /// <summary>
        /// Unlike the other members, the last three parameters are ref rather than out: callers
        /// must assign them before the call, and their current values are marshalled in as well as
        /// back out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAttachments([In] [MarshalAs(UnmanagedType.BStr)] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] ref object matches, [MarshalAs(UnmanagedType.Struct)] ref object error, [MarshalAs(UnmanagedType.Struct)] ref object outcome);
	}
}
