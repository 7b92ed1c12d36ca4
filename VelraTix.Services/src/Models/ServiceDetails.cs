using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// The full details of a listing's service as MidaTo's service_details answers them. Read with
    /// System.Text.Json by MidaToService and cached with Newtonsoft, so each name is given for both.
    /// </summary>
    public class ServiceDetails
    {
        [JsonProperty("id")]
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        [System.Text.Json.Serialization.JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonProperty("image")]
        [System.Text.Json.Serialization.JsonPropertyName("image")]
        public string Image { get; set; }

        [JsonProperty("images")]
        [System.Text.Json.Serialization.JsonPropertyName("images")]
        public List<string> Images { get; set; }

        [JsonProperty("organization_name")]
        [System.Text.Json.Serialization.JsonPropertyName("organization_name")]
        public string OrganizationName { get; set; }

        [JsonProperty("location")]
        [System.Text.Json.Serialization.JsonPropertyName("location")]
        public string Location { get; set; }

        [JsonProperty("categories")]
        [System.Text.Json.Serialization.JsonPropertyName("categories")]
        public List<string> Categories { get; set; }

        [JsonProperty("referral_type")]
        [System.Text.Json.Serialization.JsonPropertyName("referral_type")]
        public string ReferralType { get; set; }

        [JsonProperty("refer_to")]
        [System.Text.Json.Serialization.JsonPropertyName("refer_to")]
        public string ReferTo { get; set; }

        [JsonProperty("service_weblink")]
        [System.Text.Json.Serialization.JsonPropertyName("service_weblink")]
        public string ServiceWeblink { get; set; }

        [JsonProperty("service_phone")]
        [System.Text.Json.Serialization.JsonPropertyName("service_phone")]
        public string ServicePhone { get; set; }

        [JsonProperty("service_email")]
        [System.Text.Json.Serialization.JsonPropertyName("service_email")]
        public string ServiceEmail { get; set; }

        [JsonProperty("accepted_referrals")]
        [System.Text.Json.Serialization.JsonPropertyName("accepted_referrals")]
        public int AcceptedReferrals { get; set; }

        [JsonProperty("average_response_time")]
        [System.Text.Json.Serialization.JsonPropertyName("average_response_time")]
        public string AverageResponseTime { get; set; }

        [JsonProperty("custom_fields")]
        [System.Text.Json.Serialization.JsonPropertyName("custom_fields")]
        public List<CustomField> CustomFields { get; set; }
    }

    /// <summary>
    /// One labelled custom field of a service, with its answer.
    /// </summary>
    public class CustomField
    {
        [JsonProperty("label")]
        [System.Text.Json.Serialization.JsonPropertyName("label")]
        public string Label { get; set; }

        [JsonProperty("values")]
        [System.Text.Json.Serialization.JsonPropertyName("values")]
        public CustomFieldValues Values { get; set; }
    }
}
