/*
 * Groups one snapshot's capture metadata, its truncation, redaction and image flags, and the
 * observer state, monitor list and window list into a single immutable record.
 */
namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

/// <summary>
/// The on-disk shape of a diagnostic snapshot.
/// </summary>
internal sealed record SnapshotDocument(
    int SchemaVersion,
    string SnapshotId,
    DateTimeOffset CapturedAtUtc,
    string Reason,
    bool Truncated,
    bool Redacted,
    bool ImagesIncluded,
    ObserverStateDocument Observer,
    IReadOnlyList<MonitorDocument> Monitors,
    IReadOnlyList<WindowDocument> Windows)
{
    /// <summary>
    /// Declared const, so its value is compiled into any code that references it.
    /// </summary>
    public const int CurrentSchemaVersion = 1;
}
