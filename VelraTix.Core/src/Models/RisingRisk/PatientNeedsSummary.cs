using System.Text.Json.Serialization;
using VelraTix.Core.Converters;

namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// Clinical extraction layer representing a structured summary of patient needs
/// derived from HealthLake clinical data.
///
/// This bridges the GAP between: service layer (Rising Risk eligibility)
/// and HealthLake ground truth (clinical data, mapping, confidence)
/// </summary>
public class PatientNeedsSummary
{
    /// <summary>
    /// Clinical tags extracted from the patient's record (e.g., MSK, social_care, qof, primary_care)
    /// </summary>
    [JsonPropertyName("clinical_tags")]
    public List<string>? ClinicalTags { get; set; }

    /// <summary>
    /// Specific needs identified with confidence scores (0.0-1.0), grounded in clinical data.
    /// </summary>
    [JsonPropertyName("identified_needs")]
    public List<IdentifiedNeed>? IdentifiedNeeds { get; set; }

    /// <summary>
    /// Backing field with no logic in the accessors, so it behaves like an auto-property.
    /// </summary>
    private string? _explanation;

    /// <summary>
    /// Natural language explanation of why this cohort was selected,
    /// connecting risk patterns to identified needs.
    /// </summary>
    [JsonPropertyName("explanation")]
    public string? Explanation
    {
        // The value is stored and returned exactly as set, with no trimming or null-to-empty
        // conversion.
        get => _explanation;
        set => _explanation = value;
    }

    /// <summary>
    /// Short explanation points; accepts a single string or a list of strings.
    /// </summary>
    [JsonPropertyName("explanation_short")]
    [JsonConverter(typeof(StringOrStringListConverter))]
    public List<string>? ExplanationShort { get; set; }
}
