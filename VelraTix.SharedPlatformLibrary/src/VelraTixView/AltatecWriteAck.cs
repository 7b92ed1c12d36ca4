using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// One write ack reply. The host checks <see cref="ConfirmsWrite"/> to decide
/// whether the write was filed.
/// </summary>
internal sealed record AltatecWriteAck(bool Ok, BridgeAckCode Code, string Message, JsonElement? Data, int? EhrDurationMs, int? PatientId)
{
    internal bool ConfirmsWrite => this.Ok && OutcomeAllowsFiled(this.Data);

    /// <summary>True unless the ack data carries an explicit Outcome other than 1.
    /// Envelopes without an outcome keep the Ok semantics.</summary>
    internal static bool OutcomeAllowsFiled(JsonElement? data)
    {
        // Null or non-object data, such as an array or a string, counts as having no outcome, so
        // the ack falls back to Ok alone.
        if (data is not { ValueKind: JsonValueKind.Object } el) return true;
        JsonElement outcome = default;
        bool found = false;
        // The Pascal-case name is tried first. A property holding JSON null counts as absent, so
        // the other spelling is then tried.
        foreach (var name in new[] { "Outcome", "outcome" })
        {
            if (el.TryGetProperty(name, out var p) && p.ValueKind != JsonValueKind.Null)
            {
                outcome = p;
                found = true;
                break;
            }
        }
        if (!found) return true;
        // The string "1" and the numbers 1 and 1.0 confirm the write. Values like "01", 2, true or
        // an object do not.
        return outcome.ValueKind switch
        {
            JsonValueKind.String => outcome.GetString() == "1",
            JsonValueKind.Number => outcome.TryGetDouble(out double d) && d == 1d,
            _ => false,
        };
    }
}
