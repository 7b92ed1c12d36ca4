namespace VelraTix.Altatec.Entities;

/// <summary>
/// Represents OrganisationAddress
/// </summary>
public sealed record OrganisationAddress(string? HouseNameFlat, string? Street, string? Village, string? Town, string? County, string? PostCode);
