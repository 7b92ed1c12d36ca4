/*
 * Holds one insight read with Newtonsoft.Json: text, a percentage, unique event counts for the
 * current and previous twelve months, and SNOMED codes. Every member is nullable, so a key absent
 * from the JSON stays null rather than zero.
 */
using Newtonsoft.Json;
using VelraTix.Core.Models;
using System.Collections.Generic;

namespace VelraTix.Models
{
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
}
