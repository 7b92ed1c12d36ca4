/*
 * Publish/subscribe contract keyed by payload type T and an optional type string.
 */
using System;

namespace VelraTix.Core.Events
{
    public interface IEventService
    {
        void Publish<T>(T data, string type = null);

        void Subscribe<T>(Action<T> handler, string type = null);

        void Unsubscribe<T>(Action<T> handler, string type = null);
    }
}
