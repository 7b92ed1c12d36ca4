using System.Text.Json;
using System.IO;

using Microsoft.Extensions.Logging;

namespace VelraTix.PlatformServices;

/// <summary>
/// Persists the ids of file-back requests already filed to SystmOne, so a re-delivered
/// request is not re-sent.
/// </summary>
public class FiledFileBackTracker : IFiledFileBackTracker
{
    /// <summary>
    /// Entries older than this are pruned so the file stays bounded.
    /// </summary>
    private static readonly TimeSpan Retention = TimeSpan.FromDays(7);

    private readonly ILogger<FiledFileBackTracker> _logger;
    private readonly object _lock = new();
    private readonly string _path;
    /// <summary>
    /// Request id mapped to the UTC time it was filed, used by the age-based pruning.
    /// </summary>
    private readonly Dictionary<string, DateTime> _filed;

    public FiledFileBackTracker(ILogger<FiledFileBackTracker> logger)
        : this(logger, DefaultPath())
    {
    }

    public FiledFileBackTracker(ILogger<FiledFileBackTracker> logger, string filePath)
    {
        _logger = logger;
        _path = filePath;
        // The file is read once, at construction; later writes to it by other processes are not
        // seen.
        _filed = Load();
    }

    /// <summary>
    /// Per-user <c>%LOCALAPPDATA%\VelraTix\fileback\filed-requests.json</c>.
    /// </summary>
    private static string DefaultPath() =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "VelraTix", "fileback", "filed-requests.json");

    public bool HasBeenFiled(string requestId)
    {
        // A null or empty id is never treated as filed, so such a request is always sent.
        if (string.IsNullOrEmpty(requestId)) return false;
        lock (_lock) return _filed.ContainsKey(requestId);
    }

    public void MarkFiled(string requestId)
    {
        if (string.IsNullOrEmpty(requestId)) return;
        lock (_lock)
        {
            // Filing the same id again only refreshes its timestamp, which restarts its retention
            // window.
            _filed[requestId] = DateTime.UtcNow;
            Prune();
            // The whole set is rewritten on every MarkFiled while the lock is held, so disk I/O
            // serialises all callers.
            Save();
        }
    }

    private Dictionary<string, DateTime> Load()
    {
        try
        {
            if (File.Exists(_path))
            {
                var loaded = JsonSerializer.Deserialize<Dictionary<string, DateTime>>(File.ReadAllText(_path));
                if (loaded != null)
                {
                    var cutoff = DateTime.UtcNow - Retention;
                    // Expired entries are dropped at load, so an id filed more than 7 days ago
                    // would be sent again if it were re-delivered.
                    return loaded.Where(kv => kv.Value >= cutoff)
                                 .ToDictionary(kv => kv.Key, kv => kv.Value);
                }
            }
        }
        catch (Exception ex)
        {
            // A corrupt or unreadable file gives an empty set, so every earlier request could be
            // sent again.
            _logger.LogWarning(ex, "[FiledFileBackTracker] Could not load {Path}; starting with an empty set", _path);
        }
        return new Dictionary<string, DateTime>();
    }

    /// <summary>
    /// Drops entries older than the retention period.
    /// </summary>
    private void Prune()
    {
        var cutoff = DateTime.UtcNow - Retention;
        foreach (var k in _filed.Where(kv => kv.Value < cutoff).Select(kv => kv.Key).ToList())
            _filed.Remove(k);
    }

    /// <summary>
    /// Writes the in-memory set of filed requests to disk.
    /// </summary>
    private void Save()
    {
        try
        {
            var directory = Path.GetDirectoryName(_path);
            if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);

            var json = JsonSerializer.Serialize(_filed);

            // Write to a sibling temp file, then replace the target.
            var tempPath = _path + ".tmp";
            File.WriteAllText(tempPath, json);
            File.Move(tempPath, _path, overwrite: true);
        }
        catch (Exception ex)
        {
            // A failed save only logs a warning; the id is still held in memory for this run but
            // is lost on restart.
            _logger.LogWarning(ex, "[FiledFileBackTracker] Could not persist {Path}", _path);
        }
    }
}
