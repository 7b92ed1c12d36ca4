namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents an organisation from the clinical system's master lookup list.
/// Every surgery, trust, branch, and satellite site has a record here.
/// </summary>
public sealed class ClinicalOrganisation
{
    /// <summary>
    /// The organisation's name.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// The NHS ODS / national organisation code (OrgCode).
    /// </summary>
    public string? NationalCode { get; init; }

    /// <summary>
    /// The organisation's main telephone number.
    /// </summary>
    public string? Telephone { get; init; }

    /// <summary>
    /// The organisation's email address.
    /// </summary>
    public string? Email { get; init; }

    /// <summary>
    /// The organisation's physical address.
    /// </summary>
    public ClinicalAddress? Address { get; init; }
}
