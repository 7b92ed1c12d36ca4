using Newtonsoft.Json;
using VelraTix.Core.Models;

namespace VelraTix.PlatformServices;

/// <summary>
/// Body of /register_person and /register_person_with_token.
/// </summary>
public class PersonDetails
{
    public string given_name { get; set; }
    public string family_name { get; set; }
    public string email { get; set; }
    public string password { get; set; }
    public string password_confirmation { get; set; }
}

/// <summary>
/// The categories a marketplace search can filter on.
/// </summary>
public class ListingCategoryResponse
{
    [JsonProperty("categories")]
    public List<ListingCategory> Categories { get; set; } = new();
}

public class ListingCategory
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }
}

/// <summary>
/// One page of a marketplace search, with the number of listings the search matched.
/// </summary>
public class ListingResponse
{
    [JsonProperty("listings")]
    public List<Listing> Listings { get; set; } = new();

    [JsonProperty("results_count")]
    public int ResultsCount { get; set; }
}

/// <summary>
/// Patient and user context posted to /insights, and to the broker as one item of an EHR batch
/// (named for both serializers, as each path uses its own).
/// </summary>
public class InsightsPayload
{
    [JsonProperty("user")]
    [System.Text.Json.Serialization.JsonPropertyName("user")]
    public InsightsUser User { get; set; } = new();

    [JsonProperty("date_of_birth")]
    [System.Text.Json.Serialization.JsonPropertyName("date_of_birth")]
    public string DateOfBirth { get; set; } = string.Empty;

    [JsonProperty("nhs_number")]
    [System.Text.Json.Serialization.JsonPropertyName("nhs_number")]
    public string NhsNumber { get; set; } = string.Empty;

    [JsonProperty("first_name")]
    [System.Text.Json.Serialization.JsonPropertyName("first_name")]
    public string FirstName { get; set; } = string.Empty;

    [JsonProperty("last_name")]
    [System.Text.Json.Serialization.JsonPropertyName("last_name")]
    public string LastName { get; set; } = string.Empty;

    [JsonProperty("events")]
    [System.Text.Json.Serialization.JsonPropertyName("events")]
    public List<SnomedCode> Events { get; set; } = new();

    [JsonProperty("post_code")]
    [System.Text.Json.Serialization.JsonPropertyName("post_code")]
    public string PostCode { get; set; } = string.Empty;

    [JsonProperty("rising_risk")]
    [System.Text.Json.Serialization.JsonPropertyName("rising_risk")]
    public bool RisingRisk { get; set; }

    [JsonProperty("problems", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonPropertyName("problems")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public List<SnomedCode> Problems { get; set; }

    [JsonProperty("examination_results", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonPropertyName("examination_results")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public List<SnomedCode> ExaminationResults { get; set; }

    [JsonProperty("medications", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonPropertyName("medications")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public List<string> Medications { get; set; }

    [JsonProperty("sms_consent", NullValueHandling = NullValueHandling.Ignore)]
    [System.Text.Json.Serialization.JsonPropertyName("sms_consent")]
    [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
    public bool? SmsConsent { get; set; }
}

public class InsightsUser
{
    [JsonProperty("joy_organisation_id")]
    [System.Text.Json.Serialization.JsonPropertyName("joy_organisation_id")]
    public string JoyOrganisationId { get; set; } = string.Empty;

    [JsonProperty("organisation")]
    [System.Text.Json.Serialization.JsonPropertyName("organisation")]
    public string Organisation { get; set; } = string.Empty;

    [JsonProperty("ods_code")]
    [System.Text.Json.Serialization.JsonPropertyName("ods_code")]
    public string OdsCode { get; set; } = string.Empty;

    [JsonProperty("clinical_system")]
    [System.Text.Json.Serialization.JsonPropertyName("clinical_system")]
    public string ClinicalSystem { get; set; } = string.Empty;

    [JsonProperty("user")]
    [System.Text.Json.Serialization.JsonPropertyName("user")]
    public string User { get; set; } = string.Empty;

    [JsonProperty("job_role")]
    [System.Text.Json.Serialization.JsonPropertyName("job_role")]
    public string JobRole { get; set; } = string.Empty;

    [JsonProperty("identifier")]
    [System.Text.Json.Serialization.JsonPropertyName("identifier")]
    public string Identifier { get; set; } = string.Empty;

    [JsonProperty("email_address")]
    [System.Text.Json.Serialization.JsonPropertyName("email_address")]
    public string EmailAddress { get; set; } = string.Empty;
}

/// <summary>
/// One match of a SystmOne PatientSearch.
/// </summary>
public class PatientSearchResult
{
    public string PseudoNumber { get; set; }
    public string StrategicReportingIdentifier { get; set; }
    public string FirstName { get; set; }
    public string Surname { get; set; }
    public string DateOfBirth { get; set; }
    public string Sex { get; set; }
    public string Telephone { get; set; }
    public string HouseName { get; set; }
    public string HouseNumber { get; set; }
    public string Road { get; set; }
    public string Locality { get; set; }
    public string Town { get; set; }
    public string County { get; set; }
    public string Postcode { get; set; }
}
