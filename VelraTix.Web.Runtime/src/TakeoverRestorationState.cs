/*
 * Keeps takeover watchdog state on disk under
 * <stateRoot>/takeover-watchdog/generations/<webGeneration>. The files are the armed restoration
 * record (<takeoverId>.json), a one-time restore claim (<takeoverId>.restore), a time-limited
 * "suppressed" marker and a write-once needs-attention outcome (<takeoverId>.needs-attention).
 * Every generation and takeover id goes through ValidateToken before it is joined into a path, so
 * no separators or other unexpected characters reach the file system. Record and outcome files are
 * written to a uniquely named temporary file, flushed to disk, then moved into place, so a reader
 * sees either no file or complete content. The claim and the outcome rely on create-new or
 * no-overwrite semantics, so the first writer wins.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Runtime;

/// <summary>
/// PersistArmedState serializes this record with default System.Text.Json options, so the JSON
/// property names keep their C# casing.
/// </summary>
public sealed record TakeoverRestorationState(
    string WebGeneration,
    string TakeoverId,
    int PlanAProcessId,
    long PlanAStartTimeUtcTicks,
    string PlanAExecutablePath,
    string PlanAExecutableSha256,
    string PlanAWorkingDirectory);

/// <summary>
/// The attributes fix the JSON names to schema, outcome and reason, which is exactly the set that
/// GetOrCreateNeedsAttention accepts when it reads the file back.
/// </summary>
public sealed record TakeoverNeedsAttentionOutcome(
    [property: JsonPropertyName("schema")] int Schema,
    [property: JsonPropertyName("outcome")] string Outcome,
    [property: JsonPropertyName("reason")] string Reason);

public sealed class TakeoverRestorationStore
{
    public const string PermanentMarkerName = "suppressed-permanent";

    /// <summary>
    /// A leaked lock directory cannot wedge an operator reset indefinitely: after
    /// this age, suppression stops being fail-closed.
    /// </summary>
    public static readonly TimeSpan SuppressionLifetime = TimeSpan.FromMinutes(15);

    /// <summary>
    /// The explicit JsonPropertyName attributes take precedence over this naming policy. Matching
    /// on read stays case-sensitive.
    /// </summary>
    private static readonly JsonSerializerOptions OutcomeJsonOptions = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
    /// <summary>
    /// Every reason must be in this set, compared ordinally, both when a reason is written and when
    /// a stored file is read back.
    /// </summary>
    private static readonly HashSet<string> NeedsAttentionReasons = new(StringComparer.Ordinal)
    {
        "observation-indeterminate",
        "post-close-needs-attention",
        "restore-launch-failed"
    };

    /// <summary>
    /// Always absolute, and always ends in the "takeover-watchdog" subdirectory of the given root.
    /// </summary>
    private readonly string _root;

    public TakeoverRestorationStore(string stateRoot)
    {
        // A relative root is rejected rather than resolved against the current directory.
        // GetFullPath below only normalizes segments such as "..".
        if (!Path.IsPathFullyQualified(stateRoot))
        {
            throw new ArgumentException("The watchdog state root must be absolute.", nameof(stateRoot));
        }
        _root = Path.Combine(Path.GetFullPath(stateRoot), "takeover-watchdog");
    }

    /// <summary>
    /// Writes or replaces the armed record and returns its final path, for example
    /// &lt;root&gt;/generations/gen-7/tk-3.json for generation "gen-7" and takeover "tk-3".
    /// </summary>
    public string PersistArmedState(TakeoverRestorationState state)
    {
        ValidateToken(state.WebGeneration, nameof(state.WebGeneration));
        ValidateToken(state.TakeoverId, nameof(state.TakeoverId));
        var directory = Path.Combine(_root, "generations", state.WebGeneration);
        Directory.CreateDirectory(directory);
        var target = Path.Combine(directory, state.TakeoverId + ".json");
        // The GUID suffix gives each call its own temporary file, and CreateNew guarantees an
        // existing file is never reused.
        var temporary = target + "." + Guid.NewGuid().ToString("N") + ".tmp";
        var json = JsonSerializer.SerializeToUtf8Bytes(state);
        using (var stream = new FileStream(temporary, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough))
        {
            stream.Write(json);
            // The bytes are forced to disk before the rename, so the published name never points
            // at data that has not reached storage.
            stream.Flush(flushToDisk: true);
        }
        // Overwrite lets re-arming the same takeover id replace the earlier record.
        File.Move(temporary, target, overwrite: true);
        return target;
    }

    /// <summary>
    /// Returns true only for the caller that creates the .restore file. A later call finds the file
    /// present, CreateNew throws IOException, and the call returns false. Any other IOException
    /// also yields false.
    /// </summary>
    public bool TryClaimRestoration(string webGeneration, string takeoverId)
    {
        ValidateToken(webGeneration, nameof(webGeneration));
        ValidateToken(takeoverId, nameof(takeoverId));
        var directory = Path.Combine(_root, "generations", webGeneration);
        Directory.CreateDirectory(directory);
        try
        {
            using var stream = new FileStream(Path.Combine(directory, takeoverId + ".restore"), FileMode.CreateNew, FileAccess.Write, FileShare.None, bufferSize: 1, FileOptions.WriteThrough);
            stream.WriteByte(1);
            stream.Flush(flushToDisk: true);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
    }

    /// <summary>
    /// The marker carries no content. Its meaning is its last-write time, and each call restamps
    /// that time, restarting the SuppressionLifetime window. OpenOrCreate leaves an existing marker
    /// in place instead of failing.
    /// </summary>
    public void SuppressGeneration(string webGeneration)
    {
        ValidateToken(webGeneration, nameof(webGeneration));
        var directory = Path.Combine(_root, "generations", webGeneration);
        Directory.CreateDirectory(directory);
        var marker = Path.Combine(directory, "suppressed");
        using (var stream = new FileStream(marker, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read, bufferSize: 1, FileOptions.WriteThrough))
        {
            stream.Flush(flushToDisk: true);
        }
        File.SetLastWriteTimeUtc(marker, DateTime.UtcNow);
    }

    public bool IsGenerationSuppressed(string webGeneration)
    {
        return IsGenerationSuppressed(webGeneration, DateTime.UtcNow);
    }

    /// <summary>
    /// The clock can be passed in for a deterministic check. Example: a marker stamped at T reads
    /// as suppressed at T+14 min (14 &lt; 15) and as not suppressed at T+15 min.
    /// </summary>
    public bool IsGenerationSuppressed(string webGeneration, DateTime utcNow)
    {
        ValidateToken(webGeneration, nameof(webGeneration));
        var marker = Path.Combine(_root, "generations", webGeneration, "suppressed");
        if (!File.Exists(marker))
        {
            return false;
        }
        try
        {
            // A stale marker (a leaked lock from a hung reset) no longer
            // authorizes suppression, so a transient lock holder cannot
            // permanently disable supervision.
            return utcNow - File.GetLastWriteTimeUtc(marker) < SuppressionLifetime;
        }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException)
        {
            // If the timestamp cannot be read, the generation is treated as suppressed rather than
            // supervised.
            return true;
        }
    }

    /// <summary>
    /// Records an outcome at most once, then always reads back the stored file and validates it.
    /// The returned reason is therefore the first one recorded: after a first call with
    /// "restore-launch-failed", a later call with "observation-indeterminate" still returns
    /// "restore-launch-failed".
    /// </summary>
    public TakeoverNeedsAttentionOutcome GetOrCreateNeedsAttention(
        string webGeneration,
        string takeoverId,
        string reason = "observation-indeterminate")
    {
        ValidateToken(webGeneration, nameof(webGeneration));
        ValidateToken(takeoverId, nameof(takeoverId));
        // An unknown reason is rejected before anything is created on disk.
        if (!NeedsAttentionReasons.Contains(reason))
        {
            throw new ArgumentException("Unknown needs-attention reason.", nameof(reason));
        }
        var directory = Path.Combine(_root, "generations", webGeneration);
        Directory.CreateDirectory(directory);
        var target = Path.Combine(directory, takeoverId + ".needs-attention");
        var json = JsonSerializer.SerializeToUtf8Bytes(new TakeoverNeedsAttentionOutcome(
            Schema: 1,
            Outcome: "needs_attention",
            Reason: reason), OutcomeJsonOptions);
        var temporary = target + "." + Guid.NewGuid().ToString("N") + ".tmp";
        try
        {
            using (var stream = new FileStream(temporary, FileMode.CreateNew, FileAccess.Write, FileShare.None, 4096, FileOptions.WriteThrough))
            {
                stream.Write(json);
                stream.Flush(flushToDisk: true);
            }
            // Publication is atomic and an existing outcome is never
            // overwritten; the first observation is preserved.
            try
            {
                // Without overwrite, Move throws IOException when the target exists. The filter
                // swallows only that case, and any other IOException propagates after the finally
                // block runs.
                File.Move(temporary, target);
            }
            catch (IOException) when (File.Exists(target))
            {
            }
        }
        finally
        {
            // After a successful move the temporary name no longer exists; after a lost race it is
            // still there and is removed here. Delete errors are ignored.
            try { File.Delete(temporary); } catch { }
        }

        // The file is read back instead of returning the in-memory value, so whatever was stored,
        // by this call or an earlier one, is checked. Valid content is 1 to 1024 bytes.
        var bytes = File.ReadAllBytes(target);
        if (bytes.Length == 0 || bytes.Length > 1024)
        {
            throw new InvalidDataException("Invalid needs-attention outcome.");
        }

        using var document = JsonDocument.Parse(bytes);
        if (document.RootElement.ValueKind != JsonValueKind.Object)
        {
            throw new InvalidDataException("Invalid needs-attention outcome.");
        }
        // The object must have exactly the three expected property names, each once, so extra or
        // repeated keys are rejected before deserialization.
        var names = document.RootElement.EnumerateObject()
            .Select(property => property.Name)
            .ToArray();
        if (names.Length != 3 ||
            names.Distinct(StringComparer.Ordinal).Count() != names.Length ||
            names.Any(name => name is not ("schema" or "outcome" or "reason")))
        {
            throw new InvalidDataException("Invalid needs-attention outcome.");
        }
        var outcome = JsonSerializer.Deserialize<TakeoverNeedsAttentionOutcome>(bytes, OutcomeJsonOptions);
        if (outcome is null ||
            outcome.Schema != 1 ||
            outcome.Outcome != "needs_attention" ||
            !NeedsAttentionReasons.Contains(outcome.Reason))
        {
            throw new InvalidDataException("Invalid needs-attention outcome.");
        }
        return outcome;
    }

    /// <summary>
    /// Accepts 1 to 128 characters drawn only from ASCII letters, digits, '-', '.' and '_'. For
    /// example "gen-42" passes, while "a/b" or an all-space string throws.
    /// </summary>
    private static void ValidateToken(string value, string parameterName)
    {
        if (string.IsNullOrWhiteSpace(value) ||
            value.Length > 128 ||
            value.Any(character => !(char.IsAsciiLetterOrDigit(character) ||
                                     character is '-' or '.' or '_')))
        {
            throw new ArgumentException("Value is not a safe storage token.", parameterName);
        }
    }
}
