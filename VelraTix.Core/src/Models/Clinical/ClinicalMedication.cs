namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a medication record from the clinical system's active prescriptions.
/// </summary>
public sealed class ClinicalMedication
{
    /// <summary>
    /// Display name of the medication; defaults to empty rather than null when the source omits it.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// The date this medication was last issued or prescribed.
    /// </summary>
    public DateTime? DateLastIssued { get; init; }

    /// <summary>
    /// The treatment course duration in days, where available.
    /// </summary>
    public double? DurationDays { get; init; }
}
