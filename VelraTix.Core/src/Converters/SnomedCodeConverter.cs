/*
 * Reads and writes SnomedCode JSON by hand. Read parses the value into a JsonDocument and copies
 * known string properties onto a new SnomedCode. When no qualifiers list was read, it builds a
 * one-element qualifiers list from top-level qualifier_item and qualifier_group objects. Write
 * emits the same property names, leaving out null or empty strings, and writes qualifiers as an
 * array of objects holding qualifier_item and qualifier_group. Nested codes recurse through
 * WriteQualifier and WriteSnomedCodeDirect.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Models;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom JSON converter for SnomedCode that handles both:
/// - qualifier_item / qualifier_group (legacy format)
/// - qualifiers array (new simplified format)
/// 
/// This allows backwards compatibility with old JSON while supporting the new format.
/// </summary>
public class SnomedCodeConverter : JsonConverter<SnomedCode>
{
    public override SnomedCode? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // ParseValue consumes the whole JSON value and leaves the reader just past it, as a
        // converter's Read must; only strings are taken out of the document before it is disposed.
        using var doc = JsonDocument.ParseValue(ref reader);
        var root = doc.RootElement;

        // Create a clone of options WITHOUT this converter to avoid infinite recursion
        var optionsWithoutThisConverter = GetOptionsWithoutThisConverter(options);

        // Starts from a default SnomedCode, so properties absent from the JSON keep whatever
        // defaults SnomedCode gives them.
        var result = new SnomedCode();

        // Handle all the properties
        foreach (var prop in root.EnumerateObject())
        {
            // Names are matched case-sensitively and unknown names are ignored; EnumerateObject
            // throws InvalidOperationException if the value is not a JSON object.
            switch (prop.Name)
            {
                // A JSON null here leaves Qualifiers null, and whatever list is read here, even an
                // empty one, is what the legacy check after the loop looks at.
                case "qualifiers":
                    // New format - deserialize directly with cloned options (no recursion)
                    result.Qualifiers = JsonSerializer.Deserialize<List<SnomedQualifier>>(
                        prop.Value.GetRawText(), optionsWithoutThisConverter);
                    break;

                // GetString returns null for a JSON null and throws InvalidOperationException for
                // numbers, booleans or other non-string values in these fields.
                case "title":
                    result.Title = prop.Value.GetString();
                    break;

                case "code":
                    result.Code = prop.Value.GetString();
                    break;

                case "term":
                    result.Term = prop.Value.GetString();
                    break;

                case "descriptive_text":
                    result.DescriptiveText = prop.Value.GetString();
                    break;

                case "comment":
                    result.Comment = prop.Value.GetString();
                    break;

                case "assigned_date":
                    result.AssignedDate = prop.Value.GetString();
                    break;

                case "value":
                    result.Value = prop.Value.GetString();
                    break;

                case "units":
                    result.Units = prop.Value.GetString();
                    break;

                case "comparator":
                    result.Comparator = prop.Value.GetString();
                    break;

                case "problemUID":
                    result.ProblemUID = prop.Value.GetString();
                    break;

                case "problemSeverity":
                    result.ProblemSeverity = prop.Value.GetString();
                    break;

                case "cVT3Code":
                    result.CVT3Code = prop.Value.GetString();
                    break;

                case "done_by":
                    // These four fields turn a JSON null into an empty string, while the fields
                    // above them keep null.
                    result.DoneBy = prop.Value.GetString() ?? string.Empty;
                    break;

                case "done_at":
                    result.DoneAt = prop.Value.GetString() ?? string.Empty;
                    break;

                case "job_title":
                    result.JobTitle = prop.Value.GetString() ?? string.Empty;
                    break;

                case "user_name":
                    result.UserName = prop.Value.GetString() ?? string.Empty;
                    break;

                case "selected":
                    // Only the literal true sets the flag; false, null, or a string such as "true"
                    // all give false.
                    result.IsSelected = prop.Value.ValueKind == JsonValueKind.True;
                    break;

                // Legacy format - will be converted to qualifiers list below
                case "qualifier_item":
                case "qualifier_group":
                    // Handled after loop
                    break;
            }
        }

        // Convert legacy qualifier_item/qualifier_group to qualifiers list
        if ((result.Qualifiers == null || result.Qualifiers.Count == 0) &&
            (root.TryGetProperty("qualifier_item", out var qi) ||
             root.TryGetProperty("qualifier_group", out var qg)))
        {
            // Reached only when no non-empty qualifiers list was read and at least one legacy key
            // exists; both keys are looked up again so that an item and a group end up in the same
            // single qualifier.
            var qualifier = new SnomedQualifier();

            if (root.TryGetProperty("qualifier_item", out var item))
            {
                qualifier.QualifierItem = DeserializeSimpleSnomedCode(item, optionsWithoutThisConverter);
            }

            if (root.TryGetProperty("qualifier_group", out var group))
            {
                qualifier.QualifierGroup = DeserializeSimpleSnomedCode(group, optionsWithoutThisConverter);
            }

            // If neither legacy object has a code or a title, both parts come back null and
            // Qualifiers is left as it was, either null or an empty list.
            if (qualifier.QualifierItem != null || qualifier.QualifierGroup != null)
            {
                result.Qualifiers = [qualifier];
            }
        }

        return result;
    }

    public override void Write(Utf8JsonWriter writer, SnomedCode value, JsonSerializerOptions options)
    {
        // A null value is written as a JSON null instead of an object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // Write always-needed properties first (title comes before code in the expected format)
        WriteIfNotNull(writer, "title", string.IsNullOrEmpty(value.Title) ? value.Term : value.Title);
        // Example: with Title empty and Term "Fever", both title and term are written as "Fever";
        // the call order below fixes the key order in the output.
        WriteIfNotNull(writer, "code", value.Code);
        WriteIfNotNull(writer, "term", value.Term);
        WriteIfNotNull(writer, "descriptive_text", value.DescriptiveText);
        WriteIfNotNull(writer, "comment", value.Comment);
        WriteIfNotNull(writer, "assigned_date", value.AssignedDate);
        WriteIfNotNull(writer, "value", value.Value);
        WriteIfNotNull(writer, "units", value.Units);
        WriteIfNotNull(writer, "comparator", value.Comparator);
        WriteIfNotNull(writer, "problemUID", value.ProblemUID);
        WriteIfNotNull(writer, "problemSeverity", value.ProblemSeverity);
        WriteIfNotNull(writer, "cVT3Code", value.CVT3Code);
        WriteIfNotNull(writer, "done_by", value.DoneBy);
        WriteIfNotNull(writer, "done_at", value.DoneAt);
        WriteIfNotNull(writer, "job_title", value.JobTitle);
        WriteIfNotNull(writer, "user_name", value.UserName);

        // Write selected flag
        if (value.IsSelected)
        {
            // selected is written only when true, and Read gives false when it is missing, so both
            // cases read back the same.
            writer.WriteBoolean("selected", true);
        }

        // Write qualifiers array
        if (value.Qualifiers?.Count > 0)
        {
            // The array is left out when Qualifiers is null or empty, and each element is written
            // by WriteQualifier rather than by the serializer.
            writer.WritePropertyName("qualifiers");
            writer.WriteStartArray();
            foreach (var q in value.Qualifiers)
            {
                WriteQualifier(writer, q);
            }
            writer.WriteEndArray();
        }

        writer.WriteEndObject();
    }

    /// <summary>
    /// Despite the name, empty strings are skipped too, so an empty value and a null value both
    /// drop the key.
    /// </summary>
    private static void WriteIfNotNull(Utf8JsonWriter writer, string name, string? value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            writer.WriteString(name, value);
        }
    }

    /// <summary>
    /// A qualifier with neither part set is written as an empty object.
    /// </summary>
    private static void WriteQualifier(Utf8JsonWriter writer, SnomedQualifier q)
    {
        writer.WriteStartObject();

        if (q.QualifierItem != null)
        {
            writer.WritePropertyName("qualifier_item");
            WriteSnomedCodeDirect(writer, q.QualifierItem);
        }

        if (q.QualifierGroup != null)
        {
            writer.WritePropertyName("qualifier_group");
            WriteSnomedCodeDirect(writer, q.QualifierGroup);
        }

        writer.WriteEndObject();
    }

    /// <summary>
    /// Write a SnomedCode directly without going through the converter again.
    /// </summary>
    private static void WriteSnomedCodeDirect(Utf8JsonWriter writer, SnomedCode c)
    {
        // Writes the same fields in the same order as Write, so nested and top-level codes look
        // alike; a nested code with its own qualifiers recurses back through WriteQualifier.
        writer.WriteStartObject();

        // Title before code for qualifier output
        WriteIfNotNull(writer, "title", string.IsNullOrEmpty(c.Title) ? c.Term : c.Title);
        WriteIfNotNull(writer, "code", c.Code);
        WriteIfNotNull(writer, "term", c.Term);
        WriteIfNotNull(writer, "descriptive_text", c.DescriptiveText);
        WriteIfNotNull(writer, "comment", c.Comment);
        WriteIfNotNull(writer, "assigned_date", c.AssignedDate);
        WriteIfNotNull(writer, "value", c.Value);
        WriteIfNotNull(writer, "units", c.Units);
        WriteIfNotNull(writer, "comparator", c.Comparator);
        WriteIfNotNull(writer, "problemUID", c.ProblemUID);
        WriteIfNotNull(writer, "problemSeverity", c.ProblemSeverity);
        WriteIfNotNull(writer, "cVT3Code", c.CVT3Code);
        WriteIfNotNull(writer, "done_by", c.DoneBy);
        WriteIfNotNull(writer, "done_at", c.DoneAt);
        WriteIfNotNull(writer, "job_title", c.JobTitle);
        WriteIfNotNull(writer, "user_name", c.UserName);

        if (c.IsSelected)
        {
            writer.WriteBoolean("selected", true);
        }

        // Write qualifiers at top level without qualifier_id (that's for cells only)
        if (c.Qualifiers?.Count > 0)
        {
            writer.WritePropertyName("qualifiers");
            writer.WriteStartArray();
            foreach (var q in c.Qualifiers)
            {
                WriteQualifier(writer, q);
            }
            writer.WriteEndArray();
        }

        writer.WriteEndObject();
    }

    /// <summary>
    /// Deserialize a simple code object (used for qualifier_item/qualifier_group).
    /// Used in legacy format reading.
    /// </summary>
    private static SnomedCode? DeserializeSimpleSnomedCode(JsonElement element, JsonSerializerOptions options)
    {
        // Only code, title and term are read from a legacy object; any other keys on it are
        // ignored.
        var code = element.TryGetProperty("code", out var c) ? c.GetString() : null;
        // title falls back to snomedTerm, and term falls back to the resulting title; for example,
        // {"code":"A","snomedTerm":"B"} gives Code A, Title B and Term B.
        var title = element.TryGetProperty("title", out var t) ? t.GetString() : 
                    element.TryGetProperty("snomedTerm", out var st) ? st.GetString() : null;
        var term = element.TryGetProperty("term", out var tr) ? tr.GetString() : title;

        // An object with neither a code nor a title counts as no qualifier part, so the caller
        // gets null.
        if (string.IsNullOrEmpty(code) && string.IsNullOrEmpty(title))
        {
            return null;
        }

        return new SnomedCode
        {
            Code = code,
            Title = title,
            Term = term
        };
    }

    /// <summary>
    /// Returns a copy of the options without this converter, to avoid infinite recursion.
    /// </summary>
    private static JsonSerializerOptions GetOptionsWithoutThisConverter(JsonSerializerOptions options)
    {
        // A new options object is built on every Read. Only these five settings and the converter
        // list are carried over, so any other setting takes its default in the copy.
        var newOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = options.PropertyNameCaseInsensitive,
            PropertyNamingPolicy = options.PropertyNamingPolicy,
            DefaultIgnoreCondition = options.DefaultIgnoreCondition,
            NumberHandling = options.NumberHandling,
            WriteIndented = options.WriteIndented
        };

        // Copy all converters EXCEPT this one
        foreach (var converter in options.Converters)
        {
            // Every SnomedCodeConverter instance is dropped, not just this one, so qualifier lists
            // are not routed back into this Read through the options' converter list.
            if (converter is not SnomedCodeConverter)
            {
                newOptions.Converters.Add(converter);
            }
        }

        return newOptions;
    }
}
