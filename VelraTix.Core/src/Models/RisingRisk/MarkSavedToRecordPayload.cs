namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// Payload for marking a patient record as saved to the clinical system.
/// </summary>
public class MarkSavedToRecordPayload
{
    /// <summary>
    /// CaseIds linking to directory records (numeric as strings).
    /// </summary>
    public List<string> CaseIds { get; init; } = new();

    /// <summary>
    /// Patient NHS number (optional, used for EMR record updates).
    /// </summary>
    public string? NhsNumber { get; init; }

    /// <summary>
    /// Patient full name (optional, for display purposes).
    /// </summary>
    public string PatientName { get; init; } = string.Empty;

    /// <summary>
    /// Natural language narrative summary of patient needs and recommended services.
    /// </summary>
    public string SummaryText { get; init; } = string.Empty;

    /// <summary>
    /// SNOMED coded recommendations with names and Read v2 equivalents.
    /// </summary>
    public List<SnomedCodeEntry> SnomedCodes { get; init; } = new();

    /// <summary>
    /// Organisation ODS code (optional, for ALTATEC org GUID resolution).
    /// </summary>
    public string? OrganisationOdsCode { get; init; }

    /// <summary>
    /// Channel identifier (e.g., "Gain insights into the patient").
    /// </summary>
    public string Channel { get; init; } = string.Empty;

    /// <summary>
    /// List of recommended services (derived from SnomedCodes).
    /// </summary>
    public List<string> Services { get; init; } = new();

    /// <summary>
    /// Timestamp when the record was filed/marked as saved.
    /// </summary>
    public DateTimeOffset FiledAt { get; init; }

    /// <summary>
    /// Converts the SNOMED code entries to SnomedCode instances.
    /// </summary>
    public List<SnomedCode> ToSnomedCodes()
    {
        // The entry's Description is passed as both the first and the third argument.
        return SnomedCodes.Select(e => new SnomedCode(e.Description, e.Code, e.Description)).ToList();
    }
}
