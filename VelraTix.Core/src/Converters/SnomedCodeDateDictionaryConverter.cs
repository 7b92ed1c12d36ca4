using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using VelraTix.Core.Models;

namespace VelraTix.Core.Converters;

/// <summary>
/// Newtonsoft converter for dictionaries keyed by SNOMED codes with a date each (a problem list):
/// the default serialiser cannot write an object as a property name, so each key is written as
/// "term (code)" and its date as yyyy-MM-dd, e.g. {"Asthma (195967001)": "2021-03-04"}.
/// </summary>
public class SnomedCodeDateDictionaryConverter : JsonConverter
{
    private static readonly Regex KeyPattern = new(@"^(?<term>.*) \((?<code>[^()]*)\)$", RegexOptions.Compiled);

    public override bool CanConvert(Type objectType) =>
        typeof(IDictionary<SnomedCode, DateTime>).IsAssignableFrom(objectType);

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        writer.WriteStartObject();
        foreach (var pair in (IDictionary<SnomedCode, DateTime>)value)
        {
            var term = string.IsNullOrEmpty(pair.Key?.Term) ? pair.Key?.Title : pair.Key.Term;
            writer.WritePropertyName($"{term} ({pair.Key?.Code})");
            writer.WriteValue(pair.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
        writer.WriteEndObject();
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
        {
            return null;
        }

        var result = new Dictionary<SnomedCode, DateTime>();
        foreach (var property in Newtonsoft.Json.Linq.JObject.Load(reader).Properties())
        {
            var match = KeyPattern.Match(property.Name);
            var term = match.Success ? match.Groups["term"].Value : property.Name;
            var code = match.Success ? match.Groups["code"].Value : string.Empty;
            result[new SnomedCode(term, code, term)] = DateTime.Parse((string)property.Value, CultureInfo.InvariantCulture);
        }
        return result;
    }
}
