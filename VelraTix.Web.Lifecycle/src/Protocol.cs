namespace VelraTix.Web.Lifecycle;

using System.IO.Pipes;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Shared by both applications but independent of either implementation.
/// Keeping this pure wire contract separate lets the legacy IPC server and the
/// cooperative supervisor adopt it without importing supervisor internals into
/// VelraTix. Every object is one UTF-8 JSON object followed by LF.
/// </summary>
public static class LifecycleProtocol
{
    public const int ProtocolMin = 1;
    public const int ProtocolMax = 1;
    /// <summary>
    /// Applies to the encoded bytes of a line, not counting the LF terminator on read; the writer's
    /// check includes it.
    /// </summary>
    public const int MaxLineBytes = 16 * 1024;
    public const string PipeNamePrefix = "VelraTix.Web.Lifecycle.";

    /// <summary>
    /// Absence of any overlap is authoritative. Neither side may attempt to
    /// guess compatibility for a newer or older obligation.
    /// </summary>
    public static int? Negotiate(int ourMin, int ourMax, int theirMin, int theirMax)
    {
        // An inverted range from either side means no version can be agreed on, so it is treated
        // like no overlap.
        if (theirMin > theirMax || ourMin > ourMax)
        {
            return null;
        }
        // The highest version both sides support wins. Example: ours 1..1 and theirs 1..3 selects
        // 1; theirs 2..3 has no overlap and yields null.
        var selected = Math.Min(ourMax, theirMax);
        return Math.Max(ourMin, theirMin) <= selected ? selected : null;
    }

    /// <summary>
    /// The interval at which heartbeats are sent; the grace period is three intervals, so two
    /// consecutive missed heartbeats are tolerated.
    /// </summary>
    public static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(5);
    public static readonly TimeSpan HeartbeatGrace = TimeSpan.FromSeconds(15);
}

public sealed class LifecycleMessage
{
    [JsonPropertyName("v")] public int ProtocolVersion { get; set; } = LifecycleProtocol.ProtocolMin;
    [JsonPropertyName("type")] public string Type { get; set; } = string.Empty;
    [JsonPropertyName("role")] public string? Role { get; set; }
    [JsonPropertyName("product")] public string? Product { get; set; }
    [JsonPropertyName("version")] public string? Version { get; set; }
    [JsonPropertyName("generation")] public string? Generation { get; set; }
    [JsonPropertyName("takeoverId")] public string? TakeoverId { get; set; }
    [JsonPropertyName("planAProcessId")] public int? PlanAProcessId { get; set; }
    [JsonPropertyName("planAProcessStartTimeUtcTicks")] public long? PlanAProcessStartTimeUtcTicks { get; set; }
    [JsonPropertyName("planAExited")] public bool? PlanAExited { get; set; }
    [JsonPropertyName("authorityHandle")] public long? AuthorityHandle { get; set; }
    [JsonPropertyName("failure")] public string? Failure { get; set; }
    [JsonPropertyName("scope")] public string[]? Scope { get; set; }
    [JsonPropertyName("activationId")] public string? ActivationId { get; set; }
    [JsonPropertyName("instanceId")] public string? InstanceId { get; set; }
    [JsonPropertyName("processId")] public int? ProcessId { get; set; }
    [JsonPropertyName("processStartTimeUtcTicks")] public long? ProcessStartTimeUtcTicks { get; set; }
    [JsonPropertyName("protocolMin")] public int? ProtocolMin { get; set; }
    [JsonPropertyName("protocolMax")] public int? ProtocolMax { get; set; }
    [JsonPropertyName("qualificationNonce")] public string? QualificationNonce { get; set; }
    [JsonPropertyName("negotiated")] public int? Negotiated { get; set; }
    [JsonPropertyName("standDownEnabled")] public bool? StandDownEnabled { get; set; }
    /// <summary>Per-session strictly increasing identifier. This is added as a
    /// compatible field rather than overloading the legacy shared ping
    /// sequence, so old peers can ignore it and new peers require explicit
    /// modern semantics.</summary>
    [JsonPropertyName("seq")] public long? Sequence { get; set; }
    [JsonPropertyName("accepted")] public bool? Accepted { get; set; }
    [JsonPropertyName("reason")] public string? Reason { get; set; }
    [JsonPropertyName("appVersion")] public string? AppVersion { get; set; }
    [JsonPropertyName("appReady")] public bool? AppReady { get; set; }
    [JsonPropertyName("activeGeneration")] public string? ActiveGeneration { get; set; }
    [JsonPropertyName("updateResult")] public string? UpdateResult { get; set; }
    [JsonPropertyName("rollbackReason")] public string? RollbackReason { get; set; }
    [JsonPropertyName("supervisorUpdateResult")] public string? SupervisorUpdateResult { get; set; }
    [JsonPropertyName("supervisorRollbackReason")] public string? SupervisorRollbackReason { get; set; }

    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    public string ToJson() => JsonSerializer.Serialize(this, SerializerOptions);

    public static bool TryParse(string line, out LifecycleMessage? message, out string? error)
    {
        message = null;
        error = null;
        if (string.IsNullOrWhiteSpace(line))
        {
            error = "empty line";
            return false;
        }
        try
        {
            // Using the same options as the writer keeps both directions consistent. Unknown
            // properties are ignored, so newer peers can add fields.
            message = JsonSerializer.Deserialize<LifecycleMessage>(line, SerializerOptions);
        }
        catch (JsonException ex)
        {
            error = "invalid json: " + ex.Message;
            return false;
        }
        // Deserializing the JSON literal null yields null, and a missing type gives an empty
        // string; both are rejected.
        if (message is null || string.IsNullOrEmpty(message.Type))
        {
            message = null;
            error = "missing type";
            return false;
        }
        return true;
    }
}

