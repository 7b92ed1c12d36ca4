using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using VelraTix.SystmOne.Interfaces;
using System.Text.RegularExpressions;
using VelraTix.SystmOne.Models;
using VelraTix.SystmOne.Transports;
using Polly;
using Polly.CircuitBreaker;
using Polly.Retry;
using Polly.Timeout;
using Serilog;

namespace VelraTix.SystmOne;

/// <summary>
/// High-level SystmOne GP IT Futures client.
/// Wraps the TCP transport with retry/circuit-breaker and request/response serialisation.
/// </summary>
public sealed class S1Client : IS1Client, IAsyncDisposable
{
    private const string SourceName = "VelraTix.SystmOne";
    private const string ActivityName = "S1Request";

    private readonly IS1Transport _transport;
    private readonly ResiliencePipeline<S1Response> _resiliencePipeline;

    // Non-idempotent writes share the circuit breaker and per-attempt timeout of the
    // read pipeline, but carry no retry stage: a retry after a dropped response or a
    // per-attempt deadline could replay a write SystmOne has already committed.
    private readonly ResiliencePipeline<S1Response> _writePipeline;

    // Stored by BindAsync. When set, it is stamped onto every outgoing SystmOne
    // request that does not carry a DeviceID of its own.
    private string? _boundDeviceId;

    private readonly ActivitySource _activitySource = new(SourceName);
    private readonly IS1EventsNotifier? _eventsNotifier;

    private readonly Counter<long> _requestCounter;
    private readonly Histogram<double> _requestDuration;

    /// <summary>
    /// Raised when the transport observes that the SystmOne service has gone away
    /// (TCP ConnectionRefused). The bound DeviceID is retained.
    /// </summary>
    public event EventHandler<Exception>? TransportLost;

    /// <summary>
    /// The SystmOne DeviceID this client has bound to, or <c>null</c> when it has not been
    /// bound yet or the binding was cleared after a refusal.
    /// </summary>
    public string? BoundDeviceId => _boundDeviceId;

    /// <param name="transport">
    /// Optional pre-built transport. When <c>null</c>, a TCP transport is constructed
    /// from <paramref name="options"/>.
    /// </param>
    public S1Client(
        IS1Transport? transport = null,
        S1ClientOptions? options = null,
        IS1EventsNotifier? eventsNotifier = null)
    {
        options ??= new S1ClientOptions();
        _eventsNotifier = eventsNotifier;
        _transport = transport ?? new S1TcpTransport(
            options.Host, options.Port, options.MaxConnections, options.ConnectionIdleTimeout, options.RequestTimeout);

        _resiliencePipeline = BuildResiliencePipeline(options, includeRetry: true);
        _writePipeline = BuildResiliencePipeline(options, includeRetry: false);

        var meter = new Meter(SourceName);
        _requestCounter = meter.CreateCounter<long>("s1_requests_total", "requests", "Total SystmOne requests");
        _requestDuration = meter.CreateHistogram<double>("s1_request_duration", "ms", "SystmOne request duration");
    }

