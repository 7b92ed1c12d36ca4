using System.Threading;

namespace VelraTix.PlatformServices
{
    /// <summary>
    /// Monotonic generation stamp for the active clinical/device context. The value
    /// increments whenever a new patient or mailbox list may start loading, so a
    /// captured token cannot revive results after logout or another context switch.
    /// </summary>
    internal sealed class PatientLoadContextVersion
    {
        private long _value;

        /// <summary>
        /// Capture a token before starting a load and compare it with IsCurrent afterwards.
        /// </summary>
        internal long Capture() => Volatile.Read(ref _value);

        /// <summary>
        /// Each call makes every earlier captured token stale; for example, a token of 3 fails once
        /// the value reaches 4.
        /// </summary>
        internal long Invalidate() => Interlocked.Increment(ref _value);

        internal bool IsCurrent(long captured) => captured == Volatile.Read(ref _value);
    }
}
