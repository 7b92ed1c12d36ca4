using System.Text.RegularExpressions;

namespace VelraTix.Core.Versioning;

/// <summary>
/// The VERSION file's supported release-candidate form MAJOR.MINOR.PATCH-rc.N,
/// also accepting a bare MAJOR.MINOR.PATCH.
/// </summary>
public sealed class RcVersion : IComparable<RcVersion>
{
    public int Major { get; }
    public int Minor { get; }
    public int Patch { get; }
    /// The rc number when the form carries one; null for a bare MAJOR.MINOR.PATCH.
    public int? Rc { get; }

    /// <summary>
    /// Anchored at both ends, so "1.2.3-rc." and "1.2.3-rc.1.2" fail outright instead of matching a
    /// prefix. Group 4 is the optional rc number.
    /// </summary>
    private static readonly Regex Pattern = new(
        @"^(\d+)\.(\d+)\.(\d+)(?:-rc\.(\d+))?$", RegexOptions.Compiled);

    private RcVersion(int major, int minor, int patch, int? rc)
    {
        Major = major;
        Minor = minor;
        Patch = patch;
        Rc = rc;
    }

    /// <summary>
    /// Accepts a bare MAJOR.MINOR.PATCH or the MAJOR.MINOR.PATCH-rc.N form,
    /// surrounding whitespace allowed and any +build suffix ignored. An exactly
    /// 4-part A.B.C.D form is folded to A.B.C before matching. A malformed
    /// suffix after -rc. ("-rc.", "-rc.1.2") and an empty string fail the match.
    /// </summary>
    public static bool TryParse(string text, out RcVersion version)
    {
        version = null!;
        if (text == null)
        {
            return false;
        }
        // Trimming comes before the build cut, so " 1.2.3-rc.4+abc " reduces to "1.2.3-rc.4".
        var stripped = text.Trim();
        var plus = stripped.IndexOf('+');
        if (plus >= 0)
        {
            stripped = stripped[..plus];
        }
        // An exactly 4-part X.Y.Z.N is folded to X.Y.Z; anything else is left
        // untouched for the match to judge.
        stripped = System.Text.RegularExpressions.Regex.Replace(
            stripped, @"^(\d+\.\d+\.\d+)\.\d+$", "$1");
        var match = Pattern.Match(stripped);
        if (!match.Success)
        {
            return false;
        }
        // With no rc group, Rc stays null, and CompareTo ranks that above every rc of the same
        // numeric face.
        int? rc = match.Groups[4].Success ? int.Parse(match.Groups[4].Value) : null;
        version = new RcVersion(
            int.Parse(match.Groups[1].Value),
            int.Parse(match.Groups[2].Value),
            int.Parse(match.Groups[3].Value),
            rc);
        return true;
    }

    /// <summary>
    /// Numeric face first, then pre-release ordering: the bare release (no rc
    /// component) outranks any rc of the same numeric face, rcs rank by rc
    /// number.
    /// </summary>
    public int CompareTo(RcVersion? other)
    {
        if (other == null)
        {
            // Any version ranks above null.
            return 1;
        }
        if (Major != other.Major) return Major.CompareTo(other.Major);
        if (Minor != other.Minor) return Minor.CompareTo(other.Minor);
        if (Patch != other.Patch) return Patch.CompareTo(other.Patch);
        // Example ordering: 1.2.4-rc.1 > 1.2.3 > 1.2.3-rc.9 > 1.2.3-rc.2.
        if (!Rc.HasValue && !other.Rc.HasValue) return 0;
        if (!Rc.HasValue) return 1;   // this is the bare release; other is an rc
        if (!other.Rc.HasValue) return -1;
        return Rc.Value.CompareTo(other.Rc.Value);
    }

    public override string ToString() => Rc.HasValue ? $"{Major}.{Minor}.{Patch}-rc.{Rc}" : $"{Major}.{Minor}.{Patch}";
}
