/*
 * Records and reads per-takeover evidence under an absolute state root, and decides when a failed
 * takeover must restore Plan A. TakeoverEvidenceLedger keeps one evidence document per takeover id
 * and generation. Each write happens under a lock file and produces two copies plus a best-effort
 * text history. Every read validates the document strictly. TakeoverWatchdogPolicy is an in-memory
 * latch that returns RestorePlanA once, after it has been told of both a failure and the
 * incumbent's exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;

namespace VelraTix.Web.Runtime;

public sealed class TakeoverEvidenceDocument
{
    [JsonPropertyName("schema")] public int Schema { get; set; } = 1;
    [JsonPropertyName("takeoverId")] public string TakeoverId { get; set; } = string.Empty;
    [JsonPropertyName("generation")] public string Generation { get; set; } = string.Empty;
    [JsonPropertyName("sequence")] public long Sequence { get; set; }
    /// <summary>
    /// ReadValid accepts a document only when these events are numbered 1..n and Sequence equals n.
    /// </summary>
    [JsonPropertyName("events")] public List<TakeoverEvidenceEvent> Events { get; set; } = [];
}

public sealed class TakeoverEvidenceEvent
{
    [JsonPropertyName("sequence")] public long Sequence { get; set; }
    [JsonPropertyName("timestampUtc")] public DateTimeOffset TimestampUtc { get; set; }
    [JsonPropertyName("stage")] public string Stage { get; set; } = string.Empty;
    [JsonPropertyName("result")] public string Result { get; set; } = string.Empty;
    [JsonPropertyName("reason")] public string Reason { get; set; } = "none";
}

public sealed class TakeoverEvidenceLedger(string stateRoot)
{
    /// <summary>
    /// The 16 KiB limit applies both to writes and to reads, so an oversized stored copy is treated
    /// as absent.
    /// </summary>
    public const int MaximumBytes = 16 * 1024;
    const int MaximumEvents = 64;
    public const string HistoryFileName = "history.log";
    public const long HistoryMaximumBytes = 1024 * 1024;
    /// <summary>
    /// With Never, every property is written, even when null. This keeps each serialized object at
    /// exactly the five members that ReadValid requires.
    /// </summary>
    static readonly JsonSerializerOptions JsonOptions = new() { DefaultIgnoreCondition = JsonIgnoreCondition.Never };
    /// <summary>
    /// Allowed stages, results and reasons are the public string constants declared on the matching
    /// types, gathered once through Constants.
    /// </summary>
    static readonly HashSet<string> Stages = Constants(typeof(TakeoverEvidenceStages));
    static readonly HashSet<string> Results = Constants(typeof(TakeoverEvidenceResults));
    static readonly HashSet<string> Reasons = Constants(typeof(TakeoverEvidenceReasons));
    /// <summary>
    /// A relative root throws at construction. The other paths repeat the same combination under
    /// the takeover-evidence folder.
    /// </summary>
    readonly string _directory = !Path.IsPathFullyQualified(stateRoot)
        ? throw new ArgumentException("The takeover state root must be absolute.", nameof(stateRoot))
        : Path.Combine(Path.GetFullPath(stateRoot), "takeover-evidence");
    readonly string _path = Path.Combine(Path.Combine(Path.GetFullPath(stateRoot), "takeover-evidence"), "current.json");
    readonly string _backupPath = Path.Combine(Path.Combine(Path.GetFullPath(stateRoot), "takeover-evidence"), "current.backup.json");
    readonly string _lockPath = Path.Combine(Path.Combine(Path.GetFullPath(stateRoot), "takeover-evidence"), "write.lock");
    public string EvidencePath => _path;
    public TakeoverEvidenceDocument Append(string takeoverId, string generation, string stage, string result, string reason = "none", DateTimeOffset? timestampUtc = null) =>
	    AppendInternal(takeoverId, generation, stage, result, reason, timestampUtc, once: false);
	/// <summary>
	/// Unlike Append, this does not add an event when one with the same stage and result already
	/// exists for this takeover and generation. The reason is not compared.
	/// </summary>
	public TakeoverEvidenceDocument AppendOnce(string takeoverId, string generation, string stage, string result, string reason = "none", DateTimeOffset? timestampUtc = null) =>
		AppendInternal(takeoverId, generation, stage, result, reason, timestampUtc, once: true);
	TakeoverEvidenceDocument AppendInternal(string takeoverId, string generation, string stage, string result, string reason, DateTimeOffset? timestampUtc, bool once)
    {
        ValidateToken(takeoverId, nameof(takeoverId)); ValidateToken(generation, nameof(generation));
        if (!Stages.Contains(stage)) throw new ArgumentException("Unknown evidence stage.", nameof(stage));
        if (!Results.Contains(result)) throw new ArgumentException("Unknown evidence result.", nameof(result));
        if (!Reasons.Contains(reason)) throw new ArgumentException("Unknown evidence reason.", nameof(reason));
        Directory.CreateDirectory(_directory);
	    // The lock is held until the method returns, covering the read, the check and both writes.
	    using var _ = AcquireLock();
        var document = ReadLatest();
	    // If the stored document belongs to another takeover id or generation, it is replaced by a
	    // fresh one starting at sequence 0.
	    if (document is null || !string.Equals(document.TakeoverId, takeoverId, StringComparison.Ordinal) || !string.Equals(document.Generation, generation, StringComparison.Ordinal))
	        document = new TakeoverEvidenceDocument { TakeoverId = takeoverId, Generation = generation };
	    else if (once && document.Events.Any(e => string.Equals(e.Stage, stage, StringComparison.Ordinal) && string.Equals(e.Result, result, StringComparison.Ordinal)))
	    {
	        // The duplicate case still rewrites both copies with the existing bytes, and adds no
	        // event or history line.
	        var existingBytes = JsonSerializer.SerializeToUtf8Bytes(document, JsonOptions);
	        WriteAtomic(existingBytes);
	        return document;
	    }
	    // The 65th event throws instead of trimming, so the document keeps its complete sequence
	    // from 1.
	    if (document.Events.Count >= MaximumEvents) throw new InvalidOperationException("Takeover evidence event bound exceeded.");
	    var sequence = checked(document.Sequence + 1); document.Sequence = sequence;
	    document.Events.Add(new TakeoverEvidenceEvent { Sequence = sequence, Stage = stage, Result = result, Reason = reason, TimestampUtc = timestampUtc ?? DateTimeOffset.UtcNow });
	    var bytes = JsonSerializer.SerializeToUtf8Bytes(document, JsonOptions);
        // The size limit is checked before writing, so an oversize event throws and leaves both
        // stored copies unchanged.
        if (bytes.Length > MaximumBytes) throw new InvalidOperationException("Takeover evidence document exceeds 16 KiB.");
	    WriteAtomic(bytes);
	    AppendHistory(document.TakeoverId, document.Generation, document.Events[^1]);
	    return document;
    }
    public string HistoryPath => Path.Combine(_directory, HistoryFileName);
    public static string FormatHistoryLine(string takeoverId, string generation, TakeoverEvidenceEvent evidence, string writer) =>
	    $"{evidence.TimestampUtc.UtcDateTime:yyyy-MM-ddTHH:mm:ss.fffZ} takeover={takeoverId} generation={generation} " +
	    $"seq={evidence.Sequence} stage={evidence.Stage} result={evidence.Result} reason={evidence.Reason} writer={writer}";
	/// <summary>
	/// The history is a plain text trail. When it grows past 1 MiB it is renamed to history.1.log,
	/// replacing any older rotation, and a new file is started.
	/// </summary>
	void AppendHistory(string takeoverId, string generation, TakeoverEvidenceEvent evidence)
	{
	    // Diagnostics must never turn a successful takeover into a failed takeover.
	    try {
			string writer;
			using(var process = Process.GetCurrentProcess())
				writer = process.ProcessName;
			var path = HistoryPath;
			var info = new FileInfo(path);
			if(info.Exists && info.Length > HistoryMaximumBytes)
				File.Move(path, Path.Combine(_directory, "history.1.log"), true);
			File.AppendAllText(path, FormatHistoryLine(takeoverId, generation, evidence, writer) + Environment.NewLine);
		} catch {
		}
	}
    public TakeoverEvidenceDocument? TryRead() => ReadLatest();
    public string? TryReadSerialized() => TryRead() is { } document ? JsonSerializer.Serialize(document, JsonOptions) : null;
    /// <summary>
    /// The lock file is opened with FileShare.None and retried every 10 ms. After 5 seconds the
    /// exception filter stops matching, so the IOException reaches the caller.
    /// </summary>
    FileStream AcquireLock()
    {
        var deadline = DateTime.UtcNow.AddSeconds(5);
        for (;;)
            try { return new FileStream(_lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 1, FileOptions.WriteThrough); }
            catch (IOException) when (DateTime.UtcNow < deadline) { Thread.Sleep(10); }
    }
    /// <summary>
    /// The backup is written before the current copy. If writing stops between the two, the backup
    /// holds the higher sequence and ReadLatest picks it.
    /// </summary>
    void WriteAtomic(byte[] bytes)
    {
        WriteAtomicCopy(_backupPath, bytes);
        WriteAtomicCopy(_path, bytes);
    }
    /// <summary>
    /// File.Replace is used when the destination exists and File.Move when it does not. The finally
    /// block removes the temporary file if either step left it behind.
    /// </summary>
    void WriteAtomicCopy(string destinationPath, byte[] bytes)
    {
        var temporary = Path.Combine(_directory, ".evidence-" + Guid.NewGuid().ToString("N") + ".tmp");
        try
        {
            using (var stream = new FileStream(temporary, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough))
            { stream.Write(bytes); stream.Flush(true); }
            if (File.Exists(destinationPath)) File.Replace(temporary, destinationPath, null);
            else File.Move(temporary, destinationPath);
        }
        finally { try { File.Delete(temporary); } catch { } }
    }
    /// <summary>
    /// A copy that is missing or invalid is ignored. If the two copies belong to different
    /// takeovers, the current copy wins; otherwise the higher sequence wins.
    /// </summary>
    TakeoverEvidenceDocument? ReadLatest()
    {
        var current = ReadValid(_path);
        var backup = ReadValid(_backupPath);
        if (current is null) return backup;
        if (backup is null) return current;
        if (!string.Equals(current.TakeoverId, backup.TakeoverId, StringComparison.Ordinal) ||
            !string.Equals(current.Generation, backup.Generation, StringComparison.Ordinal)) return current;
        return backup.Sequence > current.Sequence ? backup : current;
    }
    static TakeoverEvidenceDocument? ReadValid(string path)
    {
        try
        {
            var data = File.ReadAllBytes(path);
            if (data.Length is 0 or > MaximumBytes) return null;
            using var parsed = JsonDocument.Parse(data);
            // Reject unknown or duplicate members before typed deserialization.
            var root = parsed.RootElement;
            var names = root.EnumerateObject().Select(p => p.Name).ToArray();
            // The root must be an object with exactly the five known, distinct member names, which
            // also rejects duplicate keys that the deserializer might silently merge.
            if (root.ValueKind is not JsonValueKind.Object || names.Length != 5 ||
                names.Distinct(StringComparer.Ordinal).Count() != names.Length ||
                names.Any(n => n is not ("schema" or "takeoverId" or "generation" or "sequence" or "events"))) return null;
            var events = root.GetProperty("events");
            if (events.ValueKind is not JsonValueKind.Array || events.EnumerateArray().Any(item =>
                {
                    if (item.ValueKind is not JsonValueKind.Object) return true;
                    var names = item.EnumerateObject().Select(p => p.Name).ToArray();
                    return names.Length != 5 || names.Distinct(StringComparer.Ordinal).Count() != names.Length ||
                        names.Any(n => n is not ("sequence" or "stage" or "result" or "reason" or "timestampUtc"));
                })) return null;
            var document = JsonSerializer.Deserialize<TakeoverEvidenceDocument>(data, JsonOptions);
            // Each event's sequence must equal its position plus one, and the document sequence
            // must equal the count. Events 1,2,3 with sequence 3 pass; events 1,3 fail.
            if (document is null || document.Schema != 1 || document.Events.Count > MaximumEvents ||
            document.Sequence != document.Events.Count || document.Events.Select((e, i) => e.Sequence == i + 1).Any(x => !x) ||
            document.Events.Any(e => !Stages.Contains(e.Stage) || !Results.Contains(e.Result) || !Reasons.Contains(e.Reason))) return null;
            ValidateToken(document.TakeoverId, nameof(document.TakeoverId));
            ValidateToken(document.Generation, nameof(document.Generation));
            return document;
        }
        catch { return null; }
    }
    static HashSet<string> Constants(Type type) => type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
        .Where(f => f.IsLiteral && f.FieldType == typeof(string)).Select(f => (string)f.GetRawConstantValue()!).ToHashSet(StringComparer.Ordinal);
    /// <summary>
    /// Accepts 1 to 128 characters drawn from ASCII letters, digits, '.', '-' and '_', and throws
    /// otherwise. Read validation uses the same rule, and its exception is caught and turned into
    /// null.
    /// </summary>
    static void ValidateToken(string value, string name)
    {
        if (string.IsNullOrWhiteSpace(value) || value.Length > 128 || value.Any(c => c is not
            (>= 'a' and <= 'z' or >= 'A' and <= 'Z' or >= '0' and <= '9' or '.' or '-' or '_')))
            throw new ArgumentException("Value is not an opaque storage token.", name);
    }
}

public sealed class TakeoverWatchdogPolicy
{
    bool _incumbentExited;
    bool _failed;
    bool _restorationClaimed;
    public TakeoverWatchdogFailure? Failure { get; private set; }
    public TakeoverWatchdogAction OnFailure(TakeoverWatchdogFailure failure)
    {
        // Only the first failure is kept in Failure. Later failures are still evaluated, but they
        // cannot change it.
        if (!_failed)
        {
            _failed = true;
            Failure = failure;
        }
        return Evaluate();
    }
    public TakeoverWatchdogAction OnIncumbentExited()
    {
        _incumbentExited = true;
        return Evaluate();
    }
    TakeoverWatchdogAction Evaluate()
    {
        // Restoration needs both a failure and the incumbent's exit, which may arrive in either
        // order. Once claimed, every later call returns None.
        if (!_failed || !_incumbentExited || _restorationClaimed)
            return TakeoverWatchdogAction.None;
        _restorationClaimed = true;
        return TakeoverWatchdogAction.RestorePlanA;
    }
}
