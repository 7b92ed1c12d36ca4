/*
 * Turns an XML appointment-book contract into session and slot rows, and wraps them in a record
 * that serialises to JSON. Both parsers load the text, find elements at any depth by
 * case-insensitive local name, and keep only those with a positive numeric id. Sessions also need
 * a readable date. Text values are trimmed and capped at 255 characters. Dates try fixed formats
 * first and then fall back to en-GB parsing. Slots are parsed separately, so each parsed session
 * carries an empty slot list, and each parser stops at its own cap.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace VelraTix.Core.ProactiveCare;

/// <summary>ALTATEC appointment-book contract read as one bounded local payload.</summary>
public sealed record AltatecAppointmentBookUpload(
    [property: JsonPropertyName("ods_code")] string OdsCode,
    [property: JsonPropertyName("cdb")] string Cdb,
    [property: JsonPropertyName("claim_id")] string ClaimId,
    [property: JsonPropertyName("from_date")] string FromDate,
    [property: JsonPropertyName("to_date")] string ToDate,
    [property: JsonPropertyName("sessions_read")] int SessionsRead,
    [property: JsonPropertyName("sessions_failed")] int SessionsFailed,
    [property: JsonPropertyName("sessions")] IReadOnlyList<AltatecAppointmentBookSession> Sessions)
{
    /// <summary>
    /// 8 × 1024 × 1024 = 8,388,608 bytes.
    /// </summary>
    public const int MaxBytes = 8 * 1024 * 1024;

    /// <summary>
    /// A slot counts as booked only when PatientKey is non-empty, so slots keyed "12", null and ""
    /// across the sessions give 1.
    /// </summary>
    public int BookedSlots => Sessions.Sum(session => session.Slots.Count(slot => !string.IsNullOrEmpty(slot.PatientKey)));

    public string ToJson() => JsonSerializer.Serialize(this, AltatecAppointmentBookJson.Options);
}

internal static class AltatecAppointmentBookJson
{
    /// <summary>
    /// Null properties are left out when writing, and names bind case-insensitively when reading,
    /// so "ODS_CODE" still fills OdsCode.
    /// </summary>
    public static readonly JsonSerializerOptions Options = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        PropertyNameCaseInsensitive = true,
    };
}

/// <summary>Parses the local GetAppointmentBook XML contract into bounded neutral rows.</summary>
public static class AltatecAppointmentBookParser
{
    public const int MaxSessions = 1000;
    public const int MaxSlotsPerSession = 400;
    private const int MaxText = 255;

    private static readonly string[] SessionElementNames = ["AppointmentSession", "Session"];
    private static readonly string[] SlotElementNames = ["Slot"];
    /// <summary>
    /// Order matters: ReadId checks child elements under these names in this order, and the first
    /// positive integer wins. Attributes are tried only after every child fails.
    /// </summary>
    private static readonly string[] IdNames = ["DBID", "DBId", "DbId", "Id", "ID", "SlotId", "SessionId"];
    /// <summary>
    /// Time-only formats carry no date, so TryParseExact puts them on the current date. A bare
    /// "09:00" therefore reads as today for ReadDate.
    /// </summary>
    private static readonly string[] DateFormats =
    [
        "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy",
        "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.fff",
        "yyyy-MM-ddTHH:mm:ss.fffffff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd",
        "HH:mm:ss", "HH:mm",
    ];

    public static IReadOnlyList<AltatecAppointmentBookSession> ParseSessions(string? xml)
    {
        var root = Load(xml);
        if (root is null) return [];
        var sessions = new List<AltatecAppointmentBookSession>();
        foreach (var element in Descendants(root, SessionElementNames))
        {
            // The date comes from Date, then SessionDate, then StartTime. A StartTime of
            // "03/02/2024 09:00" alone gives date 2024-02-03 and start time 09:00.
            if (ReadId(element) is not { } id || ReadDate(Child(element, "Date") ?? Child(element, "SessionDate") ?? Child(element, "StartTime")) is not { } date) continue;
            var holders = new List<AltatecAppointmentBookHolder>();
            // Holders are searched at any depth, so holders under a nested session are also
            // counted for the outer one.
            foreach (var holderElement in Descendants(element, ["Holder", "SessionHolder"]))
            {
                if (ReadId(holderElement) is not { } holderId) continue;
                // A Name element wins. Otherwise the non-blank parts are joined with single
                // spaces, so "Dr", missing, "Smith" gives "Dr Smith".
                var name = Text(Child(holderElement, "Name")) ?? Join(Text(Child(holderElement, "Title")), Text(Child(holderElement, "FirstNames")), Text(Child(holderElement, "LastName")));
                holders.Add(new AltatecAppointmentBookHolder(holderId, name ?? string.Empty));
            }
            var site = Child(element, "Site");
            sessions.Add(new AltatecAppointmentBookSession(
                id,
                Text(Child(element, "Name")) ?? Text(Child(element, "SessionName")) ?? Text(Child(element, "Description")),
                date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                site is not null ? (Text(Child(site, "Name")) ?? Text(site)) : Text(Child(element, "SiteName")),
                ReadTime(Child(element, "StartTime")),
                ReadTime(Child(element, "EndTime")),
                holders,
                []));
            // The loop breaks right after the 1000th session is added.
            if (sessions.Count >= MaxSessions) break;
        }
        return sessions;
    }

    public static IReadOnlyList<AltatecAppointmentBookSlot> ParseSlots(string? xml)
    {
        var root = Load(xml);
        if (root is null) return [];
        var slots = new List<AltatecAppointmentBookSlot>();
        foreach (var element in Descendants(root, SlotElementNames))
        {
            if (ReadId(element) is not { } id) continue;
            var type = Child(element, "Type") ?? Child(element, "SlotType");
            // Only the first Patient element is used. Without a positive id, patientKey stays null
            // and the slot counts as unbooked.
            var patient = Descendants(element, ["Patient"]).FirstOrDefault();
            var patientKey = patient is null ? null : ReadId(patient) is { } patientId ? patientId.ToString(CultureInfo.InvariantCulture) : null;
            var lengthText = Text(Child(element, "SlotLength")) ?? Text(Child(element, "Length")) ?? Text(Child(element, "Duration"));
            slots.Add(new AltatecAppointmentBookSlot(
                id,
                ReadTime(Child(element, "StartTime")),
                int.TryParse(lengthText, NumberStyles.Integer, CultureInfo.InvariantCulture, out var length) ? length : 0,
                type is not null ? (Text(Child(type, "Description")) ?? Text(Child(type, "Name")) ?? Text(type)) : null,
                Text(Child(element, "Status")) ?? Text(Child(element, "SlotStatus")),
                patientKey,
                Text(Child(element, "Reason")) ?? Text(Child(element, "BookingReason"))));
            // The cap counts slots across the whole XML passed in, because slots are not grouped
            // by session here.
            if (slots.Count >= MaxSlotsPerSession) break;
        }
        return slots;
    }

    private static XElement? Load(string? xml)
    {
        if (string.IsNullOrWhiteSpace(xml)) return null;
        // Malformed XML yields null, so both parsers return an empty list instead of throwing.
        try { return XDocument.Parse(xml, LoadOptions.None).Root; }
        catch (XmlException) { return null; }
    }

    private static IEnumerable<XElement> Descendants(XElement scope, string[] names) =>
        scope.Descendants().Where(e => names.Any(n => string.Equals(e.Name.LocalName, n, StringComparison.OrdinalIgnoreCase)));

    /// <summary>
    /// Unlike Descendants, this looks only at direct children and takes the first match.
    /// </summary>
    private static XElement? Child(XElement? scope, string name) =>
        scope?.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));

    private static long? ReadId(XElement element)
    {
        foreach (var name in IdNames)
        {
            if (long.TryParse(Text(Child(element, name)), NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) && id > 0)
                return id;
        }
        // Only the first attribute whose name matches an id name is parsed. If that value is not
        // positive, the result is null.
        return long.TryParse(element.Attributes().FirstOrDefault(a => IdNames.Any(n => string.Equals(a.Name.LocalName, n, StringComparison.OrdinalIgnoreCase)))?.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var attr) && attr > 0
            ? attr
            : null;
    }

    private static string? Text(XElement? element)
    {
        // Composite elements give null, so nested text is never flattened into one value.
        if (element is null || element.HasElements) return null;
        var value = element.Value.Trim();
        // A 300-character value is cut to its first 255 characters.
        return value.Length == 0 ? null : value.Length <= MaxText ? value : value[..MaxText];
    }

    private static string? Join(params string?[] parts)
    {
        var value = string.Join(' ', parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        return value.Length == 0 ? null : value;
    }

    private static DateTime? ReadDateTime(XElement? element)
    {
        var text = Text(element);
        if (text is null) return null;
        if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var exact)) return exact;
        // The en-GB fallback reads day first, so "3/2/2024" becomes 3 February.
        return DateTime.TryParse(text, CultureInfo.GetCultureInfo("en-GB"), DateTimeStyles.AllowWhiteSpaces, out var parsed) ? parsed : null;
    }

    private static DateOnly? ReadDate(XElement? element) => ReadDateTime(element) is { } value ? DateOnly.FromDateTime(value) : null;

    /// <summary>
    /// Drops the date part and formats on a 24-hour clock, so 14:05:30 becomes "14:05".
    /// </summary>
    private static string? ReadTime(XElement? element) => ReadDateTime(element) is { } value ? value.ToString("HH:mm", CultureInfo.InvariantCulture) : null;
}
