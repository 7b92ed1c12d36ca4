using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Converters;

/// <summary>
/// Converter for HealthCheckStatus enum that handles JSON serialization/deserialization
/// Maps between API string values and enum values
/// </summary>
public class HealthCheckStatusConverter : JsonConverter<HealthCheckStatus?>
{
    /// <summary>
    /// Dictionary mapping API string values to HealthCheckStatus enum values
    /// </summary>
    private static readonly Dictionary<string, HealthCheckStatus> ApiToEnumMap = new(
        StringComparer.OrdinalIgnoreCase
    )
    {
        { "not_started", HealthCheckStatus.NotStarted },
        { "in_progress", HealthCheckStatus.InProgress },
        { "completed", HealthCheckStatus.Completed },
        { "cancelled", HealthCheckStatus.Cancelled },
        { "abandoned", HealthCheckStatus.Abandoned },
        { "0", HealthCheckStatus.NotStarted }, // Numeric string support
        { "1", HealthCheckStatus.InProgress },
        { "2", HealthCheckStatus.Completed },
        { "3", HealthCheckStatus.Cancelled },
        { "4", HealthCheckStatus.Abandoned },
    };

    /// <summary>
    /// Dictionary mapping HealthCheckStatus enum values to API string values
    /// </summary>
    private static readonly Dictionary<HealthCheckStatus, string> EnumToApiMap = new()
    {
        { HealthCheckStatus.NotStarted, "not_started" },
        { HealthCheckStatus.InProgress, "in_progress" },
        { HealthCheckStatus.Completed, "completed" },
        { HealthCheckStatus.Cancelled, "cancelled" },
        { HealthCheckStatus.Abandoned, "abandoned" },
    };

    /// <summary>
    /// Read JSON value and convert to HealthCheckStatus enum
    /// Handles both string and numeric representations
    /// </summary>
    public override HealthCheckStatus? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        // JSON null, unknown strings and undefined numbers all read as null rather than throwing.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        // Handle string values
        if (reader.TokenType == JsonTokenType.String)
        {
            // Matching ignores case, so "Completed" and "COMPLETED" both map. The numeric strings
            // "0" to "4" are accepted as well.
            var stringValue = reader.GetString();
            if (
                stringValue != null
                && ApiToEnumMap.TryGetValue(stringValue, out var enumValue)
            )
            {
                return enumValue;
            }
        }

        // Handle numeric values (enum serialized as number)
        if (reader.TokenType == JsonTokenType.Number)
        {
            // GetInt32 throws for a number that is not a whole value or is out of the int range.
            var intValue = reader.GetInt32();
            // Only defined enum values are accepted; for example 7 becomes null.
            if (Enum.IsDefined(typeof(HealthCheckStatus), intValue))
            {
                return (HealthCheckStatus)intValue;
            }
        }
        return null;
    }

    /// <summary>
    /// Write HealthCheckStatus enum to JSON as API string value
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        HealthCheckStatus? value,
        JsonSerializerOptions options
    )
    {
        // Null is written as JSON null.
        if (!value.HasValue)
        {
            writer.WriteNullValue();
            return;
        }

        // Known values are written in snake_case, e.g. InProgress as "in_progress". Any other
        // value falls back to the enum name.
        if (EnumToApiMap.TryGetValue(value.Value, out var apiString))
        {
            writer.WriteStringValue(apiString);
        }
        else
        {
            // Fallback: write as string representation
            writer.WriteStringValue(value.Value.ToString());
        }
    }
}
