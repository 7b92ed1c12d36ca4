using VelraTix.Core.ProactiveCare;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace VelraTix.Services.Implementation;

/// <summary>
/// Parses the model's JSON decision into a <see cref="ProactiveCareDecision"/>.
/// Resilient by design — every field is optional except the action keyword, so a
/// model that omits the record still parses cleanly.
/// </summary>
internal static partial class ProactiveCareDecisionParser
{
    private static readonly JsonSerializerSettings SnakeCase = new()
    {
        ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() }
    };

    /// <summary>Parses raw JSON; returns null when the JSON or action is unusable.</summary>
    public static ProactiveCareDecision Parse(string json)
    {
        if (string.IsNullOrWhiteSpace(json)) return null;

        JObject root;
        // Valid JSON that is not an object, such as an array or a bare string, becomes null
        // through the cast and is rejected below.
        try { root = JToken.Parse(json) as JObject; }
        catch (JsonException) { return null; }
        if (root == null) return null;

        // A missing or non-string action reads as null, and TryParseAction decides whether null is
        // accepted.
        if (!ProactiveCareDecision.TryParseAction(StringOrNull(root["action"]), out var action))
            return null;

        var hasRecord = TryParseRecord(root["record"], out var record);
        // No usable record: only the record-less action is accepted; any other
        // action without a record is treated as unusable.
        if (!hasRecord)
        {
            // Only Nothing may come without a record; every other action needs one to be usable.
            if (action != ProactiveCareDecisionAction.Nothing) return null;
            // Clears whatever the failed record parse left in the out variable, so a Nothing
            // decision never carries a partial record.
            record = null;
        }

        return new ProactiveCareDecision(
            action,
            record,
            Reason: StringOrNull(root["reason"]),
            Mode: ProactiveCareDecision.ParseMode(StringOrNull(root["mode"])),
            Settings: ParseSettings(root["settings"] as JObject),
            RecordUnreadable: !hasRecord);
    }

    /// <summary>
    /// The id may arrive as a JSON number or a numeric string.
    /// </summary>
    private static bool TryReadId(JToken token, out int id)
    {
        id = 0;
        // A JSON number below zero is rejected here, while a numeric string goes straight to
        // int.TryParse.
        return token?.Type switch
        {
            JTokenType.Integer => (id = token.Value<int>()) >= 0,
            JTokenType.String => int.TryParse(token.Value<string>(), out id),
            _ => false
        };
    }

    private static ProactiveCareDecisionSettings ParseSettings(JObject settings)
    {
        // With no settings object, the shared defaults are used instead of the fallbacks listed
        // below.
        if (settings == null) return ProactiveCareDecisionSettings.Default;
        return new ProactiveCareDecisionSettings(
            Behaviour: StringOrNull(settings["behaviour"]),
            NudgeGapSeconds: IntOr(settings["nudge_gap_seconds"], 120),
            QuietBatchMinutes: IntOr(settings["quiet_batch_minutes"], 30),
            ShowNudges: BoolOrFalse(settings["show_nudges"]),
            ShowProgress: BoolOrFalse(settings["show_progress"]),
            RequireMobileNumber: BoolOrNull(settings["require_mobile_number"]));
    }

    /// <summary>
    /// Null here means the model did not set the flag, which is kept distinct from an explicit
    /// false.
    /// </summary>
    private static bool? BoolOrNull(JToken token) =>
        token is { Type: JTokenType.Boolean } ? token.Value<bool>() : (bool?)null;

    private static string StringOrNull(JToken token) =>
        token is { Type: JTokenType.String } ? token.Value<string>() : null;

    /// <summary>
    /// An absent or non-boolean value counts as false.
    /// </summary>
    private static bool BoolOrFalse(JToken token) =>
        token is { Type: JTokenType.Boolean } && token.Value<bool>();

    /// <summary>
    /// Fractional numbers are truncated, so 90.7 becomes 90; numeric strings are parsed, and any
    /// other type gives the fallback.
    /// </summary>
    private static int IntOr(JToken token, int fallback) => token?.Type switch
    {
        JTokenType.Integer => token.Value<int>(),
        JTokenType.Float => (int)token.Value<double>(),
        JTokenType.String when int.TryParse(token.Value<string>(), out var n) => n,
        _ => fallback
    };
}
