using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Models;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom JSON converter that handles SnomedCode values during deserialization.
/// Accepts either an array of codes or a single code object.
/// </summary>
public class SnomedCodeFamilyHistoryConverter : JsonConverter<List<SnomedCode>>
{
    /// <summary>
    /// Reads tolerantly. JSON null, strings, numbers and other non-array, non-object tokens all
    /// give an empty list. An array is read in full without filtering, and a lone object becomes a
    /// one-item list only when it passes IsValid.
    /// </summary>
    public override List<SnomedCode> Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return new List<SnomedCode>();
        }

        // Buffers the whole value, so the reader ends past it whatever shape it had.
        using var jsonDoc =
            JsonDocument.ParseValue(ref reader);
        var jsonElement = jsonDoc.RootElement;

        // If it's already an array, use standard deserialization
        if (jsonElement.ValueKind == JsonValueKind.Array)
        {
            // Items in an array are not checked with IsValid here, unlike the single-object path
            // below.
            return JsonSerializer.Deserialize<List<SnomedCode>>(
                jsonElement.GetRawText(),
                options
            ) ?? new List<SnomedCode>();
        }

        // If it's a single object, check if it's a valid SnomedCode
        if (jsonElement.ValueKind == JsonValueKind.Object)
        {
            // A null result or a code that fails IsValid is dropped and gives an empty list.
            var code = JsonSerializer.Deserialize<SnomedCode>(
                jsonElement.GetRawText(),
                options
            );
            return code != null && code.IsValid() ? new List<SnomedCode> { code } : new List<SnomedCode>();
        }

        return new List<SnomedCode>();
    }

    /// <summary>
    /// Writes null for a null list. Otherwise null or invalid entries are left out, so an
    /// all-invalid list is written as [].
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        List<SnomedCode> value,
        JsonSerializerOptions options
    )
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        // Filter valid codes before serializing
        var validCodes = value.Where(c => c != null && c.IsValid()).ToList();
        JsonSerializer.Serialize(writer, validCodes, options);
    }
}
