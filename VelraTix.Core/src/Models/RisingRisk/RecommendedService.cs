using System.Text.Json.Serialization;
using VelraTix.Core.Converters;
using VelraTix.Core.Models.MidaTo;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Listing ID is a string here, unlike the numeric IDs in the listing metadata.
    /// </summary>
    public class RecommendedService
    {
        [JsonPropertyName("listing_id")]
        public string? ListingId { get; set; }

        [JsonPropertyName("title")]
        public string? Title { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("tags")]
        public List<string>? Tags { get; set; }

        [JsonPropertyName("postcode")]
        public string? Postcode { get; set; }

        /// <summary>
        /// The custom converter handles distance values that standard number parsing would reject.
        /// </summary>
        [JsonPropertyName("distance_miles")]
        [JsonConverter(typeof(NullableDoubleConverter))]
        public double? DistanceMiles { get; set; }

        /// <summary>
        /// The custom converter handles the different shapes the why_recommended value can take.
        /// </summary>
        [JsonPropertyName("why_recommended")]
        [JsonConverter(typeof(WhyRecommendedConverter))]
        public WhyRecommended? WhyRecommended { get; set; }

        [JsonPropertyName("why_recommended_short")]
        public List<string>? WhyRecommendedShort { get; set; }

        [JsonPropertyName("scores")]
        public ServiceScores? Scores { get; set; }

        [JsonPropertyName("micro_pitch")]
        public string? MicroPitch { get; set; }

        [JsonPropertyName("url")]
        public string? Url { get; set; }

        /// <summary>
        /// Both a list and a single source field are mapped. Either may be absent.
        /// </summary>
        [JsonPropertyName("sources")]
        public List<string>? Sources { get; set; }

        [JsonPropertyName("source")]
        public string? Source { get; set; }

        /// <summary>
        /// Both flags default to false when the keys are missing.
        /// </summary>
        [JsonPropertyName("can_refer")]
        public bool CanRefer { get; set; }

        [JsonPropertyName("can_signpost")]
        public bool CanSignPost { get; set; }

        // Computed property to indicate if both refer and signpost are available
        [JsonIgnore]
        public bool CanBoth => CanRefer && CanSignPost;

        /// <summary>
        /// Filled in by the service, not read from the payload; it is not serialized.
        /// </summary>
        [JsonIgnore]
        public MidaToReferralFormResponse? ReferralForm { get; set; }

        [JsonPropertyName("tooltip")]
        public string? Tooltip { get; set; }

        /// <summary>
        /// Set in code only and never written to or read from JSON.
        /// </summary>
        [JsonIgnore]
        public string? OrganisationName { get; set; }

        [JsonPropertyName("candidate_ref")]
        public string? CandidateRef { get; set; }
    }
}
