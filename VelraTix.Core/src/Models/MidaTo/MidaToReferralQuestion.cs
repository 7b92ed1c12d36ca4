using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.MidaTo;

/// <summary>
/// One question of a listing's referral form, with its details and the options offered for it.
/// </summary>
public class MidaToReferralQuestion
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("required")]
    public bool Required { get; set; }

    [JsonPropertyName("referral_question")]
    public MidaToReferralQuestionDetails ReferralQuestion { get; set; } = new();

    [JsonPropertyName("listing_referral_question_options")]
    public List<MidaToQuestionOption> ListingReferralQuestionOptions { get; set; } = new();
}

public class MidaToReferralQuestionDetails
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("referral_form_section_id")]
    public int ReferralFormSectionId { get; set; }

    [JsonPropertyName("referral_question_type_id")]
    public int ReferralQuestionTypeId { get; set; }

    [JsonPropertyName("label")]
    public string Label { get; set; } = string.Empty;

    [JsonPropertyName("professional_form_field")]
    public string ProfessionalFormField { get; set; } = string.Empty;
}

public class MidaToQuestionOption
{
    [JsonPropertyName("id")]
    public int Id { get; set; }

    [JsonPropertyName("title")]
    public string Title { get; set; } = string.Empty;

    [JsonPropertyName("is_enabled")]
    public bool IsEnabled { get; set; }

    [JsonPropertyName("custom")]
    public bool Custom { get; set; }
}
