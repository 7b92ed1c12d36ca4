using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Models;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom JSON converter that filters out invalid SnomedCode values during serialization.
/// This prevents JSON serialization errors from setting halting status codes to non-empty strings.
/// </summary>
public class ValidSnomedCodeListConverter : JsonConverter<List<SnomedCode>>
{
    /// <summary>
    /// Reads an array as-is without checking IsValid. The options passed in are not used for the
    /// inner deserialize.
    /// </summary>
    public override List<SnomedCode> Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        using var jsonDoc = JsonDocument.ParseValue(ref reader);
        var jsonElement = jsonDoc.RootElement;

        var result = JsonSerializer.Deserialize<List<SnomedCode>>(
            jsonElement.GetRawText()
        );
        // JSON null becomes a null list despite the non-nullable return type.
        return result!;
    }

    /// <summary>
    /// Only codes that pass IsValid are written; null entries are skipped as well.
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
        var validCodes = value.Where(code => code != null && code.IsValid()).ToList();

        // The options are copied without this converter, so serializing the filtered list cannot
        // call this Write again. The copy is made on every write.
        var optionsWithoutThisConverter = new JsonSerializerOptions(options);
        optionsWithoutThisConverter.Converters.Clear();
        foreach (var conv in options.Converters)
            if (conv.GetType() != typeof(ValidSnomedCodeListConverter))
                optionsWithoutThisConverter.Converters.Add(conv);

        JsonSerializer.Serialize(writer, validCodes, optionsWithoutThisConverter);
    }
}
