/*
 * A JSON description, empty when the key is absent.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class Tag
    {
        [JsonProperty("description")] public string Description { get; set; } = string.Empty;
    }
}
