using System.Globalization;
using System.IO;

namespace VelraTix.SharedPlatformLibrary.Diagnostics;

/// <summary>
/// Deletes logs older than the retention windows and purges retired recording folders:
/// Logs ≥30 d, Logs/web-console ≥7 d, Experiments ≥1 d, recordings/summaries immediately at startup.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="RunStartupSweep"/> additionally purges the two retired top-level folders
/// (<c>Recordings</c>, <c>Summary</c>).
/// </para>
/// <para>
/// <b>Safety guards</b>: resolved paths must stay strictly inside <c>%LOCALAPPDATA%\VelraTix</c>,
/// and reparse points are skipped rather than followed.
/// </para>
/// </remarks>
public sealed class LogRetentionSweeper
{
    /// <summary>Age-based log folders under <c>%LOCALAPPDATA%\VelraTix</c> and their cutoffs.</summary>
    private static readonly (string RelativePath, int RetentionDays)[] AgedFolders =
    {
        (Path.Combine("Logs"), 30),
        (Path.Combine("Logs", "web-console"), 7),
        (Path.Combine("Experiments"), 1)
    };

    /// <summary>Day-directory interop roots: every <c>yyyyMMdd</c> child older than today is deleted.</summary>
    private static readonly string[] DayDirectoryRoots =
    {
        Path.Combine("Logs", "altatec-interop"),
        Path.Combine("Logs", "systmone-interop")
    };

    /// <summary>Folders purged wholesale at startup.</summary>
    private static readonly string[] PurgedFolders =
    {
        "Recordings",
        "Summary"
    };

    /// <summary>Number of interop day directories kept, counting today.</summary>
    private const int InteropDayDirectoriesToKeep = 1;

    private readonly string _root;

    public LogRetentionSweeper()
        : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix"))
    {
    }

