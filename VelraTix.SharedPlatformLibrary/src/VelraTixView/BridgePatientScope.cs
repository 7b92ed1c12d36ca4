using System.Globalization;
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Which patient a bridge call may touch. By default a call is scoped to the patient open on
/// screen; a caller may declare <c>patientScope: "list"</c> to read a named patient from a list.
/// Each refusal is a message for the ack, or null when the call may go ahead.
/// </summary>
internal static class BridgePatientScope
{
    internal const string List = "list";

    /// <summary>True when the message (or its body) declares <c>patientScope: "list"</c>.</summary>
    internal static bool IsListScope(JsonElement root)
    {
        if (root.ValueKind != JsonValueKind.Object) return false;
        if (IsList(root)) return true;
        return root.TryGetProperty("body", out var body) && body.ValueKind == JsonValueKind.Object && IsList(body);

        static bool IsList(JsonElement e)
            => e.TryGetProperty("patientScope", out var scope)
               && scope.ValueKind == JsonValueKind.String
               && string.Equals(scope.GetString(), List, StringComparison.Ordinal);
    }

    /// <summary>The key ALTATEC binds a patient id from.</summary>
    internal static bool IsPatientIdKey(string name)
        => name is "patientID" or "patientId";

    /// <summary>A key that means a patient id but is spelt so ALTATEC would not bind it.</summary>
    internal static bool IsPatientIdLookalike(string name)
    {
        if (IsPatientIdKey(name)) return false;
        var folded = name.Replace("_", "").Replace("-", "").ToLowerInvariant();
        return folded.Contains("patientid") || folded is "dbid" or "patientdbid";
    }

    /// <summary>A positive integer, given as a number or as a string of digits.</summary>
    internal static bool TryReadPatientId(JsonElement value, out int patientId)
    {
        patientId = 0;
        var read = value.ValueKind switch
        {
            JsonValueKind.Number => value.TryGetInt32(out patientId),
            JsonValueKind.String => int.TryParse(value.GetString(), NumberStyles.None, CultureInfo.InvariantCulture, out patientId),
            _ => false,
        };
        return read && patientId > 0;
    }

    /// <summary>
    /// A named but unreadable id is refused; a list read must name its patient; any other read may
    /// only name the patient that is open.
    /// </summary>
    internal static string? AltatecReadRefusal(string method, bool listScope, int? patientId, int? openDbId, bool sawPatientIdKey)
    {
        if (sawPatientIdKey && !patientId.HasValue)
            return $"{method}: the patient id in the request cannot be bound (use patientID with an integer value).";
        if (listScope)
            return patientId.HasValue ? null : $"{method}: a list-scope read must name its patient.";
        if (patientId.HasValue && openDbId.HasValue && patientId.Value != openDbId.Value)
            return $"{method}: the request names a patient other than the one open in ALTATEC.";
        return null;
    }

    /// <summary>A write must name the open patient, by id and, where both are given, by NHS number.</summary>
    internal static string? AltatecWriteRefusal(string method, int? patientId, int? openDbId, bool sawPatientIdKey, string? bodyNhs, string? openNhs)
    {
        if (!patientId.HasValue)
            return sawPatientIdKey
                ? $"{method}: the patient id in the request cannot be bound (use patientID with an integer value)."
                : $"{method}: a record write must name the patient it files to.";
        if (!openDbId.HasValue)
            return $"{method}: no patient is open in ALTATEC to file to.";
        if (patientId.Value != openDbId.Value)
            return $"{method}: the write names a patient other than the one open in ALTATEC.";
        if (Digits(bodyNhs) is { Length: > 0 } asked && Digits(openNhs) is { Length: > 0 } open && asked != open)
            return $"{method}: the NHS number in the write is not the open patient's.";
        return null;
    }

    /// <summary>A list read must pin an NHS number, and the record returned must carry it.</summary>
    internal static string? SystmOneListReadRefusal(string? pinnedNhs, string? actualNhs)
    {
        var pinned = Digits(pinnedNhs);
        if (pinned.Length == 0)
            return "A list-scope read must pin the patient's NHS number.";
        if (Digits(actualNhs) != pinned)
            return "The record SystmOne returned is not the patient the list-scope read pinned.";
        return null;
    }

    private static string Digits(string? value)
        => value is null ? string.Empty : new string(value.Where(char.IsDigit).ToArray());
}
