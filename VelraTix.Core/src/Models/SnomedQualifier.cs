/*
 * Pairs a qualifier item with its group; Clone builds a new qualifier by calling Clone on each
 * non-null part and keeps null parts null.
 */
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    public class SnomedQualifier
    {
        [JsonPropertyName("qualifier_item")]
        public SnomedCode QualifierItem { get; set; }

        [JsonPropertyName("qualifier_group")]
        public SnomedCode QualifierGroup { get; set; }

        public SnomedQualifier Clone()
        {
            return new SnomedQualifier()
            {
                QualifierGroup = QualifierGroup?.Clone(),
                QualifierItem = QualifierItem?.Clone()
            };
        }
    }
}
