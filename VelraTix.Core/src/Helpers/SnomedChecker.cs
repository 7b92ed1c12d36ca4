using System.Configuration;
using System.Net.Http;
using Newtonsoft.Json;
using VelraTix.Core.Models;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Checks SNOMED CT codes offline, by the structure every SNOMED CT identifier carries: digits only,
/// 6 to 18 long, and a partition identifier (the two digits before the check digit) that marks a
/// concept rather than a description or relationship. A concept from an extension must come from a
/// UK extension namespace, since the clinical systems served (SystmOne and ALTATEC) take the UK
/// edition; codes of other editions (e.g. US) are dropped.
/// </summary>
public static class SnomedChecker
{
    // UK clinical extension and UK drug extension (dm+d).
    private static readonly HashSet<string> UkNamespaces = ["1000000", "1000001"];

    /// <summary>
    /// The items whose code is a UK-edition SNOMED CT concept id, each code once, at most
    /// <paramref name="maxCount"/> of them, in the order given.
    /// </summary>
    public static Task<List<SnomedItem>> ValidateSnomedListAsync(List<SnomedItem> items, string clinicalSystem, int maxCount)
    {
        var valid = (items ?? new List<SnomedItem>())
            .Where(item => item != null && IsUkConceptId(item.SnomedCode?.Trim()))
            .GroupBy(item => item.SnomedCode.Trim())
            .Select(group => group.First())
            .Take(maxCount)
            .ToList();
        return Task.FromResult(valid);
    }

    /// <summary>
    /// The SNOMED codes the VelraTix API serves ({VelraTix.Url}/api/v1/velratix/snomed_codes, every
    /// code when no listing is named) whose term or code contains <paramref name="query"/>, ignoring case.
    /// </summary>
    public static async Task<List<SnomedItem>> SearchSnomedItems(string query)
    {
        var baseUrl = (ConfigurationManager.AppSettings["VelraTix.Url"] ?? string.Empty).TrimEnd('/');
        using var httpClient = new HttpClient();
        var json = await httpClient.GetStringAsync(baseUrl + "/api/v1/velratix/snomed_codes");
        var codes = JsonConvert.DeserializeObject<List<SnomedCode>>(json) ?? new List<SnomedCode>();
        return codes
            .Where(c => (c.Term ?? string.Empty).Contains(query, StringComparison.OrdinalIgnoreCase)
                        || (c.Code ?? string.Empty).Contains(query, StringComparison.OrdinalIgnoreCase))
            .Select(c => new SnomedItem { Text = c.Term, SnomedCode = c.Code })
            .ToList();
    }

    private static bool IsUkConceptId(string code)
    {
        if (string.IsNullOrEmpty(code) || code.Length < 6 || code.Length > 18 || !code.All(char.IsAsciiDigit) || code[0] == '0')
            return false;
        // The two digits before the check digit: 00 is a core concept, 10 an extension concept
        // whose seven-digit namespace comes just before them.
        var partition = code.Substring(code.Length - 3, 2);
        return partition switch
        {
            "00" => true,
            "10" => code.Length >= 11 && UkNamespaces.Contains(code.Substring(code.Length - 10, 7)),
            _ => false
        };
    }
}
