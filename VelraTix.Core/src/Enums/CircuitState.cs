namespace VelraTix.Core.Enums
{
    /// <summary>
    /// Closed is 0, so an uninitialised state reads as Closed and lets requests through.
    /// </summary>
    public enum CircuitState
    {
        /// <summary>
        /// Normal operation, requests flow through
        /// </summary>
        Closed,

        /// <summary>
        /// Fault threshold reached, requests are rejected immediately
        /// </summary>
        Open,

        /// <summary>
        /// Testing if service recovered, allowing limited requests through
        /// </summary>
        HalfOpen
    }
}
