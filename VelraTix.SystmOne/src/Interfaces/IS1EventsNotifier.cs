/*
 * Carries the clinical events read for one patient from a publisher to subscribers of
 * IS1EventsNotifier, which declares only an event and a Publish method. The two public
 * constructors decide HasExactEvents: the NHS-number-and-request-UID form gives an empty event
 * list with HasExactEvents false, while the full form takes the events and sets it true. Both pass
 * through the private constructor, which validates and stores the values.
 */
namespace VelraTix.SystmOne.Interfaces;

using VelraTix.Core.Models.Ehr;

/// <summary>
/// Event arguments raised when SystmOne events have been read for the current patient.
/// </summary>
public sealed class S1EventsRetrievedEventArgs : EventArgs
{
    public S1EventsRetrievedEventArgs(
        string nhsNumber,
        string requestUid)
        : this(nhsNumber, null, null, requestUid, Array.Empty<EhrClinicalEvent>(), false)
    {
    }

    public S1EventsRetrievedEventArgs(
        string nhsNumber,
        string? pseudoNumber,
        string? strategicReportingIdentifier,
        string requestUid,
        IReadOnlyList<EhrClinicalEvent> events)
        : this(nhsNumber, pseudoNumber, strategicReportingIdentifier, requestUid, events, true)
    {
    }

    private S1EventsRetrievedEventArgs(
        string nhsNumber,
        string? pseudoNumber,
        string? strategicReportingIdentifier,
        string requestUid,
        IReadOnlyList<EhrClinicalEvent> events,
        bool hasExactEvents)
    {
        NhsNumber = nhsNumber;
        PseudoNumber = pseudoNumber;
        StrategicReportingIdentifier = strategicReportingIdentifier;
        // Only RequestUid and events are null-checked; NhsNumber and the optional identifiers are
        // stored as given.
        RequestUid = requestUid ?? throw new ArgumentNullException(nameof(requestUid));
        // ToArray copies the events into a new array behind a read-only wrapper, so later changes
        // to the caller's list are not seen by subscribers.
        Events = Array.AsReadOnly((events ?? throw new ArgumentNullException(nameof(events))).ToArray());
        HasExactEvents = hasExactEvents;
    }

    public string NhsNumber { get; }

    public string? PseudoNumber { get; }

    public string? StrategicReportingIdentifier { get; }

    public string RequestUid { get; }

    public IReadOnlyList<EhrClinicalEvent> Events { get; }

    /// <summary>
    /// False only through the two-argument constructor, whose Events is always empty; this lets
    /// consumers tell "no list supplied" from a supplied empty list.
    /// </summary>
    public bool HasExactEvents { get; }
}

/// <summary>
/// Shares clinical events retrieved from SystmOne with consumers that should not own the transport.
/// </summary>
public interface IS1EventsNotifier
{
    event EventHandler<S1EventsRetrievedEventArgs>? EventsRetrieved;

    void Publish(S1EventsRetrievedEventArgs args);
}
