using System;
using System.Linq;
using System.Globalization;

namespace VelraTix.SharedPlatformLibrary.PatientIdentity
{
    /// <summary>
    /// Who a patient is, as stated by one source: NHS number, surname, forenames and date of birth.
    /// </summary>
    public sealed record PatientNames(
        string? NhsNumber,
        string? Surname,
        string? Forenames = null,
        DateOnly? DateOfBirth = null
        );

    /// <summary>
    /// Whether two identity statements are about different people, without asking either to be the
    /// same shape.
    /// </summary>
    public static class PatientNameMatch
    {
        /// <summary>
        /// Whether two statements are about different people.
        /// <para>
        /// When both sides carry an NHS number, the numbers decide. Otherwise surname, first forename and
        /// date of birth each count as different only when both sides give them; a blank value proves nothing.
        /// </para>
        /// </summary>
        public static bool NamesAnotherPatient(PatientNames onScreen, PatientNames other)
        {
            // Only digits are kept, so "943 476 5919" and "9434765919" compare equal. A value with
            // no digits counts as no number.
            string left = Digits(onScreen.NhsNumber);
            string right = Digits(other.NhsNumber);

            // Each side names a number: the numbers decide.
            if (left.Length > 0 && right.Length > 0)
            {
                // When both sides carry a number, it decides alone. Same numbers with different
                // names still mean the same patient.
                return !string.Equals(left, right, StringComparison.Ordinal);
            }

            // No readable number on at least one side, so fall back to names, then to the date of birth.
            bool namesSaySame = !Differs(onScreen.Surname?.Trim(), other.Surname?.Trim())
                                && !Differs(FirstWord(onScreen.Forenames), FirstWord(other.Forenames));

            if (!namesSaySame)
            {
                return true;
            }

            // The date of birth can only prove a difference when both sides give one. A missing
            // date leaves the answer as "same".
            return onScreen.DateOfBirth is { } left1 && other.DateOfBirth is { } right1 && left1 != right1;
        }

        /// <summary>
        /// Reads a date of birth in one of the accepted formats. Null for an empty or unrecognised value.
        /// </summary>
        public static DateOnly? ParseDateOfBirth(string? value)
        {
            // Only the listed exact formats are accepted, read in the invariant culture, so "MMM"
            // means English month abbreviations. Any time part is dropped, keeping just the date.
            return string.IsNullOrWhiteSpace(value) ||
                        !DateTimeOffset.TryParseExact(value.Trim(), DateOfBirthFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset parsed)
                ? null
                : DateOnly.FromDateTime(parsed.DateTime);
        }

        /// <summary>Whether two statements name both and name them differently.</summary>
        private static bool Differs(string? a, string? b)
        {
            // Null or empty on either side proves nothing, so it never counts as a difference.
            return !string.IsNullOrEmpty(a) && !string.IsNullOrEmpty(b) && !string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static string? FirstWord(string? value)
        {
            // A null separator array splits on any whitespace. A blank value gives null, which
            // Differs treats as unstated.
            return value?.Split(default(char[]?), StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
        }

        private static string Digits(string? value)
        {
            return value is null ? string.Empty : new string(value.Where(char.IsDigit).ToArray());
        }

        /// <summary>The date formats accepted for a date of birth.</summary>
        private static readonly string[] DateOfBirthFormats =
        [
            "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
            "yyyy-MM-ddTHH:mm:ssK", "dd-MMM-yyyy", "d-MMM-yyyy", "dd MMM yyyy", "d MMM yyyy", "yyyyMMdd"
        ];
    }
}
