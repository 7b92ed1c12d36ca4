/*
 * Holds one analytics event as a flat set of snake_case members that Newtonsoft.Json writes under
 * these exact names. The class-level null handling drops every member left null, while
 * empty-string defaults still appear. The constructor sets the event name, clinical system and
 * organization value, then stamps the machine id, version and timestamp from the shared helpers.
 */
using Newtonsoft.Json;
using System;

namespace VelraTix.Core.Models;

[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class AmplitudeItem
{
    public string event_type { get; set; }
    public string version_number { get; set; }
    public string device_id { get; set; }
    /// <summary>
    /// Read-only mirror of device_id, so the machine id is written under both names, and both are
    /// dropped together when device_id is null.
    /// </summary>
    public string machine_id => device_id;
    /// <summary>
    /// The empty-string default keeps user_role and user in the payload even when never assigned,
    /// unlike the strings with no default, which start null and are dropped.
    /// </summary>
    public string user_role { get; set; } =  string.Empty;
    public string user { get; set; } = string.Empty;
    public string joy_organization_id { get; set; }
    public string clinical_system { get; set; }
    public string screen_title { get; set; }
    public string recording_uuid { get; set; }
    public string transcription_generation_time { get; set; }
    /// <summary>
    /// Nullable numbers are left out when unset instead of appearing as zero.
    /// </summary>
    public int? listing_id { get; set; }
    public string listing_name { get; set; }
    public int? service_provider_id { get; set; }
    public string service_provider_name { get; set; }
    /// <summary>
    /// Kept out of the serialized JSON, so it exists only on the in-memory object.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public bool PreserveOrganizationId { get; set; }
    public string route { get; set; }
    public string ingress_mode { get; set; }
    public long? duration_ms { get; set; }
    public long? mirror_dropped { get; set; }
    public long? mirror_queue_cleared { get; set; }
    public long? amplitude_failed_for_good { get; set; }
    public long? journal_write_failures { get; set; }
    public long? outcome_report_failed { get; set; }
    public long? outcome_report_rejected { get; set; }
    public string CustomEvent { get; set; } = string.Empty;
    public string jct { get; set; }
    public string time { get; set; }
    public string sent_timestamp { get; set; }
    public string product_source => "VelraTix";
    public int? alert_open_seconds { get; set; }
    public string opt_out_reason { get; set; }
    public string alert_ended_by { get; set; }
    public string stage { get; set; }
    public string reason { get; set; }
    public string outcome { get; set; }
    public string load_id { get; set; }
    public string source { get; set; }

    public int? alert_first_touch_ms { get; set; }

    public int? alert_scroll_depth { get; set; }

    public int? alert_more_details_opens { get; set; }

    public int? alert_other_services_opens { get; set; }

    public int? alert_why_service_opens { get; set; }

    public int? alert_services_selected { get; set; }

    public int? alert_review_opens { get; set; }

    public int? alert_submit_clicks { get; set; }

    public int? alert_events { get; set; }

    /// <summary>
    /// An omitted clinical_system or norrifen becomes an empty string, which is sent rather than left
    /// out.
    /// </summary>
    public AmplitudeItem(string event_type, string clinical_system = "", string norrifen = "")
    {
        this.event_type = event_type;
        this.clinical_system = clinical_system;
        this.joy_organization_id = norrifen;
        this.device_id = Helpers.Helpers.GetMachineId();
        this.version_number = Helpers.Helpers.GetVersion();
        // The "O" format gives an ISO 8601 local time with its offset, taken when the item is
        // built, not when it is sent.
        this.sent_timestamp = System.DateTime.Now.ToString("O");
    }
}
