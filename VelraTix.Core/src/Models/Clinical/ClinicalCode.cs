namespace VelraTix.Core.Models.Clinical;

/// <summary>
/// Represents a coded clinical term from a terminology system.
/// </summary>
/// <remarks>
/// ALTATEC and SystmOne terms come with codes across multiple schemes.
/// The Value is the raw code in the source system.
/// The Scheme identifies the terminology (Read 3, SNOMED CT, etc.).
/// Term is the human-readable display name.
/// SnomedCode is the international SNOMED CT concept ID if known.
/// </remarks>
public sealed record ClinicalCode(
    string Value,
    string Scheme,
    string Term,
    string SnomedCode
);
