/*
 * Holds one clinical event read from JSON: its SNOMED codes under "snomed_codes" and its date,
 * which is kept as a plain string.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    public sealed class ClinicalEvent
    {
        [JsonPropertyName("snomed_codes")]
        public List<SnomedCode> SnomedCodes { get; set; }

        [JsonPropertyName("date")]
        public string Date { get; set; }
    }
}
