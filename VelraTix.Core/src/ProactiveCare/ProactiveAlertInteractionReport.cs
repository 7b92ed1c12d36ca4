using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// The BOUNDED proactive-care interaction report — one per proactive alert,
/// built on the clinician's proceed / decline choice.
/// It summarises time per region, card and info expansion, the decision
/// and time to decision; and it also carries the full interaction event
/// log in <see cref="Events"/>.
///
/// BOUNDED: the cap is <see cref="MaxBytes"/> — callers should check
/// <see cref="Utf8ByteCount"/> before sending.
/// </summary>
public sealed record ProactiveAlertInteractionReport(
    [property: JsonPropertyName("flow_id")] string FlowId,
    [property: JsonPropertyName("cohort")] string Cohort,
    [property: JsonPropertyName("clinical_system")] string ClinicalSystem,
    [property: JsonPropertyName("clinician_role")] string ClinicianRole,
    [property: JsonPropertyName("velratix_version")] string VelraTixVersion,
    [property: JsonPropertyName("practice_id")] string PracticeId,
    [property: JsonPropertyName("ods_code")] string OdsCode,
    [property: JsonPropertyName("alert_opened_at")] string AlertOpenedAt,
    [property: JsonPropertyName("total_ms")] long TotalMs,
    [property: JsonPropertyName("outcome")] string Outcome,
    [property: JsonPropertyName("time_to_decision_ms")] long? TimeToDecisionMs,
    [property: JsonPropertyName("choice_path")] IReadOnlyList<string> ChoicePath,
    [property: JsonPropertyName("dwell_by_region")] IReadOnlyDictionary<string, ProactiveAlertRegionDwell> DwellByRegion,
    [property: JsonPropertyName("card_opened")] bool CardOpened,
    [property: JsonPropertyName("card_open_ms")] long CardOpenMs,
    [property: JsonPropertyName("info_opened")] bool InfoOpened,
    [property: JsonPropertyName("info_which")] IReadOnlyList<string> InfoWhich,
    [property: JsonPropertyName("confirm_result")] string ConfirmResult,
    [property: JsonPropertyName("reason_tag")] string ReasonTag,
    [property: JsonPropertyName("select_text_by_region")] IReadOnlyDictionary<string, int> SelectTextByRegion,
    [property: JsonPropertyName("idle_ms")] long IdleMs,
    [property: JsonPropertyName("blur_ms")] long BlurMs,
    [property: JsonPropertyName("scroll_count")] int ScrollCount,
    [property: JsonPropertyName("scroll_max_depth")] int ScrollMaxDepth,
    [property: JsonPropertyName("modal_opened_ms")] long? ModalOpenedMs,
    [property: JsonPropertyName("alert_idle_ms")] long AlertIdleMs,
    [property: JsonPropertyName("alert_blur_ms")] long AlertBlurMs,
    [property: JsonPropertyName("alert_scroll_count")] int AlertScrollCount,
    [property: JsonPropertyName("alert_scroll_max_depth")] int AlertScrollMaxDepth,
    [property: JsonPropertyName("alert_opens")] IReadOnlyDictionary<string, int> AlertOpens,
    [property: JsonPropertyName("event_count")] int EventCount,
    [property: JsonPropertyName("truncated")] bool Truncated,
    [property: JsonPropertyName("events")] IReadOnlyList<ProactiveAlertInteractionEvent> Events)
{
    /// <summary>
    /// The bounded cap for a single report, in UTF-8 bytes.
    /// </summary>
    public const int MaxBytes = 32 * 1024;

    static readonly JsonSerializerOptions Options = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    /// <summary>Serialises the report, omitting null values.</summary>
    public string ToJson() => JsonSerializer.Serialize(this, Options);

    /// <summary>
    /// Measured UTF-8 size — the number to compare with
    /// <see cref="MaxBytes"/>.
    /// Not part of the wire format.
    /// </summary>
    [JsonIgnore]
    public int Utf8ByteCount => System.Text.Encoding.UTF8.GetByteCount(ToJson());
}
