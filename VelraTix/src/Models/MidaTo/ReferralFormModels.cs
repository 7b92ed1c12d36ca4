using Newtonsoft.Json;

namespace VelraTix.Models.MidaTo;

/// <summary>
/// A listing's referral form as the web API answers it (/listings/{id}/referral_form). Unlike the
/// shared-library models the cache keeps, ids are plain ints and options are arrays;
/// ReferralFormMappingExtensions maps between the two.
/// </summary>
public class ReferralForm
{
    [JsonProperty("access_criteria")]
    public string AccessCriteria { get; set; }

    [JsonProperty("standard_referral_questions")]
    public List<StandardReferralQuestion> StandardReferralQuestions { get; set; } = [];

    [JsonProperty("custom_referral_questions")]
    public List<CustomReferralQuestion> CustomReferralQuestions { get; set; } = [];
}

public class StandardReferralQuestion
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("required")]
    public bool IsRequired { get; set; }

    [JsonProperty("referral_question")]
    public ReferralQuestion Question { get; set; }

    [JsonProperty("listing_referral_question_options")]
    public ReferralQuestionOption[] Options { get; set; } = [];
}

public class ReferralQuestion
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("referral_form_section_id")]
    public int ReferralFormSectionId { get; set; }

    [JsonProperty("referral_question_type_id")]
    public int ReferralQuestionTypeId { get; set; }

    [JsonProperty("label")]
    public string Label { get; set; }

    [JsonProperty("professional_form_field")]
    public string FormField { get; set; }
}

public class ReferralQuestionOption
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("value")]
    public string Value { get; set; }

    [JsonProperty("is_enabled")]
    public bool IsEnabled { get; set; }

    [JsonProperty("custom")]
    public bool Custom { get; set; }
}

public class CustomReferralQuestion
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("custom_referral_question_type_id")]
    public int CustomReferralQuestionTypeId { get; set; }

    [JsonProperty("required")]
    public bool IsRequired { get; set; }

    [JsonProperty("custom_referral_options")]
    public CustomReferralOption[] Options { get; set; } = [];
}

public class CustomReferralOption
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("is_enabled")]
    public bool IsEnabled { get; set; }
}
