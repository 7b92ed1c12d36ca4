/*
 * Newtonsoft.Json model for one insight: optional text, a percentage, event counts for this and
 * the previous 12 months, and related SNOMED codes. Each member stays null when not set.
 */
using VelraTix.Core.Models;
using Newtonsoft.Json;
using System.Collections.Generic;


namespace VelraTix.Core.Models;

public class InsightContent
{
    [JsonProperty("text")]
    public string? Text { get; set; }

    [JsonProperty("percentage")]
    public float? Percentage { get; set; }

    [JsonProperty("unique_events_this_12_months")]
    public int? UniqueEventsThis12Months { get; set; }

    [JsonProperty("unique_events_previous_12_months")]
    public int? UniqueEventsPrevious12Months { get; set; }

    [JsonProperty("snomed_codes")]
    public List<SnomedCode>? SnomedCodes { get; set; }
}
