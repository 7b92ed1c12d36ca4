using System.Diagnostics;
using System.Linq;
using System.Xml;
using VelraTix.Core.Common;
using VelraTix.Core.Models.Ehr;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Entities.Errors;
using VelraTix.Altatec.Messaging.ClinicalEvents;

namespace VelraTix.Altatec;

/// <summary>
/// Reads a patient's notes from ALTATEC by NHS number. Read-only throughout.
///
/// Two guards, with no patient fallback anywhere:
///
/// 1. The read is refused while keyboard or mouse input arrived in the last
///    <see cref="ActiveWithin"/> (<see cref="AltatecListReadOutcome.Active"/>), and
///    while <see cref="AltatecListReadGate"/> says another read ran too recently
///    (<see cref="AltatecListReadOutcome.Busy"/>). Only counts are logged, never
///    record content.
/// 2. Only the queried patient. A record is sent only when exactly one ALTATEC
///    patient carries the queried NHS number, and the record ALTATEC then returns is
///    checked against the query a second time.
/// </summary>
public sealed class AltatecListRecordReader
{
    /// <summary>
    /// The look-back window in days passed to the clinical-event parser.
    /// </summary>
    public const int LookbackDays = 730;

    /// <summary>
    /// The computer counts as in use while mouse or keyboard input arrived within
    /// this span.
    /// </summary>
    public static readonly TimeSpan ActiveWithin = TimeSpan.FromSeconds(5);

    private readonly IAltatecService _service;

    private readonly IUserInputClock _input;

    private readonly AltatecListReadGate _gate;

    private readonly Func<DateTimeOffset> _now;

    private readonly Action<string>? _log;

    public AltatecListRecordReader(IAltatecService service, IUserInputClock input, AltatecListReadGate gate, Func<DateTimeOffset>? now = null, Action<string>? log = null)
    {
        _service = service ?? throw new ArgumentNullException(nameof(service));
        _input = input ?? throw new ArgumentNullException(nameof(input));
        _gate = gate ?? throw new ArgumentNullException(nameof(gate));
        // The clock is UTC by default and feeds only the gate.
        _now = now ?? (() => DateTimeOffset.UtcNow);
        _log = log;
    }

    /// <summary>
    /// Never throws on the service's account. Every outcome carries the wall-clock
    /// it took, one summary line is logged when the answer is in hand, and
    /// cancellation is the only path that lets an exception out.
    /// </summary>
    public async Task<AltatecListReadResult> ReadAsync(string nhsNumber, CancellationToken ct = default)
    {
        var stopwatch = Stopwatch.StartNew();

        var result = await ReadCoreAsync(nhsNumber, stopwatch, ct);

        // Only the outcome word, an event count and the timing are logged, never the NHS number or
        // the reason text.
        _log?.Invoke($"[altatec-list-read] outcome={Wire(result.Outcome)} events={result.Events.Count} elapsed_ms={result.ElapsedMs}");

        return result;
    }

