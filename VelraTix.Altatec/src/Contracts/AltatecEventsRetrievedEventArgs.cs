using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Contracts;

public sealed class AltatecEventsRetrievedEventArgs : EventArgs
{
    public AltatecEventsRetrievedEventArgs(int patientDbId, IReadOnlyList<AltatecEvent> events, bool consultationsObserved)
    {
        PatientDbId = patientDbId;
        // Null events are rejected, so handlers can always enumerate Events without a null check.
        Events = events ?? throw new ArgumentNullException(nameof(events));
        ConsultationsObserved = consultationsObserved;
    }

    /// <summary>
    /// Construct a trigger-only notification: it carries no events and only
    /// signals that the event set has changed.
    /// </summary>
    public static AltatecEventsRetrievedEventArgs TriggerOnly(int patientDbId) =>
        new(patientDbId, Array.Empty<AltatecEvent>(), consultationsObserved: false)
        {
            IsTriggerOnly = true,
        };

    /// <summary>
    /// Private init lets only TriggerOnly set this; such instances have empty Events and
    /// ConsultationsObserved false, so handlers should check this before treating empty Events as
    /// meaningful.
    /// </summary>
    public bool IsTriggerOnly { get; private init; }
    public int PatientDbId { get; }
    public IReadOnlyList<AltatecEvent> Events { get; }
    public bool ConsultationsObserved { get; }
}
