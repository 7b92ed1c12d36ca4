using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom JSON converter for List&lt;string&gt; that can handle JSON objects or arrays as array elements.
/// Converts each JSON object (like UserSearchResult) to its JSON string representation.
/// This allows parsing data structures like userSearchResults that can be either:
/// - Array of objects: "userSearchResults": [{...}, {...}]
/// - Array of strings: "userSearchResults": ["...", "..."]
/// </summary>
public sealed class JsonObjectArrayToRawStringListConverter : JsonConverter<List<string>>
{
    /// <summary>
    /// Keeps each array element as raw JSON text. An object stays as its JSON and a string keeps
    /// its quotes, e.g. ["a"] gives the one item "\"a\"".
    /// </summary>
    public override List<string> Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options
    )
    {
        // JSON null and any non-array token give an empty list. For a non-array object, the reader
        // is advanced past it.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return new List<string>();
        }

        if (reader.TokenType != JsonTokenType.StartArray)
        {
            // If it's not an array, return empty list (fallback behavior)
            reader.Skip();
            return new List<string>();
        }

        // Any failure while walking the array discards the items already read and returns an empty
        // list.
        try
        {
            var list = new List<string>();

            while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
            {
                // Parse the current element (which could be an object or already a string)
                // and get its JSON representation
                using (var document = JsonDocument.ParseValue(ref reader))
                {
                    list.Add(document.RootElement.GetRawText());
                }
            }

            return list;
        }
        catch
        {
            // If deserialization fails, return empty list as safe fallback
            return new List<string>();
        }
    }

    /// <summary>
    /// Each item must be valid JSON text, because it is parsed and written back raw. A plain word
    /// without quotes makes JsonDocument.Parse throw. A null list throws when it is enumerated.
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        List<string> value,
        JsonSerializerOptions options
    )
    {
        writer.WriteStartArray();

        foreach (var item in value)
        {
            // Write each item as raw JSON (either object or string)
            using (
                var document =
                    JsonDocument.Parse(item)
            )
            {
                document.RootElement.WriteTo(writer);
            }
        }

        writer.WriteEndArray();
    }
}
