namespace VelraTix.Core.Enums
{
    /// <summary>
    /// Only the first three states are system-neutral; the rest describe ALTATEC-specific connection
    /// failures.
    /// </summary>
    public enum ClinicalSystemState
    {
        Unkown,
        Connected,
        FailedInitialisation,
        ALTATECConnectionCancelled,
        ALTATECFailedToConnect,
        ALTATECFailedToReachServer,
        ALTATECUnmatchedSupplierID,
        ALTATECAutoLoginDisabled,
        ALTATECInstallationProblem,
        Connecting
    }
}
