using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using VelraTix.Core.Models;

namespace VelraTix.Core.Converters;

/// <summary>
/// Custom type info resolver for HealthCheck model that filters invalid SnomedCode values during serialization.
/// This prevents JSON errors caused by invalid SnomedCode values that would otherwise set halting status codes to non-empty strings.
/// </summary>
public class HealthCheckTypeInfoResolver : DefaultJsonTypeInfoResolver
{
    /// <summary>
    /// Only object types are changed; collections, dictionaries and primitives come back from the
    /// base resolver untouched.
    /// </summary>
    public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        var typeInfo = base.GetTypeInfo(type, options);

        if (typeInfo.Kind == JsonTypeInfoKind.Object)
        {
            foreach (var prop in typeInfo.Properties)
            {
                // A SnomedCode property is written only when the existing condition allows it and
                // the value is a SnomedCode that passes IsValid. A null value is left out.
                if (prop.PropertyType == typeof(SnomedCode))
                {
                    var originalShouldSerialize = prop.ShouldSerialize;
                    prop.ShouldSerialize = (obj, value) =>
                    {
                        if (originalShouldSerialize != null && !originalShouldSerialize(obj, value))
                            return false;
                        return value is SnomedCode code && code.IsValid();
                    };
                }
            }

            // Keep only the title, code and term properties for the SnomedCode model
            if (type == typeof(SnomedCode))
            {
                // Matches on the JSON property names as resolved by the naming policy, so other
                // naming gives no match and the model would be written with no properties.
                var properties = typeInfo.Properties.Where(p => p.Name == "title" || p.Name == "code" || p.Name == "term").ToList();
                typeInfo.Properties.Clear();
                foreach (var prop in properties)
                    typeInfo.Properties.Add(prop);
            }
        }

        return typeInfo;
    }
}