public sealed class FrameReadResult
{
    public bool IsEndOfStream { get; private init; }
    public bool IsOversized { get; private init; }
    public string? Line { get; private init; }

    public static FrameReadResult EndOfStream() => new() { IsEndOfStream = true };
    public static FrameReadResult Oversized() => new() { IsOversized = true };
    public static FrameReadResult Frame(string line) => new() { Line = line };
}

public static class LifecycleFraming
{
    public static async Task WriteAsync(
        Stream stream,
        LifecycleMessage message,
        CancellationToken cancellationToken)
    {
        // The size check runs on the UTF-8 bytes including the LF, so multi-byte characters count
        // by their encoded length.
        var payload = System.Text.Encoding.UTF8.GetBytes(message.ToJson() + '\n');
        if (payload.Length > LifecycleProtocol.MaxLineBytes)
        {
            throw new InvalidOperationException(
                $"Refusing to send an oversized lifecycle message ({payload.Length} bytes > {LifecycleProtocol.MaxLineBytes})");
        }
        // Flushing after every message keeps a single message from sitting in a buffer while the
        // peer waits on it.
        await stream.WriteAsync(payload, cancellationToken).ConfigureAwait(false);
        await stream.FlushAsync(cancellationToken).ConfigureAwait(false);
    }

    public static async Task<FrameReadResult> ReadLineAsync(
        Stream stream,
        CancellationToken cancellationToken)
    {
        using var buffer = new MemoryStream();
        var single = new byte[1];
        var overflowed = false;

        while (true)
        {
            // Reading one byte at a time never consumes bytes past the LF, so the next call starts
            // exactly at the next message.
            var read = await stream.ReadAsync(single.AsMemory(0, 1), cancellationToken).ConfigureAwait(false);
            if (read == 0)
            {
                // End of stream with nothing buffered is a clean close; with partial bytes, the
                // final unterminated line is returned as a frame.
                if (buffer.Length == 0)
                {
                    return FrameReadResult.EndOfStream();
                }
                break;
            }
            if (single[0] == (byte)'\n')
            {
                break;
            }
            // Once the limit is reached, the remaining bytes are discarded up to the LF so that
            // the stream stays aligned on message boundaries.
            if (buffer.Length >= LifecycleProtocol.MaxLineBytes)
            {
                overflowed = true;
                continue;
            }
            buffer.WriteByte(single[0]);
        }

        // An oversized line is reported instead of being truncated, so a partial JSON object is
        // never parsed.
        if (overflowed)
        {
            return FrameReadResult.Oversized();
        }

        // Removing a trailing CR accepts CRLF peers. Invalid UTF-8 is decoded with replacement
        // characters, not rejected.
        var raw = System.Text.Encoding.UTF8.GetString(buffer.ToArray()).TrimEnd('\r');
        return FrameReadResult.Frame(raw);
    }

}
/// <summary>
/// Recognize only the exact launch identity the Application created for this
/// process object. The operating system start time removes PID-reuse trust.
/// </summary>
public static class ProcessLaunchIdentity
{
    /// <summary>
    /// Zero or negative ticks count as an unknown start time and never match, even when both sides
    /// are zero.
    /// </summary>
    public static bool Matches(long expectedStartTimeUtcTicks, long observedStartTimeUtcTicks) =>
        expectedStartTimeUtcTicks > 0 && observedStartTimeUtcTicks > 0
        && expectedStartTimeUtcTicks == observedStartTimeUtcTicks;
}

/// <summary>
/// Bootstrap secret transmission is length-bounded and strictly typed. Raw
/// bytes are generated by the Application, copied once across the private
/// inheritable pipe, zeroed by both ends, and never written to logs.
/// </summary>
public static class LifecycleActivationSecret
{
    public const string PipeHandleArgument = "--activation-pipe-handle";

    public static bool IsValid(string? value)
    {
        // Only exactly 32 lowercase hex characters are accepted. Uppercase letters, whitespace and
        // prefixes are rejected.
        if (value is null || value.Length != 32)
        {
            return false;
        }
        foreach (var ch in value)
        {
            if (ch is not (>= '0' and <= '9' or >= 'a' and <= 'f'))
            {
                return false;
            }
        }
        return true;
    }
}

/// <summary>
/// The child lifetime and process start check each have an ownership rule.
/// This is VelraTix's equivalent of a supervisor startup gate: no child
/// process work begins until the parent explicitly opens the launch gate.
/// </summary>
public static class ProcessStartGate
{
    public const string Argument = "--job-start-gate";

    public static bool WaitIfRequested(string[] args, TimeSpan? timeout = null)
    {
        string? name = null;
        // The bound stops at the second-to-last argument, so a trailing flag without a value
        // counts as not requested and the method returns true.
        for (var i = 0; i < args.Length - 1; i++)
        {
            if (string.Equals(args[i], Argument, StringComparison.Ordinal))
            {
                name = args[i + 1];
                break;
            }
        }
        if (name is null)
        {
            return true;
        }
        // The flag was given with an unusable name, which fails closed instead of starting without
        // the gate.
        if (string.IsNullOrWhiteSpace(name))
        {
            return false;
        }
        try
        {
            using var gate = EventWaitHandle.OpenExisting(name);
            // Returns false when the timeout passes without a signal, so the caller can tell a
            // timeout from an open gate.
            return gate.WaitOne(timeout ?? TimeSpan.FromSeconds(30));
        }
        catch (Exception)
        {
            return false;
        }
    }
}
