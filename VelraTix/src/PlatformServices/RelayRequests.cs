using System.Text.Json.Serialization;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Body of a broker "get appointment slots" message (jb-30003): the request id the result is
    /// reported under and the base64 GetAppointmentSlots XML for SystmOne.
    /// </summary>
    public class AppointmentSlotsRequest
    {
        [JsonPropertyName("request_id")]
        public string RequestId { get; set; } = string.Empty;

        [JsonPropertyName("xml")]
        public string XmlPayload { get; set; } = string.Empty;
    }

    /// <summary>
    /// Body of a broker SystmOne diary message: the request id and the base64 GetDiary XML.
    /// </summary>
    public class SystmOneDiaryRequest
    {
        [JsonPropertyName("request_id")]
        public string RequestId { get; set; } = string.Empty;

        [JsonPropertyName("xml")]
        public string XmlPayload { get; set; } = string.Empty;
    }
}
