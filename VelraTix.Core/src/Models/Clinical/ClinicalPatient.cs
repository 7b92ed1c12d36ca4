namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a patient record retrieved from a clinical system.
/// </summary>
public sealed class ClinicalPatient
{
    /// <summary>
    /// Internal database ID from the clinical system, not a national identifier.
    /// </summary>
    public int SystemDbId { get; init; }

    public string NhsNumber { get; init; } = string.Empty;

    public string FirstName { get; init; } = string.Empty;
    public string LastName { get; init; } = string.Empty;
    /// <summary>
    /// Kept as the source string, so no date format or parsing is applied here.
    /// </summary>
    public string? DateOfBirth { get; init; }

    /// <summary>
    /// The patient's registered sex as a string, for example
    /// "Male", "Female", "Intersex", or "Indeterminate".
    /// </summary>
    public string? Sex { get; init; }

    // ------------------------------------------------------------------
    // Contact fields
    // ------------------------------------------------------------------

    public string? Email { get; init; }
    /// <summary>
    /// Contact fields stay null when absent, unlike the name fields, which default to empty.
    /// </summary>
    public string? Mobile { get; init; }
    public string? HomeTelephone { get; init; }

    public ClinicalAddress? Address { get; init; }
}
