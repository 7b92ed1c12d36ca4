namespace VelraTix.PlatformServices;

/// <summary>
/// Guards a one-shot strict clinical retry. The budget is keyed by a
/// caller-supplied key and can be reset explicitly.
/// </summary>
internal sealed class S1ClinicalRetryBudget
{
    private readonly object _gate = new();
    private string? _key;
    private bool   _consumed;

    /// <summary>
    /// Attempt to consume the single strict-retry slot for <paramref name="key"/>.
    /// Returns true exactly once per key until Reset is called.
    /// </summary>
    internal bool TryConsume(string key)
    {
        lock (_gate)
        {
            // Only one key is tracked at a time, so switching to a new key forgets the previous
            // one; alternating between two keys re-arms the slot each time.
            if (!string.Equals(_key, key, StringComparison.Ordinal))
            {
                _key      = key;
                _consumed = false;
            }

            if (_consumed) return false;
            _consumed = true;
            return true;
        }
    }

    /// <summary>
    /// Passing a key pre-arms the slot for it; passing null leaves the next TryConsume call to
    /// re-arm for whatever key it receives.
    /// </summary>
    internal void Reset(string? key = null)
    {
        lock (_gate) { _key = key; _consumed = false; }
    }
}