    public async Task<S1Response> SendAsync(
        S1Request request,
        CancellationToken cancellationToken = default,
        [CallerMemberName] string callerMember = "",
        [CallerFilePath] string callerFile = "",
        [CallerLineNumber] int callerLine = 0)
    {
        // Auto-stamp the bound DeviceID onto requests that don't explicitly carry
        // one. Callers that already set DeviceId keep their value.
        if (string.IsNullOrEmpty(request.DeviceId) && !string.IsNullOrEmpty(_boundDeviceId))
        {
            // The record is copied with the bound ID, so the caller's request instance is left
            // unchanged.
            request = request with { DeviceId = _boundDeviceId };
        }

        // Caller attribution: caller member + file:line identify the specific
        // caller; a 6-frame stack walk gives the chain of calls that led here.
        var fileName = string.IsNullOrEmpty(callerFile) ? "<unknown>" : Path.GetFileName(callerFile);

        // Coalesce the caller-attribution line when the same (function, caller) pair
        // fires repeatedly within CallLogWindow. Each repeat-within-window write is suppressed;
        // the next line carries the absorbed-repeat count so the suppressed volume is
        // labelled rather than lost. Non-idempotent functions bypass the throttle so
        // destructive writes remain a per-request trail in the log.
        var isNonIdempotent = NonIdempotentFunctions.Contains(request.Function);
        // The key joins function, caller member and file:line, so two call sites of the same
        // function are throttled apart.
        var repeatsSinceLastLine = 0;
        if (isNonIdempotent || CallLogThrottle.ShouldWrite(
                $"{request.Function}|{callerMember}|{fileName}:{callerLine}",
                out repeatsSinceLastLine))
        {
            // skipFrames 1 drops BuildCallerTrace's own frame; at most 6 named frames are kept
            // after noise is filtered out.
            var trace = BuildCallerTrace(skipFrames: 1, maxFrames: 6);
            Log.Information(
                "[S1Client.SendAsync] function={Function} caller={Caller} at {File}:{Line} trace={Trace} repeatsSinceLastLine={Repeats}",
                request.Function, callerMember, fileName, callerLine, trace, repeatsSinceLastLine);
        }

        using var activity = _activitySource.StartActivity(ActivityName, ActivityKind.Internal);
        activity?.SetTag("function", request.Function);
        activity?.SetTag("request_uid", request.RequestUID);
        activity?.SetTag("caller", $"{callerMember}@{fileName}:{callerLine}");

        var sw = Stopwatch.StartNew();

        try
        {
            var activeRequest = request;
            var pipeline = NonIdempotentFunctions.Contains(request.Function)
                ? _writePipeline
                : _resiliencePipeline;
            // Re-evaluated rather than reusing isNonIdempotent; both checks use the same
            // case-insensitive set, so the log bypass and the no-retry pipeline always agree for a
            // given function.
            var response = await pipeline.ExecuteAsync(
                ct => new ValueTask<S1Response>(_transport.SendAsync(activeRequest, ct)),
                cancellationToken);

            sw.Stop();
            _requestCounter.Add(1, new KeyValuePair<string, object?>("function", request.Function),
                new KeyValuePair<string, object?>("status", "success"));
            _requestDuration.Record(sw.Elapsed.TotalMilliseconds,
                new KeyValuePair<string, object?>("function", request.Function));

            activity?.SetTag("status", "success");
            // Runs only after a response arrived; ClearBoundDeviceIdIfRejected returns at once for
            // a successful response.
            ClearBoundDeviceIdIfRejected(request, response);
            NotifyIfClinicalRecord(request, response);
            return response;
        }
        // Specific catch BEFORE the generic: ConnectionRefused means the SystmOne service
        // is gone. The bound DeviceID is kept so the next SendAsync can proceed once the
        // service is back; subscribers are told through TransportLost and a typed error
        // envelope is returned instead of an exception.
        catch (SocketException sex) when (sex.SocketErrorCode == SocketError.ConnectionRefused)
        {
            sw.Stop();
            _requestCounter.Add(1, new KeyValuePair<string, object?>("function", request.Function),
                new KeyValuePair<string, object?>("status", "transport-lost"));
            activity?.SetTag("status", "transport-lost");

            Log.Warning(
                "[S1Client] Transport lost (ConnectionRefused) for function {Function} - bound deviceId retained for re-bind",
                request.Function);

            // Notify subscribers so they can drop their client reference.
            TransportLost?.Invoke(this, sex);

            return new S1Response
            {
                RequestUID = request.RequestUID ?? string.Empty,
                Document = new System.Xml.XmlDocument(),
                ErrorMessage = $"SystmOne transport lost (ConnectionRefused) - bound deviceId retained. Original: {sex.Message}",
            };
        }
        catch (Exception ex)
        {
            sw.Stop();
            _requestCounter.Add(1, new KeyValuePair<string, object?>("function", request.Function),
                new KeyValuePair<string, object?>("status", "error"));
            _requestDuration.Record(sw.Elapsed.TotalMilliseconds,
                new KeyValuePair<string, object?>("function", request.Function));

            activity?.SetTag("status", "error");
            activity?.SetTag("error", ex.Message);

            // Both a Polly per-attempt timeout and a cancelled task land here; they are logged at
            // Debug instead of Error, and the exception is still rethrown.
            if (ex is TimeoutRejectedException or TaskCanceledException)
            {
                Log.Debug(ex, "[S1Client] Request timed out for function {Function} - likely no patient selected", request.Function);
            }
            else
            {
                Log.Error(ex, "[S1Client] Request failed for function {Function}", request.Function);
            }
            throw;
        }
    }

