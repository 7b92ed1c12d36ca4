using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Models.RisingRisk;

namespace VelraTix.Core.Converters;

/// <summary>
/// JSON converter that gracefully handles WhyRecommended deserialization.
/// This handles both simple strings (from patient data) and full objects.
/// </summary>
public class WhyRecommendedConverter : JsonConverter<WhyRecommended?>
{
    /// <summary>
    /// Accepts either a bare string or an object. Any other token, such as a number or array, is
    /// skipped and reads as null rather than throwing.
    /// </summary>
    public override WhyRecommended? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.String)
        {
            // String value - use it as the reason with an empty short reason list
            return new WhyRecommended
            {
                Reason = reader.GetString() ?? string.Empty,
                ReasonShort = []
            };
        }
        
        if (reader.TokenType == JsonTokenType.StartObject)
        {
            // Object value - deserialize as WhyRecommended
            var raw = JsonSerializer.Deserialize<WhyRecommendedRaw>(ref reader, options);
            return raw?.ToWhyRecommended();
        }

        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        // Unexpected type - skip it
        reader.Skip();
        return null;
    }

    /// <summary>
    /// Writing passes the same options back to the serializer unchanged.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, WhyRecommended? value, JsonSerializerOptions options)
    {
        // Default serialization for writing
        JsonSerializer.Serialize(writer, value, options);
    }

    /// <summary>
    /// Private class for raw deserialization of the object format.
    /// </summary>
    private class WhyRecommendedRaw
    {
        [JsonPropertyName("reason")]
        public string? Reason { get; set; }

        [JsonPropertyName("reason_short")]
        public List<string>? ReasonShort { get; set; }

        public WhyRecommended ToWhyRecommended()
        {
            return new WhyRecommended
            {
                Reason = Reason ?? string.Empty,
                ReasonShort = ReasonShort ?? []
            };
        }
    }
}
