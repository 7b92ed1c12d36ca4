namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// A SNOMED-coded recommendation: the concept id, its name and the Read v2 equivalent.
/// </summary>
public class SnomedCodeEntry
{
    public string Code { get; init; } = string.Empty;
    public string Description { get; init; } = string.Empty;
    public string? ReadV2Code { get; init; }
}
