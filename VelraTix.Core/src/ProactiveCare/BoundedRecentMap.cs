namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// A keyed map that keeps only the most recently set entries: once full, setting a new key drops
/// the oldest one. Safe to use from several threads.
/// </summary>
public sealed class BoundedRecentMap<T>
{
    public const int DefaultCapacity = 64;

    private readonly object _gate = new();
    private readonly Dictionary<string, T> _entries = new(StringComparer.Ordinal);
    private readonly LinkedList<string> _order = new();
    private readonly int _capacity;

    public BoundedRecentMap(int capacity = DefaultCapacity)
    {
        if (capacity < 1) throw new ArgumentOutOfRangeException(nameof(capacity));
        _capacity = capacity;
    }

    public int Count
    {
        get { lock (_gate) return _entries.Count; }
    }

    /// <summary>Adds or replaces the entry; a replaced key becomes the most recent.</summary>
    public void Set(string key, T value)
    {
        lock (_gate)
        {
            if (_entries.ContainsKey(key))
                _order.Remove(key);
            else if (_entries.Count >= _capacity)
            {
                _entries.Remove(_order.First!.Value);
                _order.RemoveFirst();
            }

            _entries[key] = value;
            _order.AddLast(key);
        }
    }

    public bool TryGet(string key, out T value)
    {
        lock (_gate) return _entries.TryGetValue(key, out value!);
    }

    public bool Remove(string key, out T value)
    {
        lock (_gate)
        {
            if (!_entries.Remove(key, out value!))
                return false;
            _order.Remove(key);
            return true;
        }
    }

    public void Clear()
    {
        lock (_gate)
        {
            _entries.Clear();
            _order.Clear();
        }
    }
}
