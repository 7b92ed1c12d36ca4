/*
 * Holds one pending payload behind a lock: SetPending replaces any earlier value and TakePending
 * hands it out once.
 */
namespace VelraTix.SharedPlatformLibrary.RisingRisk
{
    public sealed class ProactiveAlertPayloadStore : IProactiveAlertPayloadStore
    {
        public void SetPending(object? payload)
        {
            lock (_lock) { _pending = payload; }
        }

        public object? TakePending()
        {
            lock (_lock)
            {
                var p = _pending;
                // Clearing here makes a second take return null until SetPending runs again.
                _pending = null;
                return p;
            }
        }

        private object? _pending;
        private readonly object _lock = new();
    }
}
