using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// A service listing as the app holds it: the shared MidaTo listing, with the organisation name
    /// under the spelling the app uses, the description and the marketplace flags. The alias is not
    /// serialised, so the JSON stays that of the shared listing.
    /// </summary>
    public class Listing : VelraTix.SharedLibrary.MidaTo.Models.Listing
    {
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string OrganizationName
        {
            get => OrganisationName;
            set => OrganisationName = value;
        }

        [JsonProperty("description")]
        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

        [JsonProperty("email")]
        [System.Text.Json.Serialization.JsonPropertyName("email")]
        public string Email { get; set; }

        [JsonProperty("slug")]
        [System.Text.Json.Serialization.JsonPropertyName("slug")]
        public string Slug { get; set; }

        [JsonProperty("is_marketplace_listing")]
        [System.Text.Json.Serialization.JsonPropertyName("is_marketplace_listing")]
        public bool IsMarketPlaceListing { get; set; }

        [JsonProperty("is_marketplace_saved")]
        [System.Text.Json.Serialization.JsonPropertyName("is_marketplace_saved")]
        public bool IsMarketPlaceSaved { get; set; }
    }
}
