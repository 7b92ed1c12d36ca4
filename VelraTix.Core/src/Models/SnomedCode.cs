using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// A SNOMED CT code with its display text, an optional value/units reading, qualifiers and who
    /// recorded it. The JSON names match those SnomedCodeConverter reads and writes.
    /// </summary>
    public class SnomedCode
    {
        public SnomedCode()
        {
        }

        public SnomedCode(string title, string code, string term)
        {
            Title = title;
            Code = code;
            Term = term;
        }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("code")]
        public string Code { get; set; }

        [JsonPropertyName("term")]
        public string Term { get; set; }

        [JsonPropertyName("descriptive_text")]
        public string DescriptiveText { get; set; }

        [JsonPropertyName("comment")]
        public string Comment { get; set; }

        [JsonPropertyName("assigned_date")]
        public string AssignedDate { get; set; }

        [JsonPropertyName("value")]
        public string Value { get; set; }

        [JsonPropertyName("units")]
        public string Units { get; set; }

        [JsonPropertyName("comparator")]
        public string Comparator { get; set; }

        [JsonPropertyName("problemUID")]
        public string ProblemUID { get; set; }

        [JsonPropertyName("problemSeverity")]
        public string ProblemSeverity { get; set; }

        [JsonPropertyName("cVT3Code")]
        public string CVT3Code { get; set; }

        [JsonPropertyName("done_by")]
        public string DoneBy { get; set; } = string.Empty;

        [JsonPropertyName("done_at")]
        public string DoneAt { get; set; } = string.Empty;

        [JsonPropertyName("job_title")]
        public string JobTitle { get; set; } = string.Empty;

        [JsonPropertyName("user_name")]
        public string UserName { get; set; } = string.Empty;

        [JsonPropertyName("selected")]
        public bool IsSelected { get; set; }

        /// <summary>
        /// Whether the code counts towards QOF; SnomedCodeConverter does not carry it.
        /// </summary>
        [JsonPropertyName("isQOF")]
        public bool IsQOF { get; set; }

        [JsonPropertyName("qualifiers")]
        public List<SnomedQualifier> Qualifiers { get; set; }

        /// <summary>
        /// A code counts only when it carries a concept id; empty placeholder instances do not.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Code);
        }

        /// <summary>
        /// Copy with its own qualifier list, each qualifier cloned in turn.
        /// </summary>
        public SnomedCode Clone()
        {
            var copy = (SnomedCode)MemberwiseClone();
            copy.Qualifiers = Qualifiers?.Select(q => q?.Clone()).ToList();
            return copy;
        }
    }
}
