namespace VelraTix.SystmOne.Interfaces;

/// <summary>
/// Provides data for the DeviceIdChanged event.
/// </summary>
public class DeviceIdChangedEventArgs : EventArgs
{
    /// <summary>
    /// Gets the old device ID.
    /// </summary>
    public string? OldDeviceId { get; init; }

    /// <summary>
    /// Gets the new device ID.
    /// </summary>
    public string? NewDeviceId { get; init; }

    /// <summary>
    /// Gets the organization name that triggered the change.
    /// </summary>
    public string? OrganizationName { get; init; }

    /// <summary>
    /// Gets the reason for the change.
    /// </summary>
    public DeviceIdChangeReason Reason { get; init; }
}

/// <summary>
/// Represents the reason for a device ID change.
/// </summary>
public enum DeviceIdChangeReason
{
    /// <summary>
    /// Device ID changed due to organization switch.
    /// </summary>
    OrganizationSwitch,

    /// <summary>
    /// Device ID changed due to successful reauthorization.
    /// </summary>
    Reauthorization,

    /// <summary>
    /// Device ID was set during initialization.
    /// </summary>
    Initialization,

    /// <summary>
    /// Device ID was changed manually or for other reasons.
    /// </summary>
    ManualUpdate
}
