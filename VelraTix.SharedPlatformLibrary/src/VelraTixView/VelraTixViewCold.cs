namespace VelraTix.SharedPlatformLibrary.VelraTixView;

// What the whole thing decides at the cold gate, and what the note that
// records it says: SIGNED_OUT, LOCK_BANNER for a locked host with no patient,
// nothing at all for a locked host that has one, and a lift event when a
// painted lock banner clears while the host is still failing to answer.
internal enum ColdPathEvent { SignedOut, LockBanner, LockLifted, Universal, None }

internal static class ColdPath
{
    internal static ColdPathEvent Choose(HostPresence presence, bool patientHeld, bool lockBannerUp)
    {
        // Only gone with reason signed-out maps here. Gone because no clinical system is running
        // falls through to Universal.
        if (presence.State == "gone" && presence.Reason == "signed-out")
        {
            return ColdPathEvent.SignedOut;
        }

        if (presence.State == "locked")
        {
            // A held patient suppresses the banner, so no note is written while a record stays on
            // screen.
            return patientHeld ? ColdPathEvent.None : ColdPathEvent.LockBanner;
        }

        if (presence.State == "quiet")
        {
            // A painted lock banner clears when the answer stops telling us
            // to lock: the host was back and still failing to answer.
            return lockBannerUp ? ColdPathEvent.LockLifted : ColdPathEvent.None;
        }

        // Present and the remaining gone states both end here.
        return ColdPathEvent.Universal;
    }

    // Code and level.
    internal static (string Code, string Level)? Wire(ColdPathEvent choice) => choice switch
    {
        ColdPathEvent.SignedOut => ("CLINICAL_SYSTEM_NOT_LOGGED_IN", "WARN"),
        ColdPathEvent.LockBanner => ("PATIENT_NOT_OPEN", "INFO"),
        ColdPathEvent.LockLifted => ("API_TIMEOUT", "QUIET"),
        ColdPathEvent.Universal => ("VELRATIX_UNIVERSAL", "INFO"),
        _ => null,
    };
}
