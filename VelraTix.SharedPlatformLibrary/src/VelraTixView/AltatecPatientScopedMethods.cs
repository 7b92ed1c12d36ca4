namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>ALTATEC methods that write into a patient's record.</summary>
internal static class AltatecPatientScopedMethods
{
    private static readonly HashSet<string> PatientRecordWrites = new(StringComparer.OrdinalIgnoreCase)
    {
        "FileRecord",
        "UpdatePatientRecord",
        "UpdateConsultationVisibility",
        "UpdateAttachment",
    };

    internal static bool IsPatientRecordWrite(string method) => PatientRecordWrites.Contains(method ?? string.Empty);
}