    private async Task<AltatecListReadResult> ReadCoreAsync(string nhsNumber, Stopwatch stopwatch, CancellationToken ct)
    {
        var nhs = NormaliseNhs(nhsNumber);

        if (nhs is null)
        {
            // Null, blank or badly formed input stops here, before the input check or the gate.
            return Answer(AltatecListReadOutcome.InvalidRequest, stopwatch, "nhsNumber must be 10 digits");
        }

        // Refuse while the computer is in use rather than reading behind the
        // user's back.
        if (UserIsActive())
        {
            return Answer(AltatecListReadOutcome.Active, stopwatch, "The computer is in use");
        }

        // The gate is tried only after the input check, so a read refused as Active does not take
        // a slot.
        if (!_gate.TryEnter(_now(), out var retryAfter))
        {
            return Answer(AltatecListReadOutcome.Busy, stopwatch, "Another record read ran too recently", retryAfter: retryAfter);
        }

        var entered = false;

        try
        {
            entered = true;

            var matched = await _service.GetMatchedPatient(nhs, ct);

            if (!matched.IsSuccess)
            {
                return Failure(matched.Error, stopwatch, nameof(IAltatecService.GetMatchedPatient));
            }

            // Each match is checked again against the queried number, and DbIds of zero or below
            // are dropped. Distinct means two matches naming the same DbId count as one patient,
            // not as Ambiguous.
            var dbIds = (matched.Value ?? Array.Empty<AltatecPatientMatch>())
                .Where(m => m.Patient is not null && NormaliseNhs(m.Patient.NhsNumber) == nhs && m.Patient.DbId > 0)
                .Select(static m => m.Patient!.DbId)
                .Distinct()
                .ToList();

            if (dbIds.Count == 0)
            {
                return Answer(AltatecListReadOutcome.NotFound, stopwatch, "No ALTATEC patient has this NHS number");
            }

            if (dbIds.Count > 1)
            {
                return Answer(AltatecListReadOutcome.Ambiguous, stopwatch, "More than one ALTATEC patient has this NHS number");
            }

            // A keystroke landing during the patient search refuses the read.
            if (UserIsActive())
            {
                return Answer(AltatecListReadOutcome.Active, stopwatch, "The computer is in use");
            }

            var matchedId = dbIds[0];

            var record = await _service.GetMedicalRecord(matchedId, ct);

            if (!record.IsSuccess)
            {
                return Failure(record.Error, stopwatch, nameof(IAltatecService.GetMedicalRecord));
            }

            var demographics = AltatecMedicalRecordIdentity.Read(record.Value);

            if (demographics is null)
            {
                return Answer(AltatecListReadOutcome.Unreadable, stopwatch, "ALTATEC returned a record that could not be read");
            }

            // The record must name the matched patient and nobody else, and an
            // NHS number it carries must be the queried one.
            if (demographics.PatientIds.Count == 0 || demographics.PatientIds.Any(id => id != matchedId))
            {
                return Answer(AltatecListReadOutcome.WrongPatient, stopwatch, "The record ALTATEC returned is not the matched patient");
            }

            var confirmed = NormaliseNhs(demographics.NhsNumber);

            // A record without an NHS number passes on the PatientID check alone. One that carries
            // a number that does not normalise gives a null confirmed value, so it fails as
            // WrongPatient.
            if (demographics.NhsNumber is not null && confirmed != nhs)
            {
                return Answer(AltatecListReadOutcome.WrongPatient, stopwatch, "The record ALTATEC returned carries a different NHS number");
            }

            var events = AltatecMedicalRecordEvents.Parse(record.Value, LookbackDays);

            return Answer(AltatecListReadOutcome.Record, stopwatch, "ok", events, nhs, matchedId);
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            throw;
        }
        catch (Exception ex)
        {
            // Only the exception type is reported, never its message.
            return Answer(AltatecListReadOutcome.Failed, stopwatch, ex.GetType().Name);
        }
        finally
        {
            // Runs on every path past the gate, including the early returns and a rethrown
            // cancellation, so the gate is always given the time the read finished.
            _gate.Exit(_now(), entered);
        }
    }

    /// <summary>
    /// The wire word for a summary log line. Explicit rather than <c>ToString</c>
    /// so a renamed enum member cannot silently change it.
    /// </summary>
    public static string Wire(AltatecListReadOutcome outcome)
    {
        // Members without an arm fall back to "failed" rather than throwing.
        return outcome switch
        {
            AltatecListReadOutcome.Record => "record",
            AltatecListReadOutcome.Refused => "refused",
            AltatecListReadOutcome.NotFound => "not_found",
            AltatecListReadOutcome.WrongPatient => "wrong_patient",
            AltatecListReadOutcome.Ambiguous => "ambiguous",
            AltatecListReadOutcome.Busy => "busy",
            AltatecListReadOutcome.Active => "active",
            AltatecListReadOutcome.Unreadable => "unreadable",
            AltatecListReadOutcome.Failed => "failed",
            AltatecListReadOutcome.InvalidRequest => "invalid_request",
            _ => "failed"
        };
    }

    /// <summary>
    /// Access Denied on a service call. Matched on the error type or on
    /// "access denied" in the error message.
    /// </summary>
    internal static bool IsAccessDenied(ResultError? error)
    {
        // A null error, or one with a null message, gives false here, because the lifted
        // comparison of null with 0 is false.
        return error is AltatecAccessDeniedError
            || error?.Message?.IndexOf("access denied", StringComparison.OrdinalIgnoreCase) >= 0;
    }

    /// <summary>
    /// True while input arrived within <see cref="ActiveWithin"/>.
    /// </summary>
    private bool UserIsActive()
    {
        // Input exactly ActiveWithin ago already counts as idle.
        return _input.SinceLastInput() < ActiveWithin;
    }

    private static AltatecListReadResult Failure(ResultError? error, Stopwatch stopwatch, string call)
    {
        // An access-denied error is reported as Refused, apart from other service failures, and
        // the reason names the call that failed.
        if (IsAccessDenied(error))
        {
            return Answer(AltatecListReadOutcome.Refused, stopwatch, call + ": Access Denied");
        }

        return Answer(AltatecListReadOutcome.Failed, stopwatch, call + " failed");
    }

    private static AltatecListReadResult Answer(
        AltatecListReadOutcome outcome,
        Stopwatch stopwatch,
        string reason,
        IReadOnlyList<EhrClinicalEvent>? events = null,
        string? nhsNumber = null,
        int? altatecDbId = null,
        TimeSpan? retryAfter = null)
    {
        // The elapsed time is read when the answer is built, so the logged elapsed_ms covers every
        // step up to the outcome, gate exit excluded.
        return new AltatecListReadResult(outcome, events ?? Array.Empty<EhrClinicalEvent>(), nhsNumber, altatecDbId, stopwatch.ElapsedMilliseconds, retryAfter, reason);
    }

