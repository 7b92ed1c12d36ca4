namespace VelraTix.Core.Models.Connectivity;

/// <summary>
/// Represents the result of a connectivity check, indicating online status and API availability.
/// </summary>
/// <remarks>Use this class to determine whether the application has network access and whether the MidaTo is
/// reachable. The IsFullyConnected property provides a convenient way to check if all required connections are
/// available. The Timestamp property records when the connectivity check was performed, which can help with logging
/// and troubleshooting.</remarks>
public class ConnectivityResult
{
    /// <summary>
    /// Gets or sets a value indicating whether the system is currently online and able to communicate with external
    /// services.
    /// </summary>
    public bool IsOnline { get; set; }
    
    /// <summary>
    /// Gets or sets a value indicating whether the MidaTo is reachable.
    /// </summary>
    public bool IsMidaToAvailable { get; set; }
    
    /// <summary>
    /// Gets a value indicating whether all required connection dependencies are available and the instance is ready
    /// for use.
    /// </summary>
    public bool IsFullyConnected => IsOnline && IsMidaToAvailable;
    
    /// <summary>
    /// Gets or sets a message describing the most recent error that occurred.
    /// </summary>
    public string? ErrorMessage { get; set; }
    
    /// <summary>
    /// Gets the date and time, in Coordinated Universal Time (UTC), when the object was created.
    /// </summary>
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;
}
