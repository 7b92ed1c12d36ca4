using Newtonsoft.Json;
using System;

namespace VelraTix.Core.Models;

/// <summary>
/// One entry of a patient's activity timeline (referral, signpost, health check), read with
/// Newtonsoft.Json from the activities endpoint.
/// </summary>
public class Activity
{
    [JsonProperty("type")]
    public string Type { get; set; } = string.Empty;
    [JsonProperty("source")]
    public string Source { get; set; } = string.Empty;
    [JsonProperty("service_title")]
    public string ServiceTitle { get; set; } = string.Empty;
    [JsonProperty("organization_name")]
    public string OrganizationName { get; set; } = string.Empty;
    [JsonProperty("status")]
    public string Status { get; set; } = string.Empty;
    [JsonProperty("date")]
    public DateTime Date { get; set; }
    [JsonProperty("accepted_on")]
    public string AcceptedOn { get; set; } = string.Empty;
    [JsonProperty("last_updated")]
    public DateTime LastUpdated { get; set; }
    [JsonProperty("nhs_number")]
    public string NhsNumber { get; set; } = string.Empty;
    [JsonProperty("email")]
    public string Email { get; set; } = string.Empty;
    [JsonProperty("first_name")]
    public string FirstName { get; set; } = string.Empty;
    [JsonProperty("last_name")]
    public string LastName { get; set; } = string.Empty;
    [JsonProperty("ethnicity")]
    public string Ethnicity { get; set; } = string.Empty;
    [JsonProperty("gender")]
    public string Gender { get; set; } = string.Empty;
    [JsonProperty("date_of_birth")]
    public string DateOfBirth { get; set; } = string.Empty;
    [JsonProperty("phone")]
    public string Phone { get; set; } = string.Empty;
    [JsonProperty("address_line_1")]
    public string AddressLine1 { get; set; } = string.Empty;
    [JsonProperty("address_line_2")]
    public string AddressLine2 { get; set; } = string.Empty;
    [JsonProperty("city")]
    public string City { get; set; } = string.Empty;
    [JsonProperty("postcode")]
    public string Postcode { get; set; } = string.Empty;
    [JsonProperty("additional_needs")]
    public List<string> AdditionalNeeds { get; set; } = new List<string>();
    [JsonProperty("referral_reasons")]
    public List<string> ReferralReasons { get; set; } = new List<string>();
    [JsonProperty("reasons_notes")]
    public string ReasonsNotes { get; set; } = string.Empty;
    [JsonProperty("snomed_codes")]
    public List<SnomedCode> SnomedCodes { get; set; } = new List<SnomedCode>();

    /// <summary>
    /// The status as shown on the timeline card: the raw status, capitalised.
    /// </summary>
    [JsonIgnore]
    public string StatusText => string.IsNullOrEmpty(Status) ? string.Empty : char.ToUpper(Status[0]) + Status.Substring(1);
}
