/*
 * Splits a free-form phone number into a dialing code, a space-grouped local part and the country
 * for that code. Parse reduces the input to a plus and digits, then tests its first four, three,
 * two and one digits against DialingCodes, so the longest listed code wins. The digits after the
 * match go through FormatLocalNumber, which only adds spaces.
 */
namespace VelraTix.SharedPlatformLibrary.RisingRisk.Helpers;

public static class PhoneNumberHelper
{
    /// <summary>
    /// Raw is the trimmed input with its punctuation intact. DialingCode includes the plus and is
    /// empty when no code matched; CountryName is then "Unknown" and LocalNumber holds every digit.
    /// </summary>
    public record PhoneInfo(
        string Raw,
        string DialingCode,
        string LocalNumber,
        string CountryCode,
        string CountryName,
        string Flag);

    public static PhoneInfo Parse(string number)
    {
        // Blank or null input gives all-empty fields, not the Unknown country result.
        if (string.IsNullOrWhiteSpace(number))
            return new PhoneInfo("", "", "", "", "", "");

        var raw = number.Trim();

        // Strip non-digits but keep leading +
        var cleaned = raw.StartsWith('+')
            ? "+" + System.Text.RegularExpressions.Regex.Replace(raw.Substring(1), @"[^\d]", "")
            : System.Text.RegularExpressions.Regex.Replace(raw, @"[^\d]", "");

        // If no + prefix, assume UK
        if (!cleaned.StartsWith('+'))
        {
            // A leading zero is read as a UK trunk prefix, so "07700 900123" becomes
            // "+447700900123". Other input without a plus is treated as already international.
            // Input with no digits ends up as a lone "+".
            if (cleaned.StartsWith('0'))
                cleaned = "+44" + cleaned.Substring(1);
            else
                cleaned = "+" + cleaned;
        }

        // Digits can be empty here; the loop below then never runs and the Unknown result has an
        // empty local number.
        var digits = cleaned.Substring(1); // strip +

        // Match longest prefix (4 digits, then 3, 2, 1)
        for (var len = Math.Min(4, digits.Length); len >= 1; len--)
        {
            // Four is the longest key length, so "16845551234" matches American Samoa on "1684"
            // before "1" could match; "15551234567" falls through to "1".
            var prefix = digits.Substring(0, len);
            if (DialingCodes.TryGetValue(prefix, out var country))
            {
                // Only the digits after the code are grouped: "447700900123" matches "44" and
                // leaves "7700900123".
                var local = FormatLocalNumber(digits.Substring(len));
                return new PhoneInfo(raw, "+" + prefix, local, country.Code, country.Name, country.Flag);
            }
        }

        // Unknown prefix
        return new PhoneInfo(raw, "", FormatLocalNumber(digits), "", "Unknown", "🌐");
    }

    private static string FormatLocalNumber(string digits)
    {
        if (string.IsNullOrEmpty(digits)) return "";
        // Four or fewer digits stay ungrouped.
        if (digits.Length <= 4) return digits;

        var chunks = new System.Collections.Generic.List<string>();
        var remaining = digits;
        while (remaining.Length > 0)
        {
            // Takes 3 while more than 7 digits remain, then half the rest rounded up while more
            // than 4 remain, then everything left. For "7700900123": 10 left takes "770", 7 left
            // takes (7+1)/2 = 4 for "0900", then "123", giving "770 0900 123". Each pass takes at
            // least one digit, so the loop ends.
            int chunkSize = remaining.Length > 7 ? 3 : remaining.Length > 4 ? (remaining.Length + 1) / 2 : remaining.Length;
            chunks.Add(remaining.Substring(0, chunkSize));
            remaining = remaining.Substring(chunkSize);
        }
        return string.Join(" ", chunks);
    }

