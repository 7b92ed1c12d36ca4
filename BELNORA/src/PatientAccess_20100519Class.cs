#pragma warning disable CS1591

namespace BELNORA
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class PatientAccess_20100519Class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("80B5A9D9-D385-436F-8A83-D7F22A8B283F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PatientAccess_20100519Class : IPatientAccess_20100519, PatientAccess_20100519
    {
        /// <summary>
        /// Logon(string, string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Logon([MarshalAs(UnmanagedType.BStr)] [In] string loginID, [MarshalAs(UnmanagedType.BStr)] [In] string userName, [MarshalAs(UnmanagedType.BStr)] [In] string password, [MarshalAs(UnmanagedType.Struct)] out object sessionID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetPatientSequence(string, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientSequence([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int lastPatient, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetChangedPatients(string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatients([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string timelastaccessed, [MarshalAs(UnmanagedType.Struct)] out object Patients, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Initialize(int, string, string, string, string, out object, out object, out object, out
        /// object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Initialize([In] int applicationType, [MarshalAs(UnmanagedType.BStr)] [In] string address, [MarshalAs(UnmanagedType.BStr)] [In] string uci, [MarshalAs(UnmanagedType.BStr)] [In] string volumeGroup, [MarshalAs(UnmanagedType.BStr)] [In] string databaseName, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetMatchedPatient(string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMatchedPatient([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string matchTerm, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetMedicalRecord(string, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicalRecord([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object MedicalRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetOrganisation(string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOrganisation([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object organisation, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// FileRecord(string, string, string, string, string, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FileRecord([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string accessPassword, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [MarshalAs(UnmanagedType.BStr)] [In] string xml, [MarshalAs(UnmanagedType.BStr)] [In] string attachmentPath, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetCurrentUser(string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentUser([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.Struct)] out object UserDetails, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetPatientDemographics(string, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientDemographics([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int number, [MarshalAs(UnmanagedType.Struct)] out object DemographicRecord, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetCurrentPatientID(string, out int, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCurrentPatientID([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, out int number, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// SetAppointmentStatus(string, int, int, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatus([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int appointmentID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetAttachmentData(string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachmentData([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object matches, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetBookedPatients(string, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBookedPatients([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int within, [In] int before, [MarshalAs(UnmanagedType.Struct)] out object booked, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// Logout()
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern void Logout();

        /// <summary>
        /// GetChangedPatientsMR(string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetChangedPatientsMR([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string DateTimeStartFrom, [MarshalAs(UnmanagedType.Struct)] out object PatientsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetCodedRecord(string, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCodedRecord([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object CodedRecordXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetEvents(string, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEvents([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object EventsXML, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// InitializeWithID(int, string, string, string, string, string, out object, out object,
        /// out object, out object, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object InitializeWithID([In] int applicationType, [MarshalAs(UnmanagedType.BStr)] [In] string address, [MarshalAs(UnmanagedType.BStr)] [In] string uci, [MarshalAs(UnmanagedType.BStr)] [In] string volumeGroup, [MarshalAs(UnmanagedType.BStr)] [In] string databaseName, [MarshalAs(UnmanagedType.BStr)] [In] string SupplierID, [MarshalAs(UnmanagedType.Struct)] out object CDB, [MarshalAs(UnmanagedType.Struct)] out object productName, [MarshalAs(UnmanagedType.Struct)] out object version, [MarshalAs(UnmanagedType.Struct)] out object loginID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome, [MarshalAs(UnmanagedType.Struct)] out object sessionID);

        /// <summary>
        /// GetMedicationIssues(string, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMedicationIssues([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int patientID, [In] int Days, [MarshalAs(UnmanagedType.Struct)] out object MedicationIssues, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetSentIn(string, int, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSentIn([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object sentin, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetArrived(string, int, int, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetArrived([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int within, [In] int before, [In] int appsite, [MarshalAs(UnmanagedType.Struct)] out object arrived, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetBase64AttachmentData(string, int, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetBase64AttachmentData([MarshalAs(UnmanagedType.BStr)] [In] string CurrentSessionID, [In] int patientID, [MarshalAs(UnmanagedType.BStr)] [In] string DDSGuid, [MarshalAs(UnmanagedType.Struct)] out object XMLResult, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetAttachments(string, int, ref object, ref object, ref object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttachments([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object matches, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object error, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object outcome);

        /// <summary>
        /// BookAppointment(string, int, string, string, string, string, out object, out object, out
        /// object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object BookAppointment([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [MarshalAs(UnmanagedType.BStr)] [In] string reason, [MarshalAs(UnmanagedType.BStr)] [In] string bookedBy, [MarshalAs(UnmanagedType.BStr)] [In] string bookingNote, [MarshalAs(UnmanagedType.Struct)] out object slot, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// CancelAppointment(string, int, string, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CancelAppointment([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetAppointmentConfiguration(string, string, string, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentConfiguration([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string startDate, [MarshalAs(UnmanagedType.BStr)] [In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentConfiguration, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetAppointmentSessions(string, int, string, string, string, out object, out object, out
        /// object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAppointmentSessions([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int appsite, [MarshalAs(UnmanagedType.BStr)] [In] string slotType, [MarshalAs(UnmanagedType.BStr)] [In] string startDate, [MarshalAs(UnmanagedType.BStr)] [In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vAppointmentSessions, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetPatientAppointments(string, string, string, string, out object, out object, out
        /// object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPatientAppointments([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [MarshalAs(UnmanagedType.BStr)] [In] string startDate, [MarshalAs(UnmanagedType.BStr)] [In] string endDate, [MarshalAs(UnmanagedType.Struct)] out object vPatientAppointments, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetSlotsForSession(string, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSlotsForSession([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int appointmentSessionID, [MarshalAs(UnmanagedType.Struct)] out object vSlotsForSession, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// GetUserByID(string, int, out object, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetUserByID([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int DBID, [MarshalAs(UnmanagedType.Struct)] out object vUserDetails, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// SetAppointmentStatusEx(string, int, string, int, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAppointmentStatusEx([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr)] [In] string patientID, [In] int status, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// SetSlotType(string, int, string, string, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSlotType([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int SlotId, [MarshalAs(UnmanagedType.BStr)] [In] string newType, [MarshalAs(UnmanagedType.BStr)] [In] string text, [MarshalAs(UnmanagedType.Struct)] out object vError, [MarshalAs(UnmanagedType.Struct)] out object outcome);

        /// <summary>
        /// SwapPatient(string, int, out object, out object)
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SwapPatient([MarshalAs(UnmanagedType.BStr)] [In] string sessionID, [In] int patientID, [MarshalAs(UnmanagedType.Struct)] out object error, [MarshalAs(UnmanagedType.Struct)] out object outcome);
    }
}

#pragma warning restore CS1591
