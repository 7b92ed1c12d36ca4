using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Ehr;

/// <summary>
/// Represents a clinical event retrieved from an external medical record system (EHR), including
/// diagnoses, medications, symptoms, and other relevant codes or terms.
/// </summary>
/// <remarks>An <see cref="EhrClinicalEvent"/> encapsulates information about a single clinical occurrence,
/// such as a diagnosis or prescription, using standardized code schemes and descriptive terms. This type is
/// commonly used for data exchange and integration with electronic health record (EHR) systems that utilize
/// Read Codes or SNOMED CT. All properties may be null if the corresponding field is not provided in the source
/// data. The record is immutable and supports value equality.</remarks>
public sealed record EhrClinicalEvent
{
    /// <summary>
    /// Every field is a nullable string, so a key absent from the source JSON deserializes to null
    /// rather than failing.
    /// </summary>
    [JsonPropertyName("code")]
    public string? Code { get; init; }
    
    [JsonPropertyName("scheme")] 
    public string? Scheme { get; init; }
    
    [JsonPropertyName("native_code")]
    public string? NativeCode { get; init; }
    
    [JsonPropertyName("term")]
    public string? Term { get; init; }
    
    /// <summary>
    /// Held as text exactly as received; no date format is parsed or checked here.
    /// </summary>
    [JsonPropertyName("date")]
    public string? Date { get; init; }
    
    /// <summary>
    /// Kept as a string even when numeric, so no precision or formatting is lost before it is read
    /// with Units.
    /// </summary>
    [JsonPropertyName("value")]
    public string? Value { get; init; }
    
    [JsonPropertyName("units")]
    public string? Units { get; init; }
    
    [JsonPropertyName("descriptive_text")]
    public string? DescriptiveText { get; init; }
    
    [JsonPropertyName("done_by")]
    public string? DoneBy { get; init; }
    
    [JsonPropertyName("done_at")]
    public string? DoneAt { get; init; }
    
    [JsonPropertyName("job_title")]
    public string? JobTitle { get; init; }
    
    [JsonPropertyName("problem_status")]
    public string? ProblemStatus { get; init; }
    
    [JsonPropertyName("problem_type")]
    public string? ProblemType { get; init; }
}
