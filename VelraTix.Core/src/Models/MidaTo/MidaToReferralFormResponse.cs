/*
 * JSON shape of a referral form: optional access criteria text plus standard and custom question
 * lists, which stay empty when their key is absent.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.MidaTo;

public class MidaToReferralFormResponse
{
    [JsonPropertyName("access_criteria")]
    public string? AccessCriteria { get; set; }

    [JsonPropertyName("standard_referral_questions")]
    public List<MidaToReferralQuestion> StandardReferralQuestions { get; set; } = new();

    [JsonPropertyName("custom_referral_questions")]
    public List<MidaToReferralQuestion> CustomReferralQuestions { get; set; } = new();
}
