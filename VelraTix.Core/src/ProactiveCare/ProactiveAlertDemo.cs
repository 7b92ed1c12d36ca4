/*
 * Holds a fixed set of flow identifiers and tests membership case-insensitively after trimming.
 */
namespace VelraTix.Core.ProactiveCare;

/// <summary>
/// Opaque identifiers of the demonstration patient flows.
/// </summary>
public static class ProactiveAlertDemo
{
    public static readonly IReadOnlySet<string> FlowIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "13862608-b127-444e-babf-d1bbea4c6219",
        "c7d38b9b-9d4c-4c06-9cfc-8d5e814ab22a",
        "18da96af-c613-4b11-b052-c809c1e604d8",
        "7bbb12b9-ae1d-4edc-af8f-8eb5712b8238",
    };

    /// <summary>
    /// Null, empty or whitespace input is never a demo flow; surrounding spaces are ignored.
    /// </summary>
    public static bool IsDemoFlow(string? flowId)
        => !string.IsNullOrWhiteSpace(flowId) && FlowIds.Contains(flowId.Trim());
}
