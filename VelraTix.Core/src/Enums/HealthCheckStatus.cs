namespace VelraTix.Core.Enums
{
    /// <summary>
    /// Terminal outcome of a health check session.
    /// </summary>
    public enum HealthCheckStatus
    {
        /// <summary>Session open; patient still in waiting area.</summary>
        NotStarted = 0,

        /// <summary>Patient called in; consultation in progress.</summary>
        InProgress = 1,

        /// <summary>Consultation successfully filed back to SystmOne.</summary>
        Completed = 2,

        /// <summary>Deliberately cancelled — slot freed.</summary>
        Cancelled = 3,

        /// <summary>Session ended without a deliberate action (e.g. app closed).</summary>
        Abandoned = 4
    }
}
