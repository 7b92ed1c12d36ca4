using VelraTix.Altatec.Contracts;

namespace VelraTix.Altatec;

internal sealed class AltatecEventsNotifier : IAltatecEventsNotifier
{
    public event EventHandler<AltatecEventsRetrievedEventArgs>? EventsRetrieved;

    public void Publish(AltatecEventsRetrievedEventArgs args)
    {
        ArgumentNullException.ThrowIfNull(args);

        // Subscriber exceptions are swallowed so the publisher carries on.
        try
        {
            EventsRetrieved?.Invoke(this, args);
        }
        catch
        {
            // A subscriber must never break the caller's (live read's) flow.
        }
    }
}
