using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// A patient the analytics API flags for proactive care within an organisation.
/// </summary>
public class ProactiveAlert
{
    [JsonPropertyName("patient_nhs_number")]
    public string PatientNhsNumber { get; set; } = string.Empty;

    [JsonPropertyName("patient_name")]
    public string PatientName { get; set; } = string.Empty;

    [JsonPropertyName("risk_score")]
    public double RiskScore { get; set; }

    [JsonPropertyName("reason")]
    public string Reason { get; set; } = string.Empty;

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; set; }
}
