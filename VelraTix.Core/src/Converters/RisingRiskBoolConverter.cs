using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Reads the rising-risk status, sent as a JSON bool or as a string ("True", "False", "DQ"); only
/// true or the string "true" (any case) read as true. Writes a JSON bool.
/// </summary>
public class RisingRiskBoolConverter : JsonConverter<bool>
{
    public override bool Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        switch (reader.TokenType)
        {
            case JsonTokenType.True:
                return true;
            case JsonTokenType.String:
                return string.Equals(reader.GetString(), "true", StringComparison.OrdinalIgnoreCase);
            default:
                reader.Skip();
                return false;
        }
    }

    public override void Write(Utf8JsonWriter writer, bool value, JsonSerializerOptions options)
    {
        writer.WriteBooleanValue(value);
    }
}
