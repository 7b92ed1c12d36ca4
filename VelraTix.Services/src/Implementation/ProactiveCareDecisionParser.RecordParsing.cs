using VelraTix.Core.Models.RisingRisk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelraTix.Services.Implementation;

internal static partial class ProactiveCareDecisionParser
{
    /// <summary>
    /// Reads the decision's patient record: an object with a usable id, its other fields in
    /// snake_case. Anything else is no record.
    /// </summary>
    private static bool TryParseRecord(JToken token, out VelraTixPatientRecord record)
    {
        record = null;
        if (token is not JObject obj) return false;
        if (!TryReadId(obj["id"], out var id)) return false;

        try { record = obj.ToObject<VelraTixPatientRecord>(JsonSerializer.Create(SnakeCase)); }
        catch (JsonException) { return false; }
        if (record == null) return false;

        record.Id = id;
        return true;
    }
}
