using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Reads a double sent either as a number or as a string ("5.2"); an empty or unreadable string
/// reads as 0. Writes a plain number.
/// </summary>
public class StringToDoubleConverter : JsonConverter<double>
{
    public override double Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Number)
        {
            return reader.GetDouble();
        }

        if (reader.TokenType == JsonTokenType.String
            && double.TryParse(reader.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
        {
            return value;
        }

        return 0;
    }

    public override void Write(Utf8JsonWriter writer, double value, JsonSerializerOptions options)
    {
        writer.WriteNumberValue(value);
    }
}
