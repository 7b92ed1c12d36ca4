/*
 * Holds a patient record retrieval request read from the broker's snake_case JSON. The sender
 * system arrives as a raw string and is mapped to a ClinicalSystem value whenever it is read.
 */
using System.Text.Json.Serialization;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models.Broker;

public class EhrRetrievalRequest
{

    [JsonPropertyName("batch_id")]
    public string? BatchId { get; set; }

    [JsonPropertyName("nhs")]
    public string NhsNumber { get; set; } = string.Empty;

    [JsonPropertyName("created_at")]
    public string CreatedAt { get; set; } = string.Empty;

    [JsonPropertyName("org_id")]
    public string OrgId { get; set; } = string.Empty;

    [JsonPropertyName("ods_code")]
    public string OdsCode { get; set; } = string.Empty;

    [JsonPropertyName("email")]
    public string Email { get; set; } = string.Empty;

    [JsonPropertyName("referral_type")]
    public string ReferralType { get; set; } = string.Empty;

    [JsonPropertyName("sender_system")]
    public string SenderSystemRaw { get; set; } = string.Empty;
    /// <summary>
    /// Matching is exact and case-sensitive, so "systmone" or an empty string gives
    /// ClinicalSystem.None.
    /// </summary>
    public ClinicalSystem SenderSystem => SenderSystemRaw switch
    {
        "ALTATEC" => ClinicalSystem.ALTATEC,
        "SystmOne" => ClinicalSystem.SystmOne,
        "Vision" => ClinicalSystem.Vision,
        _ => ClinicalSystem.None
    };
}
