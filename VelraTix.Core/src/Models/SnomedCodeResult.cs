/*
 * Response listing identified codes, each with a code, a description and an optional confidence
 * that stays null when absent. Codes starts as an empty list, so a response without
 * identified_codes still gives one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class SnomedCodeResult
    {
        [JsonProperty("snomed_code")] public string SnomedCode { get; set; } = string.Empty;

        [JsonProperty("description")] public string Description { get; set; } = string.Empty;

        [JsonProperty("confidence")] public double? Confidence { get; set; }
    }

    public class SnomedCodeResponse
    {
        [JsonProperty("identified_codes")] public List<SnomedCodeResult> Codes { get; set; } = new();
    }
}
