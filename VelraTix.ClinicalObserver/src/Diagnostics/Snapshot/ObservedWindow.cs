namespace VelraTix.ClinicalObserver.Internal.Diagnostics.Snapshot;

/// <summary>
/// A single top-level window as the observer saw it, before any capture filtering.
/// </summary>
internal sealed record ObservedWindow(
    nint Handle,
    int ProcessId,
    string Title,
    string ClassName,
    bool IsVisible,
    bool IsMinimized,
    bool IsForeground,
    bool IsOwned,
    int Left,
    int Top,
    int Width,
    int Height,
    uint Dpi,
    string MonitorDevice)
{
    /// <summary>
    /// An owned window that is visible and not minimized — typically a modal confirmation or
    /// prompt.
    /// </summary>
    public bool LooksLikeDialog => IsOwned && IsVisible && !IsMinimized;
}