    /// <summary>
    /// If the response carries SystmOne's refusal of the device key, clear the client-local
    /// binding so the caller must re-run BindAsync before retrying. A timed-out request
    /// carries no such envelope and therefore clears nothing.
    /// </summary>
    private void ClearBoundDeviceIdIfRejected(S1Request request, S1Response response)
    {
        if (response.IsSuccess || string.IsNullOrEmpty(_boundDeviceId))
        {
            return;
        }

        var error = response.ErrorMessage;

        // Match the refusal that names a key first: when it matches, the named key is compared
        // with the one sent before the binding is dropped, while the unnamed form clears it
        // without that check.
        var namedKey = DeviceKeyRefusedRegex.Match(error);
        var rejectsBoundKey = namedKey.Success || DeviceKeyInvalidRegex.IsMatch(error);
        if (!rejectsBoundKey)
        {
            return;
        }

        // A refusal that names a key other than the one this request carried
        // leaves the binding in place.
        if (namedKey.Success)
        {
            var bound = namedKey.Groups["key"].Value;
            // A request that carried no DeviceID was stamped with the bound one in SendAsync, so
            // the bound value is what SystmOne saw.
            var sent = string.IsNullOrEmpty(request.DeviceId) ? _boundDeviceId : request.DeviceId;
            if (!string.Equals(bound, sent, StringComparison.OrdinalIgnoreCase))
            {
                Log.Warning(
                    "[S1Client] SystmOne refused DeviceID [{NamedKey}], which is not the key this request carried; keeping the bound deviceId. function={Function}",
                    bound, request.Function);
                return;
            }
        }

        // Cleared only after a refusal that names this request's key, or one that names no key at
        // all.
        _boundDeviceId = null;
        Log.Error(
            "[S1Client] SystmOne rejected the device key for function {Function}: {Error}. Cleared bound deviceId; only a re-bind with a different key, or a person on SystmOne's Device Manager screen (Setup, Mobile Working and Integration), can recover this machine.",
            request.Function, error);
    }

