/*
 * Writes each exchanged XML text to a per-day folder under LocalAppData, named by a UTC
 * time-of-day slug plus the sanitized function name. Begin creates the folder and builds the slug,
 * and Write then stores each part under that folder. If Begin fails it returns a null folder, and
 * Write then does nothing. Filesystem errors are caught and dropped.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace VelraTix.SystmOne;

/// <summary>
/// Best-effort capture of S1 interopservice exchanges (request XML and its reply) to
/// LocalAppData. Guarded throughout: diagnostics must never throw into (or break) a
/// transport call.
/// </summary>
internal static class S1InteropDiagnostics
{
    private static readonly string _diagRoot = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "VelraTix", "Logs", "systmone-interop");
    private static readonly Regex _safeFileNameRegex = new("[^A-Za-z0-9_\\-\\.]+", RegexOptions.Compiled);

    public static (string? Dir, string Slug) Begin(string function)
    {
        // For example, function "Get Patient" at 14:03:07.125 UTC gives the slug
        // "140307125-Get_Patient".
        var slug = $"{DateTime.UtcNow:HHmmssfff}-{SafeFileNamePart(function)}";
        try
        {
            var dir = Path.Combine(_diagRoot, $"{DateTime.UtcNow:yyyyMMdd}");
            Directory.CreateDirectory(dir);
            return (dir, slug);
        }
        catch
        {
            return (null, slug);
        }
    }

    public static void Write(string? dir, string slug, string suffix, string content)
    {
        if (dir is null) return;
        try
        {
            File.WriteAllText(Path.Combine(dir, slug + "-" + suffix + ".xml"), content);
        }
        catch
        {
            // best-effort
        }
    }

    private static string SafeFileNamePart(string? raw)
    {
        if (string.IsNullOrEmpty(raw)) return "unknown";
        var safe = _safeFileNameRegex.Replace(raw, "_");
        return safe.Length <= 64 ? safe : safe[..64];
    }
}
