using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Container for listing capability metadata
    /// </summary>
    public class ListingMetadata
    {
        /// <summary>
        /// Array of metadata for referral/signposting capabilities
        /// </summary>
        [JsonPropertyName("data")]
        public List<ListingMeta>? Data { get; set; }
    }
}
