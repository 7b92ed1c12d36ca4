/*
 * Events built by Report are stamped with the current context, session, sequence number and clock
 * time, then queued in a HostEventBuffer. A timer calls FlushAsync every FlushInterval; it drains
 * up to MaxBatchSize events and posts them to the broker. An accepted batch clears the backoff, an
 * unsupported answer turns reporting off for the session, and any other result or exception counts
 * as a failure that can push the next attempt later. Drained events are never requeued, so a
 * failed batch is lost and only counted in the log. _contextGate guards the context fields, and
 * _flushGate lets only one flush at a time touch the backoff state.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models.Broker;
using Microsoft.Extensions.Logging;

namespace VelraTix.Core.Telemetry;

/// <summary>
/// Delivers outcome events to the broker.
///
/// Enqueueing is synchronous and never throws. All network and retry work
/// happens on a timer-driven worker.
/// </summary>
public sealed class HostEventReporter : IHostEventReporter, IDisposable
{
    private readonly IBrokerApiClient _broker;
    private readonly ILogger _logger;
    private readonly HostEventReporterOptions _options;
    private readonly HostEventBuffer _buffer;
    private readonly Func<DateTimeOffset> _clock;
    private readonly string _machineId;
    private readonly string _appVersion;
    /// <summary>
    /// A fresh value per instance, stamped on every event, so the broker can tell sessions apart
    /// and order each session's events by Sequence.
    /// </summary>
    private readonly string _sessionId = Guid.NewGuid().ToString("N");
    /// <summary>
    /// Taken with a zero timeout, so an overlapping flush returns 0 at once rather than waiting its
    /// turn.
    /// </summary>
    private readonly SemaphoreSlim _flushGate = new(1, 1);
    private readonly object _contextGate = new();

    private string? _organisationId;
    private string? _odsCode;
    private ClinicalSystem _clinicalSystem;

    /// <summary>
    /// Incremented with Interlocked because Report can run on several threads; the first event gets
    /// 1.
    /// </summary>
    private long _sequence;
    /// <summary>
    /// MinValue means no backoff is pending, because any clock reading is at or after it.
    /// </summary>
    private DateTimeOffset _nextAttempt = DateTimeOffset.MinValue;
    private int _consecutiveFailures;
    /// <summary>
    /// Read without a lock by Report and FlushAsync on other threads, and set by Start or by a
    /// flush.
    /// </summary>
    private volatile bool _permanentlyDisabled;
    /// <summary>
    /// Keeps the "disabled" message to one log line per instance.
    /// </summary>
    private bool _disabledLogged;
    private Timer? _timer;
    private bool _disposed;

    public HostEventReporter(
        IBrokerApiClient broker,
        ILogger logger,
        HostEventReporterOptions options,
        string machineId,
        string appVersion,
        Func<DateTimeOffset>? clock = null)
    {
        this._broker = broker ?? throw new ArgumentNullException(nameof(broker));
        this._logger = logger ?? throw new ArgumentNullException(nameof(logger));
        this._options = options ?? throw new ArgumentNullException(nameof(options));
        this._machineId = machineId ?? string.Empty;
        this._appVersion = appVersion ?? string.Empty;
        // The clock supplies both OccurredAt and the backoff deadline, so an injected clock drives
        // both.
        this._clock = clock ?? (() => DateTimeOffset.UtcNow);
        // A MaxQueueSize below 1 makes the buffer constructor throw here, so the reporter is never
        // built; a negative CoalesceWindow is clamped to zero inside the buffer.
        this._buffer = new HostEventBuffer(this._options.MaxQueueSize, this._options.CoalesceWindow);
    }

    public string SessionId => this._sessionId;

    public int PendingCount => this._buffer.Count;

    public bool IsPermanentlyDisabled => this._permanentlyDisabled;

    /// <summary>
    /// Starts the flush worker. A no-op when disabled, already started or
    /// disposed.
    /// </summary>
    public void Start()
    {
        if (!this._options.Enabled || this._timer != null || this._disposed)
        {
            return;
        }

        try
        {
            // The returned task is discarded because FlushAsync catches its own failures; ticks
            // that overlap a slow flush are turned away by _flushGate.
            this._timer = new Timer(
                static state => _ = ((HostEventReporter)state!).FlushAsync(default),
                this,
                this._options.FlushInterval,
                this._options.FlushInterval);
        }
        catch (Exception ex)
        {
            this._logger.LogWarning(ex, "[HostEventReporter::Start] Could not start the telemetry timer — host events disabled");
            // With this set, Report and FlushAsync return early, so nothing is queued for the rest
            // of the session.
            this._permanentlyDisabled = true;
        }
    }

    public void Report(
        string eventType,
        string outcome,
        string? reasonCode,
        long? durationMs = null,
        int? count = null,
        ClinicalSystem? clinicalSystem = null)
    {
        try
        {
            if (!this._options.Enabled || this._permanentlyDisabled || this._disposed)
            {
                return;
            }

            string organisationId;
            string? odsCode;
            ClinicalSystem system;
            // The three fields are read together under the lock, so an event never mixes the
            // context of two UpdateContext calls.
            lock (this._contextGate)
            {
                organisationId = this._organisationId ?? string.Empty;
                odsCode = this._odsCode;
                system = this._clinicalSystem;
            }

            // An explicit clinicalSystem argument overrides the context value, and an empty
            // organisation id or ODS code is sent as null.
            var hostEvent = new HostEvent
            {
                // An event type or outcome outside the vocabulary becomes
                // host.fault / host_error rather than failing.
                EventType = HostEventTypes.IsKnown(eventType) ? eventType : HostEventTypes.Fault,
                Outcome = HostEventOutcomes.IsKnown(outcome) ? outcome : HostEventOutcomes.HostError,
                ReasonCode = HostEventReasons.Normalise(reasonCode),
                OccurredAt = this._clock(),
                SessionId = this._sessionId,
                Sequence = Interlocked.Increment(ref this._sequence),
                MachineId = this._machineId,
                OrganisationId = string.IsNullOrEmpty(organisationId) ? null : organisationId,
                OdsCode = string.IsNullOrEmpty(odsCode) ? null : odsCode,
                ClinicalSystem = clinicalSystem ?? system,
                AppVersion = this._appVersion,
                DurationMs = durationMs,
                Count = count
            };

            // The result is ignored: a folded or suppressed event still raises the repeat count of
            // a row instead of adding one.
            this._buffer.Enqueue(hostEvent);
        }
        catch
        {
            // Reporting never propagates: see the type comment.
        }
    }

    public void UpdateContext(string? organisationId, string? odsCode, ClinicalSystem clinicalSystem)
    {
        try
        {
            lock (this._contextGate)
            {
                this._organisationId = organisationId;
                this._odsCode = odsCode;
                this._clinicalSystem = clinicalSystem;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sends one batch. Returns the number of events the broker accepted,
    /// which tells a caller whether a flush made progress; a backed-off or
    /// failed flush returns zero.
    ///
    /// Gated by a semaphore so the timer and StopAsync cannot run two copies of
    /// the backoff state machine against each other.
    /// </summary>
    public async Task<int> FlushAsync(CancellationToken cancellationToken = default)
    {
        if (!this._options.Enabled || this._permanentlyDisabled || this._disposed)
        {
            return 0;
        }

        if (!await this._flushGate.WaitAsync(0, cancellationToken).ConfigureAwait(false))
        {
            return 0;
        }

        var drained = 0;
        try
        {
            // While backing off, nothing is drained, so events stay queued, where they keep
            // coalescing or being shed at capacity.
            if (this._clock() < this._nextAttempt)
            {
                return 0;
            }

            // The shed count is taken and cleared on every flush that passes backoff, even if the
            // queue turns out empty; it is logged and never sent.
            var shed = this._buffer.TakeDroppedCount();
            if (shed > 0)
            {
                this._logger.LogWarning(
                    "[HostEventReporter::Flush] Dropped {Dropped} host event(s) — buffer full (capacity {Capacity})",
                    shed, this._options.MaxQueueSize);
            }

            var batch = this._buffer.Drain(this._options.MaxBatchSize);
            // Set before the post so that the catch block can report how many drained events were
            // lost.
            drained = batch.Count;
            if (batch.Count == 0)
            {
                return 0;
            }

            // The batch has already left the buffer, so any result other than Accepted loses these
            // events.
            var result = await this._broker.PostHostEventsAsync(batch, cancellationToken).ConfigureAwait(false);

            switch (result.Delivery)
            {
                case HostEventDelivery.Accepted:
                    this._consecutiveFailures = 0;
                    this._nextAttempt = DateTimeOffset.MinValue;
                    this._logger.LogDebug(
                        "[HostEventReporter::Flush] Broker accepted {Accepted}/{Sent} host event(s)",
                        result.Accepted, batch.Count);
                    // The broker's accepted count may be lower than the batch size; the rest are
                    // not retried.
                    return result.Accepted;

                case HostEventDelivery.Unsupported:
                    // The drained events are dropped: the broker does not take
                    // host events, so reporting stops for this session.
                    this._permanentlyDisabled = true;
                    if (!this._disabledLogged)
                    {
                        this._disabledLogged = true;
                        this._logger.LogInformation(
                            "[HostEventReporter::Flush] Broker will not accept host events — telemetry disabled for this session");
                    }

                    return 0;

                default:
                    // Any other delivery result, such as Unreachable, counts toward backoff.
                    this.RegisterFailure(batch.Count, result.Delivery);
                    return 0;
            }
        }
        catch (Exception ex)
        {
            // FlushAsync never throws into its caller.
            this._logger.LogDebug(ex, "[HostEventReporter::Flush] Host event flush failed");
            // This also catches the cancellation raised when StopAsync's bounded token expires
            // during the post.
            this.RegisterFailure(drained, HostEventDelivery.Unreachable);
            return 0;
        }
        finally
        {
            try
            {
                this._flushGate.Release();
            }
            catch (ObjectDisposedException)
            {
                // Dispose ran while this flush was in flight.
            }
        }
    }

    /// <summary>
    /// One final flush on host stop, bounded by timeout because a service stop
    /// must never wait on a broker that is not there.
    /// </summary>
    public async Task StopAsync(TimeSpan timeout)
    {
        try
        {
            // The timer is disposed first so that no new tick competes with the final flush; a
            // tick already in flight still holds the gate, and then the final flush returns 0.
            this._timer?.Dispose();
            this._timer = null;

            if (!this._options.Enabled || this._permanentlyDisabled)
            {
                return;
            }

            using var bounded = new CancellationTokenSource(timeout);
            var flush = this.FlushAsync(bounded.Token);
            // The delay bounds the wait even if the post ignores the token; if the delay wins, the
            // flush is left to finish on its own.
            var finished = await Task.WhenAny(flush, Task.Delay(timeout, CancellationToken.None)).ConfigureAwait(false);
            if (ReferenceEquals(finished, flush))
            {
                await flush.ConfigureAwait(false);
            }
        }
        catch
        {
        }
    }

    public void Dispose()
    {
        if (this._disposed)
        {
            return;
        }

        // Set before the semaphore is disposed, so later Report and FlushAsync calls return early;
        // a flush already running catches ObjectDisposedException when it releases the semaphore.
        this._disposed = true;
        this._timer?.Dispose();
        this._timer = null;
        this._flushGate.Dispose();
    }

    private void RegisterFailure(int lostEvents, HostEventDelivery delivery)
    {
        this._consecutiveFailures++;
        // Below the threshold _nextAttempt is left alone, so the next tick retries straight away.
        if (this._consecutiveFailures < this._options.FailuresBeforeBackoff)
        {
            return;
        }

        // With the default options (3 failures, 1 minute initial, 30 minute cap), failures 3, 4,
        // 5, 6 and 7 wait 1, 2, 4, 8 and 16 minutes, and failure 8 would wait 32 but is capped at
        // 30. The exponent is capped at 16, so the multiplier never goes above 65536.
        var exponent = this._consecutiveFailures - this._options.FailuresBeforeBackoff;
        var span = TimeSpan.FromTicks(Math.Min(
            this._options.InitialBackoff.Ticks * (long)Math.Pow(2, Math.Min(exponent, 16)),
            this._options.MaxBackoff.Ticks));

        this._nextAttempt = this._clock().Add(span);
        this._logger.LogDebug(
            "[HostEventReporter::Flush] {Delivery} after {Failures} attempt(s); discarded {Lost} event(s), next attempt in {Backoff}",
            delivery, this._consecutiveFailures, lostEvents, span);
    }
}