    /// <summary>Root-injectable for tests; production resolves <c>%LOCALAPPDATA%\VelraTix</c>.</summary>
    internal LogRetentionSweeper(string root)
    {
        // Trimming the trailing separator lets Resolve append exactly one separator when checking
        // containment; a drive root such as "C:\" becomes "C:", which the check still handles.
        _root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>Startup sweep: ages every window plus purging the retired folders.</summary>
    public SweepResult RunStartupSweep()
    {
        // Aged logs are swept before retired folders are purged; both add to the same counters.
        var result = new SweepResult();
        SweepLogs(result);
        PurgeRetiredFolders(result);
        return result;
    }

    /// <summary>Periodic sweep: ages logs and interop days only.</summary>
    public SweepResult RunPeriodicSweep()
    {
        var result = new SweepResult();
        SweepLogs(result);
        return result;
    }

    private void SweepLogs(SweepResult result)
    {
        foreach (var (relativePath, retentionDays) in AgedFolders)
        {
            var folder = Resolve(relativePath);
            if (folder is null)
            {
                continue;
            }

            // Compared against each file's last write time, so a file appended within the window
            // is kept even if it was created long ago.
            var cutoffUtc = DateTime.UtcNow.AddDays(-retentionDays);
            SweepAgedFiles(folder, cutoffUtc, result);
        }

        foreach (var relativePath in DayDirectoryRoots)
        {
            var root = Resolve(relativePath);
            if (root is null)
            {
                continue;
            }

            SweepDayDirectories(root, result);
        }
    }

    private void PurgeRetiredFolders(SweepResult result)
    {
        foreach (var relativePath in PurgedFolders)
        {
            var folder = Resolve(relativePath);
            if (folder is null || !Directory.Exists(folder))
            {
                continue;
            }

            DeleteTree(folder, result);
        }
    }

    private void SweepAgedFiles(string folder, DateTime cutoffUtc, SweepResult result)
    {
        if (!Directory.Exists(folder))
        {
            return;
        }

        string[] files;
        try
        {
            // Top-level files only; subfolders such as web-console are swept by their own entry,
            // and files in Experiments subfolders are never aged.
            files = Directory.GetFiles(folder);
        }
        catch
        {
            // An unreadable folder is skipped so the other windows still run.
            return;
        }

        foreach (var file in files)
        {
            // The cutoff is checked per file, after the reparse-point check, so links are never
            // judged or deleted.
            TryDeleteFile(file, result, info => info.LastWriteTimeUtc < cutoffUtc);
        }
    }

    private void SweepDayDirectories(string root, SweepResult result)
    {
        if (!Directory.Exists(root))
        {
            return;
        }

        // Keep today's day directory and the N-1 days before it; everything older goes.
        var keepFromUtc = DateTime.UtcNow.Date.AddDays(-(InteropDayDirectoriesToKeep - 1));

        string[] dayDirectories;
        try
        {
            dayDirectories = Directory.GetDirectories(root);
        }
        catch
        {
            return;
        }

        foreach (var directory in dayDirectories)
        {
            var name = Path.GetFileName(directory);
            // Folders whose names are not exactly yyyyMMdd are left alone, including ones sharing
            // the root.
            if (!DateTime.TryParseExact(name, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
            {
                continue;
            }

            // Parsed with no time part, so the comparison is by calendar day.
            if (day >= keepFromUtc.Date)
            {
                continue;
            }

            DeleteTree(directory, result);
        }
    }

    /// <summary>
    /// Deletes a directory subtree file-by-file (recording what is removed) and then the directory
    /// itself. Reparse points (junctions/symlinks) are skipped rather than followed, so retention
    /// can never delete outside <c>%LOCALAPPDATA%\VelraTix</c>.
    /// </summary>
    private void DeleteTree(string directory, SweepResult result)
    {
        try
        {
            var info = new DirectoryInfo(directory);
            // A junction or symlink is left in place rather than removed or followed.
            if (info.Attributes.HasFlag(FileAttributes.ReparsePoint))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(directory))
            {
                TryDeleteFile(file, result, _ => true);
            }

            foreach (var subDirectory in Directory.GetDirectories(directory))
            {
                DeleteTree(subDirectory, result);
            }

            // Only removed once empty; a file that could not be deleted keeps its parent folders,
            // and that is not counted.
            if (Directory.GetFileSystemEntries(directory).Length == 0)
            {
                Directory.Delete(directory);
                result.DirectoriesDeleted++;
            }
        }
        catch
        {
            // Retention is best-effort; a locked or vanished entry must not fail the sweep.
        }
    }

    private static void TryDeleteFile(string file, SweepResult result, Func<FileInfo, bool> shouldDelete)
    {
        try
        {
            var info = new FileInfo(file);
            // Link files are never deleted, even when the predicate would match.
            if (info.Attributes.HasFlag(FileAttributes.ReparsePoint))
            {
                return;
            }

            if (!shouldDelete(info))
            {
                return;
            }

            // Length is read before deletion because it cannot be read afterwards.
            var size = info.Length;
            info.Delete();
            result.FilesDeleted++;
            result.BytesReclaimed += size;
        }
        catch
        {
            // A file currently held open by a logger is skipped, not forced.
        }
    }

    /// <summary>
    /// Resolves a folder under the VelraTix root, refusing any path that escapes it.
    /// </summary>
    private string? Resolve(string relativePath)
    {
        // GetFullPath collapses ".." so an entry like "..\x" resolves outside the root and is
        // refused.
        var combined = Path.GetFullPath(Path.Combine(_root, relativePath)).TrimEnd(Path.DirectorySeparatorChar);
        // Appending the separator stops a sibling such as "VelraTixOld" from matching as a prefix,
        // and also rejects the root itself; the comparison ignores case as Windows paths do.
        return combined.StartsWith(_root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
            ? combined
            : null;
    }
}

/// <summary>Outcome of a retention pass. Surfaced via <see cref="LogRetentionSweeper"/>.</summary>
public sealed class SweepResult
{
    /// <summary>Number of files deleted.</summary>
    public int FilesDeleted { get; internal set; }

    /// <summary>Number of directories removed (now-empty only).</summary>
    public int DirectoriesDeleted { get; internal set; }

    /// <summary>Total bytes reclaimed across deleted files.</summary>
    public long BytesReclaimed { get; internal set; }

    /// <summary>
    /// N0 formats with group separators in the current culture, e.g. 1234567 as "1,234,567".
    /// </summary>
    public override string ToString()
        => $"{FilesDeleted} file(s), {DirectoriesDeleted} directory(ies), {BytesReclaimed:N0} byte(s)";
}
