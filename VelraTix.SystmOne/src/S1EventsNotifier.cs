/*
 * Forwards each published args object to EventsRetrieved subscribers synchronously; null args
 * throw, while subscriber exceptions are swallowed.
 */
using System;
using VelraTix.SystmOne.Interfaces;

namespace VelraTix.SystmOne
{
    public sealed class S1EventsNotifier : IS1EventsNotifier
    {
        public event EventHandler<S1EventsRetrievedEventArgs>? EventsRetrieved;

        public void Publish(S1EventsRetrievedEventArgs args)
        {
            ArgumentNullException.ThrowIfNull(args);
            try
            {
                // A throwing subscriber stops the remaining handlers for that event.
                EventsRetrieved?.Invoke(this, args);
            }
            catch
            {
                // Subscriber failure must not escape a pull/feed path (best-effort
                // contract).
            }
        }
    }
}
