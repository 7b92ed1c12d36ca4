using System.Linq;
using VelraTix.Core.Models;
using VelraTix.Core.Models.SystmOne;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.PlatformServices;

/// <summary>
/// Pure clinical-load boundaries: patient identity matching and load keys.
/// </summary>
internal static class S1ClinicalLoadGuard
{
    internal static bool IsSamePatient(Patient? current, PatientDemographics demographics)
    {
        if (current is null) return false;
        // A match on any one identifier is enough. Blank values never match, so two patients
        // missing the same field do not count as the same patient.
        return SameNhs(current.NHSNumber, demographics.NHSNumber)
               || SameNonEmpty(current.PseudoNumber, demographics.PseudoNumber)
               || SameNonEmpty(current.IdNumber, demographics.IdNumber);
    }

    internal static bool IsCurrentLoad(Patient? current, Patient expectedPatient, PatientLoadTrace expectedLoad)
        => IsSameLoadReference(current, expectedPatient, expectedLoad) && !expectedLoad.IsTerminal;

    internal static bool IsSameLoadReference(Patient? current, Patient expectedPatient, PatientLoadTrace expectedLoad)
        => ReferenceEquals(current, expectedPatient) && ReferenceEquals(current.ProactiveCareLoad, expectedLoad);

    /// <summary>
    /// Unlike InFlightKey, this uses the first non-blank identifier without a prefix and treats "No
    /// NHS Number" as a real value.
    /// </summary>
    internal static string RetryKey(Patient patient)
        => FirstNonEmpty(patient.NHSNumber, patient.PseudoNumber, patient.IdNumber)
           ?? "load:" + (patient.ProactiveCareLoad?.LoadId ?? "unbound");

    /// <summary>
    /// Stable single-flight key. Prefers a real NHS number, then the pseudo number, then the
    /// strategic id; falls back to the load id.
    /// </summary>
    internal static string InFlightKey(Patient patient)
    {
        var real = RealNhsOrNull(patient.NHSNumber);
        // Prefixes keep the key spaces apart, so a pseudo number equal to some NHS number gives a
        // different key.
        if (real is not null) return "nhs:" + NormaliseNhs(real);
        var pseudo = patient.PseudoNumber?.Trim();
        if (!string.IsNullOrWhiteSpace(pseudo)) return "pseudo:" + pseudo;
        var strategic = patient.IdNumber?.Trim();
        if (!string.IsNullOrWhiteSpace(strategic)) return "strategic:" + strategic;
        return "load:" + (patient.ProactiveCareLoad?.LoadId ?? "unbound");
    }

    /// <summary>
    /// True when a returned test row is for the expected patient. A real NHS number wins;
    /// otherwise exact pseudo or strategic identity can prove it.
    /// </summary>
    internal static bool IsRecordForPatient(
        string? recordNhsNumber,
        string? recordPseudoNumber,
        string? recordStrategicId,
        Patient patient)
    {
        // Placeholder and blank NHS numbers never match, so the check falls through to the pseudo
        // and strategic identifiers.
        if (SameNhs(recordNhsNumber, patient.NHSNumber)) return true;
        return SameNonEmpty(recordPseudoNumber, patient.PseudoNumber)
               || SameNonEmpty(recordStrategicId, patient.IdNumber);
    }

    /// <summary>
    /// Bare S1 IdentityFilter XML (no CDATA wrapper) for EditCondition fileback writes, or null when
    /// the load carries no real NHS number or pseudo number — never an NHS placeholder
    /// and never a synthetic id.
    /// </summary>
    internal static string? IdentityFilterFor(Patient patient)
    {
        var real = RealNhsOrNull(patient.NHSNumber);
        if (real is not null)
        {
            // Values are escaped because they go straight into XML. For example, "&" becomes
            // "&amp;".
            return "<Identity><NhsNumber>" + System.Security.SecurityElement.Escape(real) + "</NhsNumber></Identity>";
        }

        var pseudo = patient.PseudoNumber?.Trim();
        if (!string.IsNullOrWhiteSpace(pseudo))
        {
            return "<Identity><PseudoNumber>" + System.Security.SecurityElement.Escape(pseudo) + "</PseudoNumber></Identity>";
        }

        // The strategic id is left out here, even though it is accepted for matching.
        return null;
    }

    private static bool SameNhs(string? left, string? right)
    {
        var l = RealNhsOrNull(left);
        var r = RealNhsOrNull(right);
        return l is not null && r is not null
               && string.Equals(NormaliseNhs(l), NormaliseNhs(r), StringComparison.Ordinal);
    }

    private static string NormaliseNhs(string value)
    {
        var digits = Digits(value);
        // Spaced forms normalise to the same value, so "943 476 5919" and "9434765919" both become
        // the same ten digits. Anything that is not ten digits is compared as trimmed text.
        return digits.Length == 10 ? digits : value;
    }

    private static string? RealNhsOrNull(string? nhs)
    {
        if (string.IsNullOrWhiteSpace(nhs)) return null;
        // The placeholder is matched case-insensitively after trimming, so padded or differently
        // cased forms are also rejected.
        if (string.Equals(nhs.Trim(), "No NHS Number", StringComparison.OrdinalIgnoreCase)) return null;
        return nhs.Trim();
    }

    private static string Digits(string value) => new(value.Where(char.IsDigit).ToArray());

    private static bool SameNonEmpty(string? left, string? right)
        => !string.IsNullOrWhiteSpace(left)
           && !string.IsNullOrWhiteSpace(right)
           && string.Equals(left.Trim(), right.Trim(), StringComparison.Ordinal);

    private static string? FirstNonEmpty(params string?[] values)
        => values.FirstOrDefault(v => !string.IsNullOrWhiteSpace(v))?.Trim();
}
