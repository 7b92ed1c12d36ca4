/*
 * Turns a raw GetClinicalEvents SOAP body into AltatecEvent records. Parse loads the whole
 * document, takes events first from EventList and then from each consultation's ElementList, and
 * attaches a consultation comment matched by ProblemSection. Every event goes through
 * AddParsedEvent, which filters by date and drops duplicates by DbId using one set shared across
 * both passes. If the XML is malformed, Parse falls back to ParsePartial. ParsePartial streams the
 * text and keeps the EventList events it can read before the damage.
 */
using System.Xml;
using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.ClinicalEvents;

/// <summary>
/// Parser for <c>GetClinicalEvents</c> SOAP responses.
/// </summary>
internal static class GetClinicalEventsResponse
{
    /// <summary>
    /// Parse a GetClinicalEvents response into a list of <see cref="AltatecEvent"/>
    /// records. Events dated before the requested window
    /// (<paramref name="days"/>) are skipped.
    /// </summary>
    /// <param name="xml">The raw SOAP response body.</param>
    /// <param name="days">Date window in days. Defaults to 180.</param>
    /// <returns>Parsed events plus a partial-parse flag.</returns>
    internal static AltatecEventsResult Parse(string xml, int days = 180)
    {
        // The cutoff is midnight today minus the window. With days = 180, an event dated 181 days
        // ago is dropped, and one dated exactly at the cutoff is kept, because only dates strictly
        // before it are rejected.
        DateTime cutoff = DateTime.Today.AddDays(-days);

        try
        {
            XDocument doc = XDocument.Parse(xml);
            // Every lookup below adds this namespace, so element names match whether or not the
            // root declares a default namespace. With no root or no default namespace it is
            // XNamespace.None.
            XNamespace ns = doc.Root?.GetDefaultNamespace() ?? XNamespace.None;
            List<AltatecEvent> events = [];
            // This set is shared by both passes. Duplicates are therefore detected across
            // EventList and ConsultationList, not only within one list.
            HashSet<int> seenDbIds = [];

            // Pass 1: events listed in EventList.
            XElement? eventList = doc.Root?.Element(ns + "EventList");
            if (eventList is not null)
            {
                foreach (XElement evt in eventList.Elements(ns + "Event"))
                {
                    // EventList is read first, so when the same DbId also appears under a
                    // consultation, the EventList copy is the one kept.
                    AddParsedEvent(evt, ns, cutoff, seenDbIds, events);
                }
            }

            // Pass 2: events listed under each consultation in ConsultationList.
            XElement? consultationList = doc.Root?.Element(ns + "ConsultationList");
            if (consultationList is not null)
            {
                foreach (XElement consultation in consultationList.Elements(ns + "Consultation"))
                {
                    XElement? elementList = consultation.Element(ns + "ElementList");
                    // The list is materialised because it is walked twice: once to collect
                    // comments and once to parse events. A consultation without an ElementList
                    // gives an empty list.
                    List<XElement> children = elementList?.Elements(ns + "ConsultationElement").ToList()
                        ?? [];

                    // Map each ProblemSection to the text of its
                    // Header=Comment element.
                    Dictionary<string, string> commentByProblemSection = [];
                    // If several Comment elements share a ProblemSection, the later one overwrites
                    // the earlier, so the last comment wins.
                    foreach (XElement child in children)
                    {
                        XElement? header = child.Element(ns + "Header");
                        // Only children whose Header/Term text is exactly "Comment" count;
                        // matching is case-sensitive.
                        if (header?.Element(ns + "Term")?.Value != "Comment") continue;
                        string? problemSection = child.Element(ns + "ProblemSection")?.Value;
                        // Comment text is trimmed after the blank check. Whitespace-only text
                        // becomes null and is skipped on the next line.
                        string? commentText = NullIfEmpty(child.Element(ns + "Event")?.Element(ns + "DescriptiveText")?.Value)?.Trim();
                        if (string.IsNullOrEmpty(problemSection) || string.IsNullOrEmpty(commentText)) continue;
                        commentByProblemSection[problemSection] = commentText;
                    }

                    // Every child with an Event is parsed here, including the Comment children
                    // read above. Such a child still yields an event if it carries a Code.
                    foreach (XElement child in children)
                    {
                        XElement? evt = child.Element(ns + "Event");
                        if (evt is null) continue;

                        string? problemSection = child.Element(ns + "ProblemSection")?.Value;
                        // Attach the comment recorded for this ProblemSection, if any.
                        string? comment = null;
                        if (!string.IsNullOrEmpty(problemSection)
                            && commentByProblemSection.TryGetValue(problemSection, out string? c))
                        {
                            comment = c;
                        }

                        // The comment is only a fallback. ParseEvent uses it when the event has no
                        // DescriptiveText of its own.
                        AddParsedEvent(evt, ns, cutoff, seenDbIds, events, comment);
                    }
                }
            }

            // The result is flagged partial only when nothing was kept but at least one
            // Consultation exists. For example, this happens when every event was codeless or
            // older than the cutoff.
            bool partial = events.Count == 0 && (consultationList?.Elements(ns + "Consultation").Any() ?? false);
            return new AltatecEventsResult(events, partial);
        }
        catch (XmlException)
        {
            // Malformed XML switches to the streaming salvage. Its result is never flagged
            // partial.
            return new AltatecEventsResult(ParsePartial(xml, cutoff), false);
        }
        catch
        {
            // Any other failure yields an empty, non-partial result.
            return new AltatecEventsResult([], false);
        }
    }

