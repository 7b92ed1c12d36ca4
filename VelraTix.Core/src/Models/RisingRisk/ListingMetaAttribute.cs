using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Metadata about service referral/signposting capability
    /// </summary>
    public class ListingMetaAttribute
    {
        /// <summary>
        /// The ID of the service listing
        /// </summary>
        [JsonPropertyName("listingId")]
        public int ListingId { get; set; }

        /// <summary>
        /// Whether this service can be referred (formal referral pathway)
        /// </summary>
        [JsonPropertyName("canRefer")]
        public bool CanRefer { get; set; }

        /// <summary>
        /// Whether this service can be signposted (informal pathway)
        /// </summary>
        [JsonPropertyName("canSignpost")]
        public bool CanSignpost { get; set; }

        /// <summary>
        /// Whether this is an external service (not NHS)
        /// </summary>
        [JsonPropertyName("isExternal")]
        public bool IsExternal { get; set; }

        /// <summary>
        /// Whether this is a paid service
        /// </summary>
        [JsonPropertyName("isPaid")]
        public bool IsPaid { get; set; }
    }
}
