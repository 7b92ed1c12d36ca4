using VelraTix.Core.Events;

namespace VelraTix.SharedPlatformLibrary;

/// <summary>
/// The in-process event service: a message of type T (and sub-type, when one is given) goes to
/// every handler subscribed for that same type and sub-type, on the publisher's thread, in the
/// order they subscribed.
/// </summary>
public class MessageBroker : IEventService
{
    private readonly object _gate = new();
    private readonly Dictionary<(Type, string), List<Delegate>> _handlers = new();

    public void Publish<T>(T data, string type = null)
    {
        Delegate[] handlers;
        lock (_gate)
        {
            handlers = _handlers.TryGetValue((typeof(T), type), out var list) ? list.ToArray() : Array.Empty<Delegate>();
        }

        foreach (var handler in handlers)
            ((Action<T>)handler)(data);
    }

    public void Subscribe<T>(Action<T> handler, string type = null)
    {
        lock (_gate)
        {
            if (!_handlers.TryGetValue((typeof(T), type), out var list))
                _handlers[(typeof(T), type)] = list = new List<Delegate>();
            list.Add(handler);
        }
    }

    public void Unsubscribe<T>(Action<T> handler, string type = null)
    {
        lock (_gate)
        {
            if (_handlers.TryGetValue((typeof(T), type), out var list))
                list.Remove(handler);
        }
    }
}
