/*
 * Exposes the current device ID, its initialization state and change notifications.
 */
namespace VelraTix.SystmOne.Interfaces;

public interface IDeviceIdProvider
{
    string? Current { get; }
    bool IsInitialized { get; }
    event EventHandler<DeviceIdChangedEventArgs>? DeviceIdChanged;
}
