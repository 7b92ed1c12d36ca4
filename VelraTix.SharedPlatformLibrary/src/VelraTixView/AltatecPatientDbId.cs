namespace VelraTix.SharedPlatformLibrary.VelraTixView;

/// <summary>
/// The ALTATEC database id of the open patient, the patient it belongs to and when it was seen.
/// Live while the patient is on screen; retained (not live) for a grace period after it is lost.
/// </summary>
internal record struct AltatecPatientDbIdSnapshot(int DbId, string? OwnerPatientId, DateTime CapturedAtUtc, bool Live);

internal static class AltatecPatientDbIdRetention
{
    /// <summary>
    /// The held id, unless it belongs to another patient than the one now open, or it was retained
    /// longer than <paramref name="graceSeconds"/> ago.
    /// </summary>
    internal static int? Resolve(AltatecPatientDbIdSnapshot? held, string? currentPatientId, DateTime nowUtc, int graceSeconds)
    {
        if (held is not { } snapshot) return null;
        if (!string.IsNullOrEmpty(currentPatientId) && !string.IsNullOrEmpty(snapshot.OwnerPatientId)
            && !string.Equals(currentPatientId, snapshot.OwnerPatientId, StringComparison.Ordinal))
            return null;
        if (snapshot.Live) return snapshot.DbId;
        return nowUtc - snapshot.CapturedAtUtc <= TimeSpan.FromSeconds(graceSeconds) ? snapshot.DbId : null;
    }
}
