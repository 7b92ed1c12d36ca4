/*
 * Models two JSON status files. WebRuntimeStatus reports versions, update and rollback results,
 * trust-root state and takeover state, and BootstrapStatus reports the preboot choice and outcome.
 * Both stamp UpdatedUtc, serialize to a temporary file in the target's directory, then replace or
 * move it into place, so readers never see a half-written file. WebRuntimeStatus.Write deletes the
 * temporary file and rethrows on failure, while BootstrapStatus.Write swallows failures inside its
 * try. Both TryRead methods return null for a missing, unreadable or malformed file.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Web.Runtime;

public sealed class WebRuntimeStatus
{
    /// <summary>
    /// Null properties are left out of the written JSON. The same options are reused for reading,
    /// where the ignore condition has no effect.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true,
    };

    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("bootstrapVersion")]
    public string? BootstrapVersion { get; set; }

    [JsonPropertyName("supervisorVersion")]
    public string? SupervisorVersion { get; set; }

    [JsonPropertyName("supervisorGeneration")]
    public string? SupervisorGeneration { get; set; }

    [JsonPropertyName("appVersion")]
    public string? AppVersion { get; set; }

    [JsonPropertyName("appGeneration")]
    public string? AppGeneration { get; set; }

    [JsonPropertyName("appReady")]
    public bool? AppReady { get; set; }

    [JsonPropertyName("updateResult")]
    public string? UpdateResult { get; set; }

    [JsonPropertyName("rollbackReason")]
    public string? RollbackReason { get; set; }

    [JsonPropertyName("supervisorUpdateResult")]
    public string? SupervisorUpdateResult { get; set; }

    [JsonPropertyName("supervisorRollbackReason")]
    public string? SupervisorRollbackReason { get; set; }

    [JsonPropertyName("trustRootState")]
    public string? TrustRootState { get; set; }

    [JsonPropertyName("takeoverState")]
    public string? TakeoverState { get; set; }

    [JsonPropertyName("takeoverReason")]
    public string? TakeoverReason { get; set; }

    [JsonPropertyName("takeoverEvidence")]
    public string? TakeoverEvidence { get; set; }

    /// <summary>
    /// Write overwrites this value, so anything assigned earlier is lost.
    /// </summary>
    [JsonPropertyName("updatedUtc")]
    public DateTimeOffset UpdatedUtc { get; set; }

    public void Write(string path)
    {
        UpdatedUtc = DateTimeOffset.UtcNow;
        var directory = Path.GetDirectoryName(path)
            ?? throw new InvalidOperationException("Status path has no directory: " + path);
        Directory.CreateDirectory(directory);
        // Keeping the temporary file in the destination's directory keeps it on the same volume,
        // which File.Replace and an atomic move need.
        var temporary = Path.Combine(directory, $".status-{Guid.NewGuid():N}.tmp");
        File.WriteAllText(temporary, JsonSerializer.Serialize(this, SerializerOptions));
        try
        {
            // File.Replace needs an existing destination, so the first write uses File.Move
            // instead.
            if (File.Exists(path))
            {
                File.Replace(temporary, path, null);
            }
            else
            {
                File.Move(temporary, path);
            }
        }
        catch
        {
            // Removes the temporary file before rethrowing, so a failed publish leaves the
            // previous status in place.
            File.Delete(temporary);
            throw;
        }
    }

    public static WebRuntimeStatus? TryRead(string path)
    {
        try
        {
            if (!File.Exists(path)) return null;
            // Every failure maps to null, so a caller cannot tell a missing file from a corrupt
            // one.
            return JsonSerializer.Deserialize<WebRuntimeStatus>(File.ReadAllText(path), SerializerOptions);
        }
        catch (Exception)
        {
            return null;
        }
    }
}

/// <summary>
/// Preboot observation: bootstrap version, selected candidate, failure point.
/// Best-effort and diagnostic.
/// </summary>
public sealed class BootstrapStatus
{
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = true,
    };

    [JsonPropertyName("schema")]
    public int Schema { get; set; } = 1;

    [JsonPropertyName("bootstrapVersion")]
    public string? BootstrapVersion { get; set; }

    [JsonPropertyName("chosenSupervisor")]
    public string? ChosenSupervisor { get; set; }

    [JsonPropertyName("chosenVersion")]
    public string? ChosenVersion { get; set; }

    [JsonPropertyName("pointerFailure")]
    public string? PointerFailure { get; set; }

    [JsonPropertyName("outcome")]
    public string? Outcome { get; set; }

    [JsonPropertyName("updatedUtc")]
    public DateTimeOffset UpdatedUtc { get; set; }

    public void Write(string path)
    {
        UpdatedUtc = DateTimeOffset.UtcNow;
        var directory = Path.GetDirectoryName(path);
        // A path with no directory part is skipped without writing anything.
        if (directory is null) return;
        // Any failure here, including a failed replace, is swallowed, so writing this diagnostic
        // status does not throw from I/O or serialization.
        try
        {
            Directory.CreateDirectory(directory);
            var temporary = Path.Combine(directory, $".bootstrap-{Guid.NewGuid():N}.tmp");
            File.WriteAllText(temporary, JsonSerializer.Serialize(this, SerializerOptions));
            if (File.Exists(path)) File.Replace(temporary, path, null);
            else File.Move(temporary, path);
        }
        catch (Exception)
        {
        }
    }

    public static BootstrapStatus? TryRead(string path)
    {
        try
        {
            if (!File.Exists(path)) return null;
            // As with WebRuntimeStatus.TryRead, a missing file, an unreadable file and malformed
            // JSON all return null.
            return JsonSerializer.Deserialize<BootstrapStatus>(File.ReadAllText(path), SerializerOptions);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
