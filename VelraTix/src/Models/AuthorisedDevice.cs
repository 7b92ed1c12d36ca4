/*
 * Pairs an organisation name with a device ID; Newtonsoft.Json maps the snake_case keys onto these
 * public fields.
 */
using Newtonsoft.Json;

namespace VelraTix.Models
{
    public class AuthorisedDevice
    {
        [JsonProperty("organisation_name")]
        public string OrganisationName;

        [JsonProperty("device_id")]
        public string DeviceId;
    }
}
