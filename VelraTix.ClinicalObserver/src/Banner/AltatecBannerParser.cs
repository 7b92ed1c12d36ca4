using System.Globalization;
using System.Text.RegularExpressions;

namespace VelraTix.ClinicalObserver.Internal.Banner;

/// <summary>
/// Banner OCR parser for the ALTATEC Web clinical system. Anchored on the
/// <c>Surname, Forenames (Title)</c> pattern + the structured DOB / NHS No / ALTATEC
/// No labels of the patient-summary banner.
/// </summary>
/// <remarks>
/// <b>PHI handling.</b> Banner text is PHI-bearing. This class produces
/// in-memory string outputs only. <b>It does NOT log extracted values</b>,
/// including when they fail to parse.
/// </remarks>
internal sealed class AltatecBannerParser : IBannerParser
{
    /// <summary>
    /// Surname must be at least two uppercase letters, so a mixed-case word cannot start a match;
    /// forenames only need a leading capital. A title with digits is rejected, so a bracketed
    /// "(45y)" cannot be read as a title.
    /// </summary>
    private const string NamePattern =
        @"(?<surname>[A-Z][A-Z'\-]+(?:\s+[A-Z][A-Z'\-]+)*)\s*,\s*(?<forenames>[A-Z][A-Za-z'\-]+)\s*(?:\((?<title>[^)0-9]+)\))?";

    public ClinicalSystem System => ClinicalSystem.Altatec;

    /// <summary>
    /// Primary banner region: full foreground-window width, top
    /// <see cref="bannerHeightPixels" /> pixels. The patient summary banner
    /// (name, DOB, NHS / ALTATEC No.) is a horizontal strip at the top of the
    /// window.
    /// </summary>
    public CaptureRegion CaptureRegion { get; } = new(
        WidthPercent: 1.0,
        HeightPixels: bannerHeightPixels,
        Anchor: CaptureAnchor.Top);

    /// <summary>
    /// Footer banner region: bottom <see cref="footerHeightPixels" /> px, with
    /// the logged-on-user + role strip, read by <see cref="ParseFooter"/>.
    /// </summary>
    public CaptureRegion? FooterRegion { get; } = new(
        WidthPercent: 1.0,
        HeightPixels: footerHeightPixels,
        Anchor: CaptureAnchor.Bottom);

    private static Regex NhsLabelRegex() => _nhsLabelRegex;

    private static Regex AltatecLabelRegex() => _altatecLabelRegex;

    private static Regex WhitespaceRegex() => _whitespaceRegex;

    public BannerContext? ParseFooter(string ocrText)
    {
        if (string.IsNullOrWhiteSpace(ocrText))
        {
            return null;
        }

        var flat = WhitespaceRegex().Replace(ocrText, " ").Trim();

        // Clip at the right-hand column header so the SURNAME, FORENAMES
        // pattern can't pick up a name from that column.
        var organisationIdx = flat.IndexOf("Organisation", StringComparison.OrdinalIgnoreCase);
        // Index 0 is treated as "not found", because clipping there would leave an empty string
        // and no name.
        var leftOfOrg = organisationIdx > 0 ? flat.Substring(0, organisationIdx) : flat;

        // Use the LAST SURNAME, FORENAMES match: leading "NHS" artefact and
        // any leftover header noise sit before the actual user name.
        Match? lastMatch = null;
        // Matches are scanned to the end so the last one wins; the first match is often header
        // noise or the "NHS" logo read as a name.
        foreach (Match m in _nameRegex.Matches(leftOfOrg))
        {
            lastMatch = m;
        }

        // Success is checked as well because Matches only yields successful matches, so null is
        // the real empty case.
        if (lastMatch is null || !lastMatch.Success)
        {
            return null;
        }

        var surname = lastMatch.Groups["surname"].Value.Trim();
        var forenames = lastMatch.Groups["forenames"].Value.Trim();
        var title = lastMatch.Groups["title"].Success ? lastMatch.Groups["title"].Value.Trim() : null;

        // Example: surname "SMITH", forenames "Jane", title "Dr" gives "SMITH, Jane (Dr)". With no
        // title the brackets are left out.
        var upn = title is null
            ? $"{surname}, {forenames}"
            : $"{surname}, {forenames} ({title})";

        // The role text precedes the name; "NHS" at the start is the logo
        // rendering bleeding through on some frames. Strip it + leading/trailing
        // pipes / stray chars.
        var before = leftOfOrg.Substring(0, lastMatch.Index);
        // The role is everything left of the chosen name, so any text between an earlier match and
        // the user name ends up in the role.
        var role = CleanFooterRole(before);

        return new BannerContext(
            LoggedOnUser: upn,
            UserRole: string.IsNullOrEmpty(role) ? null : role);
    }

