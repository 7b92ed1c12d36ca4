namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>What claiming the answer to a request found.</summary>
internal enum BridgeAnswerClaim
{
    /// <summary>First answer within the caller's deadline (or an uncorrelated / unregistered request).</summary>
    First,
    /// <summary>The request was already answered; a second ack is suppressed.</summary>
    AlreadyAnswered,
    /// <summary>First answer, but after the caller's deadline.</summary>
    Expired,
}

/// <summary>
/// One answer per request: each correlated request is registered with the caller's deadline when it
/// arrives, and the first ack claims it. Later acks for the same request are refused.
/// </summary>
internal sealed class BridgeAnswerLedger
{
    // Answered or expired entries are dropped once they are this far past their deadline.
    private static readonly TimeSpan Keep = TimeSpan.FromMinutes(5);

    private readonly Dictionary<string, Entry> _entries = new(StringComparer.Ordinal);
    private readonly object _gate = new();

    internal void Register(string? requestId, int deadlineMs, DateTime nowUtc)
    {
        if (string.IsNullOrEmpty(requestId)) return;
        lock (_gate)
        {
            Prune(nowUtc);
            // A repeated request id keeps its first registration.
            _entries.TryAdd(requestId, new Entry(nowUtc.AddMilliseconds(deadlineMs)));
        }
    }

    internal BridgeAnswerClaim Claim(string? requestId, DateTime nowUtc)
    {
        if (string.IsNullOrEmpty(requestId)) return BridgeAnswerClaim.First;
        lock (_gate)
        {
            if (!_entries.TryGetValue(requestId, out var entry)) return BridgeAnswerClaim.First;
            if (entry.Answered) return BridgeAnswerClaim.AlreadyAnswered;
            entry.Answered = true;
            return nowUtc > entry.DeadlineUtc ? BridgeAnswerClaim.Expired : BridgeAnswerClaim.First;
        }
    }

    /// <summary>True when the request was already answered or its caller's deadline has passed.</summary>
    internal bool IsDead(string? requestId, DateTime nowUtc)
    {
        if (string.IsNullOrEmpty(requestId)) return false;
        lock (_gate)
        {
            return _entries.TryGetValue(requestId, out var entry)
                && (entry.Answered || nowUtc > entry.DeadlineUtc);
        }
    }

    private void Prune(DateTime nowUtc)
    {
        foreach (var key in _entries.Where(kv => nowUtc - kv.Value.DeadlineUtc > Keep).Select(kv => kv.Key).ToList())
            _entries.Remove(key);
    }

    private sealed class Entry(DateTime deadlineUtc)
    {
        internal DateTime DeadlineUtc { get; } = deadlineUtc;
        internal bool Answered { get; set; }
    }
}
