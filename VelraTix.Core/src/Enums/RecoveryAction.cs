namespace VelraTix.Core.Enums
{
    /// <summary>
    /// Represents the recovery action planned when an exception is detected.
    /// </summary>
    public enum RecoveryAction
    {
        /// <summary>
        /// Members run from the mildest response to letting the process crash.
        /// </summary>
        Suppress,
        SuppressAndResetUI,
        SuppressAndRestartService,
        AllowCrash
    }
}
