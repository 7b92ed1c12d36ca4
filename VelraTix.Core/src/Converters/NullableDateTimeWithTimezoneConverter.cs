using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom JSON converter for nullable DateTime that properly handles DateTimeOffset strings
/// with timezone information, converting them to local DateTime.
/// </summary>
public class NullableDateTimeWithTimezoneConverter : JsonConverter<DateTime?>
{
    /// <summary>
    /// Reads JSON null and blank strings as null. Strings carrying an offset are shifted to local
    /// time. For example, "2024-01-01T12:00:00+00:00" read under a UTC+1 zone gives 13:00 local.
    /// </summary>
    public override DateTime? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        if (reader.TokenType == JsonTokenType.String)
        {
            var dateString = reader.GetString();
            if (string.IsNullOrWhiteSpace(dateString))
            {
                return null;
            }

            // Parse as DateTimeOffset to preserve timezone
            if (DateTimeOffset.TryParse(dateString, out var dateTimeOffset))
            {
                // Convert to local DateTime
                return dateTimeOffset.LocalDateTime;
            }

            // Fallback: try parsing as DateTime
            if (DateTime.TryParse(dateString, out var dateTime))
            {
                // A string with no offset can still take this path only when the offset parse
                // fails. The result keeps the Kind it was parsed with.
                return dateTime;
            }
        }

        // If we can't parse it, fall back to default deserialization
        return JsonSerializer.Deserialize<DateTime?>(ref reader, options);
    }

    /// <summary>
    /// Writes local time with its offset, e.g. "2024-06-01T10:00:00.0000000+01:00". A UTC-kind
    /// value is first converted to local time.
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        DateTime? value,
        JsonSerializerOptions options
    )
    {
        if (!value.HasValue)
        {
            writer.WriteNullValue();
            return;
        }

        // Serialize using ISO 8601 format with timezone offset
        var localValue = value.Value.Kind == DateTimeKind.Utc ? value.Value.ToLocalTime() : value.Value;
        var dateTimeOffset = new DateTimeOffset(localValue, TimeZoneInfo.Local.GetUtcOffset(localValue));
        writer.WriteStringValue(dateTimeOffset.ToString("O"));
    }
}
