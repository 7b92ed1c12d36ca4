using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The opt-in PDF pathway for the SystmOne launch. When a body names an "attachments" array, each one is
/// written under %LocalAppData%\VelraTix\attachments\{requestId}\, and {{AttachmentPath:n}} in rawXml is
/// substituted with the written absolute path.
/// </summary>
internal static class SystmOneAttachments
{
    // The request-body key.
    internal const string BodyKey = "attachments";
    internal const int MaxCount = 3;
    internal const int MaxBytesEach = 2 * 1024 * 1024;
    internal const string PdfContentType = "application/pdf";

    private static readonly Regex FileNamePattern = new("^[A-Za-z0-9._-]{1,120}$", RegexOptions.Compiled);
    private static readonly Regex TokenPattern = new(@"\{\{AttachmentPath:(\d+)\}\}", RegexOptions.Compiled);
    private static readonly byte[] PdfMagic = { 0x25, 0x50, 0x44, 0x46, 0x2D }; // %PDF-

    internal static readonly TimeSpan LateCleanupDelay = TimeSpan.FromMinutes(10);

    internal static readonly TimeSpan SweepAge = TimeSpan.FromHours(24);

    internal sealed record Attachment(string FileName, string ContentType, byte[] Bytes);

    internal static string RootFolder => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", BodyKey);

    /// <summary>
    /// Validates the optional attachments array. Absent or null is valid (empty list). Present must be an
    /// array of at most <see cref="MaxCount"/> objects, each with a plain file name, the .pdf content type,
    /// valid base64 under <see cref="MaxBytesEach"/> after decode, and real PDF magic bytes.
    /// </summary>
    internal static bool TryParse(
        JsonElement body,
        out IReadOnlyList<Attachment> attachments,
        out string? error)
    {
        // Every failure path leaves attachments empty, so callers never see a partial list.
        attachments = Array.Empty<Attachment>();
        error = null;

        // A non-object body or an absent or null key counts as no attachments rather than an
        // error.
        if (body.ValueKind != JsonValueKind.Object
            || !body.TryGetProperty(BodyKey, out var element)
            || element.ValueKind == JsonValueKind.Null)
        {
            return true;
        }

        if (element.ValueKind != JsonValueKind.Array)
        {
            error = "attachments must be an array of { fileName, contentType, base64 } objects";
            return false;
        }

        // An empty array is accepted and also yields no attachments.
        var count = element.GetArrayLength();
        if (count == 0)
        {
            return true;
        }

        if (count > MaxCount)
        {
            error = $"attachments: at most {MaxCount} per call, {count} were sent";
            return false;
        }

        var parsed = new List<Attachment>(count);
        // Names are compared ignoring case because they are written into one folder, where two
        // names differing only in case would collide on a case-insensitive file system.
        var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var index = 0;

        foreach (var entry in element.EnumerateArray())
        {
            if (entry.ValueKind != JsonValueKind.Object)
            {
                error = $"attachments[{index}] must be an object with fileName and base64";
                return false;
            }

            var fileName = entry.TryGetProperty("fileName", out var nameElement)
                && nameElement.ValueKind == JsonValueKind.String
                ? nameElement.GetString()
                : null;

            if (!IsSafeFileName(fileName))
            {
                error = $"attachments[{index}].fileName must be a plain .pdf file name (letters, digits, dot, dash, underscore)";
                return false;
            }

            if (!names.Add(fileName!))
            {
                error = $"attachments[{index}].fileName repeats an earlier attachment";
                return false;
            }

            // contentType is optional; when given it must be the PDF type once trimmed, and any
            // non-string value fails.
            if (entry.TryGetProperty("contentType", out var typeElement)
                && typeElement.ValueKind != JsonValueKind.Null)
            {
                var type = typeElement.ValueKind == JsonValueKind.String
                    ? typeElement.GetString()?.Trim() ?? ""
                    : "";
                if (!string.Equals(type, PdfContentType, StringComparison.OrdinalIgnoreCase))
                {
                    error = $"attachments[{index}].contentType must be {PdfContentType}";
                    return false;
                }
            }

            var base64 = entry.TryGetProperty("base64", out var dataElement)
                && dataElement.ValueKind == JsonValueKind.String
                ? dataElement.GetString()
                : null;

            if (string.IsNullOrWhiteSpace(base64))
            {
                error = $"attachments[{index}].base64 is missing";
                return false;
            }

            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(base64);
            }
            catch (FormatException)
            {
                error = $"attachments[{index}].base64 is not valid base64";
                return false;
            }

            // The limit is checked after decoding, so at MaxBytesEach the base64 text itself is
            // about a third larger, near 2.7 MB.
            if (bytes.Length == 0 || bytes.Length > MaxBytesEach)
            {
                error = $"attachments[{index}] must be between 1 byte and {MaxBytesEach / 1048576} MB, it is {bytes.Length} bytes";
                return false;
            }

            if (!LooksLikePdf(bytes))
            {
                error = $"attachments[{index}] is not a PDF";
                return false;
            }

            // The stored content type is always the constant, whatever casing or spacing the
            // caller sent.
            parsed.Add(new Attachment(fileName!, PdfContentType, bytes));
            // index only advances after a successful entry, so it matches the array position named
            // in errors.
            index++;
        }

