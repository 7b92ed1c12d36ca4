/*
 * Looks up latitude and longitude for a postcode or outward code through a postcodes.io-style REST
 * host and returns them as a tuple. Spaces are stripped first, and the cleaned length picks the
 * outcodes or postcodes endpoint. Blank input, transport failures, timeouts, non-success HTTP
 * codes and a body status other than 200 all give (0, 0) with an empty error string. So (0, 0) is
 * how a caller sees that no result was found. Each call creates and disposes its own HttpClient.
 */
using Microsoft.Extensions.Logging;
using System.Net.Http;
using System.Text.Json;

namespace VelraTix.Core.Helpers;

public class GeoLocationHelper
{
    /// <summary>
    /// The postcode look-up host: the Postcodes.Url setting, else postcodes.io.
    /// </summary>
    private static string PostcodesUrl =>
        (System.Configuration.ConfigurationManager.AppSettings["Postcodes.Url"] ?? "https://api.postcodes.io").TrimEnd('/');

    public static async Task<(double Lat, double Lon, string Err)> GetLatLongAsync(string Postcode, ILogger logger)
    {
        if (string.IsNullOrWhiteSpace(Postcode))
        {
            return (0.0, 0.0, "");
        }

        string url = "";
        string cleanPostcode = Postcode.Replace(" ", string.Empty);

        // For example, "AB1 " becomes "AB1" (length 3) and goes to /outcodes/AB1, while "AB1 2CD"
        // becomes "AB12CD" and goes to /postcodes/AB12CD.
        if (cleanPostcode.Length == 3)
        {
            url = $"{PostcodesUrl}/outcodes/{Uri.EscapeDataString(cleanPostcode)}";
        }
        else
        {
            url = $"{PostcodesUrl}/postcodes/{Uri.EscapeDataString(cleanPostcode)}";
        }
        
        using (var httpClient = new HttpClient())
        {
            HttpResponseMessage response;
            // Only network errors and timeouts are caught here; HttpClient reports a timeout as
            // TaskCanceledException. Both are logged and give (0, 0).
            try
            {
                response = await httpClient.GetAsync(url);
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
            {
                logger.LogWarning(ex, "GeoLocationHelper => Request failed for {url}", url);
                return (0.0, 0.0, "");
            }

            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                using var jsonDoc = JsonDocument.Parse(content);
                var root = jsonDoc.RootElement;

                // The JSON body carries its own status field, and only 200 counts as a hit. Any
                // other value falls through to the (0, 0) return.
                if (root.GetProperty("status").GetInt32() == 200)
                {
                    var result = root.GetProperty("result");
                    double latitude = result.GetProperty("latitude").GetDouble();
                    double longitude = result.GetProperty("longitude").GetDouble();

                    return (latitude, longitude, "");
                }
            }
            else
            {
                logger.LogWarning("GeoLocationHelper => Something went wrong with this request : {errorCode}", response.StatusCode);
            }
        }

        return (0.0, 0.0, "");
    }
}
