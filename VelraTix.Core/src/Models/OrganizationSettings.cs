/*
 * Holds an organisation's settings as read by Newtonsoft.Json from snake_case keys, with a nested
 * feature-flag set; the nullable members stay null when their key is absent from the payload.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class OrganizationSettings
    {
        [JsonProperty("widget_behaviour")]
        public string WidgetBehaviour { get; set; }

        [JsonProperty("updated_at")]
        public DateTime? UpdatedAt { get; set; }

        [JsonProperty("disable_behaviour_settings")]
        public bool? DisableBehaviourSettings { get; set; }

        [JsonProperty("proactive_alert_schedule")]
        public string ProactiveAlertSchedule { get; set; }

        [JsonProperty("feature_flags")]
        public VelraTixFeatureFlags FeatureFlags { get; set; }
    }
}
