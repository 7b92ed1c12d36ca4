/*
 * Security key names held as internal string constants, visible only inside this assembly.
 * IAltatecRepository.Execute accepts such a key as its requiredSecurityKey argument, and any
 * comparison against these upper-case values is by the exact text.
 */
namespace VelraTix.Altatec.Common;

internal static class AltatecSecurityKeys
{
    internal const string ConfigViewOrganisations       = "CONFIG_VIEW_ORGANISATIONS";
    internal const string ViewDetailedCareRecord        = "VIEW_DETAILED_CARERECORD";
    internal const string ViewCareRecordSummary         = "VIEW_CARERECORD_SUMMARY";
    internal const string PatientFind                   = "PATIENT_FIND";
    internal const string ViewClinicalDocuments         = "VIEW_CLINICAL_DOCUMENTS";
    internal const string ManageCareRecordData          = "MANAGE_CARERECORD_DATA";
    internal const string ViewAppointmentBook           = "VIEW_APPOINTMENT_BOOK";
    internal const string BookAppointments              = "BOOK_APPOINTMENTS";
}
