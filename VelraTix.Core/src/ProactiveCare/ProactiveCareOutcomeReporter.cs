using Microsoft.Extensions.Logging;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Sends what became of each alert run (one outcome per load) to the outcome endpoint in the
/// background. A transient failure is retried a few times; a refusal or the last failure is
/// written to the load's journal.
/// </summary>
public sealed class ProactiveCareOutcomeReporter
{
    public const int DefaultMaxAttempts = 3;
    public const string RejectedReason = "outcome_rejected";
    public const string FailedReason = "outcome_failed";
    private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(5);

    private readonly Func<ProactiveCareOutcomeRequest, CancellationToken, Task<ProactiveCareOutcomeResult?>> _send;
    private readonly Action<string, string> _journal;
    private readonly Func<DateTimeOffset> _clock;
    private readonly Func<TimeSpan, CancellationToken, Task> _delay;
    private readonly int _maxAttempts;
    private readonly ILogger? _logger;
    private readonly BoundedRecentMap<bool> _reported = new(256);

    public ProactiveCareOutcomeReporter(
        Func<ProactiveCareOutcomeRequest, CancellationToken, Task<ProactiveCareOutcomeResult?>> send,
        Action<string, string> journal,
        Func<DateTimeOffset>? clock,
        Func<TimeSpan, CancellationToken, Task>? delay,
        int? maxAttempts,
        ILogger? logger)
    {
        _send = send ?? throw new ArgumentNullException(nameof(send));
        _journal = journal ?? ((_, _) => { });
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
        _delay = delay ?? Task.Delay;
        _maxAttempts = Math.Max(1, maxAttempts ?? DefaultMaxAttempts);
        _logger = logger;
    }

    /// <summary>
    /// Queues the outcome of one load. False when the kind is unknown or this load has already
    /// reported.
    /// </summary>
    public bool TryReport(string loadId, string? nhsNumber, string kind, int? recordId, DateTimeOffset? shownAt = null)
    {
        if (string.IsNullOrEmpty(loadId) || !ProactiveCareOutcomeKinds.IsKnown(kind))
            return false;

        lock (_reported)
        {
            if (_reported.TryGet(loadId, out _))
                return false;
            _reported.Set(loadId, true);
        }

        var request = new ProactiveCareOutcomeRequest(nhsNumber, kind, recordId, loadId, shownAt ?? _clock());
        _ = SendAsync(loadId, request);
        return true;
    }

    /// <summary>The background send; exposed so a caller can wait for the result.</summary>
    internal async Task<ProactiveCareOutcomeResult?> SendAsync(string loadId, ProactiveCareOutcomeRequest request)
    {
        for (var attempt = 1; ; attempt++)
        {
            ProactiveCareOutcomeResult? result;
            try
            {
                result = await _send(request, CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logger?.LogWarning(ex, "[ProactiveCareOutcomeReporter] outcome send failed kind={Kind}", request.Kind);
                result = ProactiveCareOutcomeResult.Transient;
            }

            if (result == ProactiveCareOutcomeResult.Recorded)
                return result;

            if (result == ProactiveCareOutcomeResult.Rejected)
            {
                _journal(loadId, RejectedReason);
                return result;
            }

            if (attempt >= _maxAttempts)
            {
                _journal(loadId, FailedReason);
                return result;
            }

            await _delay(RetryDelay, CancellationToken.None).ConfigureAwait(false);
        }
    }
}
