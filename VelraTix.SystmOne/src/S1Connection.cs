using System.Buffers;
using System.IO.Pipelines;
using System.Net.Sockets;
using System.Text;
using VelraTix.SystmOne.Models;
using Serilog;

namespace VelraTix.SystmOne;

/// <summary>
/// Thin TCP client over System.IO.Pipelines for S1 interopservice. Built for short-lived
/// use: one OpenSession → N SendRequest → Dispose. Replies are demultiplexed by RequestUID
/// through a FIFO pending-requests list; a reply whose RequestUID is missing or "unknown"
/// goes to the oldest waiting request.
/// </summary>
public sealed class S1Connection : IAsyncDisposable
{
    private sealed record PendingRequest(
        string RequestUid,
        string Function,
        TaskCompletionSource<S1Response> Completion);

    private readonly TcpClient _tcpClient;
    private readonly PipeReader _reader;
    private readonly PipeWriter _writer;
    private int _isConnected;
    private int _isDisposed;

    /// <summary>
    /// Set (once, sticky) when a SendRequestAsync times out or is cancelled without a reply:
    /// a late reply left on this TCP stream could be handed to whoever sends next, so the
    /// socket should be discarded rather than reused.
    /// </summary>
    private int _isAbandoned;

    public bool IsConnected => Interlocked.CompareExchange(ref _isConnected, 0, 0) == 1;

    /// <summary>True once a SendRequestAsync timed out/was cancelled on this socket. The
    /// socket is thereafter unusable for request/response and must be disposed.</summary>
    public bool IsAbandoned => Volatile.Read(ref _isAbandoned) == 1;
    /// <summary>
    /// Timestamp of the last successful socket I/O (request write or reply read). Callers
    /// that hold connections for a while can use this to recycle stale sockets.
    /// </summary>
    public DateTime LastActivityUtc { get; private set; } = DateTime.UtcNow;
    private readonly CancellationTokenSource _cts = new();
    private readonly LinkedList<PendingRequest> _pendingRequests = new();
    private readonly object _pendingLock = new();

    /// <summary>
    /// Unique connection ID for tracking purposes
    /// </summary>
    public string ConnectionId { get; } = Guid.NewGuid().ToString("N")[..8];

    private S1Connection(TcpClient tcpClient, PipeReader reader, PipeWriter writer)
    {
        _tcpClient = tcpClient;
        _reader = reader;
        _writer = writer;
    }

