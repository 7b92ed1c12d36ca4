using System.IO;
using Serilog;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Utility class for common directory operations
/// </summary>
public static class DirectoryUtilities
{
    /// <summary>
    /// Ensures that the specified directory exists, creating it if necessary
    /// </summary>
    /// <param name="path">The directory path to ensure exists</param>
    public static void EnsureDirectoryExists(string path)
    {
        // A null or empty path is ignored instead of raising; CreateDirectory also creates any
        // missing parent folders.
        if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }
}