    /// <summary>
    /// Matches refusals of the form "DeviceID [key] has been refused" and captures the named key.
    /// </summary>
    private static readonly Regex DeviceKeyRefusedRegex = new(
        @"DeviceID\s*\[\s*(?<key>[0-9a-zA-Z-]+)\s*\]\s*has\s+been\s+refused",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>A refusal that does not name the key, but says the DeviceID presented is
    /// invalid, unknown or unrecognised.</summary>
    private static readonly Regex DeviceKeyInvalidRegex = new(
        @"(?:invalid|unknown|unrecognised|unrecognized)\s+Device\s*ID\b|Device\s*ID\s*(?:\[[^\]]*\]\s*)?is\s+(?:invalid|unknown|unrecognised|unrecognized|not\s+valid)",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    private void NotifyIfClinicalRecord(S1Request request, S1Response response)
    {
        // Requests sent by S1ClinicalRecordReader set SuppressEventsNotification, so its own reads
        // are not re-published to subscribers.
        if (_eventsNotifier is null || !response.IsSuccess
            || request.SuppressEventsNotification)
        {
            return;
        }

        if (!string.Equals(request.Function, "GetPatientRecord", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        try
        {
            // A response without a Clinical section publishes nothing, even for GetPatientRecord.
            if (response.Document.SelectSingleNode("//Response/Clinical") is null)
            {
                return;
            }

            var nhsNumber = response.GetValue<string>("//Identity/NHSNumber");
            var pseudoNumber = response.GetValue<string>("//Identity/PseudoNumber");
            var sru = response.GetValue<string>("//Identity/StrategicReportingIdentifier");
            var events = S1ClinicalRecordReader.ParseEvents(response);

            _eventsNotifier.Publish(new S1EventsRetrievedEventArgs(
                nhsNumber, pseudoNumber, sru, response.RequestUID, events));
        }
        catch
        {
            // A read-back failure must never fail the SystmOne request itself.
        }
    }

    private static string BuildCallerTrace(int skipFrames, int maxFrames)
    {
        try
        {
            var frames = new StackTrace(skipFrames, fNeedFileInfo: false).GetFrames();
            var parts = new List<string>(maxFrames);
            foreach (var frame in frames)
            {
                if (parts.Count >= maxFrames) break;
                var method = frame?.GetMethod();
                if (method is null) continue;
                var type = method.DeclaringType?.Name;
                if (string.IsNullOrEmpty(type)) continue;
                // Skip mangled async-state-machine and runtime noise so the trace
                // shows the chain of human-named C# calls.
                if (type.StartsWith("<", StringComparison.Ordinal)) continue;
                if (type.StartsWith("AsyncTaskMethodBuilder", StringComparison.Ordinal)) continue;
                if (type.StartsWith("ExecutionContext", StringComparison.Ordinal)) continue;
                if (type.StartsWith("ThreadPoolWork", StringComparison.Ordinal)) continue;
                // This prefix also skips any caller type whose name begins with "Task", not only
                // runtime task types.
                if (type.StartsWith("Task", StringComparison.Ordinal)) continue;
                parts.Add($"{type}.{method.Name}");
            }
            // An empty trace after filtering is logged as "<no-frames>" so the log field is never
            // blank.
            return parts.Count == 0 ? "<no-frames>" : string.Join(" ← ", parts);
        }
        catch
        {
            // Stack walking must never fail the request it is describing.
            return "<trace-failed>";
        }
    }

    private ResiliencePipeline<S1Response> BuildResiliencePipeline(S1ClientOptions options, bool includeRetry)
    {
        var builder = new ResiliencePipelineBuilder<S1Response>();

        if (includeRetry)
        {
            // With MaxRetries 3 and a 1 s exponential base, the waits are about 1, 2 and 4 s, each
            // jittered.
            builder.AddRetry(new RetryStrategyOptions<S1Response>
            {
                MaxRetryAttempts = options.MaxRetries,
                Delay = TimeSpan.FromSeconds(1),
                BackoffType = DelayBackoffType.Exponential,
                UseJitter = true,
                ShouldHandle = args => new ValueTask<bool>(ShouldRetryRead(args.Outcome.Exception, args.AttemptNumber)),
                OnRetry = args =>
                {
                    Log.Warning("[S1Client] Retry attempt {Attempt} after {Delay}ms",
                        args.AttemptNumber, args.RetryDelay.TotalMilliseconds);
                    return ValueTask.CompletedTask;
                },
            });
        }

        // Order is retry, then circuit breaker, then timeout: each attempt gets its own
        // RequestTimeout, and every attempt counts toward the breaker.
        return builder
            .AddCircuitBreaker(new CircuitBreakerStrategyOptions<S1Response>
            {
                FailureRatio = 0.5,
                SamplingDuration = TimeSpan.FromSeconds(30),
                MinimumThroughput = 10,
                BreakDuration = TimeSpan.FromMinutes(2),
                ShouldHandle = new PredicateBuilder<S1Response>()
                    .Handle<IOException>()
                    .Handle<TimeoutException>()
                    .Handle<SocketException>(),
                OnOpened = args =>
                {
                    Log.Error("[S1Client] Circuit breaker opened after {FailureCount} failures", args.Outcome.Exception);
                    return ValueTask.CompletedTask;
                },
                OnClosed = _ =>
                {
                    Log.Information("[S1Client] Circuit breaker closed");
                    return ValueTask.CompletedTask;
                },
            })
            .AddTimeout(options.RequestTimeout)
            .Build();
    }

    /// <summary>
    /// A per-attempt timeout is retried once only; a refused connection is never retried.
    /// </summary>
    private static bool ShouldRetryRead(Exception? exception, int attemptNumber) => exception switch
    {
        TimeoutRejectedException => attemptNumber == 0,
        IOException => true,
        TimeoutException => true,
        SocketException socketException => socketException.SocketErrorCode != SocketError.ConnectionRefused,
        _ => false,
    };

    public ConnectionPoolStats? GetConnectionPoolStats()
    {
        // Only the built-in TCP transport exposes pool stats; any other injected transport yields
        // null.
        if (_transport is S1TcpTransport tcpTransport)
        {
            return tcpTransport.GetPoolStats();
        }

        return null;
    }

    public Task<bool> BindAsync(string deviceId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrEmpty(deviceId))
        {
            Log.Warning("[S1Client] BindAsync called with empty deviceId — bind rejected");
            return Task.FromResult(false);
        }

        // Bind only stores the ID locally; no request is sent, so a bad key shows up only as a
        // refusal on a later request.
        _boundDeviceId = deviceId;
        Log.Information("[S1Client] BindAsync stored deviceId — subsequent SendAsync requests will carry it");
        return Task.FromResult(true);
    }

    public async ValueTask DisposeAsync()
    {
        // The meter created in the constructor is not disposed here.
        await _transport.DisposeAsync();
        _activitySource.Dispose();
    }

    /// <summary>
    /// Window within which repeat-heartbeat / repeat-probe lines for the same
    /// (function, caller) pair are collapsed. Sized to swallow the steady
    /// drumroll of polling/probe traffic while still keeping the first line of
    /// every run -- and, by appending that line's count when the run resumes,
    /// still accounting for the volume it absorbed.
    /// </summary>
    private static readonly TimeSpan CallLogWindow = TimeSpan.FromMinutes(5);
    private static readonly RepeatLogThrottle CallLogThrottle = new(CallLogWindow);

    /// <summary>
    /// SystmOne functions that mutate clinical state. Always logged per-request and
    /// sent without retries.
    /// </summary>
    private static readonly HashSet<string> NonIdempotentFunctions = new(StringComparer.OrdinalIgnoreCase)
    {
        "UpdatePatientRecord",
    };
}
