using Newtonsoft.Json;

namespace VelraTix.SharedLibrary.MidaTo.Models;

/// <summary>
/// A listing's referral form as MidaTo's referral_form answers it: the access criteria and the
/// standard and custom questions.
/// </summary>
public class ReferralForm
{
    [JsonProperty("access_criteria")]
    public string AccessCriteria { get; set; }

    [JsonProperty("standard_referral_questions")]
    public List<StandardReferralQuestion> StandardReferralQuestions { get; set; }

    [JsonProperty("custom_referral_questions")]
    public List<CustomReferralQuestion> CustomReferralQuestions { get; set; }
}

public class StandardReferralQuestion
{
    [JsonProperty("id")]
    public int? Id { get; set; }

    [JsonProperty("required")]
    public bool IsRequired { get; set; }

    [JsonProperty("referral_question")]
    public ReferralQuestion Question { get; set; }

    [JsonProperty("listing_referral_question_options")]
    public List<ReferralQuestionOption> Options { get; set; }
}

public class ReferralQuestion
{
    [JsonProperty("id")]
    public int? Id { get; set; }

    [JsonProperty("referral_form_section_id")]
    public int? ReferralFormSectionId { get; set; }

    [JsonProperty("referral_question_type_id")]
    public int? ReferralQuestionTypeId { get; set; }

    [JsonProperty("label")]
    public string Label { get; set; }

    [JsonProperty("professional_form_field")]
    public string FormField { get; set; }
}

public class ReferralQuestionOption
{
    [JsonProperty("id")]
    public int? Id { get; set; }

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
    public int? Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("custom_referral_question_type_id")]
    public int? CustomReferralQuestionTypeId { get; set; }

    [JsonProperty("required")]
    public bool IsRequired { get; set; }

    [JsonProperty("custom_referral_options")]
    public List<CustomReferralOption> Options { get; set; }
}

public class CustomReferralOption
{
    [JsonProperty("id")]
    public int? Id { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("is_enabled")]
    public bool IsEnabled { get; set; }
}

/// <summary>
/// The record MidaTo keeps of a referral or signpost (refer/signpost replies, fileback_record).
/// </summary>
public class ClientRecord
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("client_id")]
    public int? ClientId { get; set; }

    [JsonProperty("person_id")]
    public int? PersonId { get; set; }

    [JsonProperty("content")]
    public string Content { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("date_of")]
    public string DateOf { get; set; }

    [JsonProperty("type_of")]
    public string TypeOf { get; set; }

    [JsonProperty("snomed_codes")]
    public List<string> SnomedCodes { get; set; } = new();

    [JsonProperty("created_at")]
    public DateTime? CreatedAt { get; set; }

    [JsonProperty("updated_at")]
    public DateTime? UpdatedAt { get; set; }
}
