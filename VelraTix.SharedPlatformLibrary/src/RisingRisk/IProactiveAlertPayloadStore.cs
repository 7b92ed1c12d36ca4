namespace VelraTix.SharedPlatformLibrary.RisingRisk
{
    /// <summary>Holds the payload of the alert about to be shown until its window takes it.</summary>
    public interface IProactiveAlertPayloadStore
    {
        void SetPending(object? payload);
        object? TakePending();
    }
}
