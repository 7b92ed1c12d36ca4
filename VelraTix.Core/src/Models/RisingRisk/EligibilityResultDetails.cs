using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Patient details returned with an eligibility result
    /// </summary>
    public class EligibilityPatient
    {
        /// <summary>
        /// Each property is optional; a key missing from the payload leaves it null rather than
        /// empty.
        /// </summary>
        [JsonPropertyName("postcode")]
        public string? Postcode { get; set; }

        [JsonPropertyName("priority_drivers")]
        public List<string>? PriorityDrivers { get; set; }

        [JsonPropertyName("attendance_barriers")]
        public List<string>? AttendanceBarriers { get; set; }

        /// <summary>
        /// Tag values are passed through as received, with no fixed set checked here.
        /// </summary>
        [JsonPropertyName("wdoh_tags")]
        public List<string>? WdohTags { get; set; }
    }

    /// <summary>
    /// Verification checks reported with an eligibility result
    /// </summary>
    public class EligibilityVerification
    {
        /// <summary>
        /// Each check result is kept as free text; no status values are enforced at this level.
        /// </summary>
        [JsonPropertyName("evidence_check")]
        public string? EvidenceCheck { get; set; }

        [JsonPropertyName("hallucination_check")]
        public string? HallucinationCheck { get; set; }

        [JsonPropertyName("scope_check")]
        public string? ScopeCheck { get; set; }

        [JsonPropertyName("consistency_check")]
        public string? ConsistencyCheck { get; set; }
    }

    /// <summary>
    /// Timings reported with an eligibility result
    /// </summary>
    public class EligibilityTimings
    {
        /// <summary>
        /// Durations are nullable, so a missing timing stays distinct from zero.
        /// </summary>
        [JsonPropertyName("llm_call")]
        public double? LlmCall { get; set; }

        [JsonPropertyName("total")]
        public double? Total { get; set; }
    }
}
