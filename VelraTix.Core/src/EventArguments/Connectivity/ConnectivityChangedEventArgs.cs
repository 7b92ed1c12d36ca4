namespace VelraTix.Core.EventArguments.Connectivity;

/// <summary>
/// Event arguments for connectivity status changes
/// </summary>
public class ConnectivityChangedEventArgs : EventArgs
{
    /// <summary>
    /// Previous online status
    /// </summary>
    public bool WasOnline { get; set; }

    /// <summary>
    /// Current online status
    /// </summary>
    public bool IsNowOnline { get; set; }

    /// <summary>
    /// Previous MidaTo availability status
    /// </summary>
    public bool WasMidaToAvailable { get; set; }

    /// <summary>
    /// Current MidaTo availability status
    /// </summary>
    public bool IsNowMidaToAvailable { get; set; }

    /// <summary>
    /// Timestamp of the status change
    /// </summary>
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Indicates if connectivity improved (went from offline/unavailable to online/available)
    /// </summary>
    public bool ConnectivityImproved =>
        !WasOnline && IsNowOnline || !WasMidaToAvailable && IsNowMidaToAvailable;

    /// <summary>
    /// Indicates if connectivity degraded (went from online/available to offline/unavailable)
    /// </summary>
    public bool ConnectivityDegraded =>
        WasOnline && !IsNowOnline || WasMidaToAvailable && !IsNowMidaToAvailable;
}
