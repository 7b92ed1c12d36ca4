using System.Text.Json.Serialization;
using VelraTix.Core.Converters;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Response from Rising Risk confirmation step, containing validated service recommendations
    /// </summary>
    public class RisingRiskConfirmationResponse
    {
        /// <summary>
        /// Whether the patient is confirmed as rising risk
        /// </summary>
        [JsonPropertyName("is_rising_risk")]
        public bool IsRisingRisk { get; set; }

        /// <summary>
        /// List of recommended services with validated listing IDs
        /// </summary>
        [JsonPropertyName("recommended_services")]
        public List<RecommendedService>? RecommendedServices { get; set; }

        /// <summary>
        /// Clinical data extraction layer - structured summary of patient needs derived from
        /// AWS HealthLake clinical data, grounded in eligibility decision process.
        /// </summary>
        [JsonPropertyName("patient_needs_summary")]
        public PatientNeedsSummary? PatientNeedsSummary { get; set; }

        /// <summary>
        /// The cohort identifier for the Rising Risk screening run.
        /// </summary>
        [JsonIgnore]
        public string Cohort { get; set; } = "CORE20PLUS5";

        /// <summary>
        /// The pathway identifier for the Rising Risk screening run.
        /// </summary>
        [JsonIgnore]
        public string Pathway { get; set; } = "core20plus5";

        /// <summary>
        /// Duration of the Lambda analysis in milliseconds.
        /// </summary>
        [JsonIgnore]
        public long? AnalysisDurationMs { get; set; }

        /// <summary>
        /// The database ID of an existing triage record when patient has already been triaged.
        /// Provides deterministic case identification.
        /// </summary>
        [JsonIgnore]
        public int? ExistingTriageRecordId { get; set; }
        
        /// <summary>
        /// Raw service creation candidate names from the API (always serialized as plain strings).
        /// </summary>
        [JsonPropertyName("service_creation_candidates")]
        [JsonConverter(typeof(JsonObjectArrayToRawStringListConverter))]
        public List<string> CreationServices { get; set; } = new List<string>();
    }
}