    /// <summary>
    /// 10 digits and nothing else, after spaces and hyphens are removed. It is the
    /// same check the matching step makes on every record.
    /// </summary>
    internal static string? NormaliseNhs(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        // Only spaces and hyphens are stripped. Tabs and other separators stay in and fail the
        // digit check.
        var digits = new string(value.Where(c => c != ' ' && c != '-').ToArray());

        // For example, "123 456-7890" becomes "1234567890". The range check admits ASCII digits
        // only, so other Unicode digits that char.IsDigit would accept are rejected. Eleven
        // digits, letters or a leading "+" give null.
        return digits.Length == 10 && digits.All(static c => c is >= '0' and <= '9') ? digits : null;
    }
}

/// <summary>
/// The two identity fields from a <c>GetMedicalRecord</c> response: every
/// <c>PatientID</c> found on the root or on a <c>MedicalRecord</c> child, as an
/// attribute or an element, and the first <c>Registration/NhsNumber</c>.
/// </summary>
internal sealed record AltatecMedicalRecordIdentity(IReadOnlyList<int> PatientIds, string? NhsNumber)
{
    /// <summary>
    /// Null when the reply is not readable XML at all. A reply with neither field
    /// comes back as an empty list and null, and reads as conflicting at the call
    /// site rather than as a parse failure.
    /// </summary>
    internal static AltatecMedicalRecordIdentity? Read(string? xml)
    {
        if (string.IsNullOrWhiteSpace(xml))
        {
            return null;
        }

        System.Xml.Linq.XDocument document;

        try
        {
            document = System.Xml.Linq.XDocument.Parse(xml);
        }
        catch (XmlException)
        {
            return null;
        }

        if (document.Root is null)
        {
            return null;
        }

        var sections = new List<System.Xml.Linq.XElement> { document.Root };
        // Only direct MedicalRecord children of the root are searched. Deeper PatientID elements
        // are ignored.
        sections.AddRange(document.Root.Elements().Where(static e => e.Name.LocalName == "MedicalRecord"));

        var ids = new List<int>();
        var malformed = false;
        string? nhs = null;

        foreach (var section in sections)
        {
            foreach (var value in section.Attributes().Where(static a => a.Name.LocalName == "PatientID").Select(static a => a.Value)
                         .Concat(section.Elements().Where(static e => e.Name.LocalName == "PatientID").Select(static e => e.Value)))
            {
                // Zero, negative and non-numeric ids all count as malformed, not skipped.
                if (int.TryParse(value.Trim(), out var id) && id > 0)
                {
                    ids.Add(id);
                }
                else
                {
                    malformed = true;
                }
            }

            // The first Registration/NhsNumber found wins, and the root is searched before its
            // MedicalRecord children.
            nhs ??= section.Elements().FirstOrDefault(static e => e.Name.LocalName == "Registration")?
                .Elements().FirstOrDefault(static e => e.Name.LocalName == "NhsNumber")?.Value;
        }

        // A malformed sighting must read as disagreement, not as absence.
        if (malformed)
        {
            // The -1 can never equal a matched DbId, because only ids above zero are matched, so
            // one malformed PatientID makes the call site answer WrongPatient even when every
            // other id agrees.
            ids.Add(-1);
        }

        // Distinct lets the same id repeated on the root and on a MedicalRecord child count as one
        // patient. A blank NhsNumber becomes null, which the caller treats as absent.
        return new AltatecMedicalRecordIdentity(ids.Distinct().ToList(), string.IsNullOrWhiteSpace(nhs) ? null : nhs.Trim());
    }
}

/// <summary>
/// One GP medical-record body → the <see cref="EhrClinicalEvent"/> rows it holds,
/// so callers never reference the ALTATEC entities to get the events out.
/// </summary>
public static class AltatecMedicalRecordEvents
{
    public static IReadOnlyList<EhrClinicalEvent> Parse(string? medicalRecordXml, int lookbackDays = AltatecListRecordReader.LookbackDays)
    {
        if (string.IsNullOrWhiteSpace(medicalRecordXml))
        {
            return Array.Empty<EhrClinicalEvent>();
        }

        // Here the record is known to be non-blank. Exceptions from this parse reach ReadAsync's
        // handler as Failed, but direct callers get them unhandled.
        AltatecEventsResult parsed = GetClinicalEventsResponse.Parse(medicalRecordXml!, lookbackDays);

        var events = new List<EhrClinicalEvent>(parsed.Events.Count);

        foreach (var e in parsed.Events)
        {
            events.Add(AltatecClinicalEventMapper.ToEhrClinicalEvent(e));
        }

        return events;
    }
}
