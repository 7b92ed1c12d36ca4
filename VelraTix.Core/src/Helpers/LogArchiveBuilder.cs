using System.IO.Compression;

namespace VelraTix.Core.Helpers;

public sealed record LogArchiveResult(int FilesIncluded, int FilesLeftOut);

public static class LogArchiveBuilder
{
  public const long DefaultMaxZipBytes = 20 * 1024 * 1024;

  /// <summary>
  /// Streams a ZIP directly into the caller-owned output stream. writeTrailer receives the number
  /// of files left outside the cap, allowing support diagnostics without buffering or expanding logs.
  /// </summary>
  public static async Task<LogArchiveResult> WriteAsync(
    IEnumerable<string> filePaths, string logsRoot, Stream output, long maxZipBytes = DefaultMaxZipBytes,
    Action<ZipArchive, int>? writeTrailer = null, CancellationToken cancellationToken = default)
  {
    // Position is read as the running compressed size for the cap, which needs a seekable stream.
    if (!output.CanSeek || !output.CanWrite)
    {
      throw new ArgumentException("Output must be seekable and writable.", nameof(output));
    }

    // Newest files go first so the cap drops the oldest; equal times order by path for a stable
    // result.
    var existingFiles = filePaths
      .Select(path => new FileInfo(path))
      .Where(info => info.Exists)
      .OrderByDescending(info => info.LastWriteTimeUtc)
      .ThenBy(info => info.FullName, StringComparer.OrdinalIgnoreCase)
      .ToList();

    int included = 0;
    int leftOut = 0;
    using (var archive = new ZipArchive(output, ZipArchiveMode.Create, leaveOpen: true))
    {
      foreach (var file in existingFiles)
      {
        cancellationToken.ThrowIfCancellationRequested();
        // The cap is checked before each file, so the last file added can push the zip past
        // maxZipBytes.
        if (output.Position >= maxZipBytes)
        {
          leftOut++;
          continue;
        }

        FileStream source;
        try
        {
          // Logs may still be written to while they are packaged.
          source = new FileStream(
            file.FullName, FileMode.Open, FileAccess.Read,
            FileShare.ReadWrite | FileShare.Delete);
        }
        catch (IOException)
        {
          // Unreadable files are neither included nor counted as left out.
          continue;
        }
        catch (UnauthorizedAccessException)
        {
          continue;
        }

        await using (source)
        {
          var entry = archive.CreateEntry(EntryName(file.FullName, logsRoot), CompressionLevel.Optimal);
          await using var entryStream = entry.Open();
          await source.CopyToAsync(entryStream, cancellationToken);
        }
        included++;
      }

      // Called before disposal so trailer entries land inside the archive, after all log entries.
      writeTrailer?.Invoke(archive, leftOut);
    }

    return new LogArchiveResult(included, leftOut);
  }

  /// <summary>
  /// Ensures a clean, relative forward-slash entry name for log files; falls
  /// back to file name if outside the root.
  /// </summary>
  public static string EntryName(string fullPath, string logsRoot)
  {
    var root = Path.GetFullPath(logsRoot);
    var path = Path.GetFullPath(fullPath);
    var rootPrefix = Path.EndsInDirectorySeparator(root)
      ? root
      : root + Path.DirectorySeparatorChar;
    // The separator-terminated prefix keeps a sibling like "logs2" from matching root "logs";
    // comparison ignores case.
    if (!path.StartsWith(rootPrefix, StringComparison.OrdinalIgnoreCase))
    {
      return Path.GetFileName(path);
    }

    return Path.GetRelativePath(root, path).Replace('\\', '/');
  }
}
