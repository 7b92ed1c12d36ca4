namespace VelraTix.Core.EventArguments.Connectivity;

/// <summary>
/// Event arguments for connectivity status changes
/// </summary>
public class ConnectivityStatusChangedEventArgs : EventArgs
{
    /// <summary>
    /// Current online status
    /// </summary>
    public bool IsOnline { get; set; }

    /// <summary>
    /// Current MidaTo availability status
    /// </summary>
    public bool IsMidaToAvailable { get; set; }

    /// <summary>
    /// Previous online status
    /// </summary>
    public bool PreviousIsOnline { get; set; }

    /// <summary>
    /// Previous MidaTo availability status
    /// </summary>
    public bool PreviousIsMidaToAvailable { get; set; }

    /// <summary>
    /// Indicates if connectivity improved (went from offline/unavailable to online/available)
    /// </summary>
    public bool ConnectivityImproved =>
        !PreviousIsOnline && IsOnline || !PreviousIsMidaToAvailable && IsMidaToAvailable;

    /// <summary>
    /// Indicates if connectivity degraded (went from online/available to offline/unavailable)
    /// </summary>
    public bool ConnectivityDegraded =>
        PreviousIsOnline && !IsOnline || PreviousIsMidaToAvailable && !IsMidaToAvailable;
}