    private static string CleanFooterRole(string before)
    {
        var text = before.Trim();
        if (text.StartsWith("NHS", StringComparison.OrdinalIgnoreCase))
        {
            // Three characters are removed, the length of "NHS", after the case-insensitive prefix
            // check.
            text = text.Substring(3).TrimStart();
        }

        // Strip trailing OCR noise the logo leaves behind ("| I", "| 1", "¦").
        return Regex.Replace(text, @"(?:[\s|1¦]|(?<![A-Za-z])[Il])+$", string.Empty).Trim();
    }

    /// <summary>
    /// Returns null unless there is an NHS number or both a surname and a DOB; the other fields are
    /// filled only as far as they could be read.
    /// </summary>
    public BannerFields? Parse(string ocrText)
    {
        if (string.IsNullOrWhiteSpace(ocrText))
        {
            return null;
        }

        // PHI-free: never log ocrText from this method or any helper.
        var flat = WhitespaceRegex().Replace(ocrText, " ").Trim();

        var (surname, forenames, title) = ExtractName(flat);
        var (dob, age) = ExtractDob(flat);
        var sex = ExtractSex(flat);

        Match? nhsMatch = NhsLabelRegex().Match(flat);
        // A bare "NHS No. Unknown" matches without the nhs group, so a null group is passed and no
        // digits come back.
        var rawNhs = ExtractNhsDigits(nhsMatch.Success ? nhsMatch.Groups["nhs"] : null);
        Match? altatecMatch = AltatecLabelRegex().Match(flat);
        var altatecNumber = altatecMatch.Success ? altatecMatch.Groups["altatec"].Value : null;

        var hasNhs = rawNhs is not null;
        // Sex is not needed here, but the name fallback hash still needs it, so a result can pass
        // this check and still not hash.
        var hasTuple = surname is not null && dob is not null;
        if (!hasNhs && !hasTuple)
        {
            return null;
        }

        return new BannerFields(
            Surname: surname,
            Forenames: forenames,
            Title: title,
            Dob: dob,
            Age: age,
            Sex: sex,
            NhsDigits: rawNhs,
            AltatecNumber: altatecNumber);
    }

    // ---------------- Internal helpers ----------------

    private static (string? Surname, string? Forenames, string? Title) ExtractName(string text)
    {
        // Prefer the name directly following "Active".
        Match? activeMatch = _activeNameRegex.Match(text);
        if (activeMatch.Success)
        {
            return NameParts(activeMatch);
        }

        // Fallback: first name in the text, skipping "GP " prefix matches.
        foreach (Match candidate in _nameRegex.Matches(text))
        {
            // A match must have at least three characters before it before the "GP " prefix can be
            // checked; earlier matches are taken as they are.
            if (candidate.Index < 3 ||
                !string.Equals(text.Substring(candidate.Index - 3, 3), "GP ", StringComparison.OrdinalIgnoreCase))
            {
                return NameParts(candidate);
            }
        }

        return (null, null, null);
    }

    internal static (string Surname, string Forenames, string? Title) NameParts(Match match)
    {
        return (match.Groups["surname"].Value.Trim(),
                match.Groups["forenames"].Value.Trim(),
                match.Groups["title"].Success ? match.Groups["title"].Value.Trim() : null);
    }

    private static (DateOnly? Dob, int? Age) ExtractDob(string text)
    {
        Match? match = _dobRegex.Match(text);
        if (!match.Success)
        {
            return (null, null);
        }

        // The parts are joined with hyphens and split again in ParseDob, so the month text must
        // not contain a hyphen; the regex allows letters only.
        var dobStr = $"{match.Groups["day"].Value}-{match.Groups["month"].Value}-{match.Groups["year"].Value}";
        DateOnly? parsed = ParseDob(dobStr);
        if (parsed is null)
        {
            return (null, null);
        }

        // NumberStyles.None accepts digits only, with no sign or spaces, which fits the \d+
        // capture.
        int? age = int.TryParse(match.Groups["age"].Value, NumberStyles.None, CultureInfo.InvariantCulture, out var parsedAge)
            ? parsedAge
            : null;
        return (parsed, age);
    }

