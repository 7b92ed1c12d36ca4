/*
 * Request body that Newtonsoft.Json writes under the lowercase names given in each JsonProperty
 * attribute.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.HttpRequests;

public class ListingFilterRequest
{
    /// <summary>
    /// Declared as object, so callers may assign any serialisable shape; it defaults to an empty
    /// string.
    /// </summary>
    [JsonProperty("boundingbox")]
    public object BoundingBox { get; set; } = string.Empty;

    [JsonProperty("lat")]
    public double Lat { get; set; }

    [JsonProperty("long")]
    public double Long { get; set; }

    [JsonProperty("postcode")]
    public string PostCode { get; set; } = string.Empty;

    [JsonProperty("page")]
    public int Page { get; set; }

    [JsonProperty("servicecategories")]
    public string ServiceCategories { get; set; } = string.Empty;

    [JsonProperty("radius")]
    public int Radius { get; set; } = 1;
}
