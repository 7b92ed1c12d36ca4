/*
 * Carries the on/off switches that Newtonsoft.Json reads from the feature_flags object of the
 * organisation settings. Every flag is a plain bool, so a key missing from the payload leaves it
 * false whether or not an initializer is written.
 */
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    public class VelraTixFeatureFlags
    {
        /// <summary>
        /// The JsonProperty key, not the property name, is what is matched in the payload, and
        /// System.Text.Json does not read these attributes.
        /// </summary>
        [JsonProperty("resilience_fileback_rate_limit_enabled")]
        public bool ResilienceFilebackRateLimitEnabled { get; set; } = false;

        [JsonProperty("joy_transcriber_enabled")]
        public bool JoyTranscriberEnabled { get; set; } = false;

        /// <summary>
        /// Read from "quick_fill_enabled", even though the property name carries an extra prefix.
        /// </summary>
        [JsonProperty("quick_fill_enabled")]
        public bool JoyQuickFillEnabled { get; set; }

        [JsonProperty("enable_joyai")]
        public bool EnableJoyAI { get; set; } = false;

        [JsonProperty("joychat_enabled")]
        public bool EnableJoyChat { get; set; } = false;

        [JsonProperty("healthcheck_enabled")]
        public bool EnableHealthCheck { get; set; } = false;

        [JsonProperty("marketplace_search_enabled")]
        public bool EnableMarketplaceSearch { get; set; } = false;

        [JsonProperty("whatsapp_signposting_enabled")]
        public bool EnableWhatsappSignposting { get; set; } = false;

        [JsonProperty("healthcheck_qrisk3_enabled")]
        public bool EnableQRisk3 { get; set; } = false;

        [JsonProperty("proactive_care_alert_enabled")]
        public bool EnableProactiveCareAlert { get; set; } = false;

        /// <summary>
        /// Bound to "work_health_proactive_care_enabled", a key that shares no wording with the
        /// property name.
        /// </summary>
        [JsonProperty("work_health_proactive_care_enabled")]
        public bool UseServerDrivenProactiveCareAlert { get; set; }

        [JsonProperty("proactive_care_decision_enabled")]
        public bool UseProactiveCareDecision { get; set; }

        [JsonProperty("healthcheck_mandatory_fields_enabled")]
        public bool EnableHealthCheckMandatoryFields { get; set; } = false;

        [JsonProperty("clinical_auto_switch_enabled")]
        public bool EnableClinicalAutoSwitch { get; set; } = false;

        [JsonProperty("process_watcher_enabled")]
        public bool EnableProcessWatcher { get; set; }

        /// <summary>
        /// Read from "velratix_web_enabled", which is a separate key from "web_runtime_enabled"
        /// below.
        /// </summary>
        [JsonProperty("velratix_web_enabled")]
        public bool ShowVelraTixWeb { get; set; } = false;

        [JsonProperty("diagnostic_snapshots_enabled")]
        public bool EnableDiagnosticSnapshots { get; set; } = false;

        /// <summary>
        /// The two suppression flags are stored independently of EnableDiagnosticSnapshots, so each
        /// keeps its own value.
        /// </summary>
        [JsonProperty("diagnostic_snapshot_images_suppressed")]
        public bool SuppressDiagnosticSnapshotImages { get; set; } = false;

        [JsonProperty("diagnostic_snapshot_ocr_suppressed")]
        public bool SuppressDiagnosticSnapshotOcr { get; set; } = false;

        [JsonProperty("web_runtime_enabled")]
        public bool EnableVelraTixWebRuntime { get; set; } = false;

        [JsonProperty("web_runtime_stand_down_enabled")]
        public bool EnableVelraTixWebStandDown { get; set; } = false;
    }
}
