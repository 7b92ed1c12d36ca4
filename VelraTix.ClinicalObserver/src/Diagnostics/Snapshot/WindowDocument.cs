namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

/// <summary>
/// The on-disk shape of one <see cref="ObservedWindow"/>: the title is redacted, and ImageFile /
/// OcrText are set only for windows of a trusted clinical process when the snapshot includes them.
/// </summary>
internal sealed record WindowDocument(
    string Handle,
    int ProcessId,
    string Title,
    string ClassName,
    bool IsVisible,
    bool IsMinimized,
    bool IsForeground,
    bool IsOwned,
    bool LooksLikeDialog,
    int Left,
    int Top,
    int Width,
    int Height,
    uint Dpi,
    string MonitorDevice,
    string? ImageFile,
    string? OcrText);
