/*
 * A category id and name read from snake-case JSON keys, both empty when absent.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class JoyChatCategory
    {
        [JsonProperty("category_id")] public string CategoryID { get; set; } = "";

        [JsonProperty("category_name")] public string CategoryName { get; set; } = "";
    }
}
