/*
 * Reads listing ids and titles from the "services" array of a JSON object into two lists. When the
 * payload is not an object, or "services" is missing or not an array, both lists come back empty.
 */
using System.Text.Json;

namespace VelraTix.SharedPlatformLibrary.RisingRisk.ViewModels;

public static class SignpostServicesPayload
{
    public static (List<string> ListingIds, List<string> Titles) Read(JsonElement payload)
    {
        var listingIds = new List<string>();
        var titles = new List<string>();
        if (payload.ValueKind != JsonValueKind.Object ||
            !payload.TryGetProperty("services", out var services) ||
            services.ValueKind != JsonValueKind.Array)
        {
            return (listingIds, titles);
        }

        foreach (var service in services.EnumerateArray())
        {
            if (service.ValueKind != JsonValueKind.Object)
            {
                continue;
            }

            var id = service.TryGetProperty("listing_id", out var idElement)
                ? Text(idElement)
                : "";
            var title = service.TryGetProperty("title", out var titleElement)
                ? Text(titleElement)
                : "";
            // Ids and titles are added separately, so the lists can differ in length and their
            // indexes need not match. For example, a service with only a title adds to titles
            // alone.
            if (!string.IsNullOrEmpty(id))
            {
                listingIds.Add(id);
            }

            if (!string.IsNullOrEmpty(title))
            {
                titles.Add(title);
            }
        }

        return (listingIds, titles);
    }

    /// <summary>
    /// A number is kept as its raw text, so 42 gives "42". Booleans, null, objects and arrays give
    /// "", which the caller then drops.
    /// </summary>
    private static string Text(JsonElement element) => element.ValueKind switch
    {
        JsonValueKind.String => element.GetString() ?? "",
        JsonValueKind.Number => element.GetRawText(),
        _ => "",
    };
}
