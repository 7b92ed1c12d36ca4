using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Ehr;

/// <summary>
/// Represents a user record associated with an external medical record system (EHR), containing identification
/// and professional details for the user.
/// </summary>
/// <remarks>Use EhrUser instances to encapsulate information such as the user's role, organization, and
/// identification within a healthcare context. This type supports immutability and value equality, making it
/// suitable for use in data interchange scenarios or as a key in collections. All properties are read-only after
/// initialization, ensuring consistent representation of user information throughout its lifetime.</remarks>
public sealed record EhrUser
{
    /// <summary>
    /// Every key carries a "user_" prefix in the JSON while the property names drop it, so the
    /// attribute is what binds them.
    /// </summary>
    [JsonPropertyName("user_joy_organisation_id")]
    public string? JoyOrganisationId { get; init; }
    
    [JsonPropertyName("user_organisation")]
    public string? Organisation { get; init; }
    
    /// <summary>
    /// Nullable like the rest, and the record's value equality compares all eight fields.
    /// </summary>
    [JsonPropertyName("user_ods_code")]
    public string? OdsCode { get; init; }
    
    [JsonPropertyName("user_clinical_system")]
    public string? ClinicalSystem { get; init; }
    
    [JsonPropertyName("user_name")]
    public string? UserName { get; init; }
    
    [JsonPropertyName("user_job_role")]
    public string? JobRole { get; init; }
    
    [JsonPropertyName("user_identifier")]
    public string? Identifier { get; init; }
    
    [JsonPropertyName("user_email_address")]
    public string? EmailAddress { get; init; }
}
