using VelraTix.Core.Models;
using VelraTix.Core.Models.Ehr;
using VelraTix.ProactiveCareAlert;
using VelraTix.SystmOne.Interfaces;

namespace VelraTix.ProactiveAlert;

/// <summary>
/// Holds SystmOne exact records (events read for one identified patient under one request) until the
/// session load of the same patient arrives and takes its record. A record is taken once; two waiting
/// records for one patient cannot be told apart and are both dropped.
/// </summary>
internal sealed class SystmOneExactRecordBuffer
{
    internal sealed record PendingRecord(int Sequence, string RequestUid, PatientIdentity Identity, IReadOnlyList<EhrClinicalEvent> Events);

    private readonly object _gate = new();
    private readonly List<PendingRecord> _pending = new();

    public SystmOneRecordBufferOutcome Buffer(int sequence, S1EventsRetrievedEventArgs e)
    {
        if (!e.HasExactEvents)
            return SystmOneRecordBufferOutcome.MissingExactEvents;
        if (string.IsNullOrWhiteSpace(e.RequestUid))
            return SystmOneRecordBufferOutcome.MissingRequestUid;

        var identity = PatientIdentity.Resolve(e.NhsNumber, e.PseudoNumber);
        if (identity.Kind == PatientIdKind.None)
            return SystmOneRecordBufferOutcome.MissingIdentity;

        lock (_gate)
        {
            if (_pending.Any(p => string.Equals(p.RequestUid, e.RequestUid, StringComparison.Ordinal)))
                return SystmOneRecordBufferOutcome.DuplicateRequest;

            _pending.Add(new PendingRecord(sequence, e.RequestUid, identity, e.Events));
            return SystmOneRecordBufferOutcome.Buffered;
        }
    }

    public SystmOneRecordTakeOutcome TryTake(Patient? patient, out PendingRecord? pending)
    {
        pending = null;
        var identity = patient is null ? PatientIdentity.None : PatientIdentity.Resolve(patient.NHSNumber, patient.PseudoNumber);
        if (identity.Kind == PatientIdKind.None)
            return SystmOneRecordTakeOutcome.MissingPatientIdentity;

        lock (_gate)
        {
            var matches = _pending.Where(p => PatientIdentityDedupComparer.Instance.Equals(p.Identity, identity)).ToList();
            if (matches.Count == 0)
                return SystmOneRecordTakeOutcome.NoMatchingRecord;

            _pending.RemoveAll(matches.Contains);
            if (matches.Count > 1)
                return SystmOneRecordTakeOutcome.Ambiguous;

            pending = matches[0];
            return SystmOneRecordTakeOutcome.Matched;
        }
    }

    public void Clear()
    {
        lock (_gate) _pending.Clear();
    }
}
