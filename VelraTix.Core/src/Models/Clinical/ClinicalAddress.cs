namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a postal address, including optional house name or flat, street, town, and postcode.
/// </summary>
/// <remarks>ClinicalAddress instances are immutable and support value equality comparisons. All properties are
/// optional, allowing for partial address information as necessary. The type also supports deconstruction for convenient
/// extraction of its components. This type is typically used for displaying and comparing clinical address
/// information.</remarks>
/// <param name="HouseNameFlat">The house name or flat number of the address. May be null if not applicable.</param>
/// <param name="Street">The street name of the address. May be null if not applicable.</param>
/// <param name="Town">The town or city of the address. May be null if not applicable.</param>
/// <param name="PostCode">The postal code of the address. May be null if not applicable.</param>
public sealed record ClinicalAddress(string? HouseNameFlat, string? Street, string? Town, string? PostCode);
