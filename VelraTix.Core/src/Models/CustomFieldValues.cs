/*
 * Holds one custom field's value as text, a number, a date string or checkbox selections. Every
 * slot is null by default, and the snake-case names apply under System.Text.Json.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models
{
    public class CustomFieldValues
    {
        [JsonPropertyName("text_value")]
        public string TextValue { get; set; } = null;

        [JsonPropertyName("numeric_value")]
        public float? NumericValue { get; set; } = null;

        [JsonPropertyName("date_value")]
        public string DateValue { get; set; } = null;

        [JsonPropertyName("checkbox_values")]
        public List<string> CheckboxValues { get; set; } = null;
    }
}