    /// <summary>
    /// Connects to S1 server asynchronously
    /// </summary>
    public static async Task<S1Connection> ConnectAsync(string host, int port, CancellationToken cancellationToken = default)
    {
        var tcpClient = new TcpClient();
        try
        {
            await tcpClient.ConnectAsync(host, port, cancellationToken);

            var stream = tcpClient.GetStream();

            var reader = PipeReader.Create(stream);
            var writer = PipeWriter.Create(stream);

            var connection = new S1Connection(tcpClient, reader, writer);
            Interlocked.Exchange(ref connection._isConnected, 1);

            // Start read loop
            _ = connection.ReadLoopAsync(connection._cts.Token);

            Log.Information("[S1Connection:{ConnectionId}] Connected to {Host}:{Port}", 
                connection.ConnectionId, host, port);
            return connection;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[S1Connection] Failed to connect to {Host}:{Port}", host, port);
            tcpClient.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Sends a request and waits for a response with a dynamically sized timeout.
    /// </summary>
    public async Task<S1Response> SendRequestAsync(S1Request request, TimeSpan timeout, CancellationToken cancellationToken = default)
    {
        if (!IsConnected)
        {
            throw new InvalidOperationException("Connection is not established");
        }

        // A caller-supplied RequestUID is kept and written back onto the request, so the id sent
        // on the wire is the id the reply is matched against.
        var requestId = request.RequestUID ?? Guid.NewGuid().ToString();
        request.RequestUID = requestId;
        
        // Continuations run asynchronously so completing the task from the read loop never runs
        // the caller's code inline on the read thread, which would stall parsing of later replies.
        var tcs = new TaskCompletionSource<S1Response>(TaskCreationOptions.RunContinuationsAsynchronously);
        var pending = new PendingRequest(requestId, request.Function, tcs);
        LinkedListNode<PendingRequest> node;
        // The entry is queued before the bytes are written, so a reply that arrives immediately
        // after the flush already finds its waiter.
        lock (_pendingLock)
        {
            node = _pendingRequests.AddLast(pending);
        }

        var requestBytes = request.ToXmlBytes();

        // Each exchange is recorded best-effort under LocalAppData (date-bucketed) as
        // {time}-{function}-request.xml / -response.xml.
        var (diagDir, diagSlug) = S1InteropDiagnostics.Begin(request.Function);
        S1InteropDiagnostics.Write(diagDir, diagSlug, "request", Encoding.UTF8.GetString(requestBytes));

        var requestSentAtUtc = DateTime.UtcNow;
        var answered = false;
        try
        {
            await _writer.WriteAsync(requestBytes, cancellationToken);
            await _writer.FlushAsync(cancellationToken);
            LastActivityUtc = DateTime.UtcNow;

            Log.Debug("[S1Connection:{ConnectionId}] Sent request {RequestId}, Function: {Function}",
                ConnectionId, requestId, request.Function);

            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            timeoutCts.CancelAfter(timeout);

            try
            {
                var response = await tcs.Task.WaitAsync(timeoutCts.Token);
                answered = true;
                S1InteropDiagnostics.Write(diagDir, diagSlug, "response", response.Document.OuterXml);
                return response;
            }
            catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
            {
                throw new TimeoutException($"Request {requestId} timed out after {timeout.TotalSeconds}s");
            }
        }
        finally
        {
            lock (_pendingLock)
            {
                // The read loop may already have taken or cleared this node; node.List is null
                // then, and removing it again would throw.
                if (node.List != null)
                {
                    _pendingRequests.Remove(node);
                }
            }
            // A reply set by the read loop just after the wait gave up still counts as answered,
            // so the socket is not marked abandoned in that race.
            if (!answered && !tcs.Task.IsCompleted)
            {
                // Timed out / cancelled with no reply: record it so a pool can discard
                // this socket.
                Abandon(requestId, request.Function, DateTime.UtcNow - requestSentAtUtc);
            }
        }
    }

    /// <summary>
    /// Marks this socket as abandoned: a request timed out / was cancelled and was never
    /// answered, so any late reply still arriving on this socket could be attributed to the
    /// next request sent on it. Logged once (sticky).
    /// </summary>
    private void Abandon(string requestId, string function, TimeSpan waited)
    {
        // Exchange returns the previous value, so only the first caller sees 0 and logs; later
        // timeouts leave the flag set without logging again.
        if (Interlocked.Exchange(ref _isAbandoned, 1) == 0)
        {
            Log.Warning("[S1Connection:{ConnectionId}] abandoned: request {RequestId} function={Function} " +
                        "given up after {WaitedMs}ms with no reply; the connection will be closed so a " +
                        "late reply cannot reach another caller",
                ConnectionId, requestId, function, (int)waited.TotalMilliseconds);
        }
    }

    private PendingRequest? TakePendingFor(S1Response response)
    {
        // Request ids are compared trimmed on both sides, so whitespace around the RequestUID in
        // the reply XML does not break matching.
        var responseUid = response.RequestUID?.Trim();
        var hasCorrelationUid = !string.IsNullOrEmpty(responseUid) &&
                                !string.Equals(responseUid, "unknown", StringComparison.Ordinal);
        lock (_pendingLock)
        {
            if (!hasCorrelationUid)
            {
                // No usable RequestUID on the reply: claim the head of the FIFO.
                var first = _pendingRequests.First;
                if (first is null)
                {
                    return null;
                }
                _pendingRequests.Remove(first);
                return first.Value;
            }

            // Claim strictly by RequestUID — an unmatched id is dropped rather than
            // handed to the wrong caller.
            for (var node = _pendingRequests.First; node is not null; node = node.Next)
            {
                // Ordinal comparison: ids differing only in case are different requests.
                if (string.Equals(node.Value.RequestUid.Trim(), responseUid, StringComparison.Ordinal))
                {
                    _pendingRequests.Remove(node);
                    return node.Value;
                }
            }
            return null;
        }
    }

    private async Task ReadLoopAsync(CancellationToken cancellationToken)
    {
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                var result = await _reader.ReadAsync(cancellationToken);
                var buffer = result.Buffer;

                // Several complete replies can sit in one read, so parsing repeats until no
                // closing tag remains; each successful parse narrows buffer past the consumed
                // reply.
                while (TryParseMessage(ref buffer, out var response))
                {
                    LastActivityUtc = DateTime.UtcNow;
                    if (response is not null)
                    {
                        var pending = TakePendingFor(response);
                        if (pending is not null)
                        {
                            pending.Completion.TrySetResult(response);
                            Log.Debug("[S1Connection:{ConnectionId}] Received response with RequestUID: {RequestUID}",
                                ConnectionId, response.RequestUID);
                        }
                        else
                        {
                            // No request is waiting for it (its caller already timed out
                            // and moved on, or the id is genuinely unknown). Dropping it
                            // keeps it away from whoever is waiting next.
                            var fn = response.Document.SelectSingleNode("//Function")?.InnerText;
                            Log.Warning(
                                "[S1Connection:{ConnectionId}] Received a reply that matches no waiting request; dropped (RequestUID: {RequestUID}, Function: {Function})",
                                ConnectionId, response.RequestUID, fn ?? "<none>");
                        }
                    }
                }

                // Consumed up to buffer.Start, examined to the end: an incomplete trailing reply
                // is kept and the next ReadAsync waits for more bytes instead of returning the
                // same data.
                _reader.AdvanceTo(buffer.Start, buffer.End);

                // Checked after parsing so replies delivered together with the remote close are
                // still dispatched.
                if (result.IsCompleted)
                {
                    Log.Information("[S1Connection:{ConnectionId}] Connection closed by remote", ConnectionId);
                    break;
                }
            }
        }
        catch (OperationCanceledException)
        {
            Log.Debug("[S1Connection:{ConnectionId}] Read loop cancelled", ConnectionId);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[S1Connection:{ConnectionId}] Read loop error", ConnectionId);
        }
        finally
        {
            // Mark disconnected first so SendRequestAsync fails fast on !IsConnected.
            Interlocked.Exchange(ref _isConnected, 0);

            // Complete every pending request as failed.
            List<PendingRequest> leftover;
            lock (_pendingLock)
            {
                leftover = _pendingRequests.ToList();
                _pendingRequests.Clear();
            }
            foreach (var pending in leftover)
            {
                // TrySetException, because a waiter may already have been completed or given up.
                pending.Completion.TrySetException(new IOException("Connection closed"));
            }

            await _reader.CompleteAsync();
        }
    }