    private static string ExtractSex(string text)
    {
        Match? m = _genderLabelledRegex.Match(text);
        if (m.Success)
        {
            return NormaliseSex(m.Groups["gender"].Value);
        }

        Match? standalone = _genderStandaloneRegex.Match(text);
        // Returns an empty string rather than null when no sex is found; the hash composer treats
        // an empty string as missing.
        return standalone.Success ? NormaliseSex(standalone.Groups["gender"].Value) : string.Empty;
    }

    private static DateOnly? ParseDob(string dobStr)
    {
        var parts = dobStr.Split('-', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length != 3)
        {
            return null;
        }

        var monthRaw = parts[1];
        // Changing the month to title case makes "JAN" and "jan" parse as "Jan" with the MMM
        // format. A full name such as "January" does not parse, and the DOB is dropped.
        var monthCapitalised = monthRaw.Length == 0
            ? string.Empty
            : char.ToUpperInvariant(monthRaw[0]) + monthRaw.Substring(1).ToLowerInvariant();

        // Accept "d MMM yyyy" as well as a zero-padded day.
        var combined = $"{parts[0]} {monthCapitalised} {parts[2]}";
        if (DateOnly.TryParseExact(combined, new[] { "d MMM yyyy", "dd MMM yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
        {
            return parsed;
        }

        return null;
    }

    private static string NormaliseSex(string gender)
    {
        if (string.IsNullOrWhiteSpace(gender))
        {
            return string.Empty;
        }

        // Only the first letter is kept, so "Male" and "M" both become "M", and "Other" and
        // "Unknown" become "O" and "U".
        var first = char.ToUpperInvariant(gender[0]);
        return first.ToString();
    }

    /// <summary>
    /// Collapses a grouped NHS number ("123 456 7890") to its digits. Returns
    /// <c>null</c> unless it holds exactly 10 digits.
    /// </summary>
    private static string? ExtractNhsDigits(Group? nhsGroup)
    {
        if (nhsGroup is null || !nhsGroup.Success)
        {
            return null;
        }

        var grouped = nhsGroup.Value;

        // "Unknown" should not have matched /[Uu]nknown/ but belt-and-braces.
        if (string.Equals(grouped, "Unknown", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        Span<char> digits = stackalloc char[10];
        var writeIdx = 0;
        foreach (var @char in grouped)
        {
            if (char.IsDigit(@char))
            {
                // Stops at an eleventh digit instead of writing past the 10-character stack
                // buffer.
                if (writeIdx == 10)
                {
                    return null; // More than 10 digits; malformed.
                }
                digits[writeIdx++] = @char;
            }
        }

        return writeIdx == 10 ? new string(digits) : null;
    }

    // ---------------- Compiled patterns ----------------
    private const int bannerHeightPixels = 545;

    // Footer region: bottom-of-window strip carrying the logged-on-user + role.
    private const int footerHeightPixels = 30;

    // The NHS number is only captured in its "ddd ddd dddd" grouped form;
    // "NHS No. Unknown" matches without a number.
    private static readonly Regex _nhsLabelRegex = new(
        @"\bNHS\s*No\.?\s*(?:(?<nhs>\d{3}\s+\d{3}\s+\d{4})|[Uu]nknown)\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex _altatecLabelRegex = new(
        @"\bALTATEC\s*No\.?\s*(?<altatec>\d+)\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    // When several names are present, prefer the name directly following
    // "Active".
    private static readonly Regex _activeNameRegex = new(
        @"\bActive\b[\s\S]{0,5}?" + NamePattern,
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex _nameRegex = new(
        NamePattern,
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// The DOB is only accepted when an age in years follows it in brackets, for example
    /// "05-Mar-1980 (44y 2m)"; a date alone does not match.
    /// </summary>
    private static readonly Regex _dobRegex = new(
        @"(?<day>\d{1,2})\s*-\s*(?<month>[A-Za-z]{3,})\s*-\s*(?<year>\d{4})\s*\(\s*(?<age>\d+)\s*y(?:\s*\d+\s*m)?\s*\)",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    // OCR-tolerant negative lookahead: OCR can render the banner's plain
    // "Male" followed by stray characters such as "Male|"; a trailing \b
    // would fail on some of those.
    private static readonly Regex _genderLabelledRegex = new(
        @"\bGender\b[\s\S]{0,40}?\b(?<gender>Male|Female|Other|Unknown|M|F)(?![A-Za-z])",
        RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex _genderStandaloneRegex = new(
        @"\b(?<gender>Male|Female)\b",
        RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex _whitespaceRegex = new(
        @"\s+",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);
}
