using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk;

/// <summary>
/// The analytics API's answer to an eligibility check: the verdict and the result it rests on.
/// </summary>
public class EligibilityResponse
{
    [JsonPropertyName("eligible")]
    public bool IsEligible { get; set; }

    [JsonPropertyName("result")]
    public EligibilityResult? Result { get; set; }
}
