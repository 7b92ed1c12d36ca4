using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// One entry of the listing metadata array: its id, type and capability attributes.
    /// </summary>
    public class ListingMeta
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("type")]
        public string? Type { get; set; }

        [JsonPropertyName("attributes")]
        public ListingMetaAttribute? Attributes { get; set; }
    }
}
