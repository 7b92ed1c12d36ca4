/*
 * Newtonsoft.Json model of an external referral form: a URL plus its questions. Each question
 * names its target element and carries a value and an optional list of value/display option pairs.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace VelraTix.Core.Models;

public class ExternalReferralForm
{
    [JsonProperty("url")]
    public string URL = "";
    [JsonProperty("external_questions")]
    public List<ExternalReferralQuestion> ExternalQuestions { get; set; } = new List<ExternalReferralQuestion> { };
}

[DebuggerDisplay("{Question, nq}")]
public class ExternalReferralQuestion
{
    [JsonProperty("label")]
    public string Question = "";
    [JsonProperty("target_id")]
    public string TargetId = "";
    [JsonProperty("target_type")]
    public string TargetType = "";
    [JsonProperty("target_tag")]
    public string TargetTag = "";
    [JsonProperty("target_name")]
    public string TargetName = "";
    [JsonProperty("value")]
    public string Value = "";
    /// <summary>
    /// This field has no JsonProperty attribute, so Newtonsoft maps it under its own name,
    /// DisplayValue, rather than a snake_case key.
    /// </summary>
    public string DisplayValue = "";
    [JsonProperty("options")]
    public List<ExternalReferralOption> Options { get; set; } = new List<ExternalReferralOption> { };
}
public class ExternalReferralOption
{
    [JsonProperty("value")]
    public string Value = "";
    [JsonProperty("display")]
    public string Display = "";
}
