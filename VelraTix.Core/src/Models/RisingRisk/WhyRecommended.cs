using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.RisingRisk
{
    /// <summary>
    /// Why a service was recommended: the full reason and its short bullet forms.
    /// </summary>
    public class WhyRecommended
    {
        [JsonPropertyName("reason")]
        public string Reason { get; set; } = string.Empty;

        [JsonPropertyName("reason_short")]
        public List<string> ReasonShort { get; set; } = new List<string>();
    }
}
