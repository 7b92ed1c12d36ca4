using VelraTix.Core.Enums;
using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

/// <summary>
/// Opens after <c>failureThreshold</c> failures in a row and rejects calls with
/// <see cref="CircuitBreakerOpenException"/> until the open period has passed; the next call then
/// runs as a trial (half-open) and closes the circuit on success or opens it again on failure.
/// </summary>
public sealed class CircuitBreaker
{
    private readonly object _gate = new();
    private readonly int _failureThreshold;
    private readonly TimeSpan _timeout;
    private readonly string _circuitName;
    private readonly ILogger? _logger;
    private int _failureCount;
    private DateTime _openedAtUtc;
    private CircuitState _state = CircuitState.Closed;

    public event EventHandler<CircuitStateChangedEventArgs>? StateChanged;

    public CircuitBreaker(int failureThreshold, TimeSpan timeout, string circuitName, ILogger? logger)
    {
        _failureThreshold = Math.Max(1, failureThreshold);
        _timeout = timeout;
        _circuitName = circuitName;
        _logger = logger;
    }

    public CircuitBreaker(int failureThreshold, TimeSpan openDuration, string name)
        : this(failureThreshold, openDuration, name, null)
    {
    }

    public string Name => _circuitName;

    public CircuitState State
    {
        get
        {
            lock (_gate)
            {
                if (_state == CircuitState.Open && DateTime.UtcNow - _openedAtUtc >= _timeout)
                {
                    SetState(CircuitState.HalfOpen);
                }
                return _state;
            }
        }
    }

    public int FailureCount
    {
        get { lock (_gate) return _failureCount; }
    }

    public async Task<T> ExecuteAsync<T>(string operationName, Func<Task<T>> operation)
    {
        if (State == CircuitState.Open)
        {
            throw new CircuitBreakerOpenException(_circuitName, operationName, _openedAtUtc + _timeout);
        }

        try
        {
            var result = await operation().ConfigureAwait(false);
            lock (_gate)
            {
                _failureCount = 0;
                SetState(CircuitState.Closed);
            }
            return result;
        }
        catch (Exception ex)
        {
            lock (_gate)
            {
                _failureCount++;
                _logger?.LogDebug("[CircuitBreaker:{Circuit}] {Operation} failed ({Count}/{Threshold}): {Message}",
                    _circuitName, operationName, _failureCount, _failureThreshold, ex.Message);
                if (_state == CircuitState.HalfOpen || _failureCount >= _failureThreshold)
                {
                    _openedAtUtc = DateTime.UtcNow;
                    SetState(CircuitState.Open);
                }
            }
            throw;
        }
    }

    private void SetState(CircuitState newState)
    {
        var oldState = _state;
        if (oldState == newState) return;
        _state = newState;
        StateChanged?.Invoke(this, new CircuitStateChangedEventArgs(_circuitName, oldState, newState, _failureCount));
    }
}

public sealed class CircuitStateChangedEventArgs : EventArgs
{
    public CircuitStateChangedEventArgs(string circuitName, CircuitState oldState, CircuitState newState, int failureCount)
    {
        CircuitName = circuitName;
        OldState = oldState;
        NewState = newState;
        FailureCount = failureCount;
    }

    public string CircuitName { get; }
    public CircuitState OldState { get; }
    public CircuitState NewState { get; }
    public int FailureCount { get; }
}

public sealed class CircuitBreakerOpenException : Exception
{
    public CircuitBreakerOpenException(string circuitName, string operationName, DateTime retryAfterUtc)
        : base($"Circuit breaker '{circuitName}' is open; {operationName} was not attempted (retry after {retryAfterUtc:O})")
    {
        CircuitName = circuitName;
        RetryAfterUtc = retryAfterUtc;
    }

    public string CircuitName { get; }
    public DateTime RetryAfterUtc { get; }
}