        attachments = parsed;
        return true;
    }

    internal static bool IsSafeFileName(string? fileName)
    {
        if (string.IsNullOrEmpty(fileName) || !FileNamePattern.IsMatch(fileName))
        {
            return false;
        }

        // No path that escapes the folder: no leading dot, no traversal, ends in .pdf.
        if (fileName.StartsWith('.') || fileName.Contains(".."))
        {
            return false;
        }

        // The length check rejects a bare ".pdf"; the leading-dot test above already bars it, so
        // this is a second guard.
        return fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) && fileName.Length > 4;
    }

    internal static bool LooksLikePdf(byte[] bytes)
    {
        if (bytes.Length < PdfMagic.Length)
        {
            return false;
        }

        for (var i = 0; i < PdfMagic.Length; i++)
        {
            if (bytes[i] != PdfMagic[i])
            {
                return false;
            }
        }

        return true;
    }

    internal static bool HasTokens(string? rawXml) => !string.IsNullOrEmpty(rawXml) && TokenPattern.IsMatch(rawXml);

    /// <summary>
    /// Substitutes every {{AttachmentPath:n}} in rawXml with the n-th path. Paths are XML-escaped before
    /// substitution. Every attachment must be named by at least one token and every token must name a real
    /// attachment.
    /// </summary>
    internal static bool TryResolveTokens(
        string? rawXml,
        IReadOnlyList<string> paths,
        out string resolvedXml,
        out string? error)
    {
        resolvedXml = rawXml ?? string.Empty;
        error = null;

        var referenced = new HashSet<int>();
        var unknown = new SortedSet<int>();

        var resolved = TokenPattern.Replace(resolvedXml, match =>
        {
            // The pattern captures only digits, so the value is never negative; a digit run that
            // does not parse as an int is treated as an unknown index.
            if (!int.TryParse(match.Groups[1].Value, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var index))
            {
                index = -1;
            }
            if (index < 0 || index >= paths.Count)
            {
                unknown.Add(index);
                // Unknown tokens stay unreplaced; the whole call fails below, so the partial text
                // is never returned.
                return match.Value;
            }

            referenced.Add(index);
            // Escaping keeps characters such as & or ' in a path from breaking the XML.
            return System.Security.SecurityElement.Escape(paths[index]) ?? string.Empty;
        });

        if (unknown.Count > 0)
        {
            error = paths.Count == 0
                ? "rawXml names an attachment path token but the body carries no attachments"
                : $"rawXml names attachment {string.Join(", ", unknown)} but only {paths.Count} attachment(s) were sent";
            return false;
        }

        // Each attachment must be named by at least one token; with 3 paths and tokens only for 0
        // and 2, attachment 1 is reported.
        var unreferenced = Enumerable.Range(0, paths.Count).Where(i => !referenced.Contains(i)).ToList();
        if (unreferenced.Count > 0)
        {
            error = $"attachment {string.Join(", ", unreferenced)} was sent but rawXml has no {{{{AttachmentPath:n}}}} token for it";
            return false;
        }

        resolvedXml = resolved;
        return true;
    }

    /// <summary>Folder key for one launch: sanitised request identifier, or a fresh identifier.</summary>
    internal static string FolderKey(string? requestId)
    {
        // Only 1 to 64 letters, digits, dash or underscore pass, so the key cannot carry
        // separators or dots; anything else gets a fresh 32-character hex Guid, and the caller
        // must keep the returned key to clean up later.
        return !string.IsNullOrEmpty(requestId) && requestId!.Length <= 64 && Regex.IsMatch(requestId, @"^[A-Za-z0-9_-]+\z")
            ? requestId
            : Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// Writes each attachment under {root}\{folderKey}\{fileName} and returns the absolute paths in order.
    /// </summary>
    internal static IReadOnlyList<string> WriteAll(string root, string folderKey, IReadOnlyList<Attachment> attachments)
    {
        var folder = Path.Combine(root, folderKey);
        // CreateDirectory succeeds when the folder already exists, so a reused request identifier
        // writes into the same folder and overwrites same-named files.
        Directory.CreateDirectory(folder);

        var paths = new List<string>(attachments.Count);
        foreach (var attachment in attachments)
        {
            // GetFullPath resolves any relative segments before the prefix check below compares
            // the result against the folder.
            var filePath = Path.GetFullPath(Path.Combine(folder, attachment.FileName));
            // IsSafeFileName already bars separators; this guards against escaping the folder.
            if (!filePath.StartsWith(Path.GetFullPath(folder), StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("attachment path left its folder");
            }

            File.WriteAllBytes(filePath, attachment.Bytes);
            paths.Add(filePath);
        }

        return paths;
    }

    /// <summary>
    /// The one sentence an external caller sees when the host could not write an attachment file. Kept apart from
    /// the raw exception, whose Message carries the full local file path.
    /// </summary>
    internal static string WriteFailureReason(Exception failure) =>
        $"The host could not write the attachment file ({failure.GetType().Name}).";

    /// <summary>
    /// The late-answer rule in one place: a caller that timed out or threw keeps the folder for
    /// <see cref="LateCleanupDelay"/>. A fast answer releases now.
    /// </summary>
    internal static bool KeepForLateAnswer(bool timedOut, bool threw) => timedOut || threw;

    /// <summary>
    /// Returns false rather than throwing, for example when a file is still open; a missing folder
    /// counts as success.
    /// </summary>
    internal static bool Cleanup(string root, string folderKey)
    {
        try
        {
            var folder = Path.Combine(root, folderKey);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, recursive: true);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Startup sweep: remove attachment folders older than <paramref name="age"/>. Best effort, never throws.
    /// </summary>
    internal static int SweepOlderThan(string root, TimeSpan age, DateTime nowUtc)
    {
        var swept = 0;
        try
        {
            if (!Directory.Exists(root))
            {
                return 0;
            }

            foreach (var directory in Directory.GetDirectories(root))
            {
                try
                {
                    // Age is the folder's own last write time, which creating or deleting entries
                    // inside it updates, while rewriting a file does not; nowUtc must be UTC for
                    // the subtraction to be meaningful.
                    if (nowUtc - Directory.GetLastWriteTimeUtc(directory) > age)
                    {
                        Directory.Delete(directory, recursive: true);
                        swept++;
                    }
                }
                catch
                {
                    // One stuck folder does not stop the sweep.
                }
            }
        }
        catch
        {
            // Nothing to sweep.
        }

        return swept;
    }
}
