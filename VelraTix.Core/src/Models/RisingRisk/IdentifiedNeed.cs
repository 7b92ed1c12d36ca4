using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// A need found in the record, with its relevance (0.0-1.0) and the reason given for it.
/// </summary>
public class IdentifiedNeed
{
    [JsonPropertyName("category")]
    public string? Category { get; set; }

    [JsonPropertyName("relevance")]
    public double? Relevance { get; set; }

    [JsonPropertyName("reason")]
    public string? Reason { get; set; }
}
