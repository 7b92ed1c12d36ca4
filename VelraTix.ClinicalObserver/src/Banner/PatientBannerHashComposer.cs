using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace VelraTix.ClinicalObserver.Internal.Banner;

/// <summary>
/// Composes a patient hash from a <see cref="BannerFields"/> (parsed by an
/// <see cref="IBannerParser"/>) and the effective <see cref="PatientHashOptions"/>.
/// </summary>
/// <remarks>
/// The NHS number is preferred; when it is missing the hash falls back to
/// surname + DOB + sex, optionally extended by forenames, title and age.
/// Hashes are lower-hex SHA-256 over the UTF-8 payload.
/// </remarks>
internal sealed class PatientBannerHashComposer
{
    /// <summary>
    /// Compose the patient hash.
    /// </summary>
    /// <remarks>
    /// Returns <see cref="PatientHashResult.None"/> when the fields can't
    /// produce a hash: no NHS number of exactly 10 digits and no complete
    /// surname + DOB + sex tuple.
    ///
    /// PHI handling: emits hashes ONLY. Never logs banner field values.
    /// </remarks>
    public PatientHashResult Compose(BannerFields fields, PatientHashOptions options)
    {
        if (fields is null)
        {
            return PatientHashResult.None;
        }

        if (TryNhsHash(fields, out var nhsHash))
        {
            return new PatientHashResult(nhsHash, BannerKind.NhsBased);
        }

        if (TryNameHash(fields, options, out var nameHash))
        {
            return new PatientHashResult(nameHash, BannerKind.NameDobSexFallback);
        }

        return PatientHashResult.None;
    }

    private static bool TryNhsHash(BannerFields fields, out string? hash)
    {
        hash = null;
        // The digits are counted again here, because BannerFields can be built by parsers other
        // than AltatecBannerParser.
        if (string.IsNullOrEmpty(fields.NhsDigits))
        {
            return false;
        }

        Span<char> digits = stackalloc char[10];
        var writeIdx = 0;
        foreach (var @char in fields.NhsDigits)
        {
            if (char.IsDigit(@char))
            {
                if (writeIdx == 10)
                {
                    return false;
                }
                digits[writeIdx++] = @char;
            }
        }

        if (writeIdx != 10)
        {
            return false;
        }

        // The "nhs:" prefix keeps NHS hashes apart from name-based hashes, which start with
        // "name:".
        hash = Sha256("nhs:" + new string(digits));
        return true;
    }

    private static bool TryNameHash(BannerFields fields, PatientHashOptions options, out string? hash)
    {
        hash = null;
        // All three of surname, DOB and sex are required; forenames, title and age are added only
        // when the options ask for them.
        if (string.IsNullOrWhiteSpace(fields.Surname) || fields.Dob is null || string.IsNullOrWhiteSpace(fields.Sex))
        {
            return false;
        }

        var surname = fields.Surname.Trim().ToUpperInvariant();
        // An ISO date makes the payload the same whatever the culture; for example 5 Mar 1980
        // becomes "1980-03-05".
        var dob = fields.Dob.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        var sex = fields.Sex.Trim().ToUpperInvariant();

        var payload = new StringBuilder(96);
        // Example payload: "name:SMITH|1980-03-05|F". Optional parts are appended in a fixed
        // order, forenames then title then age, so changing options or the order changes every
        // fallback hash.
        payload.Append("name:").Append(surname).Append('|').Append(dob).Append('|').Append(sex);

        if (options.IncludeForenameInFallback && !string.IsNullOrEmpty(fields.Forenames))
        {
            payload.Append('|').Append(fields.Forenames.Trim().ToUpperInvariant());
        }

        if (options.IncludeTitleInFallback && !string.IsNullOrEmpty(fields.Title))
        {
            payload.Append('|').Append(fields.Title.Trim().ToUpperInvariant());
        }

        if (options.IncludeAgeInFallback && fields.Age is int age)
        {
            payload.Append('|').Append(age.ToString(CultureInfo.InvariantCulture));
        }

        hash = Sha256(payload.ToString());
        return true;
    }

    private static string Sha256(string input)
    {
        // Output is 64 lowercase hex characters; changing the case or the encoding would change
        // all stored hashes.
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
    }
}