    /// <summary>
    /// Keys are digit strings without a plus, one to four long; Parse never tries a prefix longer
    /// than four digits, so a longer key would never match.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, (string Code, string Name, string Flag)> DialingCodes = new()
    {
        { "1684", ("AS", "American Samoa", "🇦🇸") }, { "1787", ("PR", "Puerto Rico", "🇵🇷") },
        { "353", ("IE", "Ireland", "🇮🇪") }, { "354", ("IS", "Iceland", "🇮🇸") },
        { "356", ("MT", "Malta", "🇲🇹") }, { "357", ("CY", "Cyprus", "🇨🇾") },
        { "358", ("FI", "Finland", "🇫🇮") }, { "370", ("LT", "Lithuania", "🇱🇹") },
        { "371", ("LV", "Latvia", "🇱🇻") }, { "372", ("EE", "Estonia", "🇪🇪") },
        { "380", ("UA", "Ukraine", "🇺🇦") }, { "381", ("RS", "Serbia", "🇷🇸") },
        { "385", ("HR", "Croatia", "🇭🇷") }, { "386", ("SI", "Slovenia", "🇸🇮") },
        { "420", ("CZ", "Czech Republic", "🇨🇿") }, { "421", ("SK", "Slovakia", "🇸🇰") },
        { "852", ("HK", "Hong Kong", "🇭🇰") }, { "853", ("MO", "Macau", "🇲🇴") },
        { "855", ("KH", "Cambodia", "🇰🇭") }, { "856", ("LA", "Laos", "🇱🇦") },
        { "880", ("BD", "Bangladesh", "🇧🇩") }, { "886", ("TW", "Taiwan", "🇹🇼") },
        { "960", ("MV", "Maldives", "🇲🇻") }, { "961", ("LB", "Lebanon", "🇱🇧") },
        { "962", ("JO", "Jordan", "🇯🇴") }, { "963", ("SY", "Syria", "🇸🇾") },
        { "964", ("IQ", "Iraq", "🇮🇶") }, { "965", ("KW", "Kuwait", "🇰🇼") },
        { "966", ("SA", "Saudi Arabia", "🇸🇦") }, { "968", ("OM", "Oman", "🇴🇲") },
        { "971", ("AE", "UAE", "🇦🇪") }, { "972", ("IL", "Israel", "🇮🇱") },
        { "973", ("BH", "Bahrain", "🇧🇭") }, { "974", ("QA", "Qatar", "🇶🇦") },
        { "977", ("NP", "Nepal", "🇳🇵") }, { "992", ("TJ", "Tajikistan", "🇹🇯") },
        { "993", ("TM", "Turkmenistan", "🇹🇲") }, { "994", ("AZ", "Azerbaijan", "🇦🇿") },
        { "995", ("GE", "Georgia", "🇬🇪") }, { "998", ("UZ", "Uzbekistan", "🇺🇿") },
        { "233", ("GH", "Ghana", "🇬🇭") }, { "234", ("NG", "Nigeria", "🇳🇬") },
        { "254", ("KE", "Kenya", "🇰🇪") }, { "255", ("TZ", "Tanzania", "🇹🇿") },
        { "256", ("UG", "Uganda", "🇺🇬") }, { "260", ("ZM", "Zambia", "🇿🇲") },
        { "263", ("ZW", "Zimbabwe", "🇿🇼") },
        { "1", ("US", "United States", "🇺🇸") }, { "7", ("RU", "Russia", "🇷🇺") },
        { "20", ("EG", "Egypt", "🇪🇬") }, { "27", ("ZA", "South Africa", "🇿🇦") },
        { "30", ("GR", "Greece", "🇬🇷") }, { "31", ("NL", "Netherlands", "🇳🇱") },
        { "32", ("BE", "Belgium", "🇧🇪") }, { "33", ("FR", "France", "🇫🇷") },
        { "34", ("ES", "Spain", "🇪🇸") }, { "36", ("HU", "Hungary", "🇭🇺") },
        { "39", ("IT", "Italy", "🇮🇹") }, { "40", ("RO", "Romania", "🇷🇴") },
        { "41", ("CH", "Switzerland", "🇨🇭") }, { "43", ("AT", "Austria", "🇦🇹") },
        { "44", ("GB", "United Kingdom", "🇬🇧") }, { "45", ("DK", "Denmark", "🇩🇰") },
        { "46", ("SE", "Sweden", "🇸🇪") }, { "47", ("NO", "Norway", "🇳🇴") },
        { "48", ("PL", "Poland", "🇵🇱") }, { "49", ("DE", "Germany", "🇩🇪") },
        { "51", ("PE", "Peru", "🇵🇪") }, { "52", ("MX", "Mexico", "🇲🇽") },
        { "53", ("CU", "Cuba", "🇨🇺") }, { "54", ("AR", "Argentina", "🇦🇷") },
        { "55", ("BR", "Brazil", "🇧🇷") }, { "56", ("CL", "Chile", "🇨🇱") },
        { "57", ("CO", "Colombia", "🇨🇴") }, { "58", ("VE", "Venezuela", "🇻🇪") },
        { "60", ("MY", "Malaysia", "🇲🇾") }, { "61", ("AU", "Australia", "🇦🇺") },
        { "62", ("ID", "Indonesia", "🇮🇩") }, { "63", ("PH", "Philippines", "🇵🇭") },
        { "64", ("NZ", "New Zealand", "🇳🇿") }, { "65", ("SG", "Singapore", "🇸🇬") },
        { "66", ("TH", "Thailand", "🇹🇭") }, { "81", ("JP", "Japan", "🇯🇵") },
        { "82", ("KR", "South Korea", "🇰🇷") }, { "84", ("VN", "Vietnam", "🇻🇳") },
        { "86", ("CN", "China", "🇨🇳") }, { "90", ("TR", "Turkey", "🇹🇷") },
        { "91", ("IN", "India", "🇮🇳") }, { "92", ("PK", "Pakistan", "🇵🇰") },
        { "93", ("AF", "Afghanistan", "🇦🇫") }, { "94", ("LK", "Sri Lanka", "🇱🇰") },
        { "95", ("MM", "Myanmar", "🇲🇲") }, { "98", ("IR", "Iran", "🇮🇷") },
    };
}
