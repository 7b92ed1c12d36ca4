namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// How long the clinician's attention sat on one region of the alert, and over how many
/// separate visits.
/// </summary>
public sealed record ProactiveAlertRegionDwell(
    [property: System.Text.Json.Serialization.JsonPropertyName("ms")]
    long Ms,
    [property: System.Text.Json.Serialization.JsonPropertyName("count")]
    int Count);
