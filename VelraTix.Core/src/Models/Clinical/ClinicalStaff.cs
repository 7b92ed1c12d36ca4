namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a staff member from the clinical system's master lookup list.
/// </summary>
public sealed class ClinicalStaff
{
    /// <summary>
    /// The clinical system's internal database ID for this staff member.
    /// </summary>
    public int DbId { get; init; }

    /// <summary>
    /// The staff member's full display name. May include honorific prefixes
    /// depending on the source data.
    /// </summary>
    public string DisplayName { get; init; } = string.Empty;

    /// <summary>
    /// The clinical system's internal GUID for this staff member.
    /// May be null if the source record does not include this field.
    /// </summary>
    public Guid? StaffGuid { get; init; }

    /// <summary>
    /// The national staff code for this member. May be null if the source
    /// record does not include one. For example an NMC or GMC code.
    /// </summary>
    public string? NationalCode { get; init; }

    /// <summary>
    /// The staff category as recorded in the clinical system's master lookup,
    /// for example "Doctor", "Nurse", "Receptionist". May be null if the source
    /// record does not include this field.
    /// </summary>
    public string? Category { get; init; }

    /// <summary>
    /// Whether this staff member is currently active on the clinical system.
    /// </summary>
    public bool IsActive { get; init; }

    /// <summary>
    /// Whether this staff member is registered as a doctor.
    /// </summary>
    public bool IsDoctor { get; init; }
}
