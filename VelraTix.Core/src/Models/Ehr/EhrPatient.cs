using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Ehr;

/// <summary>
/// Represents an individual patient's identifying and contact information as captured in a referral record.
/// </summary>
/// <remarks>An EhrPatient instance encapsulates personal demographic details such as name, date of birth, and
/// contact information for use within referral or electronic health record (EHR) systems. All properties are
/// immutable after initialization, ensuring data integrity throughout the referral process. This type is
/// typically used to facilitate accurate identification and communication between healthcare providers and
/// patients.</remarks>
public sealed record EhrPatient
{
    /// <summary>
    /// Stored as the raw string from the record, so callers must parse it before comparing or
    /// computing an age.
    /// </summary>
    [JsonPropertyName("date_of_birth")]
    public string? DateOfBirth { get; init; }
    
    [JsonPropertyName("first_name")]
    public string? FirstName { get; init; }
    
    [JsonPropertyName("middle_name")]
    public string? MiddleName { get; init; }
    
    /// <summary>
    /// The JSON keys are snake_case and fixed by JsonPropertyName, so renaming a property leaves
    /// the wire format unchanged.
    /// </summary>
    [JsonPropertyName("last_name")]
    public string? LastName { get; init; }
    
    /// <summary>
    /// Gets the postal code associated with the patient, if available.
    /// </summary>
    [JsonPropertyName("postcode")]
    public string? Postcode { get; init; }
    
    /// <summary>
    /// Gets the email address associated with the patient, if available.
    /// </summary>
    [JsonPropertyName("email")]
    public string? Email { get; init; }
    
    /// <summary>
    /// Kept as free text; no normalisation or validation is applied to the number.
    /// </summary>
    [JsonPropertyName("phone_number")]
    public string? PhoneNumber { get; init; }
}
