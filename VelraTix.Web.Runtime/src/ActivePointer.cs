/*
 * Reads and writes a small JSON record that names the active generation of a kind by version and
 * directory, with an optional previous version. TryRead turns a missing file, read or parse
 * errors, a wrong schema and inconsistent fields into null plus a short failure code. Write
 * serializes to a uniquely named temporary file beside the pointer and flushes it to disk. It then
 * moves that file over the pointer path in one step, so the old content is only overwritten by a
 * fully written file.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Runtime;

/// <summary>
/// Exact content of an active-pointer file.
/// </summary>
public sealed class ActivePointer
{
    /// <summary>
    /// Shared by reading and writing; WhenWritingNull leaves "previousVersion" out of the file when
    /// it is null.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true
    };

    /// <summary>
    /// The initializer matters on read: a file with no "schema" key deserializes as 1 and passes
    /// TryRead's schema check.
    /// </summary>
    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("version")]
    public string Version { get; set; } = string.Empty;

    /// <summary>
    /// TryRead accepts a pointer only when this equals Version exactly under ordinal comparison.
    /// </summary>
    [JsonPropertyName("directory")]
    public string Directory { get; set; } = string.Empty;

    [JsonPropertyName("activatedUtc")]
    public DateTimeOffset ActivatedUtc { get; set; }

    [JsonPropertyName("previousVersion")]
    public string? PreviousVersion { get; set; }

    /// <summary>
    /// Reads the exact pointer bytes. Missing, malformed or inconsistent pointer bytes return null
    /// with a failure code instead of fabricating authority.
    /// </summary>
    public static ActivePointer? TryRead(string pointerPath, out string? failure)
    {
        failure = null;
        try
        {
            if (!File.Exists(pointerPath)) { failure = "pointer_absent"; return null; }
            // A file whose whole content is the JSON literal null deserializes to null, which the
            // next check rejects as "pointer_schema".
            var pointer = JsonSerializer.Deserialize<ActivePointer>(File.ReadAllText(pointerPath), SerializerOptions);
            if (pointer?.Schema != 1) { failure = "pointer_schema"; return null; }
            // Version must parse as a generation version, and PreviousVersion is optional but must
            // parse too when present.
            if (!PackageVerifier.TryParseGenerationVersion(pointer.Version, out _) ||
                !string.Equals(pointer.Directory, pointer.Version, StringComparison.Ordinal) ||
                (pointer.PreviousVersion is not null && !PackageVerifier.TryParseGenerationVersion(pointer.PreviousVersion, out _)))
            { failure = "pointer_fields"; return null; }
            return pointer;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or JsonException)
        { failure = "pointer_unreadable"; return null; }
    }

    public void Write(string pointerPath)
    {
        var directory = Path.GetDirectoryName(pointerPath)
            ?? throw new InvalidOperationException($"Pointer path has no directory: {pointerPath}");
        System.IO.Directory.CreateDirectory(directory);
        // A random name in the same directory keeps the final swap within one folder, and
        // CreateNew fails instead of reusing an existing file.
        var candidatePath = Path.Combine(directory, $".pointer-{Guid.NewGuid():N}.tmp");
        var content = JsonSerializer.Serialize(this, SerializerOptions);
        using (var stream = new FileStream(candidatePath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
        using (var writer = new StreamWriter(stream))
        {
            writer.Write(content);
            writer.Flush();
            // Forces the bytes to disk before the swap, so the pointer is never replaced by
            // content that was only buffered.
            stream.Flush(flushToDisk: true);
        }

        try
        {
            // File.Replace needs an existing destination, so the first write of a pointer uses
            // Move instead.
            if (File.Exists(pointerPath)) File.Replace(candidatePath, pointerPath, destinationBackupFileName: null);
            else File.Move(candidatePath, pointerPath);
        }
        catch
        {
            // Removes the orphaned temporary file before rethrowing the original error.
            File.Delete(candidatePath);
            throw;
        }
    }
}
