using Newtonsoft.Json.Linq;

namespace VelraTix.Core.Models;

/// <summary>
/// Shared leniency for reading listings out of a server response. The
/// marketplace profile endpoints vary in shape — a bare array, or a wrapped
/// object under "listings", "saved_services", "results", "data" or "items".
/// </summary>
public static class ListingPayload
{
    /// <summary>
    /// These strings are diagnostic labels returned through the out parameter, not JSON keys.
    /// </summary>
    public const string ArrayShape = "array";
    public const string WrappedArrayShape = "object with a list";
    public const string SingleShape = "single listing";
    public const string EmptyShape = "empty";
    public const string UnreadableShape = "unreadable";

    /// <summary>
    /// Reads listings defensively one item at a time.
    /// </summary>
    /// <param name="json">The response body.</param>
    /// <param name="shape">What the body actually looked like, for diagnostics.</param>
    /// <returns>The listings; empty rather than throwing on anything unreadable.</returns>
    public static List<Listing> ReadListings(string json, out string shape)
    {
        // Every path returns this list, so callers always get a non-null result.
        List<Listing> listings = [];

        if (string.IsNullOrWhiteSpace(json))
        {
            shape = EmptyShape;
            return listings;
        }

        JToken root;
        try
        {
            // Any parse failure is reported as unreadable rather than thrown.
            root = JToken.Parse(json);
        }
        catch (Exception)
        {
            shape = UnreadableShape;
            return listings;
        }

        if (root is JArray topLevelArray)
        {
            shape = ArrayShape;
            AddAll(topLevelArray, listings);
            return listings;
        }

        if (root is JObject obj)
        {
            // Keys are tried in ListKeys order and the first array wins. For example, if both
            // "listings" and "data" are arrays, only "listings" is read.
            foreach (string key in ListKeys)
            {
                // A key whose value is not an array is skipped, and the search moves on to the
                // next key.
                if (obj[key] is JArray wrapped)
                {
                    shape = WrappedArrayShape;
                    AddAll(wrapped, listings);
                    return listings;
                }
            }

            // An object with no list key counts as a single listing only if it has "id" or
            // "listing_id".
            if (obj["id"] != null || obj["listing_id"] != null)
            {
                shape = SingleShape;
                Add(obj, listings);
                return listings;
            }

            shape = UnreadableShape;
            return listings;
        }

        // A scalar root, such as a number or string, is reported as unreadable.
        shape = UnreadableShape;
        return listings;
    }

    private static readonly string[] ListKeys = { "listings", "saved_services", "results", "data", "items" };

    private static void AddAll(JArray array, List<Listing> listings)
    {
        // Non-object array items, such as nulls or strings, are skipped silently.
        foreach (JToken item in array)
        {
            if (item is JObject obj)
            {
                Add(obj, listings);
            }
        }
    }

    private static void Add(JObject obj, List<Listing> listings)
    {
        // categories arrives as a bare string or a real array depending on
        // which profile endpoint served the listing.
        JToken categories = obj["categories"];
        // This rewrites the caller's JObject in place before binding. A string "a" becomes ["a"],
        // and any other non-array value becomes [].
        if (categories != null && categories.Type != JTokenType.Array)
        {
            obj["categories"] = categories.Type == JTokenType.String
                ? new JArray((string)categories)
                : new JArray();
        }

        // Each item binds on its own, so one bad item is dropped and the rest are kept.
        try
        {
            Listing listing = obj.ToObject<Listing>();
            if (listing != null)
            {
                listings.Add(listing);
            }
        }
        catch (Exception)
        {
            // A single malformed listing must not sink the rest of the list.
        }
    }
}
