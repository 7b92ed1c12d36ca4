using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Reads a date sent with or without an offset ("2024-05-01T10:00:00+01:00") as local time, and
/// writes it with the local offset.
/// </summary>
public class DateTimeWithTimezoneConverter : JsonConverter<DateTime>
{
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var text = reader.GetString();
        if (DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var value))
        {
            return value.LocalDateTime;
        }

        throw new JsonException($"Unable to read '{text}' as a date");
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(new DateTimeOffset(value.Kind == DateTimeKind.Utc ? value.ToLocalTime() : value).ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture));
    }
}
