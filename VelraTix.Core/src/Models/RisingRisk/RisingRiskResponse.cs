namespace VelraTix.Core.Models.RisingRisk
{
    using System.Text.Json.Serialization;
    using VelraTix.Core.Converters;

    /// <summary>
    /// Only the status field is read, turned into a boolean by the custom converter.
    /// </summary>
    public class RisingRiskResponse
    {
        [JsonPropertyName("rr_status")]
        [JsonConverter(typeof(RisingRiskBoolConverter))]
        public bool IsRisk { get; set; }
    }
}