    private bool TryParseMessage(ref ReadOnlySequence<byte> buffer, out S1Response? response)
    {
        response = null;

        if (buffer.IsEmpty)
        {
            return false;
        }

        var reader = new SequenceReader<byte>(buffer);

        // Look for closing tag
        var closingTag = "</ClientIntegrationResponse>"u8;
        // Framing relies on the literal closing tag; a reply split across reads stays buffered
        // until the tag arrives. The tag is stripped by TryReadTo and appended again before
        // parsing.
        if (!reader.TryReadTo(out ReadOnlySequence<byte> messageBytes, closingTag, advancePastDelimiter: true))
        {
            return false;
        }

        var fullMessageBytes = messageBytes.ToArray().Concat(closingTag.ToArray()).ToArray();
        var xml = Encoding.UTF8.GetString(fullMessageBytes);
        
        try
        {
            response = S1Response.FromXml(xml);
            buffer = buffer.Slice(reader.Position);
            return true;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "[S1Connection:{ConnectionId}] Failed to parse response", ConnectionId);
            buffer = buffer.Slice(reader.Position);
            return true;
        }
    }

    /// <summary>
    /// Disposes the connection
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        // Exchange on a separate flag makes disposal run once, even when the read loop already
        // marked the socket disconnected.
        if (Interlocked.Exchange(ref _isDisposed, 1) == 1)
        {
            return;
        }
        Interlocked.Exchange(ref _isConnected, 0);
        Log.Information("[S1Connection:{ConnectionId}] Disposing connection", ConnectionId);
        // Cancelling first ends the read loop's pending ReadAsync before the pipes are completed.
        _cts.Cancel();
        
        await _writer.CompleteAsync();
        await _reader.CompleteAsync();
        
        _tcpClient.Dispose();
        _cts.Dispose();
    }
}
