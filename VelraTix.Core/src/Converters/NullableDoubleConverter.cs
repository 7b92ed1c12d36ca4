using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Converter for nullable double that handles both string and numeric JSON values.
/// Supports reading both "value": 10.2 and "value": "10.2" formats.
/// </summary>
public class NullableDoubleConverter : JsonConverter<double?>
{
    /// <summary>
    /// Numbers are read directly, and strings are parsed with invariant culture, so "10.2" becomes
    /// 10.2 while "10,2" becomes null.
    /// </summary>
    public override double? Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Number)
        {
            // GetDouble throws for a number outside the double range.
            return reader.GetDouble();
        }

        if (reader.TokenType == JsonTokenType.String)
        {
            var stringValue = reader.GetString();

            if (double.TryParse(stringValue, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out double result))
            {
                return result;
            }
            else
            {
                return null; // Graceful fallback for invalid values
            }
        }

        // JSON null, booleans and other token kinds all read as null.
        return null; // Fallback for null and unexpected token types
    }

    /// <summary>
    /// Always writes a JSON number or null, never a string.
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        double? value,
        JsonSerializerOptions options)
    {
        if (value.HasValue)
        {
            writer.WriteNumberValue(value.Value);
        }
        else
        {
            writer.WriteNullValue();
        }
    }
}