    /// <summary>
    /// Walks the text with a forward-only reader so that events before the point where the XML
    /// breaks can still be recovered. Only EventList is read; consultation comments and DbId
    /// de-duplication are not applied here.
    /// </summary>
    private static IReadOnlyList<AltatecEvent> ParsePartial(string xml, DateTime cutoff)
    {
        List<AltatecEvent> events = [];
        try
        {
            // Ignore makes the reader skip a DTD instead of throwing on it, which is what the
            // default Prohibit setting does.
            XmlReaderSettings settings = new() { DtdProcessing = DtdProcessing.Ignore };
            using StringReader stringReader = new(xml);
            using XmlReader reader = XmlReader.Create(stringReader, settings);

            bool inEventList = false;
            // The depth is recorded so that only the EndElement at the same depth closes the list.
            int eventListDepth = -1;

            // Set when ReadFrom has already moved the reader onto the next node.
            bool advanced = false;
            // XNode.ReadFrom leaves the reader on the node after the event. Calling Read again
            // would skip that node, for example an adjacent Event, so the loop inspects the
            // current node first.
            while (advanced || reader.Read())
            {
                advanced = false;
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "EventList")
                {
                    inEventList = true;
                    eventListDepth = reader.Depth;
                }
                else if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "EventList"
                    && reader.Depth == eventListDepth)
                {
                    inEventList = false;
                    eventListDepth = -1;
                }
                else if (inEventList && reader.NodeType == XmlNodeType.Element && reader.LocalName == "Event")
                {
                    try
                    {
                        XElement evt = (XElement)XNode.ReadFrom(reader);
                        advanced = true;
                        // The namespace comes from the event element itself, because no document
                        // root is available here.
                        XNamespace ns = evt.Name.Namespace;
                        AltatecEvent? parsed = ParseEvent(evt, ns, cutoff);
                        if (parsed is not null) events.Add(parsed);
                    }
                    catch (XmlException)
                    {
                        // A broken event ends the salvage. The events gathered so far are
                        // returned, as they are by the outer catch.
                        break;
                    }
                }
            }
        }
        catch
        {
            // Partial parse done — return what we have.
        }
        return events;
    }

    /// <summary>
    /// Dedupe by <see cref="AltatecEvent.DbId"/> before adding, so an event that
    /// appears in both <c>EventList</c> and <c>ConsultationList</c> is only
    /// kept once; whichever copy reaches us first wins.
    /// </summary>
    private static void AddParsedEvent(
        XElement evt,
        XNamespace ns,
        DateTime cutoff,
        HashSet<int> seenDbIds,
        List<AltatecEvent> sink,
        string? commentOverride = null)
    {
        // ParseEvent returns null for codeless events and for events dated before the cutoff.
        AltatecEvent? parsed = ParseEvent(evt, ns, cutoff, commentOverride);
        if (parsed is null) return;
        // An event whose DbId is 0, meaning missing or unparseable, is never treated as a
        // duplicate and is always kept.
        if (parsed.DbId != 0 && !seenDbIds.Add(parsed.DbId)) return;
        sink.Add(parsed);
    }

    private static AltatecEvent? ParseEvent(
        XElement evt, XNamespace ns, DateTime cutoff, string? commentOverride = null)
    {
        // An event without a Code value is dropped entirely.
        AltatecCode? code = ParseCode(evt.Element(ns + "Code"), ns);
        if (code is null) return null;

        // A missing or non-numeric DatePart becomes 0, which ParseDate treats as a full date.
        int datePart = int.TryParse(evt.Element(ns + "DatePart")?.Value, out var dp) ? dp : 0;

        // Date arrives as dd/MM/yyyy (or "MMMM/yyyy" for month-only, "yyyy" for year-only).
        DateTime? date = ParseDate(
            evt.Element(ns + "AssignedDate")?.Value,
            evt.Element(ns + "AssignedTime")?.Value,
            datePart);

        // Window filter. Events without a parseable date still flow through.
        if (date is not null && date.Value < cutoff) return null;

        // NumericValue is optional. When it is absent or blank, Value and Units become null.
        XElement? numericValue = evt.Element(ns + "NumericValue");

        // Unparseable integer fields fall back to 0 and an unparseable GUID to null. An
        // Episodicity number not defined in AltatecEpisodicity also becomes 0.
        AltatecEvent result = new()
        {
            DbId = int.TryParse(evt.Element(ns + "DBID")?.Value, out int dbId) ? dbId : 0,
            EventGuid = Guid.TryParse(evt.Element(ns + "GUID")?.Value, out Guid g) ? g : null,
            FileStatus = int.TryParse(evt.Element(ns + "FileStatus")?.Value, out int fs) ? fs : 0,
            Author = ParseIdentity(evt.Element(ns + "AuthorID"), ns),
            OriginalAuthor = ParseOriginalAuthor(evt.Element(ns + "OriginalAuthor"), ns),
            Code = code,
            TermId = ParseCode(evt.Element(ns + "TermID"), ns),
            Description = evt.Element(ns + "DisplayTerm")?.Value ?? string.Empty,
            // Fall back to the supplied consultation comment when the
            // event itself carries no descriptive text.
            DescriptiveText = NullIfEmpty(evt.Element(ns + "DescriptiveText")?.Value) ?? commentOverride,
            Date = date,
            DatePart = datePart,
            PolicyId = int.TryParse(evt.Element(ns + "PolicyID")?.Value, out int policy) ? policy : 0,
            Episodicity = Enum.IsDefined(typeof(AltatecEpisodicity), int.TryParse(evt.Element(ns + "Episodicity")?.Value, out int epi) ? epi : 0)
                ? (AltatecEpisodicity)(int.TryParse(evt.Element(ns + "Episodicity")?.Value, out int e) ? e : 0)
                : 0,
            EventType = int.TryParse(evt.Element(ns + "EventType")?.Value, out int et) ? et : 0,
            Abnormal = int.TryParse(evt.Element(ns + "Abnormal")?.Value, out int ab) ? ab : 0,
            Problem = ParseProblem(evt.Element(ns + "Problem"), ns),
            Value = NullIfEmpty(numericValue?.Element(ns + "Value")?.Value),
            Units = NullIfEmpty(numericValue?.Element(ns + "Units")?.Value),
        };
        return result;
    }

    /// <summary>
    /// Returns null for blank input and whenever the text does not match the format chosen by
    /// datePart.
    /// </summary>
    private static DateTime? ParseDate(string? dateStr, string? timeStr, int datePart)
    {
        if (string.IsNullOrWhiteSpace(dateStr)) return null;

        // 1 parses a full month name and a four-digit year (invariant culture) to the first of
        // that month. 2 parses a year to 1 January. 3 never yields a date. 0 and any other value
        // expect dd/MM/yyyy.
        DateTime? d = datePart switch
        {
            1 => DateTime.TryParseExact(dateStr, "MMMM/yyyy",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var m) ? m : null,
            2 => DateTime.TryParseExact(dateStr, "yyyy",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var y) ? y : null,
            3 => null,
            _ => DateTime.TryParseExact(dateStr, "dd/MM/yyyy",
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out var f) ? f : null,
        };

        // A time is added only to full dates, and only when it is non-zero. For example, "14:30"
        // adds 14 hours 30 minutes, while "00:00" leaves midnight unchanged.
        if (d is not null && datePart == 0 && TimeSpan.TryParse(timeStr, out TimeSpan ts) && ts != TimeSpan.Zero)
            return d.Value.Add(ts);

        return d;
    }

    private static AltatecCode? ParseCode(XElement? el, XNamespace ns)
    {
        // A missing Code element and a blank Value both give null, which marks the event as
        // codeless.
        if (el is null) return null;
        string? value = el.Element(ns + "Value")?.Value;
        if (string.IsNullOrWhiteSpace(value)) return null; // codeless event

        return new AltatecCode(
            Value: value,
            Scheme: el.Element(ns + "Scheme")?.Value ?? string.Empty,
            Term: el.Element(ns + "Term")?.Value ?? string.Empty,
            MapCode: NullIfEmpty(el.Element(ns + "MapCode")?.Value),
            MapScheme: NullIfEmpty(el.Element(ns + "MapScheme")?.Value));
    }

    /// <summary>
    /// A missing Problem element gives null. Any missing or non-numeric field inside it becomes 0.
    /// </summary>
    private static AltatecProblem? ParseProblem(XElement? el, XNamespace ns)
    {
        if (el is null) return null;
        return new(
            ProblemStatus: int.TryParse(el.Element(ns + "ProblemStatus")?.Value, out int ps) ? ps : 0,
            GroupingStatus: int.TryParse(el.Element(ns + "GroupingStatus")?.Value, out int gs) ? gs : 0,
            ProblemType: int.TryParse(el.Element(ns + "ProblemType")?.Value, out int pt) ? pt : 0,
            Significance: int.TryParse(el.Element(ns + "Significance")?.Value, out int sig) ? sig : 0,
            ExpectedDuration: int.TryParse(el.Element(ns + "ExpectedDuration")?.Value, out int ed) ? ed : 0);
    }

    private static AltatecOriginalAuthor? ParseOriginalAuthor(XElement? el, XNamespace ns)
    {
        // The original author is dropped when either the element or its User is missing.
        // SystemDate is accepted only as dd/MM/yyyy; otherwise it is null.
        if (el is null) return null;
        AltatecIdentity? user = ParseIdentity(el.Element(ns + "User"), ns);
        if (user is null) return null;
        DateTime? sysDate = DateTime.TryParseExact(
            el.Element(ns + "SystemDate")?.Value,
            "dd/MM/yyyy",
            System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.None, out DateTime d) ? d : null;
        return new(user, sysDate);
    }

    private static AltatecIdentity? ParseIdentity(XElement? el, XNamespace ns)
    {
        // Missing or unparseable DBID and RefID become 0, and a bad GUID becomes null.
        if (el is null) return null;
        return new(
            DbId: int.TryParse(el.Element(ns + "DBID")?.Value, out int db) ? db : 0,
            RefId: int.TryParse(el.Element(ns + "RefID")?.Value, out int r) ? r : 0,
            Guid: System.Guid.TryParse(el.Element(ns + "GUID")?.Value, out Guid g) ? g : null);
    }

    /// <summary>
    /// Whitespace-only text counts as absent. Non-blank text is returned untrimmed.
    /// </summary>
    private static string? NullIfEmpty(string? value) => string.IsNullOrWhiteSpace(value) ? null : value;
}
