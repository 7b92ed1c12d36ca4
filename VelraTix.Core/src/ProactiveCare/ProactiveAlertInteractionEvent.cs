using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// One recorded clinician interaction within a proactive alert flow.
/// </summary>
public sealed record ProactiveAlertInteractionEvent(
    [property: JsonPropertyName("n")]
    string Name,
    [property: JsonPropertyName("t")]
    long MsSinceOpen,
    [property: JsonPropertyName("r")]
    string Region,
    [property: JsonPropertyName("v")]
    string Value);
