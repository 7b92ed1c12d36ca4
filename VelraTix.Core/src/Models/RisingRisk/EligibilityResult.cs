using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Eligibility verdict with the patient details, checks and timings reported beside it.
    /// </summary>
    public class EligibilityResult
    {
        [JsonPropertyName("rr_status")]
        public string? RrStatus { get; set; }

        [JsonPropertyName("explanation")]
        public string? Explanation { get; set; }

        [JsonPropertyName("patient")]
        public EligibilityPatient? Patient { get; set; }

        [JsonPropertyName("verification")]
        public EligibilityVerification? Verification { get; set; }

        [JsonPropertyName("timings")]
        public EligibilityTimings? Timings { get; set; }
    }
}
