namespace VelraTix.Altatec;

/// <summary>
/// Process-wide rate/concurrency gate for inbound ALTATEC List-Read calls. It holds callers to one
/// in-flight read plus a minimum gap. Only attempts that actually reach ALTATEC restart the gap.
/// </summary>
public sealed class AltatecListReadGate
{
    /// <summary>The single shared instance used by the List-Read entry points.</summary>
    public static readonly AltatecListReadGate Shared = new();

    /// <summary>Default guard window between ALTATEC read attempts.</summary>
    public static readonly TimeSpan MinimumGap = TimeSpan.FromSeconds(15);

    private readonly object _lock = new();
    private bool _inFlight;
    private DateTimeOffset? _lastFinishedAt;

    /// <summary>
    /// Tries to start an ALTATEC read attempt. On success the caller is the in-flight read until
    /// <see cref="Exit"/>; otherwise <paramref name="retryAfter"/> is how long to wait.
    /// </summary>
    public bool TryEnter(DateTimeOffset now, out TimeSpan retryAfter)
    {
        // Both checks and the claim happen under one lock, so two callers cannot both pass.
        lock (_lock)
        {
            if (_inFlight)
            {
                // While a read is running, the true wait is unknown, so the full gap is suggested.
                retryAfter = MinimumGap;
                return false;
            }

            if (_lastFinishedAt is { } last && now - last < MinimumGap)
            {
                // Example: 6 seconds after the last finish, retryAfter is 15 − 6 = 9 seconds.
                retryAfter = MinimumGap - (now - last);
                return false;
            }

            _inFlight = true;
            retryAfter = TimeSpan.Zero;
            return true;
        }
    }

    /// <summary>Ends the in-flight read. Only attempts that reached ALTATEC restart the gap window.</summary>
    public void Exit(DateTimeOffset now, bool reachedAltatec)
    {
        lock (_lock)
        {
            // Must be called after every successful TryEnter, or every later caller is refused.
            _inFlight = false;
            // Attempts that never reached ALTATEC leave the previous finish time, so they do not
            // delay the next caller.
            if (reachedAltatec)
            {
                _lastFinishedAt = now;
            }
        }
    }
}
