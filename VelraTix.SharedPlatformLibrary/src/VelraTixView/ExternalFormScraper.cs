using System.Net.Http;
using System.Text.RegularExpressions;
using VelraTix.Core.Services;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// Reads an external referral form page and returns its named fields (inputs, text areas and
/// selects) with their current values.
/// </summary>
internal sealed class ExternalFormScraper : IExternalFormScraper
{
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };
    private static readonly Regex FieldTag = new(@"<(input|textarea|select)\b([^>]*)>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private static readonly Regex Attribute = new(@"\b(name|value)\s*=\s*(?:""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    public async Task<FormScraperResult> ScrapeFormAsync(string url, CancellationToken cancellationToken = default)
    {
        var result = new FormScraperResult { Url = url };
        try
        {
            var html = await Http.GetStringAsync(url, cancellationToken);
            foreach (Match tag in FieldTag.Matches(html))
            {
                string? name = null, value = null;
                foreach (Match attribute in Attribute.Matches(tag.Groups[2].Value))
                {
                    var text = attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Value;
                    if (attribute.Groups[1].Value.Equals("name", StringComparison.OrdinalIgnoreCase)) name = text;
                    else value = text;
                }
                if (!string.IsNullOrEmpty(name))
                    result.Fields[name] = System.Net.WebUtility.HtmlDecode(value ?? string.Empty);
            }
            result.Success = true;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or InvalidOperationException or UriFormatException)
        {
            result.ErrorMessage = ex.Message;
        }
        return result;
    }
}
