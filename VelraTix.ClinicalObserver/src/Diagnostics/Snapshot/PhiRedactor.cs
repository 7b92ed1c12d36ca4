using System.Text.RegularExpressions;

namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

/// <summary>
/// Strips patient-identifying tokens from window titles.
///
/// <para>
/// Titles are free-form rather than a closed vocabulary and may carry the open patient record's
/// name (e.g. "Chart of Jane Q. Patient"). This works in two layers:
/// </para>
/// <list type="number">
/// <item><description>
/// <b>Known identifiers</b> — the patient's surname, forenames, display label, NHS number and
/// date of birth, as the observer already holds them. These are removed wherever they appear.
/// </description></item>
/// <item><description>
/// <b>Pattern fallback</b> — generic formats (NHS numbers, phone numbers, postcodes, e-mail
/// addresses, dates) are masked too.
/// </description></item>
/// </list>
/// <para>
/// Tokens are replaced rather than deleted so triage can tell <i>that</i> something was there and
/// <i>what kind</i> it was.
/// </para>
/// </summary>
internal static class PhiRedactor
{
    /// <summary>
    /// Known identifiers shorter than this are ignored, since they are far more likely to strip
    /// ordinary window text than patient data.
    /// </summary>
    private const int MinimumLiteralLength = 4;

    // ── Generic identifier formats ──

    private static readonly Regex NhsNumberPattern = new(
        @"\b\d{3}[ -]?\d{3}[ -]?\d{4}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex NumericDatePattern = new(
        @"\b\d{1,2}[/\-.]\d{1,2}[/\-.]\d{2,4}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex PostcodePattern = new(
        @"\b[A-Z]{1,2}\d[A-Z\d]?\s*\d[A-Z]{2}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

    private static readonly Regex PhonePattern = new(
        @"(?:\+44\s?|\b0)\d{2,4}[ -]?\d{3,4}[ -]?\d{3,4}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex EmailPattern = new(
        @"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

    private static readonly Regex TextualDatePattern = new(
        @"\b\d{1,2}[ \-](?:Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)[a-z]*[ \-]\d{2,4}\b",
        RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

    /// <summary>
    /// Known identifiers are replaced before the generic patterns, so a patient token that also
    /// matches a pattern becomes [PATIENT] rather than a generic tag. Null or whitespace text is
    /// returned unchanged.
    /// </summary>
    public static string Redact(string text, IReadOnlyCollection<string> knownIdentifiers)
    {
        if (string.IsNullOrWhiteSpace(text))
            return text;

        var redacted = text;

        // Strip the open patient's own tokens first — these do not have a generic shape.
        foreach (var identifier in knownIdentifiers
                     .Where(value => !string.IsNullOrWhiteSpace(value) && value.Trim().Length >= MinimumLiteralLength)
                     .Select(value => value.Trim())
                     .Distinct(StringComparer.OrdinalIgnoreCase)
                     .OrderByDescending(value => value.Length))
        {
            // Longest first, so "Jane Q. Patient" is replaced whole before "Jane" can split it.
            // Matching is case-insensitive substring, not whole-word, so a long enough surname is
            // also masked inside other words.
            redacted = Regex.Replace(
                redacted,
                Regex.Escape(identifier),
                "[PATIENT]",
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        // Generic formats for anything not held as patient data. Order matters: NHS numbers are
        // claimed before the broader phone pattern can half-eat them.
        redacted = EmailPattern.Replace(redacted, "[EMAIL]");
        // Only the ten-digit 3-3-4 shape matches, e.g. "485 777 3456"; phone numbers in other
        // groupings are left for PhonePattern.
        redacted = NhsNumberPattern.Replace(redacted, "[NHS_NUMBER]");
        redacted = PhonePattern.Replace(redacted, "[PHONE]");
        // Case-insensitive, so lower-case "sw1a 1aa" is masked as well.
        redacted = PostcodePattern.Replace(redacted, "[POSTCODE]");
        // Textual dates run before numeric ones so the two passes claim disjoint shapes; each
        // writes the same [DATE] tag.
        redacted = TextualDatePattern.Replace(redacted, "[DATE]");
        redacted = NumericDatePattern.Replace(redacted, "[DATE]");

        return redacted;
    }

    /// <summary>
    /// Collects the identifier tokens worth stripping from titles, from the instances the
    /// observer has already scanned.
    /// </summary>
    public static IReadOnlyCollection<string> CollectPatientIdentifiers(IEnumerable<ClinicalSystemInstance> instances)
    {
        // Case-insensitive set, so the same name seen in several instances, or in different
        // casing, is kept once.
        var identifiers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        void Add(string? value)
        {
            if (!string.IsNullOrWhiteSpace(value))
                identifiers.Add(value.Trim());
        }

        var patients = instances
            .Select(instance => instance.Patient)
            .Where(patient => patient != null)
            .Cast<PatientObservation>();

        foreach (var patient in patients)
        {
            Add(patient.Surname);
            Add(patient.Forenames);
            Add(patient.DisplayLabel);
            Add(patient.NhsNumber);

            // Formatted with the current culture, so the month abbreviation from "dd-MMM-yyyy"
            // follows the machine's language and may not match an English title.
            if (patient.DateOfBirth is { } dob)
            {
                // The same date may appear in several shapes.
                Add(dob.ToString("dd-MMM-yyyy"));
                Add(dob.ToString("dd/MM/yyyy"));
                // ISO form; "yyyy-MM-dd" is not caught by NumericDatePattern, since that pattern
                // needs a one- or two-digit leading field, so the literal is the only thing
                // masking it.
                Add(dob.ToString("yyyy-MM-dd"));
            }
        }

        return identifiers;
    }
}
