using System.Security.Cryptography;
using System.Text;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Patient-load envelope. One object that travels with the patient through every
/// adapter. Only fields with a real, current value are typed.
/// </summary>
public sealed record PatientLoadContext(
    string? PatientRef = null,
    string? IdentityKind = null,
    string? ClinicalSystem = null,
    string? OrganizationId = null,
    string? IngressMode = null,
    string? Route = null)
{
    public static readonly PatientLoadContext Empty = new();

    /// <summary>
    /// True for Empty and for any context with every field null.
    /// </summary>
    public bool IsEmpty => PatientRef is null && IdentityKind is null && ClinicalSystem is null
        && OrganizationId is null && IngressMode is null && Route is null;

    /// <summary>
    /// Field-by-field merge: non-null fields of <paramref name="other"/> win, gaps are
    /// filled from the receiver. Lets a single-field upsert extend an already-captured
    /// context without resending everything.
    /// </summary>
    public PatientLoadContext Merge(PatientLoadContext? other) => other is null ? this : new(
        other.PatientRef ?? PatientRef,
        other.IdentityKind ?? IdentityKind,
        other.ClinicalSystem ?? ClinicalSystem,
        other.OrganizationId ?? OrganizationId,
        other.IngressMode ?? IngressMode,
        other.Route ?? Route);

    /// <summary>
    /// Context for a patient resolved by identity. A 10-digit NHS number is the
    /// ranked-first source; the S1 pseudonym and ALTATEC number only carry patients that
    /// lack an NHS number (registered-not-found vs no-NHS stays distinguishable).
    /// </summary>
    public static PatientLoadContext ForPatient(string? nhsNumber, string? pseudoNumber = null, int? altatecNumber = null)
    {
        var nhs = PatientReference.Digits(nhsNumber);
        // Only exactly 10 digits qualify; separators are stripped first, so "943 476 5919" passes
        // while 9 or 11 digits fall through to the next source.
        if (nhs.Length == 10)
            return new(PatientReference.Compute("nhs", nhs), "nhs");
        if (!string.IsNullOrWhiteSpace(pseudoNumber))
            return new(PatientReference.Compute("s1_pseudo", pseudoNumber.Trim()), "s1_pseudo");
        // Zero or negative ALTATEC numbers are treated as absent.
        if (altatecNumber is { } number && number > 0)
            return new(PatientReference.Compute("altatec_number", number.ToString()), "altatec_number");
        // Kind "none" marks a patient with no usable identifier, distinct from a null context.
        return new(null, "none");
    }
}

/// <summary>
/// Reference derivation: the kind-scoped identifier is salted and SHA-256 hashed with
/// a per-machine install salt (LocalApplicationData, never synced) and reduced to the first 8
/// hex chars (32 bits ≈ 4.29B; birthday bound ≈ 82k observed refs). If the salt cannot be
/// read the reference is omitted (null) rather than computed unsalted.
/// </summary>
public static class PatientReference
{
    private static readonly object Gate = new();
    private static byte[]? _salt;

    public static void UseSalt(byte[] salt)
    {
        // Copied so later changes to the caller's array cannot alter the salt in use.
        lock (Gate) _salt = (byte[])salt.Clone();
    }

    public static string Digits(string? value) => new((value ?? string.Empty).Where(char.IsDigit).ToArray());

    public static string? Compute(string kind, string normalisedIdentifier)
    {
        // Blank identifiers give no reference rather than a hash of the kind prefix alone.
        if (string.IsNullOrWhiteSpace(normalisedIdentifier)) return null;
        var salt = Salt();
        if (salt is null) return null;
        // The kind prefix keeps the same digits under different kinds from producing the same
        // reference.
        var identifier = Encoding.UTF8.GetBytes(kind + ":" + normalisedIdentifier);
        var buffer = new byte[salt.Length + identifier.Length];
        Buffer.BlockCopy(salt, 0, buffer, 0, salt.Length);
        Buffer.BlockCopy(identifier, 0, buffer, salt.Length, identifier.Length);
        // Only the first 4 hash bytes are kept, giving 8 lowercase hex characters.
        return Convert.ToHexString(SHA256.HashData(buffer), 0, 4).ToLowerInvariant();
    }

    private static byte[]? Salt()
    {
        // The lock makes the first read-or-create of the salt file happen once per process, and
        // later calls reuse the cached salt.
        lock (Gate)
        {
            if (_salt is not null) return _salt;
            try
            {
                string? root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrWhiteSpace(root)) return null;
                var path = Path.Combine(root, "VelraTix", "Logs", "PaC", ".patient-ref-salt");
                if (File.Exists(path))
                {
                    var existing = File.ReadAllBytes(path);
                    // A file shorter than 16 bytes is ignored and overwritten with a fresh 32-byte
                    // salt, which changes every reference computed from then on.
                    if (existing.Length >= 16) { _salt = existing; return _salt; }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path)!);
                var fresh = RandomNumberGenerator.GetBytes(32);
                File.WriteAllBytes(path, fresh);
                _salt = fresh;
                return _salt;
            }
            catch (Exception ex)
            {
                Serilog.Log.Debug(
                    "[PatientReference] install salt unavailable exceptionType={ExceptionType}",
                    ex.GetType().Name);
                return null;
            }
        }
    }
}
