using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace VelraTix.Core.Updates;

/// <summary>
/// The canary manifest a release may publish beside its channel pointer:
/// the named machines take the candidate ahead of the stable cohort.
/// </summary>
public sealed class CanaryManifest
{
    /// The manifest's fixed name; its URL is where the channel pointer's
    /// URL stands — same origin, same directory.
    public const string FileName = "canary.latest.json";

    /// The one array the manifest is read for.
    public const string MachineIdsProperty = "machine_ids";

    /// <summary>
    /// The updater's -manifest switch.
    /// </summary>
    public const string ManifestSwitch = "-manifest";

    public static readonly System.Version MinimumUpdaterVersion = new(1, 0, 31);

    private readonly HashSet<string> machineIds;

    private CanaryManifest(
        string? applicationVersion,
        IEnumerable<string> machineIds)
    {
        this.ApplicationVersion = applicationVersion;
        // The set is ordinal, so duplicates collapse and ids differing only in case name different
        // machines.
        this.machineIds = new HashSet<string>(machineIds, StringComparer.Ordinal);
    }

    /// <summary>The version the manifest announces; compared against the
    /// channel pointer's version.</summary>
    public string? ApplicationVersion { get; }

    /// The named machine ids, trimmed; comparison is ordinal.
    public IReadOnlyCollection<string> MachineIds => this.machineIds;

    /// <summary>
    /// Parses and normalises the manifest. Anything unparseable, a missing
    /// array, or a non-JSON answer is null — which means "no canary": the
    /// member rides with the cohort.
    /// </summary>
    public static CanaryManifest? Parse(string? json)
    {
        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        try
        {
            using var document = JsonDocument.Parse(json);
            var root = document.RootElement;
            if (root.ValueKind != JsonValueKind.Object
                || !root.TryGetProperty(MachineIdsProperty, out var ids)
                || ids.ValueKind != JsonValueKind.Array)
            {
                return null;
            }

            // Non-string and blank entries are skipped rather than failing the parse. An empty
            // array still parses, to a manifest that includes no machine.
            var machines = ids.EnumerateArray()
                .Where(id => id.ValueKind == JsonValueKind.String)
                .Select(id => id.GetString()!)
                .Where(id => !string.IsNullOrWhiteSpace(id))
                .Select(id => id.Trim());

            string? version = null;
            // A missing or non-string version leaves null, which makes Supersedes, and so Applies,
            // false.
            if (root.TryGetProperty("application_version", out var candidate)
                && candidate.ValueKind == JsonValueKind.String)
            {
                version = candidate.GetString();
            }

            return new CanaryManifest(version, machines);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// Whether the named machine is one of this manifest's members.
    public bool Includes(string machineId)
        => !string.IsNullOrWhiteSpace(machineId) && this.machineIds.Contains(machineId.Trim());

    /// <summary>
    /// Whether this manifest's release is strictly newer than the pointer's
    /// version, measured on the numeric face.
    /// </summary>
    public bool Supersedes(string? pointerApplicationVersion)
    {
        var manifest = ParseVersion(this.ApplicationVersion);
        var pointer = ParseVersion(pointerApplicationVersion);
        // Only the numeric face is compared, so "1.2.3-rc.2" does not supersede "1.2.3", while
        // "1.2.4-rc.1" does supersede "1.2.3". An unparseable side yields false.
        return manifest != null && pointer != null && manifest > pointer;
    }

    /// <summary>
    /// This machine, on that pointer's version, is in the manifest's cohort
    /// if and only if the manifest was parsed, names the machine, and
    /// announces something newer than the pointer.
    /// </summary>
    public static bool Applies(
        CanaryManifest? canary,
        string machineId,
        string? pointerApplicationVersion)
        => canary != null
            && canary.Includes(machineId)
            && canary.Supersedes(pointerApplicationVersion);

    /// <summary>
    /// The manifest URL beside an http(s) channel pointer: the pointer's
    /// directory with <see cref="FileName"/>, no query and no fragment. Null
    /// when the pointer is not such a URL or does not name a file.
    /// </summary>
    public static string? UrlBeside(string pointerUrl)
    {
        if (!Uri.TryCreate(pointerUrl, UriKind.Absolute, out var pointer)
            || (pointer.Scheme != Uri.UriSchemeHttps && pointer.Scheme != Uri.UriSchemeHttp))
        {
            return null;
        }

        var path = pointer.AbsolutePath;
        var slash = path.LastIndexOf('/');
        // A path ending in '/' names no file, so ".../stable/" gives null.
        // ".../stable/latest.json" gives ".../stable/canary.latest.json".
        if (slash < 0 || slash == path.Length - 1)
        {
            return null;
        }

        // UriBuilder keeps the pointer's scheme, host and port, so the result stays on the same
        // origin.
        return new UriBuilder(pointer)
        {
            Path = path[..(slash + 1)] + FileName,
            Query = string.Empty,
            Fragment = string.Empty
        }.Uri.ToString();
    }

    /// <summary>
    /// Whether a supplied manifest URL is exactly the one beside the pointer.
    /// </summary>
    public static bool IsAcceptableOverride(string manifestUrl, string pointerUrl)
    {
        var expected = UrlBeside(pointerUrl);
        // Both sides go through Uri normalisation before the ordinal compare. A query or fragment
        // on the supplied URL makes it unequal.
        return expected != null
            && Uri.TryCreate(manifestUrl, UriKind.Absolute, out var manifest)
            && string.Equals(manifest.ToString(), expected, StringComparison.Ordinal);
    }

    private static Version? ParseVersion(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        // The first dotted numeric run anywhere in the text is taken, so "v1.2.3-rc.4" yields
        // "1.2.3". A lone number with no dot does not match and gives null.
        var match = NumericVersion.Match(text);
        if (!match.Success)
        {
            return null;
        }

        // rc and pre-release suffixes, 4-part A.B.C.D, and +build forms all
        // resolve to their first three numeric parts; a two-part version is
        // padded with 0.
        var face = match.Value.Split('.').Take(3).ToList();
        // Example: "2.1" is padded to 2.1.0.
        while (face.Count < 3)
        {
            face.Add("0");
        }

        return Version.TryParse(string.Join('.', face), out var version) ? version : null;
    }

    private static readonly Regex NumericVersion = new(@"\d+(?:\.\d+)+", RegexOptions.Compiled);
}
