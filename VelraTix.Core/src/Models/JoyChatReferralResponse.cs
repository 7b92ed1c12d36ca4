/*
 * Carries the session id from the session_id JSON key, empty when absent.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class JoyChatReferralResponse
    {
        [JsonProperty("session_id")] public string SessionID { get; set; } = "";
    }
}
