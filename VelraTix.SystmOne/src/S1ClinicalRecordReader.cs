using System.Xml;
using VelraTix.Core.Models.Ehr;
using VelraTix.SystmOne.Interfaces;
using VelraTix.SystmOne.Models;

namespace VelraTix.SystmOne;

/// <summary>
/// Reads the current patient's clinical record out of SystmOne with a single
/// GetPatientRecord request filtered to clinical codes.
/// </summary>
public sealed class S1ClinicalRecordReader : IS1ClinicalRecordReader
{
    // Asks SystmOne for the Snomed code on each clinical event.
    private const string SnomedOutputScheme = "<OutputScheme><Codes>Snomed</Codes></OutputScheme>";

    // Restricts the returned record to its clinical codes.
    private const string ClinicalRecordFilter = "<Filter><ClinicalCodes></ClinicalCodes></Filter>";

    private readonly IS1Client _client;

    public S1ClinicalRecordReader(IS1Client client)
    {
        _client = client ?? throw new ArgumentNullException(nameof(client));
    }

    public async Task<IReadOnlyList<EhrClinicalEvent>> GetCurrentPatientEventsAsync(
        string apiKey,
        string deviceId,
        CancellationToken cancellationToken = default)
    {
        var request = new S1Request
        {
            ApiKey = apiKey,
            DeviceId = deviceId,
            Function = "GetPatientRecord",
            OutputScheme = SnomedOutputScheme,
            RawXmlParameters = ClinicalRecordFilter,
            SuppressEventsNotification = true,
        };

        var response = await _client.SendAsync(request, cancellationToken);
        return ParseEvents(response);
    }

    /// <summary>
    /// Flattens each clinical event into one entry per code; the event's date, author and
    /// location are shared by all of its codes.
    /// </summary>
    internal static IReadOnlyList<EhrClinicalEvent> ParseEvents(S1Response response)
    {
        var events = new List<EhrClinicalEvent>();
        // An absent Clinical section yields an empty node list and so an empty result, not an
        // error.
        var nodes = response.Document.SelectNodes("//Response/Clinical/Event");
        if (nodes is null)
        {
            return events;
        }

        foreach (XmlNode eventNode in nodes)
        {
            var date = NormaliseDate(Attribute(eventNode, "DateTime"));
            var doneBy = Attribute(eventNode, "DoneBy");
            var doneAt = Attribute(eventNode, "DoneAt");

            // Only codes under ClinicalCode are read; an event with none adds nothing.
            var codeNodes = eventNode.SelectNodes("ClinicalCode/Code");
            if (codeNodes is null)
            {
                continue;
            }

            foreach (XmlNode codeNode in codeNodes)
            {
                var code = Attribute(codeNode, "Code");
                // A code entry with no Code attribute is skipped, while missing Scheme or Term
                // stay null.
                if (string.IsNullOrWhiteSpace(code))
                {
                    continue;
                }

                events.Add(new EhrClinicalEvent
                {
                    Code = code,
                    Scheme = Attribute(codeNode, "Scheme"),
                    Term = Attribute(codeNode, "Term"),
                    Date = date,
                    DescriptiveText = Element(codeNode.ParentNode, "FreeText"),
                    DoneBy = doneBy,
                    DoneAt = doneAt,
                });
            }
        }

        return events;
    }

    private static string? Attribute(XmlNode? node, string name)
    {
        var value = node?.Attributes?[name]?.Value;
        // Whitespace-only attribute values become null, so consumers need test only for null.
        return string.IsNullOrWhiteSpace(value) ? null : value;
    }

    private static string? Element(XmlNode? parent, string name)
    {
        var value = parent?.SelectSingleNode(name)?.InnerText;
        return string.IsNullOrWhiteSpace(value) ? null : value;
    }

    /// <summary>
    /// Drops the time part of an ISO-8601 timestamp (2022-08-18T21:02:00+02:00), keeping
    /// only the date. Values without a time part are returned unchanged.
    /// </summary>
    private static string? NormaliseDate(string? dateTime)
    {
        if (string.IsNullOrWhiteSpace(dateTime))
        {
            return null;
        }

        var tIndex = dateTime.IndexOf('T');
        // tIndex > 0 keeps a value starting with 'T' whole; "2022-08-18T21:02:00+02:00" becomes
        // "2022-08-18".
        return tIndex > 0 ? dateTime[..tIndex] : dateTime;
    }
}
