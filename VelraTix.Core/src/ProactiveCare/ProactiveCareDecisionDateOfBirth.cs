/*
 * Turns a date of birth in any of several date or date-time layouts into a single "yyyy-MM-dd"
 * string. Input that is blank or matches none of the layouts gives null.
 */
using System.Globalization;

namespace VelraTix.Core.ProactiveCare;

public static class ProactiveCareDecisionDateOfBirth
{
    public const string WireFormat = "yyyy-MM-dd";

    private static readonly string[] AcceptedFormats =
    {
        "yyyy-MM-dd",
        "dd/MM/yyyy",
        "yyyy/MM/dd",
        "dd-MM-yyyy",
        "yyyy-MM-dd'T'HH:mm:ss",
        "yyyy-MM-dd'T'HH:mm:ssK",
        "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFK",
        "yyyy-MM-dd HH:mm:ss",
        "dd/MM/yyyy HH:mm:ss",
        "yyyyMMdd"
    };

    /// <summary>
    /// Parsing uses the invariant culture, so "03/07/1990" is read day-first and gives
    /// "1990-07-03". Any time or offset in the input is dropped from the result.
    /// </summary>
    public static string? Normalise(string? dateOfBirth) =>
        string.IsNullOrWhiteSpace(dateOfBirth)
            ? null
            : DateTimeOffset.TryParseExact(
                  dateOfBirth.Trim(),
                  AcceptedFormats,
                  CultureInfo.InvariantCulture,
                  DateTimeStyles.AllowWhiteSpaces,
                  out var date)
                ? date.ToString(WireFormat, CultureInfo.InvariantCulture)
                : null;
}
