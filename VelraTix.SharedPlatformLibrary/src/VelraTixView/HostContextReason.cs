namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>Why the host has, or has no, clinician context to send.</summary>
internal static class HostContextReason
{
    internal static string Resolve(
        bool hasUser,
        bool hasOrganisation,
        bool lookupAttempted,
        bool lookupInFlight,
        bool lookupFailed,
        bool watcherAlive,
        bool isSystmOne,
        bool hasSystmOneDeviceId)
    {
        if (hasUser && hasOrganisation) return "resolved";
        if (lookupInFlight) return "lookup-in-flight";
        if (lookupFailed) return "lookup-failed";
        // SystmOne is only reachable once its device id is known.
        if (watcherAlive && (!isSystmOne || hasSystmOneDeviceId))
            return lookupAttempted ? "awaiting-context" : "awaiting-lookup";
        return "awaiting-bind";
    }
}
